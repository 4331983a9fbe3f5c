// 新手试练数据: DataCenter keeps one.
public class NewbieTrainingLogicData
{
}
