/*
 * Clicking the blank drag area clears the selection: it broadcasts a null Select_Level, then
 * UnSelect_Level.
 */
using UnityEngine;

public class LevelSelectDragHolder : MonoBehaviour {
        void OnClick()
        {
            // 点空白区域 反选
            NotificationMG.Ins.Broadcast<LevelInfo, GameObject>(AllEvent.Select_Level, null, null);
            NotificationMG.Ins.Broadcast(AllEvent.UnSelect_Level);
        }
}
