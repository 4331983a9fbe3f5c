/// <summary>
/// One event row of the TelneNorSDK variant, in the column order its table reads. Times are kept as raw strings.
/// </summary>
public class NewActivity_TelneNorSDKConfig
{
	public int ID;
	public int Server;
	public int TitleType;
	public int Repeat;
	public int Cycle;
	public int ShowType;
	public string Title;
	public string BeginTime;
	public string EndTime;
	public string TimeShow;
	public string Message;
	public string ConditionWord;
	public int EventType1;
	public int Target1;
	public int InitType1;
	public int InitValue1;
	public int FinishValue1;
	public int CompareType1;
	public int CalType1;
	public int EventType2;
	public int Target2;
	public int InitType2;
	public int InitValue2;
	public int FinishValue2;
	public int CompareType2;
	public int CalType2;
	public int JumpUI;
	public string BeforeText;
	public string AfterText;
	public int Prize1;
	public int Quantity1;
	public int Prize2;
	public int Quantity2;
	public int Prize3;
	public int Quantity3;
	public int Prize4;
	public int Quantity4;
	public int ProgressHide;
}
