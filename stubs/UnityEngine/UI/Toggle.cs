// Stands in for Unity's Toggle and ToggleGroup: a click flips isOn; in a group one toggle at most is on.
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Toggle : Selectable, IPointerClickHandler
    {
        public class ToggleEvent : UnityEvent<bool> { }

        bool m_IsOn;
        ToggleGroup m_Group;

        public ToggleEvent onValueChanged = new ToggleEvent();

        public ToggleGroup group
        {
            get { return m_Group; }
            set
            {
                if (m_Group != null) m_Group.toggles.Remove(this);
                m_Group = value;
                if (m_Group != null)
                {
                    m_Group.toggles.Add(this);
                    if (m_IsOn) m_Group.notifyToggleOn(this);
                }
            }
        }

        public bool isOn
        {
            get { return m_IsOn; }
            set
            {
                // The last toggle on in a group that allows no switch-off stays on.
                if (m_IsOn == value || (!value && m_Group != null && !m_Group.allowSwitchOff && m_Group.onCount() == 1)) return;
                m_IsOn = value;
                if (value && m_Group != null) m_Group.notifyToggleOn(this);
                onValueChanged.Invoke(value);
            }
        }

        // A copy joins its group when enabled; a disabled toggle leaves it.
        protected virtual void OnEnable() { if (m_Group != null && !m_Group.toggles.Contains(this)) m_Group.toggles.Add(this); }
        protected virtual void OnDisable() { if (m_Group != null) m_Group.toggles.Remove(this); }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (IsActive() && IsInteractable()) isOn = !isOn;
        }
    }

    public class ToggleGroup : UIBehaviour
    {
        [System.NonSerialized] internal List<Toggle> toggles = new List<Toggle>();

        public bool allowSwitchOff;

        internal int onCount()
        {
            int n = 0;
            foreach (var t in toggles) if (t != null && t.isOn) n++;
            return n;
        }

        // Turning one toggle on turns the others off first.
        internal void notifyToggleOn(Toggle toggle)
        {
            foreach (var t in toggles.ToArray()) if (t != null && t != toggle) t.isOn = false;
        }
    }
}
