/*
 * Builds an actor icon from a MeshObject for the head, using the icon name plus "01", and a child
 * Blink for the eye, using the same atlas and the icon name plus "00", placed at z -2. The Blink
 * fields are set right after AddComponent, before its Start loads them.
 */
using UnityEngine;

public class HeadIcon
{
    public static GameObject CreateIcon(int iConfigID)
    {
        ActorCommonConfig config = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(iConfigID);

        GameObject o = new GameObject();
        o.name = "ActorIcon " + iConfigID;
        MeshObject head = o.AddComponent<MeshObject>();
        head.SetFile(config.ImageIcon + string.Format("{0:D2}", 1), config.ImageAtlas);

        GameObject p = new GameObject();
        p.name = "ActorEye";
        Blink eye = p.AddComponent<Blink>();
        p.transform.parent = o.transform;
        p.transform.localPosition = new Vector3(0, 0, -2f);
        eye.m_Sheet = config.ImageAtlas;
        eye.m_strEye = config.ImageIcon + string.Format("{0:D2}", 0);

        return o;
    }
}
