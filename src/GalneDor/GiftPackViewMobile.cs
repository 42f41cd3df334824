/*
 * Builds the mobile gift-pack list from store data. On enable, UpdateItems keeps the items whose
 * Sort is 3, loads one prefab per item from an asset bundle and instantiates it under the scroll
 * content. It wraps each instance in a BasicFlagController whose button opens the pack detail
 * panel, and that panel receives an action that sends a one-unit purchase request. On disable
 * every controller and its object is destroyed and the list cleared, so each enable rebuilds the
 * list from current store data. OnInit must run first so Content is resolved before any prefab is
 * parented to it.
 */
namespace GalneDor
{
    using DG.Tweening;
    using System;
    using System.Collections.Generic;
    using Lorlania;
    using UnityEngine;
    using UnityEngine.EventSystems;
    using UnityEngine.UI;
    using Zero;
    using BrinoVex;

    public class GiftPackViewMobile : AView
    {
        /// <summary>
        /// Controllers created by UpdateItems; this view owns them and tears them down in
        /// OnDisable.
        /// </summary>
        private List<BasicFlagController> insObj = new List<BasicFlagController>();
        /// <summary>
        /// Rebuilt on each UpdateItems call and holds only Sort 3 items.
        /// </summary>
        private List<InGameItem> itemList = new List<InGameItem>();
        private GameObject Content;
        private readonly string appendStr = "RightPanel/Scroll View/Viewport/Content/";
        private readonly float animeTime = 0.2f;

        /// <summary>
        /// Wires two kinds of hover feedback: FlagShow fades out on pointer enter and back to 0.2
        /// alpha on exit through SuperButton hooks, while HighLight reacts to EventTrigger entries
        /// for enter, exit, select and deselect. Submit and a normal click both run controlClick.
        /// Each call adds a new EventTrigger component to control.
        /// </summary>
        private void AddPointerAndExitEvent(GameObject control, Button based, Image HighLight, Image FlagShow, Action controlClick)
        {
            SuperButton Sb = based.GetComponent<SuperButton>();
            Sb.AddPointerEnterAc(delegate {
                if (FlagShow != null)
                {
                    Debug.Log("Log");
                    // Completing any running tween first makes the new fade start from a settled
                    // value instead of competing with an older one.
                    FlagShow.DOComplete(false);
                    FlagShow.DOFade(0f, this.animeTime);
                }
            });
            Sb.AddPointerExitAc(delegate {
                if (FlagShow != null)
                {
                    FlagShow.DOComplete(false);
                    FlagShow.DOFade(0.2f, this.animeTime);
                }
            });
            EventTrigger trigger = control.AddComponent<EventTrigger>();
            EventTrigger.Entry entry = new EventTrigger.Entry {
                eventID = EventTriggerType.PointerEnter
            };
            entry.callback.AddListener(data => {
                if (HighLight != null)
                {
                    HighLight.DOComplete(false);
                    HighLight.gameObject.SetActive(true);
                    // Alpha is reset to 0 before fading to 1, so the fade-in plays in full on
                    // every enter.
                    HighLight.color = new Color(255f, 255f, 255f, 0f);
                    HighLight.DOFade(1f, this.animeTime);
                }
            });
            trigger.triggers.Add(entry);
            EventTrigger.Entry item = new EventTrigger.Entry {
                eventID = EventTriggerType.PointerExit
            };
            item.callback.AddListener(data => {
                HighLight.DOComplete(false);
                HighLight.DOFade(0.5f, 0f);
            });
            trigger.triggers.Add(item);
            EventTrigger.Entry entry3 = new EventTrigger.Entry {
                eventID = EventTriggerType.Deselect
            };
            entry3.callback.AddListener(data => {
                HighLight.DOComplete(false);
                HighLight.DOFade(1f, 0f);
            });
            trigger.triggers.Add(entry3);
            EventTrigger.Entry entry4 = new EventTrigger.Entry {
                eventID = EventTriggerType.Submit
            };
            entry4.callback.AddListener(data => controlClick?.Invoke());
            trigger.triggers.Add(entry4);
            EventTrigger.Entry entry5 = new EventTrigger.Entry {
                eventID = EventTriggerType.Select
            };
            entry5.callback.AddListener(data => {
                if (HighLight != null)
                {
                    HighLight.gameObject.SetActive(true);
                    HighLight.DOComplete(false);
                    // On select the highlight fades out and is deactivated only once the tween
                    // ends.
                    HighLight.DOFade(0f, this.animeTime).onComplete = () => HighLight.gameObject.SetActive(false);
                }
            });
            trigger.triggers.Add(entry5);
            based.onClick.AddListener(() => controlClick?.Invoke());
        }

        private void InitUIElements()
        {
            this.Content = base.FindChild("RightPanel/Scroll View/Viewport/Content");
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            // Each controller's GameObject and the controller itself are destroyed; the list is
            // cleared afterwards so the next enable starts empty.
            foreach (BasicFlagController controller in this.insObj)
            {
                controller.DestoryGameObject();
                controller.Destroy();
            }
            this.insObj.Clear();
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            // Runs after the base enable, so every time the view is shown the pack list is
            // rebuilt.
            UpdateItems();
        }

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            this.InitUIElements();
            // The view starts hidden after init; showing it later triggers OnEnable and so
            // UpdateItems.
            base.gameObject.SetActive(false);
        }

        public void UpdateItems()
        {
            // Cleared so repeated calls do not accumulate items.
            this.itemList.Clear();
            StoreData storeData = StoreData.GetSingleton();
            foreach (var item in storeData.items)
            {
                if (item.Sort == 3u)
                {
                    this.itemList.Add(item);
                }
            }

            foreach (var item in this.itemList)
            {
                // The prefab name comes from the item code, e.g. ItemCode 12 gives
                // "gift12_phone.prefab"; a null result skips that item without creating a
                // controller.
                GameObject res_object = ResMgr.Ins.Load<GameObject>("ui_prefab/storeprefab_phone/packagemobile.ab", "gift" + item.ItemCode + "_phone.prefab");
                if (res_object != null)
                {
                    res_object = UnityEngine.Object.Instantiate<GameObject>(res_object, this.Content.transform);
                    BasicFlagController controller = base.CreateChildView<BasicFlagController>(res_object, null);
                    this.insObj.Add(controller);
                    // The click opens PrePackDetailView for this item and hands it an action that
                    // builds and sends the purchase; when that action runs is decided by
                    // PrePackDetailView.
                    controller.BindButtonAndAction(() => PrePackDetailView.Self.ShowPanelWithData(item, new Action(() =>
                    {
                        InGamePurchaseRequest req = new InGamePurchaseRequest();
                        // uint.Parse throws if CurrencyType is not a plain unsigned number.
                        req.CurrencyType = uint.Parse(item.CurrencyType);
                        req.ItemId = item.Id;
                        req.ItemNum = 1;
                        // ToLongDateString gives the local date only, with no time of day.
                        req.TimeStamp = DateTime.Now.ToLongDateString();
                        MainNetController.Ins.SendMessage(ServiceEnum.InGamePurchaseHandler, req);
                    }), null, 1));
                    controller.SetItemAndRefresh(item, false);
                }
            }
        }
    }
}
