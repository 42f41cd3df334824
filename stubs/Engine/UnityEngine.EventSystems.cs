// Stand-in for UnityEngine.EventSystems (EventSystem, EventTrigger, PointerEventData, the handler interfaces, UIBehaviour).
// EventSystem.Click/Type/TextOf/TakesClick are the stand-in's pointer and keyboard: the player loop's click/type/screen go through them.
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine.Events;
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Handler interfaces, event data and EventTrigger follow Unity's shapes, and EventTrigger runs
    /// every entry whose eventID matches. EventSystem is static here. Click walks a pointer through
    /// enter, deselect, press, any held frames, release, click and exit on go and its parents. Type
    /// selects an input field, sets its text and ends the edit, while TextOf and TakesClick read
    /// what a component shows or accepts. Every handler call goes through AsGameCode, which sets
    /// Lenient.off to false for that call and reports exceptions through Lifecycle without stopping
    /// the later handlers.
    /// </summary>
    public interface IEventSystemHandler { }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
    public interface IScrollHandler : IEventSystemHandler { void OnScroll(PointerEventData eventData); }
    public interface ISelectHandler : IEventSystemHandler { void OnSelect(BaseEventData eventData); }
    public interface IDeselectHandler : IEventSystemHandler { void OnDeselect(BaseEventData eventData); }
    public interface ISubmitHandler : IEventSystemHandler { void OnSubmit(BaseEventData eventData); }

    public enum EventTriggerType
    {
        PointerEnter = 0, PointerExit = 1, PointerDown = 2, PointerUp = 3, PointerClick = 4, Drag = 5, Scroll = 7,
        Select = 9, Deselect = 10, BeginDrag = 13, EndDrag = 14, Submit = 15
    }

    public class BaseEventData
    {
        /// <summary>
        /// The event system argument is dropped in this stub; in Unity it is kept, and the event
        /// data reads the current input module and selection from it.
        /// </summary>
        public BaseEventData(EventSystem eventSystem) { }
    }

    public struct RaycastResult
    {
        public GameObject gameObject { get; set; }
    }

    public class PointerEventData : BaseEventData
    {
        public enum InputButton { Left = 0, Right = 1, Middle = 2 }

        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }

        public GameObject pointerEnter { get; set; }
        public GameObject pointerPress { get; set; }
        public GameObject rawPointerPress { get; set; }
        public GameObject pointerDrag { get; set; }
        public RaycastResult pointerCurrentRaycast { get; set; }
        public bool eligibleForClick { get; set; }
        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
        public Vector2 pressPosition { get; set; }
        public Vector2 scrollDelta { get; set; }
        public float clickTime { get; set; }
        public int clickCount { get; set; }
        public InputButton button { get; set; }
        /// <summary>
        /// Click never sets this, so it stays null there; in Unity it is taken from the camera of
        /// the press raycast's module.
        /// </summary>
        public Camera pressEventCamera { get; internal set; }
    }

    public abstract class UIBehaviour : MonoBehaviour
    {
        public virtual bool IsActive()
        {
            return enabled && gameObject.activeInHierarchy;
        }
    }

    public class PhysicsRaycaster : UIBehaviour { }

    public class EventTrigger : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler, IPointerUpHandler,
        IPointerClickHandler, IBeginDragHandler, IDragHandler, IEndDragHandler, IScrollHandler, ISelectHandler, IDeselectHandler, ISubmitHandler
    {
        public class TriggerEvent : UnityEvent<BaseEventData> { }

        public class Entry
        {
            public EventTriggerType eventID = EventTriggerType.PointerClick;
            public TriggerEvent callback = new TriggerEvent();
        }

        private List<Entry> m_Delegates;

        public List<Entry> triggers
        {
            get { return m_Delegates ??= new List<Entry>(); }
            set { m_Delegates = value; }
        }

        private void Execute(EventTriggerType id, BaseEventData eventData)
        {
            if (m_Delegates == null)
                return;
            for (int i = 0; i < m_Delegates.Count; i++)
            {
                Entry entry = m_Delegates[i];
                if (entry.eventID == id && entry.callback != null)
                    entry.callback.Invoke(eventData);
            }
        }

        public virtual void OnPointerEnter(PointerEventData eventData) { Execute(EventTriggerType.PointerEnter, eventData); }
        public virtual void OnPointerExit(PointerEventData eventData) { Execute(EventTriggerType.PointerExit, eventData); }
        public virtual void OnPointerDown(PointerEventData eventData) { Execute(EventTriggerType.PointerDown, eventData); }
        public virtual void OnPointerUp(PointerEventData eventData) { Execute(EventTriggerType.PointerUp, eventData); }
        public virtual void OnPointerClick(PointerEventData eventData) { Execute(EventTriggerType.PointerClick, eventData); }
        public virtual void OnBeginDrag(PointerEventData eventData) { Execute(EventTriggerType.BeginDrag, eventData); }
        public virtual void OnDrag(PointerEventData eventData) { Execute(EventTriggerType.Drag, eventData); }
        public virtual void OnEndDrag(PointerEventData eventData) { Execute(EventTriggerType.EndDrag, eventData); }
        public virtual void OnScroll(PointerEventData eventData) { Execute(EventTriggerType.Scroll, eventData); }
        public virtual void OnSelect(BaseEventData eventData) { Execute(EventTriggerType.Select, eventData); }
        public virtual void OnDeselect(BaseEventData eventData) { Execute(EventTriggerType.Deselect, eventData); }
        public virtual void OnSubmit(BaseEventData eventData) { Execute(EventTriggerType.Submit, eventData); }
    }

    public class EventSystem : UIBehaviour
    {
        private static GameObject selected;

        // A press, release and click on go, as the input module sends them: the press goes to the first object from go
        // upwards that handles it (every enabled handler component there), the release to that object, the click to the
        // first click handler from go upwards. A press held for some seconds runs the frames it lasts before the release. A non-UI
        // object also takes it through its collider (a placeholder gets one): Physics.Raycast hits that from the next frame on.
        public static bool Click(GameObject go, float held = 0f)
        {
            if (go == null || !go.activeInHierarchy || !BlocksRaycasts(go))
                return false;
            int frames = Math.Max(1, (int)Math.Ceiling(held / Time.frameStep - 1e-4));
            Collider collider = null;
            if (go.GetComponentInParent<Canvas>() == null)
                AsGameCode(() => collider = go.GetComponent<Collider>(), null);
            if (collider != null)
                Input.Press(collider, frames);
            PointerEventData data = new PointerEventData(null)
            {
                pointerEnter = go,
                pointerCurrentRaycast = new RaycastResult { gameObject = go },
                position = go.transform.position,
                button = PointerEventData.InputButton.Left,
                eligibleForClick = true,
            };
            data.pressPosition = data.position;
            // The pointer enters go (and every parent) before the press and leaves it after the click.
            for (Transform t = go.transform; t != null; t = t.parent)
                Execute<IPointerEnterHandler>(t.gameObject, h => h.OnPointerEnter(data));
            GameObject selectHandler = GetEventHandler<ISelectHandler>(go);
            if (selectHandler != selected)
                SetSelected(null, data);
            GameObject pressed = ExecuteHierarchy<IPointerDownHandler>(go, h => h.OnPointerDown(data));
            GameObject clickHandler = GetEventHandler<IPointerClickHandler>(go);
            if (pressed == null)
                pressed = clickHandler;
            data.pointerPress = pressed;
            data.rawPointerPress = go;
            data.pointerDrag = GetEventHandler<IDragHandler>(go);
            data.clickTime = Time.unscaledTime;
            data.clickCount = 1;
            if (frames > 1)
                AsGameCode(() => PlayerLoop.Paced(frames - 1), null);
            if (pressed != null)
                Execute<IPointerUpHandler>(pressed, h => h.OnPointerUp(data));
            if (clickHandler != null && clickHandler == GetEventHandler<IPointerClickHandler>(go) && data.eligibleForClick)
                Execute<IPointerClickHandler>(clickHandler, h => h.OnPointerClick(data));
            data.eligibleForClick = false;
            data.pointerPress = null;
            data.rawPointerPress = null;
            for (Transform t = go.transform; t != null; t = t.parent)
                Execute<IPointerExitHandler>(t.gameObject, h => h.OnPointerExit(data));
            return pressed != null;
        }

        // Focus the input field on go, set its text (onValueChanged fires if it changed) and end the edit (onEndEdit).
        public static bool Type(GameObject go, string text)
        {
            if (go == null || !go.activeInHierarchy)
                return false;
            foreach (Component c in go.GetComponents<Component>())
            {
                if (c is InputField input && input.IsActive() && input.IsInteractable())
                {
                    SetSelected(go, new BaseEventData(null));
                    AsGameCode(() => input.text = text, c);
                    AsGameCode(() => input.onEndEdit.Invoke(input.text), c);
                    return true;
                }
                if (c is TMP_InputField tmpInput && tmpInput.IsActive() && tmpInput.IsInteractable())
                {
                    SetSelected(go, new BaseEventData(null));
                    AsGameCode(() => tmpInput.text = text, c);
                    AsGameCode(() => tmpInput.onEndEdit.Invoke(tmpInput.text), c);
                    return true;
                }
            }
            return false;
        }

        public static string TextOf(GameObject go)
        {
            if (go == null)
                return null;
            foreach (Component c in go.GetComponents<Component>())
            {
                if (!ShouldSend(c) && !(c is InputField) && !(c is TMP_InputField)) // a disabled input field still shows its text
                    continue;
                if (c is Text text)
                    return text.text;
                if (c is TMP_Text tmpText)
                    return tmpText.text;
                if (c is InputField input)
                    return input.text;
                if (c is TMP_InputField tmpInput)
                    return tmpInput.contentType == TMP_InputField.ContentType.Password ? new string('*', tmpInput.text.Length) : tmpInput.text;
            }
            return null;
        }

        public static bool TakesClick(GameObject go)
        {
            if (go == null)
                return false;
            foreach (Component c in go.GetComponents<Component>())
                if ((c is IPointerClickHandler || c is IPointerDownHandler || c is IPointerUpHandler) && ShouldSend(c))
                    return true;
            return false;
        }

        internal static void SetSelected(GameObject go, BaseEventData data)
        {
            if (selected == go)
                return;
            if (selected != null)
                Execute<IDeselectHandler>(selected, h => h.OnDeselect(data));
            selected = go;
            if (go != null)
                Execute<ISelectHandler>(go, h => h.OnSelect(data));
        }

        // Raycasts stop at a CanvasGroup that blocks none.
        private static bool BlocksRaycasts(GameObject go)
        {
            // Every enabled CanvasGroup up to the root counts here; in Unity a group with
            // ignoreParentGroups set stops the search at that group.
            for (Transform t = go.transform; t != null; t = t.parent)
                foreach (CanvasGroup group in t.gameObject.GetComponents<CanvasGroup>())
                    if (group.enabled && !group.blocksRaycasts)
                        return false;
            return true;
        }

        private static bool ShouldSend(Component c)
        {
            return !(c is Behaviour b) || (b.enabled && b.gameObject.activeInHierarchy);
        }

        private static bool Execute<T>(GameObject go, Action<T> functor) where T : class, IEventSystemHandler
        {
            List<T> handlers = new List<T>();
            foreach (Component c in go.GetComponents<Component>())
                if (c is T handler && ShouldSend(c))
                    handlers.Add(handler);
            foreach (T handler in handlers)
                AsGameCode(() => functor(handler), (Component)(object)handler);
            return handlers.Count > 0;
        }

        // Handlers run as the game's code does elsewhere (blank objects lenient); an exception is logged and the next handler
        // still runs, as ExecuteEvents does.
        private static void AsGameCode(Action call, Component context)
        {
            bool was = Lenient.off;
            Lenient.off = false;
            try { call(); }
            catch (Exception e) { Lifecycle.Report(e, context); }
            finally { Lenient.off = was; }
        }

        private static GameObject ExecuteHierarchy<T>(GameObject go, Action<T> functor) where T : class, IEventSystemHandler
        {
            for (Transform t = go.transform; t != null; t = t.parent)
                if (Execute(t.gameObject, functor))
                    return t.gameObject;
            return null;
        }

        private static GameObject GetEventHandler<T>(GameObject go) where T : class, IEventSystemHandler
        {
            for (Transform t = go.transform; t != null; t = t.parent)
                foreach (Component c in t.gameObject.GetComponents<Component>())
                    if (c is T && ShouldSend(c))
                        return t.gameObject;
            return null;
        }
    }
}
