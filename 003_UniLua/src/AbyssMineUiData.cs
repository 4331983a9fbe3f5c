/*
 * Plain model for the mine page: four integer fields and a list of item responses.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 龙晶矿藏页面model数据
/// </summary>
public class AbyssMineUiData{
	public int digElementNum;
	public int gold1time;
	public int gold10time;
	public int tokentime;
	public List<Cmd.ItemData_Response> mItemIdList = new List<Cmd.ItemData_Response>();
}
