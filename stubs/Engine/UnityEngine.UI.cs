// Stand-in for UnityEngine.UI (uGUI): graphics keep what is set; Button, Toggle, InputField, Slider, Scrollbar and ScrollRect
// store their values and fire their events as Unity's do, honouring active, enabled and interactable (with parent CanvasGroups).
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        private Color m_Color = Color.white;

        public virtual Color color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }

        private Material m_Material;
        private static Material s_DefaultMaterial;

        // Unity gives the shared default UI material while none is set.
        public virtual Material material
        {
            get { return m_Material != null ? m_Material : s_DefaultMaterial ?? (s_DefaultMaterial = new Material(Shader.Find("UI/Default"))); }
            set { m_Material = value; }
        }
        public bool raycastTarget { get; set; } = true;
        public RectTransform rectTransform => GetComponent<RectTransform>();

        /// <summary>
        /// An empty body here, whereas Unity's Image sizes its RectTransform to the sprite's pixel
        /// size.
        /// </summary>
        public virtual void SetNativeSize() { }
    }

    public abstract class MaskableGraphic : Graphic { }

    public class Image : MaskableGraphic
    {
        private Sprite m_OverrideSprite;
        private float m_FillAmount = 1f;

        public Sprite sprite { get; set; }

        public Sprite overrideSprite
        {
            get { return m_OverrideSprite != null ? m_OverrideSprite : sprite; }
            set { m_OverrideSprite = value; }
        }

        public float fillAmount
        {
            get { return m_FillAmount; }
            set { m_FillAmount = Mathf.Clamp01(value); }
        }
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }
        public Rect uvRect { get; set; } = new Rect(0f, 0f, 1f, 1f);
    }

    public class Text : MaskableGraphic
    {
        private string m_Text = "";
        private bool m_ColorSet;

        // A placeholder standing for a prefab's Text starts with the colour Unity's editor gives a new UI Text.
        public override Color color
        {
            get { return m_ColorSet || !gameObject.lenient ? base.color : new Color(50 / 255f, 50 / 255f, 50 / 255f, 1f); }
            set { m_ColorSet = true; base.color = value; }
        }

        public virtual string text
        {
            get { return m_Text; }
            set { m_Text = value ?? ""; }
        }
    }

    public struct SpriteState
    {
        public Sprite disabledSprite { get; set; }
    }

    public class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler,
        ISelectHandler, IDeselectHandler
    {
        private Graphic m_TargetGraphic;

        public bool interactable { get; set; } = true;
        public SpriteState spriteState { get; set; }

        public Graphic targetGraphic
        {
            get { return m_TargetGraphic ??= GetComponent<Image>(); }
            set { m_TargetGraphic = value; }
        }

        public Image image
        {
            get { return targetGraphic as Image; }
            set { m_TargetGraphic = value; }
        }

        // Interactable unless switched off, or inside a CanvasGroup that is not.
        public virtual bool IsInteractable()
        {
            if (!interactable)
                return false;
            // Every enabled CanvasGroup up to the root is checked, whereas Unity stops climbing at
            // a group whose ignoreParentGroups is set.
            for (Transform t = transform; t != null; t = t.parent)
                foreach (CanvasGroup group in t.gameObject.GetComponents<CanvasGroup>())
                    if (group.enabled && !group.interactable)
                        return false;
            return true;
        }

        public virtual void OnPointerDown(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left && IsInteractable())
                EventSystem.SetSelected(gameObject, eventData);
        }

        public virtual void OnPointerUp(PointerEventData eventData) { }
        public virtual void OnPointerEnter(PointerEventData eventData) { }
        public virtual void OnPointerExit(PointerEventData eventData) { }
        public virtual void OnSelect(BaseEventData eventData) { }
        public virtual void OnDeselect(BaseEventData eventData) { }
    }

    public class Button : Selectable, IPointerClickHandler, ISubmitHandler
    {
        public class ButtonClickedEvent : UnityEvent { }

        private ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

        public ButtonClickedEvent onClick
        {
            get { return m_OnClick; }
            set { m_OnClick = value; }
        }

        private void Press()
        {
            if (!IsActive() || !IsInteractable())
                return;
            m_OnClick.Invoke();
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left)
                return;
            Press();
        }

        public virtual void OnSubmit(BaseEventData eventData)
        {
            Press();
        }
    }

    public class Toggle : Selectable, IPointerClickHandler, ISubmitHandler
    {
        public class ToggleEvent : UnityEvent<bool> { }

        public ToggleEvent onValueChanged = new ToggleEvent();
        private bool m_IsOn;

        public bool isOn
        {
            get { return m_IsOn; }
            set { Set(value, true); }
        }

        private void Set(bool value, bool sendCallback)
        {
            if (m_IsOn == value)
                return;
            m_IsOn = value;
            if (sendCallback)
                onValueChanged.Invoke(m_IsOn);
        }

        private void InternalToggle()
        {
            if (!IsActive() || !IsInteractable())
                return;
            isOn = !isOn;
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left)
                return;
            InternalToggle();
        }

        public virtual void OnSubmit(BaseEventData eventData)
        {
            InternalToggle();
        }
    }

    public class InputField : Selectable, IPointerClickHandler, ISubmitHandler
    {
        public class SubmitEvent : UnityEvent<string> { }
        public class OnChangeEvent : UnityEvent<string> { }

        private string m_Text = "";
        /// <summary>
        /// Nothing in this stub ever raises onEndEdit, whereas Unity raises it when editing of the
        /// field ends.
        /// </summary>
        private SubmitEvent m_OnEndEdit = new SubmitEvent();
        private OnChangeEvent m_OnValueChanged = new OnChangeEvent();

        public SubmitEvent onEndEdit
        {
            get { return m_OnEndEdit; }
            set { m_OnEndEdit = value; }
        }

        public OnChangeEvent onValueChanged
        {
            get { return m_OnValueChanged; }
            set { m_OnValueChanged = value; }
        }

        public string text
        {
            get { return m_Text; }
            set
            {
                value ??= "";
                if (m_Text == value)
                    return;
                m_Text = value;
                m_OnValueChanged.Invoke(m_Text);
            }
        }

        public void ActivateInputField()
        {
            if (IsActive() && IsInteractable())
                EventSystem.SetSelected(gameObject, new BaseEventData(null));
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left)
                ActivateInputField();
        }

        public virtual void OnSubmit(BaseEventData eventData)
        {
            ActivateInputField();
        }
    }

    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float> { }

        private float m_Value;
        private SliderEvent m_OnValueChanged = new SliderEvent();

        public SliderEvent onValueChanged
        {
            get { return m_OnValueChanged; }
            set { m_OnValueChanged = value; }
        }

        public virtual float value
        {
            get { return m_Value; }
            set
            {
                // The range is fixed to 0..1 here, where Unity clamps to the slider's minValue and
                // maxValue and can round to whole numbers.
                float newValue = Mathf.Clamp01(value);
                if (m_Value == newValue)
                    return;
                m_Value = newValue;
                m_OnValueChanged.Invoke(newValue);
            }
        }
    }

    public class Scrollbar : Selectable
    {
        public class ScrollEvent : UnityEvent<float> { }

        private float m_Value;
        private ScrollEvent m_OnValueChanged = new ScrollEvent();

        public ScrollEvent onValueChanged
        {
            get { return m_OnValueChanged; }
            set { m_OnValueChanged = value; }
        }

        public float value
        {
            get { return m_Value; }
            set
            {
                float newValue = Mathf.Clamp01(value);
                if (m_Value == newValue)
                    return;
                m_Value = newValue;
                m_OnValueChanged.Invoke(newValue);
            }
        }
    }

    // Content and scrollbars are found under Unity's default names when not set (ScrollRect/Viewport/Content, "Scrollbar Horizontal").
    public class ScrollRect : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler, IScrollHandler
    {
        public class ScrollRectEvent : UnityEvent<Vector2> { }

        private RectTransform m_Content;
        private Scrollbar m_HorizontalScrollbar;
        private Scrollbar m_VerticalScrollbar;
        private Vector2 m_NormalizedPosition;
        private ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();

        public ScrollRectEvent onValueChanged
        {
            get { return m_OnValueChanged; }
            set { m_OnValueChanged = value; }
        }

        public RectTransform content
        {
            get
            {
                if (m_Content == null)
                {
                    Transform t = transform.Find("Viewport/Content");
                    m_Content = t != null ? t.GetComponent<RectTransform>() : null;
                }
                return m_Content;
            }
            set { m_Content = value; }
        }

        public Scrollbar horizontalScrollbar
        {
            get { return m_HorizontalScrollbar ?? (horizontalScrollbar = FindScrollbar("Scrollbar Horizontal")); }
            set
            {
                // Setting a new scrollbar leaves the old one's listener attached here, whereas
                // Unity removes it from the previous scrollbar first.
                m_HorizontalScrollbar = value;
                if (value != null)
                    value.onValueChanged.AddListener(v => SetNormalizedPosition(v, 0));
            }
        }

        public Scrollbar verticalScrollbar
        {
            get { return m_VerticalScrollbar ?? (verticalScrollbar = FindScrollbar("Scrollbar Vertical")); }
            set
            {
                m_VerticalScrollbar = value;
                if (value != null)
                    value.onValueChanged.AddListener(v => SetNormalizedPosition(v, 1));
            }
        }

        public float horizontalNormalizedPosition
        {
            get { return m_NormalizedPosition.x; }
            set { SetNormalizedPosition(value, 0); }
        }

        public float verticalNormalizedPosition
        {
            get { return m_NormalizedPosition.y; }
            set { SetNormalizedPosition(value, 1); }
        }

        private Scrollbar FindScrollbar(string name)
        {
            Transform t = transform.Find(name);
            return t != null ? t.GetComponent<Scrollbar>() : null;
        }

        /// <summary>
        /// Only the stored position, the matching scrollbar and onValueChanged change here; Unity
        /// also moves the content to match.
        /// </summary>
        private void SetNormalizedPosition(float value, int axis)
        {
            Vector2 position = m_NormalizedPosition;
            if (axis == 0)
                position.x = value;
            else
                position.y = value;
            if (position.x == m_NormalizedPosition.x && position.y == m_NormalizedPosition.y)
                return;
            m_NormalizedPosition = position;
            Scrollbar bar = axis == 0 ? m_HorizontalScrollbar : m_VerticalScrollbar;
            if (bar != null)
                bar.value = value;
            m_OnValueChanged.Invoke(m_NormalizedPosition);
        }

        /// <summary>
        /// These drag and scroll handlers do nothing here, whereas in Unity dragging or scrolling
        /// moves the content.
        /// </summary>
        public virtual void OnBeginDrag(PointerEventData eventData) { }
        public virtual void OnDrag(PointerEventData eventData) { }
        public virtual void OnEndDrag(PointerEventData eventData) { }
        public virtual void OnScroll(PointerEventData data) { }
    }

    public class Mask : UIBehaviour { }

    public class CanvasScaler : UIBehaviour { }

    public class ContentSizeFitter : UIBehaviour
    {
        public enum FitMode { Unconstrained = 0, MinSize = 1, PreferredSize = 2 }

        public FitMode horizontalFit { get; set; }
    }

    public class LayoutElement : UIBehaviour
    {
        public virtual float minHeight { get; set; } = -1f;
    }

    public abstract class LayoutGroup : UIBehaviour
    {
        public TextAnchor childAlignment { get; set; }

        public abstract void SetLayoutHorizontal();
        public abstract void SetLayoutVertical();
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        /// <summary>
        /// No children are arranged here, whereas Unity sizes and places each child along the
        /// group's axis.
        /// </summary>
        public override void SetLayoutHorizontal() { }
        public override void SetLayoutVertical() { }
    }

    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup { }

    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup { }

    public static class LayoutRebuilder
    {
        /// <summary>
        /// This does nothing here, whereas Unity recalculates the layout of the whole subtree at
        /// once.
        /// </summary>
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot) { }
    }
}
