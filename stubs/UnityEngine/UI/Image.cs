// Stands in for Unity's Image and RawImage: the sprite or texture a UI element shows.
namespace UnityEngine.UI
{
    public class Image : MaskableGraphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }

        Sprite m_OverrideSprite;
        float m_FillAmount = 1;

        public Sprite sprite;
        public Type type;

        public Sprite overrideSprite { get { return m_OverrideSprite != null ? m_OverrideSprite : sprite; } set { m_OverrideSprite = value; } }
        public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Mathf.Clamp01(value); } }

        public override Texture mainTexture { get { return overrideSprite != null ? overrideSprite.texture : s_WhiteTexture; } }

        public void SetNativeSize()
        {
            // Sizes to the sprite's rect as is; Unity divides by pixelsPerUnit and moves anchorMax
            // onto anchorMin first.
            if (overrideSprite != null && rectTransform != null) rectTransform.sizeDelta = overrideSprite.rect.size;
        }
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture;

        public override Texture mainTexture { get { return texture != null ? texture : s_WhiteTexture; } }
    }
}
