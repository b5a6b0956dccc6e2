// Stands in for Unity's Graphic and MaskableGraphic: color, material and the vertex list of a UI element; nothing is drawn.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        protected static Texture2D s_WhiteTexture = white();

        Color m_Color = Color.white;
        bool m_VertsDirty = true;
        readonly List<UIVertex> m_Vbo = new List<UIVertex>();

        public virtual Color color { get { return m_Color; } set { m_Color = value; SetVerticesDirty(); } }
        Material m_Material;
        static Material s_DefaultMaterial;

        // Unset or set to null, the graphic uses the shared default UI material, as in Unity.
        public virtual Material material
        {
            get { return m_Material ?? (s_DefaultMaterial ?? (s_DefaultMaterial = new Material(Shader.Find("UI/Default")))); }
            set { m_Material = value; }
        }
        public virtual Texture mainTexture { get { return s_WhiteTexture; } }
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public Canvas canvas { get { return GetComponentInParent<Canvas>(); } }

        static Texture2D white()
        {
            var t = new Texture2D(1, 1) { name = "white" };
            t.SetPixel(0, 0, Color.white);
            return t;
        }

        public virtual void SetVerticesDirty() { m_VertsDirty = true; }

        // Fades the rendered tint only; the color property keeps its value.
        public void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha) { }

        protected virtual void OnFillVBO(List<UIVertex> vbo) { }

        // The canvas rebuilds a dirty graphic's vertices once per frame.
        protected void LateUpdate()
        {
            if (!m_VertsDirty) return;
            m_VertsDirty = false;
            m_Vbo.Clear();
            OnFillVBO(m_Vbo);
        }
    }

    public abstract class MaskableGraphic : Graphic { }
}
