/*
 * Shows one tradable card with its art and price, and tells a long press from a tap. A press
 * records the start time and bumps ClickNum. M_Update watches a held press and, once it passes
 * durationThreshold, calls detailAc a single time and zeroes ClickNum, so the release that follows
 * does not also count as a tap. A tap with ClickNum at one or more calls Ac with the bound GodsVo,
 * and leaving or tapping the cell calls closeDetailAc. SetData has to run before a long press,
 * because detailAc reads card and cardPro, which only SetData fills.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using Random = UnityEngine.Random;
using Object = UnityEngine.Object;
using Lorlania;
using BrinoVex;

namespace GalneDor{
    public class TransactionMainCell:AView
    {
         public NewCardItem cardView;
         public Text priceTxt;
         public UIEventListener eventListener;
         private GodsVo godsVo;
         public Action<GodsVo> Ac;
         public Action<CardProperty, string> detailAc;
         public Action closeDetailAc;
         private Card card;
         private CardProperty cardPro;
         /// <summary>
         /// Seconds a press must be held, measured against Time.time, before it counts as a long
         /// press instead of a tap.
         /// </summary>
         public float durationThreshold = 0.2f;
         private bool isPointerDown = false;
         private bool longPressTriggered = false;
         private float timePressStarted;
         /// <summary>
         /// Set by each press and zeroed by a long press or a handled tap; a tap only reaches Ac
         /// while this is one or more.
         /// </summary>
         private int ClickNum = 0;
         protected override void OnEnable()
         {
             base.OnEnable();
             FindElement();
             ElementInit();
         }
         
         public void FindElement()
         {
             cardView = CreatElementWithGameObject<NewCardItem>(FindChild("NewCardItem"));
             priceTxt = FindChild<Text>("Text");
         }
         
         public void ElementInit()
         {
             AddEventTriggerOfPhone();
             IsNeedUpdate = false;
             
         }
         
         public void AddEventTriggerOfPhone()
         {
             // OnEnable runs on every enable, so any listener already on the object is destroyed
             // first; otherwise each re-enable would add another listener and the handlers would
             // run several times per touch.
             UIEventListener[] allEventListeners = gameObject.GetComponents<UIEventListener>();
             if (allEventListeners.Length > 0)
             {
                 for (int i = allEventListeners.Length-1; i >=0; i--)
                 {
                     UnityEngine.Object.Destroy(allEventListeners[i]);
                 }
             }
             eventListener = gameObject.AddComponent<UIEventListener>();
             eventListener.onPointerDown += phonePointDown;
             eventListener.onPointerUp += phonePointUp;
             eventListener.onPointerExit += phonePointExit;
             eventListener.onClick += phonePointClick;
         }

         public void phonePointDown(UnityEngine.EventSystems.PointerEventData eventData)
         {
             IsNeedUpdate = true;
             timePressStarted = Time.time;
             isPointerDown = true;
             longPressTriggered = false;
             ClickNum++;
         }

         public void phonePointUp(UnityEngine.EventSystems.PointerEventData eventData)
         {
             IsNeedUpdate = false;
             isPointerDown = false;
         }
         public void phonePointExit(UnityEngine.EventSystems.PointerEventData eventData)
         {
             IsNeedUpdate = false;
             isPointerDown = false;
             if (closeDetailAc != null)
             {
                 closeDetailAc();
             }
         }
         public void phonePointClick(UnityEngine.EventSystems.PointerEventData eventData)
         {
             AudioDeviceData.PalyAudioEffect("51", "3");
             IsNeedUpdate = false;
             if (closeDetailAc != null)
             {
                 closeDetailAc();
             }

             // ClickNum is zero when a long press already fired during this touch, so the tap that
             // ends it is swallowed and Ac is not called.
             if (ClickNum>=1)
             {
                 ClickNum = 0;
                 if (Ac!=null)
                 {
                     Ac(godsVo);
                 }
             }
         }

         public override void M_Update()
         {
             base.M_Update();
             // For a press at Time.time 10.0 with the 0.2 threshold, the first update after 10.2
             // fires detailAc; longPressTriggered then blocks any repeat until the next press
             // resets it.
             if (isPointerDown && !longPressTriggered && (Time.time - timePressStarted) > durationThreshold)
             {
                 IsNeedUpdate = false;
                 longPressTriggered = true;
                 ClickNum = 0;
                 if (detailAc!=null)
                 {
                     detailAc(cardPro,card.Icon);
                 }
             }
         }
         
         
         public void SetData(GodsVo vo)
         {
             // Clears any press left over from earlier data, so a bound cell starts idle with
             // ClickNum at zero.
             isPointerDown = false;
             longPressTriggered = false;
             IsNeedUpdate = false;
             ClickNum = 0;
             godsVo = vo;
             // The card row is looked up by the vo's Cid, and its Cpid then gives the property row
             // used for display and for detailAc.
             card = GameStaticData.GetCardBase((int)vo.Cid);
             cardPro = GameStaticData.GetCardProperty(card.Cpid);
             cardView.SetCardBaseData(cardPro,card.Icon);
             // Turns off the card view's own button so it does not act on taps over the cell.
             cardView.iconBtn.enabled = false;
             priceTxt.text = vo.Price.ToString();
             IsShow = true;
         }
         
         protected override void OnDestroy()
         {
             base.OnDestroy();
         }

         public override void OnDestroyGO()
         {
             base.OnDestroyGO();
             DestoryGameObject();
         }
    }
}
