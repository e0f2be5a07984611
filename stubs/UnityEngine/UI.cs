// Stand-in for Unity: UnityEngine.UI components; they hold their state and raise their events, nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public enum HorizontalWrapMode { Wrap, Overflow }

    public class Graphic : UIBehaviour
    {
        public Color color { get; set; } = Color.white;
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public Material material { get { return (Material)Resources.Load("Default UI Material", typeof(Material)); } }

        /// <summary>
        /// Does nothing here, whereas Unity resizes the rect to the graphic's native pixel size.
        /// </summary>
        public void SetNativeSize() { }
    }

    public class Text : Graphic
    {
        private string m_Text = "";

        public string text { get { return m_Text; } set { m_Text = value ?? ""; } }
        public int fontSize { get; set; } = 14;
        public HorizontalWrapMode horizontalOverflow { get; set; }
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
        public float fillAmount { get; set; } = 1f;
    }

    public class Selectable : UIBehaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Button : Selectable, IPointerClickHandler
    {
        public class ButtonClickedEvent : UnityEvent { }

        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();

        public void OnPointerClick(PointerEventData eventData)
        {
            if (interactable)
                onClick.Invoke();
        }
    }

    public class Slider : Selectable
    {
        private float m_Value, m_Min, m_Max = 1f;

        public float minValue { get { return m_Min; } set { m_Min = value; this.value = m_Value; } }
        public float maxValue { get { return m_Max; } set { m_Max = value; this.value = m_Value; } }
        /// <summary>
        /// Only clamps; no value-changed event is raised, unlike Unity's Slider.
        /// </summary>
        public float value { get { return m_Value; } set { m_Value = Math.Max(m_Min, Math.Min(m_Max, value)); } }
    }

    public class InputField : Selectable
    {
        public class SubmitEvent : UnityEvent<string> { }
        public class OnChangeEvent : UnityEvent<string> { }

        private string m_Text = "";

        public SubmitEvent onEndEdit { get; } = new SubmitEvent();
        public OnChangeEvent onValueChanged { get; } = new OnChangeEvent();

        public string text
        {
            get { return m_Text; }
            set
            {
                if (m_Text == value)
                    return;
                m_Text = value;
                onValueChanged.Invoke(value);
            }
        }
    }

    public class ScrollRect : UIBehaviour
    {
        public class ScrollRectEvent : UnityEvent<Vector2> { }

        private Vector2 m_Position;

        public RectTransform content { get; set; }
        public ScrollRectEvent onValueChanged { get; } = new ScrollRectEvent();

        public Vector2 normalizedPosition
        {
            get { return m_Position; }
            set
            {
                if (m_Position == value)
                    return;
                m_Position = value;
                // Only stores the value and raises the event; unlike Unity, the content is not
                // moved.
                onValueChanged.Invoke(value);
            }
        }

        public float verticalNormalizedPosition
        {
            get { return m_Position.y; }
            set { normalizedPosition = new Vector2(m_Position.x, value); }
        }
    }

    public class Toggle : Selectable, IPointerClickHandler
    {
        private bool m_IsOn;
        private ToggleGroup m_Group;

        public bool isOn
        {
            get { return m_IsOn; }
            // Sets the state and turns off the group's other toggles directly, with no event;
            // Unity's Toggle raises onValueChanged.
            set
            {
                m_IsOn = value;
                if (value && m_Group != null)
                    foreach (Toggle other in m_Group.toggles.Where(t => t != this))
                        other.m_IsOn = false;
            }
        }

        public ToggleGroup group
        {
            get { return m_Group; }
            set
            {
                m_Group?.toggles.Remove(this);
                m_Group = value;
                value?.toggles.Add(this);
                isOn = m_IsOn;
            }
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            if (interactable)
                isOn = m_Group != null || !m_IsOn;
        }
    }

    public class ToggleGroup : UIBehaviour
    {
        internal List<Toggle> toggles = new List<Toggle>();

        public IEnumerable<Toggle> ActiveToggles() { return toggles.Where(t => t.isOn && t.isActiveAndEnabled); }
    }

    public class CanvasScaler : UIBehaviour
    {
        public enum ScreenMatchMode { MatchWidthOrHeight }

        public Vector2 referenceResolution { get; set; } = new Vector2(800, 600);
        public float matchWidthOrHeight { get; set; }
        public ScreenMatchMode screenMatchMode { get; set; }
    }
}
