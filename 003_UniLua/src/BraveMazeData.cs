// 屠魔数据: DataCenter keeps one.
public class BraveMazeData
{
}
