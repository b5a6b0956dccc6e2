// Stands in for Unity's Slider: a value kept within its range; the fill rect stretches to it.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float> { }

        float m_MinValue, m_MaxValue = 1, m_Value;
        bool m_WholeNumbers;
        [System.NonSerialized] RectTransform m_FillRect;

        public SliderEvent onValueChanged = new SliderEvent();

        public float minValue { get { return m_MinValue; } set { m_MinValue = value; set(m_Value); } }
        public float maxValue { get { return m_MaxValue; } set { m_MaxValue = value; set(m_Value); } }
        public bool wholeNumbers { get { return m_WholeNumbers; } set { m_WholeNumbers = value; set(m_Value); } }
        public float value { get { return m_Value; } set { set(value); } }
        public float normalizedValue { get { return m_MaxValue == m_MinValue ? 0 : Mathf.InverseLerp(m_MinValue, m_MaxValue, m_Value); } }
        public RectTransform fillRect { get { return m_FillRect; } set { m_FillRect = value; updateFill(); } }

        void set(float v)
        {
            v = Mathf.Clamp(v, m_MinValue, m_MaxValue);
            if (m_WholeNumbers) v = Mathf.Round(v);
            bool changed = v != m_Value;
            m_Value = v;
            updateFill();
            if (changed) onValueChanged.Invoke(v);
        }

        void updateFill()
        {
            if (m_FillRect == null) return;
            var max = m_FillRect.anchorMax;
            // Moves only anchorMax.x; Unity also follows the slider's direction and sets
            // fillAmount on a filled image.
            max.x = normalizedValue;
            m_FillRect.anchorMax = max;
        }
    }
}
