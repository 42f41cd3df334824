/*
 * Shows store goods in a scrolling list. The static UpdateData sorts StoreData's items into three
 * category lists. Each time the view is enabled, RefreshView takes the list for curViewType and
 * fills a reusable pool of StoreItem child views from it.
 */
using Lorlania;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace GalneDor
{
    public class StoreView : BrinoVex.AView
    {
        /// <summary>
        /// Set to the most recently initialized instance in OnInit.
        /// </summary>
        public static StoreView Self;
        public enum ViewType
        {
            prePack=0,
            other=1,
            gold=2
        }
        /// <summary>
        /// Static so UpdateData can fill them without an instance. Each list is cleared and rebuilt
        /// on every UpdateData call.
        /// </summary>
        public static List<InGameItem> prePacksItem = new List<InGameItem>();
        public static List<InGameItem> otherItem = new List<InGameItem>();
        public static List<InGameItem> goldItem = new List<InGameItem>();

        /// <summary>
        /// Pool of created item views. It only grows, and views beyond the current list stay
        /// hidden.
        /// </summary>
        public List<StoreItem> itemList = new List<StoreItem>();

        private ScrollRect rect;

        Button CancelBtn;

        public ViewType curViewType;
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Self = this;
            rect = FindChild<ScrollRect>("Scroll View");
            CancelBtn = FindChild<Button>("Cancel");

            // Reuses the top panel back button's click event object, so Cancel runs the same
            // listeners.
            CancelBtn.onClick = MainTopPanelView.Instance.backBtn.onClick;
        }

        public static void UpdateData()
        {
            prePacksItem.Clear();
            otherItem.Clear();
            goldItem.Clear();
            foreach (var item in StoreData.GetSingleton().items)
            {
                // Items with any other Sort value go into none of the lists.
                if (item.Sort == 2)
                    prePacksItem.Add(item);
                else if (item.Sort == 4)
                    otherItem.Add(item);
                else if (item.Sort == 5)
                    goldItem.Add(item);
            }
        }

        public void RefreshView()
        {
            var list = new List<InGameItem>();
            switch (curViewType)
            {
                case ViewType.prePack:
                    list = prePacksItem;
                    break;
                case ViewType.other:
                    list = otherItem;
                    break;
                case ViewType.gold:
                    list = goldItem;
                    break;
                default:
                    break;
            }


            // Number of views still missing. For example, 5 items and 3 pooled views give 2 new
            // views, while a negative value adds none.
            var isAddNewItem = list.Count - itemList.Count;
            if (isAddNewItem > 0)
            {
                for (int i = 0; i < isAddNewItem; i++)
                {
                    AddNewItem();
                }
            }

            // Hides every pooled view so that views left from a longer earlier list stay hidden.
            foreach (var item in itemList)
            {
                item.gameObject.SetActive(false);
            }

            if (list.Count > 0)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    Debug.Log(list[i]);
                    itemList[i].Refresh(list[i]);
                }
            }
        }

        public void AddNewItem()
        {
            var bg = Zero.ResMgr.Ins.Load<GameObject>("ui_prefab/storeprefab_phone/PrePack.prefab");
            if (bg != null)
            {
                bg = GameObject.Instantiate(bg, rect.content.transform);
                var view = CreateChildView<StoreItem>(bg, null);
                itemList.Add(view);
            }
        }


        protected override void OnEnable()
        {
            base.OnEnable();
            // Rebuilds on every enable, so changes to curViewType or the static lists appear when
            // the view next opens.
            RefreshView();
        }
    }
}
