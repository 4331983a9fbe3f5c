/*
 * Holds one item-combine record as plain public integer fields.
 */
using UnityEngine;


public class ItemCombineConfig
{
	public int ID;
	public int CombineOutID;
	public int ItemID1;
	public int ItemNum1;
	public int ItemID2;
	public int ItemNum2;
	public int ItemID3;
	public int ItemNum3;
	public int CombineGold;
	public int NeedMclevel;
}
