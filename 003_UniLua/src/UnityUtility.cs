using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Helpers the screens share for finding children and filling their labels.
/// </summary>
public static class UnityUtility
{
    // Depth-first search under root for a descendant named name; found stays null when none is.
    public static void FindChildTraversing(Transform root, string name, ref GameObject found)
    {
        foreach (Transform child in root)
        {
            if (found != null)
            {
                return;
            }
            if (child.name == name)
            {
                found = child.gameObject;
                return;
            }
            FindChildTraversing(child, name, ref found);
        }
    }

    // Sets the text of the label on the descendant of parent named childName.
    public static void SetChildObjectValue(GameObject parent, string childName, string value)
    {
        GameObject child = null;
        FindChildTraversing(parent.transform, childName, ref child);
        if (child == null)
        {
            DebugEx.Error("SetChildObjectValue: no child " + childName + " under " + parent.name);
            return;
        }
        UILabel label = child.GetComponent<UILabel>();
        if (label != null)
        {
            label.text = value;
        }
    }

    // Shows or hides the descendant of parent named childName.
    public static void SetChildObjectVisible(GameObject parent, string childName, bool visible)
    {
        GameObject child = null;
        FindChildTraversing(parent.transform, childName, ref child);
        if (child != null)
        {
            child.SetActive(visible);
        }
    }

    // Sets the label under parent named childName to the localized text of key (in color, when given).
    public static void SetChildObjectLocalication(GameObject parent, string childName, string key)
    {
        SetChildObjectValue(parent, childName, Localization.instance.Get(key));
    }

    public static void SetChildObjectLocalication(GameObject parent, string childName, string key, Color color)
    {
        GameObject child = null;
        FindChildTraversing(parent.transform, childName, ref child);
        UILabel label = child == null ? null : child.GetComponent<UILabel>();
        if (label != null)
        {
            label.text = Localization.instance.Get(key);
            label.color = color;
        }
    }

    // Shows the sprite iconName of atlas on the texture under parent named childName; a non-zero
    // size rescales it.
    public static void SetChildObjectImage(GameObject parent, string childName, string atlas, string iconName)
    {
        SetChildObjectImage(parent, childName, atlas, iconName, Vector2.zero);
    }

    public static void SetChildObjectImage(GameObject parent, string childName, string atlas, string iconName, Vector2 size)
    {
        GameObject child = null;
        FindChildTraversing(parent.transform, childName, ref child);
        if (child == null || child.GetComponent<UITexture>() == null)
        {
            return;
        }
        TexTexture tex = Singleton<TextureAtlasMG>.Ins.getTextureByName(iconName, atlas);
        if (tex != null)
        {
            tex.setUITexture(child.GetComponent<UITexture>());
        }
        if (size != Vector2.zero)
        {
            child.transform.localScale = new Vector3(size.x, size.y, 1f);
        }
    }

    // Quality 1 to 5: white, green, blue, purple, orange.
    public static Color GetColorFromQuality(int quality)
    {
        switch (quality)
        {
            case 2: return new Color(0f, 1f, 0f, 1f);
            case 3: return new Color(0f, 0.5f, 1f, 1f);
            case 4: return new Color(0.7f, 0f, 1f, 1f);
            case 5: return new Color(1f, 0.5f, 0f, 1f);
            default: return Color.white;
        }
    }

    // Sets the quality frame of the sprite under parent named childName: "slot_<quality>" for an
    // item, "slot_<quality>_1" for a head.
    public static void SetSpriteFromQuality(GameObject parent, string childName, int quality, bool bItem = false)
    {
        GameObject child = null;
        FindChildTraversing(parent.transform, childName, ref child);
        if (child != null && child.GetComponent<UISprite>() != null)
        {
            child.GetComponent<UISprite>().spriteName = "slot_" + quality + (bItem ? "" : "_1");
        }
    }

    // The localized name of a base attribute (ItemConfig.BasicAttribute); null when the item has none.
    public static LocalicationConfig GetBaseAttributeDesc(int basicAttribute)
    {
        if (basicAttribute <= 0)
        {
            return null;
        }
        return Singleton<ConfigMG>.Ins.m_LocalicationTable.GetConfigByKey("Attribute_" + basicAttribute);
    }

    // Server times are Unix seconds; the result is local time.
    public static DateTime ConvertIntDateTime(double unixSeconds)
    {
        return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(unixSeconds).ToLocalTime();
    }

    // A server time to the minute, in local time.
    public static string GetSerTimeToLocalTimeStringNotSeconds(int serverTime)
    {
        return ConvertIntDateTime(serverTime).ToString("yyyy-MM-dd HH:mm");
    }

    public static string GetSerTimeToLocalTimeString(int serverTime)
    {
        return ConvertIntDateTime(serverTime).ToString("yyyy-MM-dd HH:mm:ss");
    }

    // Month, day, hours and minutes of a server time, in local time.
    public static string GetSerTimeToLocalTimeStringMDHM(int serverTime)
    {
        return ConvertIntDateTime(serverTime).ToString("MM-dd HH:mm");
    }

    // A role whose last active time is 0 is online now.
    public static string getOnLineOrOffLine(int lastActiveTime)
    {
        return Localization.instance.Get(lastActiveTime == 0 ? "Online" : "Offline");
    }

    // The other way: a time as Unix seconds.
    public static double ConvertToUnixTimestamp(DateTime date)
    {
        return (date.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
    }

    // The value rounded to that many decimals, halves away from zero: 1.8 gives 2, 2.5 gives 3.
    public static float Round(float value, int digits)
    {
        return (float)Math.Round(value, digits, MidpointRounding.AwayFromZero);
    }

    // A count-down of seconds as minutes and seconds, "mm:ss"; 75.5 gives "01:15".
    public static string GetFormatedTimeCountStringNoHour(float seconds)
    {
        int total = (int)seconds;
        return string.Format("{0:D2}:{1:D2}", total / 60, total % 60);
    }

    public static void PlayButtonClickSound()
    {
        SoundManager.Ins.PlayAudio("Wave/Sound/sound_button.wav", false);
    }

    // A message from the text an item link carries (base64 of its encoded bytes).
    public static T StringToObject<T>(string text)
    {
        return ProtoBuf.SerializerFunc.Deserialize<T>(Convert.FromBase64String(text));
    }

    // Scrolls the list holding root back to its start; content, when given, goes back to the origin.
    public static void ResetScrollListView(GameObject root, GameObject content)
    {
        UIDraggablePanelEx panel = root.GetComponentInParent<UIDraggablePanelEx>();
        if (panel != null)
        {
            panel.ResetPosition();
        }
        if (content != null)
        {
            content.transform.localPosition = Vector3.zero;
        }
    }

    // The text in the colour of the quality, as the design's Setting rows name them (2 Blue, 3 Violet,
    // 4 Orange); other qualities leave it plain.
    public static string GetColourStringByQuality(string text, int quality)
    {
        string key = quality == 2 ? "Blue" : quality == 3 ? "Violet" : quality == 4 ? "Orange" : null;
        if (key == null)
        {
            return text;
        }
        return "[" + Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey(key).Value + "]" + text + "[-]";
    }

    // An item's localized name in the colour of its quality.
    public static string GetItemNameWithQualityColor(int itemId)
    {
        ItemConfig config = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(itemId);
        return GetColourStringByQuality(Localization.instance.Get(config.NameKey), config.Quality);
    }

    // A hero's frame: "slot_<n>_1", as a head's quality frame is named.
    public static void SetHeroColourByEvolveStar(UISprite sprite, int star)
    {
        sprite.spriteName = "slot_" + star + "_1";
    }

    // Lines up count objects of the list from start, interval apart along x (horizontal) or y,
    // centred on center.
    public static void SetUIGameObjectPosCenter(bool horizontal, Vector3 center, float interval, List<Transform> list, int start, int count)
    {
        float first = -interval * (count - 1) / 2f;
        for (int i = 0; i < count && start + i < list.Count; i++)
        {
            float offset = first + interval * i;
            list[start + i].localPosition = horizontal
                ? new Vector3(center.x + offset, center.y, center.z)
                : new Vector3(center.x, center.y + offset, center.z);
        }
    }

    // "need(own)" with the owned count green when it is enough, red when it is short.
    public static string GetNeedAndOwnColourString(int need, int own)
    {
        return need + "(" + (own >= need ? "[098C2B]" : "[B22222]") + own + "[-])";
    }

    // Lines up count objects of the list from start, interval apart along x (horizontal) or y, the first
    // at center.
    public static void SetUIGameObjectPosOnLeft(bool horizontal, Vector3 center, float interval, List<Transform> list, int start, int count)
    {
        for (int i = 0; i < count && start + i < list.Count; i++)
        {
            float offset = interval * i;
            list[start + i].localPosition = horizontal
                ? new Vector3(center.x + offset, center.y, center.z)
                : new Vector3(center.x, center.y + offset, center.z);
        }
    }
}
