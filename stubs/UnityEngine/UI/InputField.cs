// Stands in for Unity's InputField: the text typed in; a change raises onValueChange.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class InputField : Selectable
    {
        public class SubmitEvent : UnityEvent<string> { }
        public class OnChangeEvent : UnityEvent<string> { }

        string m_Text = "";

        public SubmitEvent onEndEdit = new SubmitEvent();
        public OnChangeEvent onValueChange = new OnChangeEvent();

        public string text
        {
            get { return m_Text; }
            set
            {
                value = value ?? "";
                if (m_Text == value) return;
                // Stored unfiltered; Unity also applies line type, validation and characterLimit.
                m_Text = value;
                onValueChange.Invoke(value);
            }
        }
    }
}
