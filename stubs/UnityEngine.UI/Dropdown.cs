// Stand-in for UnityEngine.UI.Dropdown (Unity UI; not on any registry).
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Dropdown : Selectable
    {
        [Serializable]
        public class DropdownEvent : UnityEvent<int> { }

        [Serializable]
        public class OptionData
        {
            public string text;
            public Sprite image;
            public OptionData() { }
            public OptionData(string text) { this.text = text; }
        }

        public DropdownEvent onValueChanged = new DropdownEvent();
        public Text captionText;
        List<OptionData> m_Options = new List<OptionData>();
        int m_Value;

        public List<OptionData> options { get { return m_Options; } set { m_Options = value; RefreshShownValue(); } }

        // As in Unity: clamped to the options, and a change raises onValueChanged.
        public int value
        {
            get { return m_Value; }
            set
            {
                if (value == m_Value || m_Options.Count == 0) return;
                int v = Mathf.Clamp(value, 0, m_Options.Count - 1);
                m_Value = v;
                RefreshShownValue();
                onValueChanged.Invoke(v);
            }
        }

        public void ClearOptions() { m_Options.Clear(); m_Value = 0; RefreshShownValue(); }
        public void AddOptions(List<string> options) { foreach (string s in options) m_Options.Add(new OptionData(s)); RefreshShownValue(); }
        public void AddOptions(List<OptionData> options) { m_Options.AddRange(options); RefreshShownValue(); }

        public void RefreshShownValue()
        {
            // An out-of-range value gives an empty caption in this stub, whereas Unity clamps the
            // index and shows the nearest option's text.
            if (captionText != null) captionText.text = m_Value < m_Options.Count && m_Value >= 0 ? m_Options[m_Value].text ?? "" : "";
        }
    }
}
