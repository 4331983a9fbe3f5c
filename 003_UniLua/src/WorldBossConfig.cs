/*
 * Declares WorldBOSSConfig, a plain class holding six public integer fields and no behaviour.
 */
using UnityEngine;

public class WorldBOSSConfig {
	public int ID;
	public int LevelID;
	public int StartTime;
	public int EndTime;
	public int DefaultHP;
	public int DefaultLevel;
}
