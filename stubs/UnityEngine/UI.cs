// Stand-in for the Unity engine: UnityEngine.UI (Graphic, Text, Image, Selectable, Button, Toggle,
// ToggleGroup, Slider, InputField, Dropdown). Nothing is drawn; the state and events work.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public abstract class Graphic : MonoBehaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Text : Graphic
    {
        string m_Text = "";
        public string text { get => m_Text; set => m_Text = value ?? ""; }
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
    }

    public class Selectable : MonoBehaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
    }

    /// <summary>isOn fires onValueChanged on change; an enabled group keeps at most one on, and keeps one on unless allowSwitchOff.</summary>
    public class Toggle : Selectable
    {
        public class ToggleEvent : UnityEvent<bool> { }
        public ToggleEvent onValueChanged = new ToggleEvent();
        ToggleGroup m_Group;
        bool m_IsOn;

        public ToggleGroup group { get => m_Group; set => SetGroup(value, true); }

        public bool isOn
        {
            get => m_IsOn;
            set
            {
                if (m_IsOn == value) return;
                m_IsOn = value;
                if (m_Group != null && m_Group.on && on && (m_IsOn || (!m_Group.AnyTogglesOn() && !m_Group.allowSwitchOff)))
                {
                    m_IsOn = true;
                    m_Group.NotifyToggleOn(this);
                }
                onValueChanged.Invoke(m_IsOn);
            }
        }

        // Toggles belong to their group while enabled and active, as in Unity.
        void SetGroup(ToggleGroup newGroup, bool setMember)
        {
            if (m_Group != null) m_Group.toggles.Remove(this);
            if (setMember) m_Group = newGroup;
            if (newGroup == null || !on) return;
            if (!newGroup.toggles.Contains(this)) newGroup.toggles.Add(this);
            if (m_IsOn) newGroup.NotifyToggleOn(this);
        }

        void OnEnable() => SetGroup(m_Group, false);
        void OnDisable() => SetGroup(null, false);
    }

    /// <summary>
    /// Unity's ToggleGroup switches one of its toggles on when it starts if allowSwitchOff is false
    /// and none is on; this stub has no such start step, so a group can stay with every toggle off
    /// until one is set.
    /// </summary>
    public class ToggleGroup : MonoBehaviour
    {
        [NonSerialized] internal readonly List<Toggle> toggles = new List<Toggle>();
        public bool allowSwitchOff { get; set; }

        internal bool AnyTogglesOn() => toggles.Exists(t => t.isOn);

        /// <summary>
        /// Unity's NotifyToggleOn first checks that the toggle belongs to the group and throws an
        /// ArgumentException if it does not; this stub skips that check and only switches the other
        /// members off.
        /// </summary>
        internal void NotifyToggleOn(Toggle toggle)
        {
            foreach (Toggle t in toggles.ToArray()) if (t != toggle) t.isOn = false;
        }

        public void SetAllTogglesOff()
        {
            bool old = allowSwitchOff;
            allowSwitchOff = true;
            foreach (Toggle t in toggles.ToArray()) t.isOn = false;
            allowSwitchOff = old;
        }
    }

    /// <summary>value is clamped to minValue..maxValue; onValueChanged fires on change.</summary>
    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float> { }
        public SliderEvent onValueChanged { get; set; } = new SliderEvent();
        float m_MinValue, m_MaxValue = 1f, m_Value;

        public float minValue { get => m_MinValue; set { m_MinValue = value; Set(m_Value); } }
        public float maxValue { get => m_MaxValue; set { m_MaxValue = value; Set(m_Value); } }
        public float value { get => m_Value; set => Set(value); }

        void Set(float v)
        {
            v = v < m_MinValue ? m_MinValue : v > m_MaxValue ? m_MaxValue : v;
            if (v == m_Value) return;
            m_Value = v;
            onValueChanged.Invoke(v);
        }
    }

    public class InputField : Selectable
    {
        public class SubmitEvent : UnityEvent<string> { }
        public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();
        string m_Text = "";
        public string text { get => m_Text; set => m_Text = value ?? ""; }
    }

    /// <summary>value is kept within the options; onValueChanged fires on change.</summary>
    public class Dropdown : Selectable
    {
        public class OptionData
        {
            public OptionData(string text = null) { this.text = text; }
            public string text { get; set; }
        }

        public class DropdownEvent : UnityEvent<int> { }
        public DropdownEvent onValueChanged { get; set; } = new DropdownEvent();
        public List<OptionData> options { get; } = new List<OptionData>();
        int m_Value;

        public int value
        {
            get => m_Value;
            set
            {
                if (options.Count == 0) return;
                int v = Math.Clamp(value, 0, options.Count - 1);
                if (v == m_Value) return;
                m_Value = v;
                onValueChanged.Invoke(v);
            }
        }
    }
}
