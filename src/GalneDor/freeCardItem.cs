/*
 * Card item that wraps its own GameObject as a NewCardItem and turns pointer input on the card
 * icon into callbacks. On desktop an EventTrigger sends hover to detailAc, leaving to
 * closeDetailAc and any click to acDetails. On phone a UIEventListener, rebuilt in
 * SetCardBaseData, tracks presses. A tap calls detailAc, and holding longer than durationThreshold
 * makes M_Update call acDetails once. Helpers also store an index and a value in the object name
 * and make child copies.
 */
using Lorlania;
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.EventSystems;
using BrinoVex;
using Zero;

namespace GalneDor
{
    public class freeCardItem : AView
    {
        public NewCardItem cardItem;
        public CardProperty cardData;
        public string cardIconName = "";

        public EventTrigger eventTrigger;
        public UIEventListener eventListener;
        /// <summary>
        /// Seconds a phone press must last before it counts as a long press.
        /// </summary>
        public float durationThreshold = 1f;
        Sequence enterQuence;
        public Action<CardProperty, string> detailAc;
        public Action closeDetailAc;
        public Action<CardProperty, string> acDetails;

        protected virtual void InitData()
        {

        }

        protected override void OnInit(object data)
        {
            base.OnInit(data);
        }

        /// <summary>
        /// Runs on every enable, so each re-enable wraps the GameObject in a fresh NewCardItem and,
        /// on desktop, adds the EventTrigger only if none was added before.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            FindElement();
            ElementInit();
        }

        public void FindElement()
        {
            cardItem = CreatElementWithGameObject<NewCardItem>(gameObject);
        }

        public void ElementInit()
        {
            // Phone mode clears any press state left over from before the object was disabled. Its
            // listener is added later, by SetCardBaseData.
            if (GameStaticData.configvo.isPhoneShow)
            {
                isPointerDown = false;
                longPressTriggered = false;
                IsNeedUpdate = false;
            }
            else if (eventTrigger == null)
            {
                AddEventTriggerOfWindow();
            }
        }

        // Windows
        public void AddEventTriggerOfWindow()
        {
            eventTrigger = cardItem.img_icon.gameObject.AddComponent<EventTrigger>();
            EventTrigger.Entry entry0 = new EventTrigger.Entry();
            entry0.eventID = EventTriggerType.PointerEnter;
            entry0.callback.AddListener((data) => { if (detailAc != null) { detailAc(cardData, cardIconName); } });
            eventTrigger.triggers.Add(entry0);
            EventTrigger.Entry entry1 = new EventTrigger.Entry();
            entry1.eventID = EventTriggerType.PointerExit;
            entry1.callback.AddListener((data) => { if (closeDetailAc != null) { closeDetailAc(); } });
            eventTrigger.triggers.Add(entry1);
            EventTrigger.Entry entry2 = new EventTrigger.Entry();
            entry2.eventID = EventTriggerType.PointerClick;
            entry2.callback.AddListener((data) => {
                if (CardDataTool.IsMouseRight((PointerEventData)data))
                {
                    Debug.Log("++++++点击鼠标右键 +++++++");
                    acDetails?.Invoke(cardData, cardIconName);
                }
                else
                {
                    acDetails?.Invoke(cardData, cardIconName);
                }
            });
            eventTrigger.triggers.Add(entry2);
        }

        public void AddEventTriggerOfPhone()
        {
            // Earlier listeners on the icon are destroyed first, so repeated SetCardBaseData calls
            // do not stack handlers and fire callbacks twice.
            var uis = cardItem.img_icon.gameObject.GetComponents<UIEventListener>();
            if (uis.Length > 0)
            {
                for (int i = uis.Length - 1; i >= 0; i--)
                {
                    Destroy(uis[i]);
                }
            }

            eventListener = cardItem.img_icon.gameObject.AddComponent<UIEventListener>();
            eventListener.onPointerDown += phonePointDown;
            eventListener.onPointerUp += phonePointUp;
            eventListener.onPointerExit += phonePointExit;
            eventListener.onClick += phonePointClick;
        }

        /// <summary>
        /// Press state shared by the phone handlers and M_Update. A press sets isPointerDown and
        /// the start time, and a release or exit clears it. longPressTriggered records that
        /// acDetails already fired for this press.
        /// </summary>
        bool isPointerDown;
        bool longPressTriggered;
        float timePressStarted;


        public void phonePointDown(PointerEventData eventData)
        {
            IsNeedUpdate = true;
            timePressStarted = Time.time;
            isPointerDown = true;
            longPressTriggered = false;
        }

        public void phonePointUp(PointerEventData eventData)
        {
            IsNeedUpdate = false;
            isPointerDown = false;
        }

        public void phonePointExit(PointerEventData eventData)
        {
            IsNeedUpdate = false;
            isPointerDown = false;
        }

        public void phonePointClick(PointerEventData eventData)
        {
            IsNeedUpdate = false;
            // A tap after a long press does nothing, so letting go of a held card does not also
            // call detailAc.
            if (!longPressTriggered)
                detailAc?.Invoke(cardData, cardIconName);
        }

        public override void M_Update()
        {
            base.M_Update();


            // With the default threshold of 1: a press at 10.0 s that is still held at 11.02 s
            // gives 1.02 > 1. acDetails fires once, and longPressTriggered blocks further calls
            // until the next press resets it.
            if (isPointerDown && !longPressTriggered && Time.time - timePressStarted > durationThreshold)
            {
                IsNeedUpdate = false;
                longPressTriggered = true;

                acDetails?.Invoke(cardData, cardIconName);
            }
        }

        protected override void OnDisable()
        {
            base.OnDisable();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        public void SetCardBaseData(CardProperty cardData, string iconName)
        {
            // Uses cardItem, which FindElement sets on enable, so call this only after the item
            // has been enabled.
            if (GameStaticData.configvo.isPhoneShow)
            {
                AddEventTriggerOfPhone();
            }
            this.cardData = cardData;
            cardIconName = iconName;
            cardItem.SetCardBaseData(cardData, iconName);
        }

        public void setName(int _index, float _value)
        {
            // Joins the index and the value with an underscore: setName(3, 2f) gives "3_2".
            transform.name = _index + "_" + _value;
        }

        public int getPosID(string _str, int _pos)
        {
            // Returns the integer at position _pos of an underscore-separated name, or -1 when
            // there are too few parts. For "3_2", position 0 gives 3 and position 2 gives -1.
            string[] _temp = _str.Split('_');
            if (_temp.Length > _pos)
            {
                return int.Parse(_temp[_pos]);
            }
            else
            {
                return -1;
            }
        }


        public GameObject InsObj(GameObject _item, Transform _parent)
        {
            // Places the copy under _parent with local rotation and position reset to zero and
            // scale to one, whatever the prefab's own transform was.
            GameObject _tempObj = UnityEngine.Object.Instantiate(_item, _parent);
            _tempObj.transform.localEulerAngles = Vector3.zero;
            _tempObj.transform.localPosition = Vector3.zero;
            _tempObj.transform.localScale = Vector3.one;
            return _tempObj;
        }
    }
}
