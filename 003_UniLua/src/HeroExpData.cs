/*
 * Plain model holding one hero's id, type, stars, level, quality and experience values.
 */
using UnityEngine;

/// <summary>
/// 英雄经验model数据
/// </summary>
public class HeroExpData
{
	public int iHeroID;
	public int iHeroType;
	public int iStarNum;
	public int iLevel;
	public float fExpBarValue;
	public int iCurExpNum;
	public int iNeedExpNum;
	public int iQuality;
}
