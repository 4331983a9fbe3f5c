// Stand-in for UnityEngine's built-in components and assets (colliders, renderers, meshes, camera, animation, audio clips, bundles): state only, no rendering.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
    }

    public class Renderer : Component
    {
        private Material m_Material;

        // As Unity's: the renderer's own material, made on first use when none was given.
        public Material material
        {
            get
            {
                if (m_Material == null)
                {
                    m_Material = new Material();
                }
                return m_Material;
            }
            set { m_Material = value; }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public class Mesh : Object
    {
        /// <summary>
        /// Fields hand out the arrays themselves, so editing an element changes the mesh; Unity's
        /// vertices, uv and triangles getters return copies that must be assigned back.
        /// </summary>
        public Vector3[] vertices = new Vector3[0];
        public Vector2[] uv = new Vector2[0];
        public int[] triangles = new int[0];
    }

    public class Material : Object
    {
        public Texture mainTexture;

        internal Material()
        {
        }
    }

    public class Texture : Object
    {
        public int width;
        public int height;
    }

    public class TextAsset : Object
    {
        public string text = "";
        public byte[] bytes = new byte[0];

        public override string ToString()
        {
            return text;
        }
    }

    // An orthographic camera looking down its z axis: maps world points to pixels of the Screen and back.
    public class Camera : Behaviour
    {
        internal float orthographicSize = 1f;

        private float HalfWidth
        {
            get { return orthographicSize * Screen.width / Screen.height; }
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 p = transform.InverseTransformPoint(position);
            Vector3 s = transform.lossyScale;
            p = Vector3.Scale(p, s);
            return new Vector3((p.x / HalfWidth + 1f) * 0.5f * Screen.width, (p.y / orthographicSize + 1f) * 0.5f * Screen.height, p.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 p = new Vector3((position.x / Screen.width * 2f - 1f) * HalfWidth, (position.y / Screen.height * 2f - 1f) * orthographicSize, position.z);
            Vector3 s = transform.lossyScale;
            return transform.TransformPoint(new Vector3(p.x / s.x, p.y / s.y, p.z / s.z));
        }
    }

    public enum PlayMode
    {
        StopSameLayer = 0,
        StopAll = 4,
    }

    public class AnimationState
    {
        public float speed = 1f;
    }

    // Keeps a state for each named clip; nothing moves.
    public class Animation : Behaviour
    {
        private readonly Dictionary<string, AnimationState> m_states = new Dictionary<string, AnimationState>();

        public AnimationState this[string name]
        {
            get
            {
                AnimationState s;
                // Any name gets a new state here, unlike Unity, whose indexer gives null for a
                // clip the Animation does not have.
                if (!m_states.TryGetValue(name, out s))
                {
                    s = new AnimationState();
                    m_states[name] = s;
                }
                return s;
            }
        }
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public class AssetBundle : Object
    {
    }
}
