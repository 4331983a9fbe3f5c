/// <summary>
/// A special skill: its type and nine integer parameters.
/// </summary>
public class SpecialSkillConfig
{
	public int ID;
	public int SkillType;
	public int SkillParam1;
	public int SkillParam2;
	public int SkillParam3;
	public int SkillParam4;
	public int SkillParam5;
	public int SkillParam6;
	public int SkillParam7;
	public int SkillParam8;
	public int SkillParam9;
}
