/*
 * Manages the level-select background pieces. Editing helpers add, sort, queue for deletion and
 * bring into view each piece. The legend and normal switch events swap the texture on every piece.
 * Listeners are registered in Awake and removed in OnDestroy.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class LevelSelectLevelBgScript : MonoBehaviour {
    public List<GameObject> levelBackground = new List<GameObject>();
    public List<GameObject> levelToDel = new List<GameObject>();
    public GameObject EditGO = null;

    /// <summary>
    /// Counter that names new pieces "0", "1" and so on; it is not reset when pieces are deleted.
    /// </summary>
    int i = 0;

    public void Awake()
    {
        NotificationMG.Ins.AddListener(AllEvent.Level_Select_Switch_To_Legend, OnSwitchToLegend);
        NotificationMG.Ins.AddListener(AllEvent.Level_Select_Switch_To_Normal, OnSwitchToNormal);
    }


    public void OnDestroy()
    {
        NotificationMG.Ins.RemoveListener(AllEvent.Level_Select_Switch_To_Legend, OnSwitchToLegend);
        NotificationMG.Ins.RemoveListener(AllEvent.Level_Select_Switch_To_Normal, OnSwitchToNormal);
    }

    /// <summary>
    /// Compares names as strings, not numbers, so "10" sorts before "2".
    /// </summary>
    public void SortByName()
    {
        levelBackground.Sort(delegate(GameObject a, GameObject b)
        {
            return string.Compare(a.name, b.name);
        });
    }

    public void DeleteBG(GameObject go)
    {
        levelToDel.Add(go);
    }

    /// <summary>
    /// Removes each queued piece from the list and destroys it immediately, then empties the queue.
    /// </summary>
    public void Clear()
    {
        levelToDel.ForEach(delegate(GameObject go)
        {
            levelBackground.Remove(go);
            DestroyImmediate(go);
        });
        levelToDel.Clear();
    }

    /// <summary>
    /// Each piece gets an NGUI texture widget, a selector set to the default background sprite and
    /// a decoration editor script.
    /// </summary>
    public void AddNewBackground()
    {
        GameObject goLevel = new GameObject(i.ToString());
        goLevel.transform.parent = gameObject.transform;
        goLevel.transform.localPosition = new Vector3(0, 0, 0);
        goLevel.transform.localScale = new Vector3(1, 1, 1);
        levelBackground.Add(goLevel);
        UITexture uiTex = NGUITools.AddWidget<UITexture>(goLevel);
        UITextureSelector sel = uiTex.gameObject.AddComponent<UITextureSelector>();
        sel.StringSpriteSheet = "UILevelBackground";
        sel.StringSprite = "ui_level_back";
        sel.UpdateTexture = true;
        goLevel.AddComponent<LevelSelectBgEditorScript>();
        ++i;
    }
    /// <summary>
    /// Any piece already being edited is finished first. The clip range is widened and the panel
    /// shifted so the piece comes into view. For example, a piece at y = 1000 moves the panel down
    /// by 1000 − 640 + 292 = 652.
    /// </summary>
    public void EditLevel(GameObject go)
    {
        if (EditGO != null)
        {
            FinishEdit(EditGO);
        }
        EditGO = go;
        Vector3 pos = go.transform.localPosition;

        UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
        panel.clipRange = new Vector4(0, 0, 0, 60000);
        panel.transform.localPosition = panel.transform.localPosition - new Vector3(0, pos.y - 640 + 292, 0);
    }
    /// <summary>
    /// Restores a 640 clip height and the panel's origin, undoing EditLevel's shift.
    /// </summary>
    public void FinishEdit(GameObject go)
    {
        EditGO = null;
        UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
        panel.clipRange = new Vector4(0, 0, 0, 640);
        panel.transform.localPosition = new Vector3(0, 0, 0);
    }

    /// <summary>
    /// 设置底图.
    /// </summary>
    /// <param name="bgname"></param>
    private void _setbg(string bgname)
    {
        // The name is looked up once in the background atlas and applied to the first UITexture in
        // each piece. An unknown name changes nothing.
        TexTexture tex = TextureAtlasMG.Ins.getTextureByName(bgname, "UILevelBackground");
        if (tex != null)
        {
            foreach (GameObject go in levelBackground)
            {
                UITexture Tex = go.GetComponentInChildren<UITexture>();
                if (Tex != null)
                {
                    tex.setUITexture(Tex);
                }
            }
        }
    }
    public void OnSwitchToLegend()
    {
        _setbg("ui_level_back_shishi");
    }
    public void OnSwitchToNormal()
    {
        _setbg("ui_level_back");
    }
}
