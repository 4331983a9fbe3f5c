// 竞技场数据: DataCenter creates it at initialize.
public class ColiseumData
{
}
