/// <summary>
/// A training camp item's state; NewbieTrainingItemLogic indexes its notices by it.
/// </summary>
public enum TrainingItemState
{
    Lock,
    Empty,
    Training,
    Finish
}
