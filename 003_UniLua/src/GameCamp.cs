/// <summary>
/// The player's side is Camp_1; an actor's _Team is its camp's number.
/// </summary>
public enum GameCamp
{
    Camp_1 = 1,
    Camp_2 = 2
}
