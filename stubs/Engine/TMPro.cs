// Stand-in for TextMeshPro (TMPro): text components keep their text; TMP_InputField stores its text and fires its events as TMP's does.
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace TMPro
{
    /// <summary>
    /// Text components hold a string, a font size and a colour, and 3D text fetches or adds a
    /// MeshRenderer on its own object. The input field keeps its text and caret, fires
    /// onValueChanged only on a real change, and selects itself through the EventSystem on a left
    /// click or submit.
    /// </summary>
    public abstract class TMP_Text : MaskableGraphic
    {
        private string m_Text = "";

        public virtual string text
        {
            get { return m_Text; }
            set { m_Text = value ?? ""; }
        }

        public float fontSize { get; set; } = 36f;

        public float alpha
        {
            get { return color.a; }
            set { Color c = color; c.a = value; color = c; }
        }

        // An estimate: half the font size a character, as the stand-in lays no glyphs out.
        public float preferredWidth => m_Text.Length * fontSize * 0.5f;

        public void SetText(string sourceText)
        {
            text = sourceText;
        }
    }

    public class TextMeshProUGUI : TMP_Text { }

    // The mesh renderer of a 3D text sits on the same object (TMP requires one there).
    public class TextMeshPro : TMP_Text
    {
        public new Renderer renderer
        {
            get
            {
                MeshRenderer[] found = gameObject.GetComponents<MeshRenderer>();
                return found.Length > 0 ? found[0] : gameObject.AddComponent<MeshRenderer>();
            }
        }

        public int sortingOrder
        {
            get { return renderer.sortingOrder; }
            set { renderer.sortingOrder = value; }
        }
    }

    public class TMP_SubMesh : MonoBehaviour
    {
        public new Renderer renderer
        {
            get
            {
                MeshRenderer[] found = gameObject.GetComponents<MeshRenderer>();
                return found.Length > 0 ? found[0] : gameObject.AddComponent<MeshRenderer>();
            }
        }
    }

    // The placeholder is found under TMP's default name (Text Area/Placeholder) when not set.
    public class TMP_InputField : Selectable, IPointerClickHandler, ISubmitHandler
    {
        public enum ContentType { Standard = 0, Password = 7 }

        public class SubmitEvent : UnityEvent<string> { }
        public class OnChangeEvent : UnityEvent<string> { }

        private string m_Text = "";
        private Graphic m_Placeholder;
        private SubmitEvent m_OnEndEdit = new SubmitEvent();
        private OnChangeEvent m_OnValueChanged = new OnChangeEvent();

        public ContentType contentType { get; set; }
        public int caretPosition { get; private set; }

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

        public Graphic placeholder
        {
            get
            {
                if (m_Placeholder == null)
                {
                    Transform t = transform.Find("Text Area/Placeholder");
                    m_Placeholder = t != null ? t.GetComponent<TextMeshProUGUI>() : null;
                }
                return m_Placeholder;
            }
            set { m_Placeholder = value; }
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
                caretPosition = m_Text.Length;
                m_OnValueChanged.Invoke(m_Text);
            }
        }

        public void MoveTextEnd(bool shift)
        {
            // The shift argument is ignored here; in TMP, with shift set, the selection is
            // extended to the end instead of the caret just moving there.
            caretPosition = m_Text.Length;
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
}
