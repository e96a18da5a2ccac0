// A stand-in for the Unity engine, not the engine: only what the scripts and the host's part call.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string name { get { return gameObject.name; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);
        public int childCount { get { return children.Count; } }

        private readonly List<Transform> children = new List<Transform>();
        private Transform parent;

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform parent)
        {
            this.parent?.children.Remove(this);
            this.parent = parent;
            parent?.children.Add(this);
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;

        private Material ownMaterial;

        // The renderer's own copy, made on first read.
        public Material material { get { return ownMaterial ??= new Material(); } }
    }

    public class LineRenderer : Renderer
    {
    }

    public class Material
    {
        public Color color = new Color(1f, 1f, 1f);
    }

    public class Camera : Component
    {
        public Color backgroundColor;
    }

    public class TextMesh : Component
    {
        public Color color = new Color(1f, 1f, 1f);
    }
}

// Named by the scripts' usings; they use no type of these.
namespace TMPro
{
}

namespace UnityEngine.UI
{
}
