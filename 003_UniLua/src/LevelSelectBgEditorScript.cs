/*
 * Editor helper for placing sprite decorations: each decoration is a textured quad under a "Root
 * Deco" child. FinishEditing records each decoration's name, sprite, position and scale. It then
 * merges the root's children with CombineChildren and destroys the separate quads.
 * EnterIntoEditMode destroys the root and rebuilds the quads from those records. GetAllNames must
 * fill spriteSheetsToSel before AddOneDecoration reads it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class LevelSelectBgEditorScript : MonoBehaviour
{
    /// <summary>
    /// Counter appended after '@' to make names distinct; FinishEditing splits on '@' to get the
    /// sprite name back.
    /// </summary>
    public int decouid = 0;
    public Material sharedmaterial = null;
    /// <summary>
    /// Deletions wait here until clear destroys them.
    /// </summary>
    List<GameObject> ListToDelete = new List<GameObject>();
    public List<GameObject> ListDecoration = new List<GameObject>();
    public string spritesheet = "UILevelBackground";
    /// <summary>
    /// Records taken by FinishEditing and used by EnterIntoEditMode to rebuild.
    /// </summary>
    List<_DecoInfo> ListInfo = new List<_DecoInfo>();
    public string[] spriteSheetsToSel = null;
    public int lastChoosed = 1;
    public GameObject rootDeco = null;

    public void Start()
    {
        sharedmaterial = Singleton<InputOutputMG>.Ins.LoadMaterial("ReservedResource/Materials/SharedDecorationMaterial");
    }
    public string[] GetAllNames()
    {
        if (spritesheet != null)
        {
            spriteSheetsToSel = TextureAtlasMG.Ins.getAllSpriteNames(spritesheet);
        }
        return spriteSheetsToSel;
    }

    /// <summary>
    /// Rebuilds one quad from a record, restoring its name, position and scale. It does not touch
    /// decouid.
    /// </summary>
    private void _AddOneDeco(_DecoInfo info)
    {
        if (rootDeco == null)
        {
            rootDeco = new GameObject("Root Deco");
            rootDeco.transform.parent = transform;
            rootDeco.transform.localScale = new Vector3(1, 1, 1);
            // Rebuilt roots sit at 0, as new roots from AddOneDecoration do.
            rootDeco.transform.localPosition = new Vector3(0, 0, 0);
            rootDeco.layer = LayerMask.NameToLayer("UILayer");
        }

        string spritename = info.spriteName;
        TexTexture tex = TextureAtlasMG.Ins.getTextureByName(spritename, spritesheet);
        if (tex != null)
        {
            GameObject go = new GameObject(info.name);
            Mesh mesh = new Mesh();
            MeshFilter filter = go.AddComponent<MeshFilter>();
            MeshRenderer renderer = go.AddComponent<MeshRenderer>();
            filter.mesh = mesh;
            renderer.material = sharedmaterial;
            // Every quad uses sharedmaterial, and each new one sets its main texture to its own
            // atlas texture.
            sharedmaterial.mainTexture = tex.attachedTexture;
            mesh.vertices = tex.getMeshVertices();
            mesh.uv = tex.getUv();
            // Two triangles over the four vertices from getMeshVertices form a quad.
            mesh.triangles = new int[] { 0, 1, 2, 0, 2, 3 };

            go.transform.parent = rootDeco.transform;
            go.transform.localPosition = info.localPos;
            go.transform.localScale = info.localSc;

            go.layer = LayerMask.NameToLayer("UILayer");

            ListDecoration.Add(go);
        }
    }

    public void AddOneDecoration()
    {
        if (rootDeco == null)
        {
            rootDeco = new GameObject("Root Deco");
            rootDeco.transform.parent = transform;
            rootDeco.transform.localScale = new Vector3(1, 1, 1);
            rootDeco.transform.localPosition = new Vector3(0, 0, 0);
            rootDeco.layer = LayerMask.NameToLayer("UILayer");
        }

        // lastChoosed indexes the names from GetAllNames and defaults to 1, the second name; it
        // throws if that array is still null.
        string spritename = spriteSheetsToSel[lastChoosed];
        TexTexture tex = TextureAtlasMG.Ins.getTextureByName(spritename, spritesheet);
        if (tex != null)
        {
            GameObject go = new GameObject(spritename + "@" + decouid.ToString());
            Mesh mesh = new Mesh();
            MeshFilter filter = go.AddComponent<MeshFilter>();
            MeshRenderer renderer = go.AddComponent<MeshRenderer>();
            filter.mesh = mesh;
            renderer.material = sharedmaterial;
            sharedmaterial.mainTexture = tex.attachedTexture;
            mesh.vertices = tex.getMeshVertices();
            mesh.uv = tex.getUv();
            mesh.triangles = new int[] { 0, 1, 2, 0, 2, 3 };
            decouid++;
            go.transform.parent = rootDeco.transform;
            // New decorations start at a fixed spot with unit scale; they are moved afterwards.
            go.transform.localPosition = new Vector3(480,320,-10);
            go.transform.localScale = new Vector3(1, 1, 1);

            go.layer = LayerMask.NameToLayer("UILayer");
            ListDecoration.Add(go);
        }
    }

    public void DeleteOneDecoration(GameObject go)
    {
        ListToDelete.Add(go);
    }

    /// <summary>
    /// Destroys each queued object and removes it from ListDecoration, then empties the queue.
    /// </summary>
    public void clear()
    {
        ListToDelete.ForEach(delegate(GameObject go)
        {
            DestroyImmediate(go);
            ListDecoration.Remove(go);
        });
        ListToDelete.Clear();
    }

    /// <summary>
    /// The order matters: records are taken while the quads exist, and the children are combined
    /// before clear destroys the separate quads. No root means nothing has been added, so it
    /// returns at once.
    /// </summary>
    public void FinishEditing()
    {
        if (rootDeco == null)
        {
            return;
        }
        ListInfo.Clear();
        foreach (GameObject go in ListDecoration)
        {
            _DecoInfo info = new _DecoInfo();
            info.name = go.name;
            // For example, "rock@3" gives the sprite name "rock".
            string[] namesplit = go.name.Split('@');
            info.spriteName = namesplit[0];
            info.localSc = go.transform.localScale;
            info.localPos = go.transform.localPosition;
            ListInfo.Add(info);

            DeleteOneDecoration(go);

        }
        CombineChildren com = rootDeco.GetComponent<CombineChildren>();
        if (com == null)
        {
            com = rootDeco.AddComponent<CombineChildren>();
        }
        com.startCombine();
        clear();
    }

    /// <summary>
    /// Needs records from FinishEditing and an existing root. Once the root is destroyed, Unity's
    /// == treats it as null, so _AddOneDeco creates a fresh root for the rebuilt quads.
    /// </summary>
    public void EnterIntoEditMode()
    {
        if (ListInfo.Count == 0)
        {
            return;
        }

        if (rootDeco == null)
        {
            return;
        }
        DestroyImmediate(rootDeco);

        foreach (_DecoInfo info in ListInfo)
        {
            _AddOneDeco(info);
        }
    }

    class _DecoInfo
    {
        public string name;
        public string spriteName;
        public Vector3 localPos;
        public Vector3 localSc;
    }
}
