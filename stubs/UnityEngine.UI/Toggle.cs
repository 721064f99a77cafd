// Stand-in for UnityEngine.UI.Toggle (Unity UI; not on any registry).
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Toggle : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ToggleEvent : UnityEvent<bool> { }

        public ToggleEvent onValueChanged = new ToggleEvent();
        bool m_IsOn;

        // A change raises onValueChanged, as in Unity.
        public bool isOn
        {
            get { return m_IsOn; }
            set { if (m_IsOn == value) return; m_IsOn = value; onValueChanged.Invoke(value); }
        }

        // A click (a tap) flips the toggle while it is active, enabled and interactable.
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (!CanReact()) return;
            isOn = !isOn;
        }
    }
}
