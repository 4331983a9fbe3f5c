/// <summary>
/// One event row. The x in each field comment is the 1-based sheet column, so index = x - 1; for
/// example, Prize1 at x = 30 is read from index 29. Field order must stay in step with
/// processConfigData. Times are kept as the raw cell strings.
/// </summary>
public class NewActivity_NorthAmericaConfig
{
	//#comment 此类对应着配置表中每一行的配置，注释中会给出其在excel中所处的（x，y）坐标。
	//#comment 当前注释为：id, x = 1,y = 5
	public int ID;
	//#comment Server, x = 2,y = 5
	public int Server;
	//#comment 标题类型, x = 3,y = 5
	public int TitleType;
	//#comment 可重复参与, x = 4,y = 5
	public int Repeat;
	//#comment 循环种类, x = 5,y = 5
	public int Cycle;
	//#comment 展示类型, x = 6,y = 5
	public int ShowType;
	//#comment 编辑名称, x = 7,y = 5
	public string Title;
	//#comment 开启时间, x = 8,y = 5
	public string BeginTime;
	//#comment 结束时间, x = 9,y = 5
	public string EndTime;
	//#comment 时间显示, x = 10,y = 5
	public string TimeShow;
	//#comment 描述信息, x = 11,y = 5
	public string Message;
	//#comment 条件文字, x = 12,y = 5
	public string ConditionWord;
	//#comment 任务1种类, x = 13,y = 5
	public int EventType1;
	//#comment 任务1对象, x = 14,y = 5
	public int Target1;
	//#comment 初始化类型1, x = 15,y = 5
	public int InitType1;
	//#comment 初始化数值1, x = 16,y = 5
	public int InitValue1;
	//#comment 完成条件1, x = 17,y = 5
	public int FinishValue1;
	//#comment 完成判定1, x = 18,y = 5
	public int CompareType1;
	//#comment 运算类型1, x = 19,y = 5
	public int CalType1;
	//#comment 任务2种类, x = 20,y = 5
	public int EventType2;
	//#comment 任务2对象, x = 21,y = 5
	public int Target2;
	//#comment 初始化类型2, x = 22,y = 5
	public int InitType2;
	//#comment 初始化数值2, x = 23,y = 5
	public int InitValue2;
	//#comment 完成条件2, x = 24,y = 5
	public int FinishValue2;
	//#comment 完成判定2, x = 25,y = 5
	public int CompareType2;
	//#comment 运算类型2, x = 26,y = 5
	public int CalType2;
	//#comment 跳转ui, x = 27,y = 5
	public int JumpUI;
	//#comment 前置文字, x = 28,y = 5
	public string BeforeText;
	//#comment 后置文字, x = 29,y = 5
	public string AfterText;
	//#comment 领取1道具, x = 30,y = 5
	public int Prize1;
	//#comment 领取1数量, x = 31,y = 5
	public int Quantity1;
	//#comment 领取2道具, x = 32,y = 5
	public int Prize2;
	//#comment 领取2数量, x = 33,y = 5
	public int Quantity2;
	//#comment 领取3道具, x = 34,y = 5
	public int Prize3;
	//#comment 领取3数量, x = 35,y = 5
	public int Quantity3;
	//#comment 领取4道具, x = 36,y = 5
	public int Prize4;
	//#comment 领取4数量, x = 37,y = 5
	public int Quantity4;
	//#comment 进度条显示, x = 38,y = 5
	public int ProgressHide;
}
