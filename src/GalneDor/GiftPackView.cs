/*
 * Shows the store's gift items (Sort 3) as clickable entries and sends a purchase request once a
 * selection is confirmed in the detail panel. Each time the view is enabled, UpdateItems reads
 * StoreData's shared item list, instantiates one prefab per matching item under Content and keeps
 * its controller in insObj. Disabling destroys them all, so every enable starts from an empty
 * list. AddPointerAndExitEvent is a helper that wires hover, select and submit effects to a
 * control.
 */
using DG.Tweening;
using Lorlania;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class GiftPackView : AView
    {
        // Declare UI elements
        private GameObject Content;

        // Other variables
        private readonly float animeTime = 0.2f;
        private readonly string appendStr = "RightPanel/Scroll View/Viewport/Content/";
        /// <summary>
        /// Controllers created by UpdateItems, kept so OnDisable can destroy them.
        /// </summary>
        private List<BasicFlagController> insObj = new List<BasicFlagController>();
        List<InGameItem> itemList = new List<InGameItem>();
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            InitUIElements();
            // Starts hidden; entries are built on the first enable.
            gameObject.SetActive(false);
        }
        /// <summary>
        /// Clearing here keeps the next OnEnable from stacking a second set of entries on top of
        /// the first.
        /// </summary>
        protected override void OnDisable()
        {
            base.OnDisable();
            foreach (var item in insObj)
            {
                item.DestoryGameObject();
                item.Destroy();
            }
            insObj.Clear();
        }
        protected override void OnEnable()
        {
            base.OnEnable();
            UpdateItems();
        }
        public void UpdateItems()
        {
            // Cleared each call so repeated refreshes don't collect the same items twice.
            itemList.Clear();
            foreach (var item in StoreData.GetSingleton().items)
            {
                if (item.Sort == 3)
                {                    
                    itemList.Add(item);
                }
            }
            foreach (var item in itemList)
            {
                // The prefab name comes from the item code; items with no matching prefab get no
                // entry.
                GameObject tempObj = ResMgr.Ins.Load<GameObject>("ui_prefab/storeprefab.ab", "gift" + item.ItemCode + ".prefab");
                if (tempObj != null)
                {
                    tempObj = Instantiate(tempObj, Content.transform);
                    var flagController = CreateChildView<BasicFlagController>(tempObj);
                    insObj.Add(flagController);
                    // The lambda captures this iteration's item (foreach variables are fresh per
                    // pass), so each entry buys its own item.
                    flagController.BindButtonAndAction(() =>
                    {
                        PrePackDetailView.Self.ShowPanelWithData(item, () =>
                        {
                            // Runs only from the detail panel's confirm callback. uint.Parse
                            // throws if CurrencyType isn't a plain non-negative integer, and each
                            // confirm buys one unit.
                            InGamePurchaseRequest request = new InGamePurchaseRequest();
                            request.CurrencyType = uint.Parse(item.CurrencyType);
                            request.ItemId = item.Id; ;
                            request.ItemNum = 1;
                            request.TimeStamp = DateTime.Now.ToLongDateString();
                            MainNetController.Ins.SendMessage<InGamePurchaseRequest>(ServiceEnum.InGamePurchaseHandler, request);

                        }, null, 1);
                    });

                    flagController.SetItemAndRefresh(item, false);
                }

            }



        }
        private void InitUIElements()
        {
            Content = FindChild("RightPanel/Scroll View/Viewport/Content");
        }

        // Helper method to add pointer and exit events to UI elements
        private void AddPointerAndExitEvent(GameObject control, Button based, Image HighLight, Image FlagShow, System.Action controlClick)
        {

            //按钮事件注册
            SuperButton sb = based.GetComponent<SuperButton>();
            // DOComplete finishes any running fade first so tweens don't stack; hovering fades
            // FlagShow out and leaving fades it back to 0.2 alpha.
            sb.AddPointerEnterAc(() =>
            {
                if (FlagShow != null)
                {
                    Debug.Log("开始变亮");
                    FlagShow.DOComplete();
                    FlagShow.DOFade(0, animeTime);
                }
            });
            sb.AddPointerExitAc(() =>
            {

                if (FlagShow != null)
                {
                    FlagShow.DOComplete();
                    FlagShow.DOFade(0.2f, animeTime);
                }
            });
            EventTrigger controlchoose = control.AddComponent<EventTrigger>();
            EventTrigger.Entry entry = new EventTrigger.Entry
            {
                eventID = EventTriggerType.PointerEnter,
            };
            // Entering starts HighLight fully transparent and fades it in; exit and select below
            // set 0.5 and 1 alpha with zero duration.
            entry.callback.AddListener((data) =>
            {
                if (HighLight != null)
                {
                    HighLight.DOComplete();
                    HighLight.gameObject.SetActive(true);
                    HighLight.color = new Color(255, 255, 255, 0);
                    HighLight.DOFade(1, animeTime);
                }
            });
            controlchoose.triggers.Add(entry);
            EventTrigger.Entry entry1 = new EventTrigger.Entry
            {
                eventID = EventTriggerType.PointerExit,
            };
            entry1.callback.AddListener((data) =>
            {
                {
                    HighLight.DOComplete();
                    HighLight.DOFade(0.5f, 0f);
                }
            });
            controlchoose.triggers.Add(entry1);
            EventTrigger.Entry entry2 = new EventTrigger.Entry
            {
                eventID = EventTriggerType.Select,
            };
            entry2.callback.AddListener((data) =>
            {
                {
                    HighLight.DOComplete();
                    HighLight.DOFade(1, 0f);
                }
            });
            controlchoose.triggers.Add(entry2);

            EventTrigger.Entry entry3 = new EventTrigger.Entry
            {
                eventID = EventTriggerType.Submit,
            };
            // Submit and a button click both call controlClick, so keyboard or controller submit
            // acts the same as a pointer click.
            entry3.callback.AddListener((data) =>
            {
                controlClick?.Invoke();
            });
            controlchoose.triggers.Add(entry3);

            EventTrigger.Entry deselectController = new EventTrigger.Entry
            {
                eventID = EventTriggerType.Deselect,
            };
            deselectController.callback.AddListener((data) =>
            {
                if (HighLight != null)
                {
                    HighLight.gameObject.SetActive(true);
                    HighLight.DOComplete();
                    // The object is deactivated only after the fade-out ends, so it stays visible
                    // during the fade.
                    HighLight.DOFade(0, animeTime).onComplete += () =>
                    {
                        HighLight.gameObject.SetActive(false);
                    };
                }
            });
            controlchoose.triggers.Add(deselectController);
            based.onClick.AddListener(() =>
            {
                controlClick?.Invoke();
            });
        }
    }
}
