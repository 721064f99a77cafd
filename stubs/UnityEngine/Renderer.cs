// Stand-in for UnityEngine.Renderer, MeshRenderer, LineRenderer, TrailRenderer and Material (Unity engine; not on any registry). Nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        public Texture mainTexture;
        public Color color = new Color(1f, 1f, 1f, 1f);

        public Material() { }
        /// <summary>
        /// This stub copies only the name, main texture and colour, whereas Unity's copy
        /// constructor copies the source's shader and all of its properties.
        /// </summary>
        public Material(Material source)
        {
            name = source.name;
            mainTexture = source.mainTexture;
            color = source.color;
        }
    }

    /// <summary>
    /// As in Unity, reading material or materials gives this renderer its own copies of the shared
    /// materials (made once), so changing them does not change other renderers.
    /// </summary>
    public class Renderer : Component
    {
        public bool enabled = true;
        Material[] m_Shared = new Material[0];
        bool m_Instanced;

        public Material[] sharedMaterials
        {
            get { return (Material[])m_Shared.Clone(); }
            set { m_Shared = value != null ? (Material[])value.Clone() : new Material[0]; m_Instanced = false; }
        }
        public Material sharedMaterial
        {
            get { return m_Shared.Length > 0 ? m_Shared[0] : null; }
            set { if (m_Shared.Length == 0) m_Shared = new Material[1]; m_Shared[0] = value; m_Instanced = false; }
        }

        public Material[] materials
        {
            get { Instance(); return (Material[])m_Shared.Clone(); }
            set { m_Shared = value != null ? (Material[])value.Clone() : new Material[0]; m_Instanced = true; }
        }
        public Material material
        {
            get { Instance(); if (m_Shared.Length == 0) m_Shared = new[] { new Material() }; return m_Shared[0]; }
            set { if (m_Shared.Length == 0) m_Shared = new Material[1]; m_Shared[0] = value; m_Instanced = true; }
        }

        void Instance()
        {
            if (m_Instanced) return;
            for (int i = 0; i < m_Shared.Length; i++)
                if (m_Shared[i] != null) m_Shared[i] = new Material(m_Shared[i]) { name = m_Shared[i].name + " (Instance)" };
            m_Instanced = true;
        }
    }

    public class MeshRenderer : Renderer { }

    public class TrailRenderer : Renderer { }

    public class LineRenderer : Renderer
    {
        public float startWidth = 1f, endWidth = 1f;
        readonly List<Vector3> m_Positions = new List<Vector3> { Vector3.zero, Vector3.zero };

        public int positionCount
        {
            get { return m_Positions.Count; }
            set { while (m_Positions.Count < value) m_Positions.Add(Vector3.zero); if (value >= 0 && m_Positions.Count > value) m_Positions.RemoveRange(value, m_Positions.Count - value); }
        }

        public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }

        // Out of range indices are ignored, as in Unity (which logs an error).
        public void SetPosition(int index, Vector3 position)
        {
            if (index < 0 || index >= m_Positions.Count) { Debug.LogError("LineRenderer.SetPosition index out of bounds!"); return; }
            m_Positions[index] = position;
        }
        public Vector3 GetPosition(int index) { return m_Positions[index]; }
    }
}
