/// <summary>
/// Settings contract with a sound string getter and setter plus read and save calls.
/// </summary>
public interface ISetController
{
    void SetSoundString(string snd);
    string GetSoundString();
    void ReadSetSaveInfo();
    void SaveSetInfo();
}
