/*
 * Lists store items whose Sort is 4 in a scroll view, rebuilding the list on each enable and
 * tearing it down on each disable. OnEnable filters the store's items, instantiates one prefab per
 * item and wraps each one in a BasicFlagController. Each entry's click opens the item detail view
 * with a callback that sends an in-game purchase for the chosen count. OnDisable destroys every
 * entry, so showings never pile up duplicate rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Lorlania;
using BrinoVex;
using Zero;
using UnityEngine.UI;

namespace GalneDor
{
    public class PackageViewMobile : AView
    {
        public List<InGameItem> inGameItems { get; private set; }
        List<BasicFlagController> insObj = new List<BasicFlagController>();


        /// <summary>
        /// Starts at -1, which selectByType treats as showing every entry; SelectTypeChanged is
        /// registered as its change action.
        /// </summary>
        BasicListenerUtils<int> selecttype = new BasicListenerUtils<int>();
        public static PackageViewMobile Self;
        Dictionary<int, Button> type2posDic = new Dictionary<int, Button>();
        private ScrollRect rect;
        private Button CancelBtn;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Self = this;
            inGameItems = new List<InGameItem>();

            rect = FindChild<ScrollRect>("RightUI/Scroll View");

            this.selecttype.AddAction(this.SelectTypeChanged);
            this.selecttype.Basic = -1;

            BindButtonAction();
            CancelBtn = FindChild<Button>("Cancel");
            // Assigns the back button's event object itself, so both buttons share one listener
            // list, and listeners added to either also fire from the other.
            CancelBtn.onClick = MainTopPanelView.Instance.backBtn.onClick;
        }

        private void BindButtonAction()
        {
        }

        private void SelectTypeChanged(int from, int to)
        {
        }

        /// <summary>
        /// Type -1 shows all entries. Otherwise only entries whose Packcode text equals the number
        /// are shown; for example, type 5 matches Packcode "5" but not "05".
        /// </summary>
        void selectByType(int type)
        {
            foreach (var basiclflg in insObj)
            {
                if (type == -1)
                    basiclflg.gameObject.SetActive(true);
                else
                {
                    if (basiclflg.ThisItem.Packcode.Equals(type.ToString()))
                        basiclflg.gameObject.SetActive(true);
                    else
                        basiclflg.gameObject.SetActive(false);
                }
            }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            // Cleared before refilling so items from an earlier showing are not listed twice.
            inGameItems.Clear();
            foreach (var item in StoreData.GetSingleton().items)
            {
                if (item.Sort == 4)
                {
                    inGameItems.Add(item);
                }
            }
            foreach (var item in inGameItems)
            {
                GameObject obj = Zero.ResMgr.Ins.Load<GameObject>("ui_prefab/storeprefab_phone/packagemobile/packagebase_phone.prefab");
                if (obj != null)
                {
                    obj = GameObject.Instantiate(obj, rect.content.transform);
                    obj.name = "Shop_" + item.Id;
                    BasicFlagController flag = CreateChildView<BasicFlagController>(obj);
                    insObj.Add(flag);
                    Debug.Log(item);
                    StorePanelViewMobile.BDLC(item);
                    // foreach gives each iteration its own item variable, so each entry's callback
                    // purchases its own item. The quantity comes from the detail view's callback
                    // argument.
                    flag.BindButtonAndAction(() =>
                    {
                        ItemDetailViewMobile.Self.ShowPanelWithData(item, (num) =>
                        {
                            Lorlania.InGamePurchaseRequest m1 = new InGamePurchaseRequest();
                            m1.CurrencyType = uint.Parse(item.CurrencyType);
                            m1.ItemId = item.Id;
                            m1.ItemNum = (uint)num;
                            m1.TimeStamp = System.DateTime.Now.ToLongDateString();
                            BrinoVex.ASingleton<MainNetController>.Ins.SendMessage(Lorlania.ServiceEnum.InGamePurchaseHandler, m1);
                        });
                    });
                    flag.SetItemAndRefresh(item, true);
                }
            }
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            // Destroys the entry's GameObject and then the controller, and clears the list so the
            // next OnEnable starts empty.
            foreach (var flag in insObj)
            {
                flag.DestoryGameObject();
                flag.Destroy();
            }
            insObj.Clear();
        }
    }
}
