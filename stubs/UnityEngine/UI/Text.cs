// Stands in for Unity's Text: the string a label shows, with a size estimate in place of font metrics.
namespace UnityEngine.UI
{
    public class Text : MaskableGraphic
    {
        string m_Text = "";

        public virtual string text { get { return m_Text; } set { m_Text = value ?? ""; SetVerticesDirty(); } }
        public int fontSize = 14;
        public TextAnchor alignment = TextAnchor.UpperLeft;

        // A full-width glyph is fontSize wide, any other half of it.
        float lineWidth(string line)
        {
            float w = 0;
            foreach (char c in line) w += c > 0x2E7F ? fontSize : fontSize * 0.5f;
            return w;
        }

        public float preferredWidth
        {
            get
            {
                float w = 0;
                foreach (var line in m_Text.Split('\n')) w = Mathf.Max(w, lineWidth(line));
                return w;
            }
        }

        // Lines wrap at the width of the rect.
        public float preferredHeight
        {
            get
            {
                float width = rectTransform != null ? rectTransform.rect.width : 0;
                int lines = 0;
                foreach (var line in m_Text.Split('\n'))
                    lines += width > 0 ? Mathf.Max(1, Mathf.CeilToInt(lineWidth(line) / width)) : 1;
                return lines * fontSize;
            }
        }
    }
}
