/*
 * Represents one equipped item's slot and level, with helpers that turn player-data config entries
 * into EquipData objects and write the level back to the local player-data store.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 玩家已装备装备数据
/// </summary>
public class EquipData
{
    /// <summary>
    /// 装备列表ID(就是穿在第几个位置上，与数据库相关)
    /// </summary>
    public short listId;

    /// <summary>
    /// 当前等级
    /// </summary>
    public int currentLevel = 1;

    /// <summary>
    /// A null config gives null; any other config yields a default EquipData.
    /// </summary>
    public static EquipData Deserialization(PlayerDataConfig equipConfig)
    {
        if (equipConfig == null)
        {
            return null;
        }

        EquipData equipData = new EquipData();

        return equipData;
    }

    public void Serialization()
    {
        // Updates the currentLevel column of the local row whose listId matches; mLocalDataMg is
        // created by DataCenter.initialize(), which must have run.
        Singleton<DataCenter>.Ins.mLocalDataMg.m_PlayerDataLocal.UpdateIntoDB(new string[] { "currentLevel" }, new string[] { currentLevel.ToString() }, "listId", listId.ToString());
    }
}

/// <summary>
/// 玩家已装备装备数据
/// </summary>
public class EquipData_Dictionary
{
    /// <summary>
    /// Null gives null; otherwise each input key maps to a new EquipData, and keys cannot collide
    /// because they come from a dictionary.
    /// </summary>
    public static Dictionary<string, EquipData> Deserialization(Dictionary<string, PlayerDataConfig> equipdatas)
    {
        if (equipdatas == null)
        {
            return null;
        }

        Dictionary<string, EquipData> temp = new Dictionary<string, EquipData>();

        foreach (var i in equipdatas)
        {
            EquipData equipData = new EquipData();

            temp.Add(i.Key, equipData);
        }

        return temp;
    }

    public Dictionary<string, object> Serialization()
    {
        Dictionary<string, object> temp = new Dictionary<string, object>();

        return temp;
    }
}
