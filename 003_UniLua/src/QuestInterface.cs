/// <summary>
/// Internal quest contract whose five methods each take one int, _iQuest.
/// </summary>
internal interface QuestInterface
{
    void AchieveQuest(int _iQuest);
    void RewardQuest(int _iQuest);
    void InitQuest(int _iQuest);
    void NextQuest(int _iQuest);
    void UnLockQuest(int _iQuest);
}
