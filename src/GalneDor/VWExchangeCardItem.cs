/*
 * Card item for the exchange view that keeps NewCardItem's display and adds input handling on the
 * card icon. ElementInit copies a gray and a normal material from bundles. It then wires either
 * desktop pointer events or a phone tap listener, according to isPhoneShow. The handlers only
 * raise the public callbacks, and the owner decides what hover, leave and click do.
 */
using UnityEngine;
using BrinoVex;
using Zero;
using UnityEngine.EventSystems;
using Lorlania;
using System;

namespace GalneDor
{
    public class VWExchangeCardItem : NewCardItem
    {
        /// <summary>
        /// Receives the card data, the icon name, the item's parent object, true, and the name of
        /// the parent's parent. The item must therefore sit at least two levels deep.
        /// </summary>
        public Action<CardProperty, string, GameObject, bool, string> detailAc;
        public Action closeDetailAc;
        public Action<CardProperty, string> acDetails;

        public EventTrigger eventTrigger;
        public UIEventListener eventLister;

        public override void ElementInit()
        {
            // new Material copies the loaded asset, so later changes to these instances leave the
            // shared bundle material as it is.
            material = new Material(ResMgr.Ins.Load<Material>("ui_art/material.ab", "UIGrayETC.mat"));
            nomalMaterial = new Material(ResMgr.Ins.Load<Material>("font.ab", "simhei SDF CardNumNormal.mat"));
            if (GameStaticData.configvo.isPhoneShow)
            {
                AddEventTriggerOfPhone();
            }
            else
            {
                AddEventTriggerOfWindow();
            }
        }
        public void AddEventTriggerOfWindow()
        {
            eventTrigger = img_icon.gameObject.AddComponent<EventTrigger>();
            EventTrigger.Entry entry0 = new EventTrigger.Entry();
            entry0.eventID = EventTriggerType.PointerEnter;
            entry0.callback.AddListener((data) => {
                if (detailAc != null)
                {
                    detailAc(cardData, cardIconName, gameObject.transform.parent.gameObject,true, gameObject.transform.parent.parent.name);
                }
            });
            eventTrigger.triggers.Add(entry0);
            EventTrigger.Entry entry1 = new EventTrigger.Entry();
            entry1.eventID = EventTriggerType.PointerExit;

            entry1.callback.AddListener((data) => { if (closeDetailAc != null) { closeDetailAc(); } });
            eventTrigger.triggers.Add(entry1);
            EventTrigger.Entry entry2 = new EventTrigger.Entry();
            entry2.eventID = EventTriggerType.PointerClick;


            // Right and left clicks take the same action: each invokes acDetails, and only the log
            // line differs.
            entry2.callback.AddListener((data) => {
                if (CardDataTool.IsMouseRight((PointerEventData)data))
                {
                    Debug.Log("++++++点击鼠标右键 +++++++");
                    acDetails?.Invoke(cardData, cardIconName);
                }
                else
                {
                    Debug.Log("++++++点击鼠标左键 +++++++ :");
                    acDetails?.Invoke(cardData, cardIconName);
                }
            });
            eventTrigger.triggers.Add(entry2);
        }

        /// <summary>
        /// A tap first opens the detail through detailAc and then raises acDetails.
        /// </summary>
        public void PhoneClick(PointerEventData data)
        {
            detailAc(cardData, cardIconName, gameObject.transform.parent.gameObject, true, gameObject.transform.parent.parent.name);
            acDetails?.Invoke(cardData, cardIconName);
        }

        public void AddEventTriggerOfPhone()
        {
            eventLister = img_icon.gameObject.AddComponent<UIEventListener>();
            eventLister.onClick += PhoneClick;
        }

        public void SetPosition()
        {
            gameObject.transform.localPosition = Vector3.zero;
        }

        protected override void OnDisable()
        {
            base.OnDisable();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
    }
}
