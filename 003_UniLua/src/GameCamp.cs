// 阵营: the player's side is Camp_1; an actor's _Team is its camp's number.
public enum GameCamp
{
    Camp_1 = 1,
    Camp_2 = 2
}
