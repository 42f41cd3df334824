/*
 * Shows a scrollable panel of record rows received from the network, and fades the panel in and
 * out. On enable it stores itself as the static Instance, instantiates its prefab under the main
 * hall panel, finds its child controls, wires both close buttons and subscribes to a network
 * message. When a reply with state "1" arrives, each record in the parsed list becomes a BillItem
 * row, and the panel fades in if it is hidden. Closing destroys every row and fades out. isOpen is
 * set only when the fade-in ends, so the panel cannot be closed until it has fully appeared.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class BillPanel : AView
    {
        /// <summary>
        /// Rows created by AddItem. Clear destroys each one and empties the list, so rows from an
        /// earlier reply are gone after a close.
        /// </summary>
        List<BillItem> itemList = new List<BillItem>();
        public static BillPanel Instance;
        public TextMeshProUGUI titleTxt;
        private ScrollRect rect;
        public GameObject content;

        public Button closeBtn;
        public Button closePanel;
        public CanvasGroup canvasBg;

        /// <summary>
        /// True only from the end of the fade-in until StartHideAni runs. Both close handlers
        /// ignore clicks while it is false.
        /// </summary>
        private bool isOpen = false;
        private Sequence quenceShowAni; // 淡入动画
        private Sequence quenceHideAni; // 淡出动画


        /// <summary>
        /// The order matters: FindElement needs the prefab instantiated by LoadResources, and
        /// ElementInit uses the title and buttons that FindElement finds.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
            LoadResources();
            FindElement();
            ElementInit();
            ReceiveMessage();
        }
    
        #region 出生之事

        public override void LoadResources()
        {
            base.LoadResources();
            var _ob = ResMgr.Ins.Load<GameObject>("ui_prefab/mainhall.ab", "BillPanel.prefab");
            gameObject = Instantiate(_ob);
            SetParent(this, UIPanelMgr.Ins.GetChildGameObject("MainHallPanel_New"));
        }

        public void FindElement()
        {
            canvasBg = GetComponent<CanvasGroup>();
            closePanel = FindChild<Button>("BlackBase");
            closeBtn = FindChild<Button>("BarMain/Close");
            rect = FindChild<ScrollRect>("BarMain/Detail/Scroll View");
            content = FindChild("BarMain/Detail/Scroll View/Viewport/Content");
            titleTxt = FindChild<TextMeshProUGUI>("BarMain/Detail/Title");
        }

        public void ElementInit()
        {
            titleTxt.text = GameStaticData.GetWordValue(753);
            // Both close buttons share the same guarded clear-and-hide logic.
            closePanel.onClick.AddListener(() =>
            {
                if (!isOpen)
                    return;

                Clear();
                StartHideAni();
            });
            closeBtn.onClick.AddListener(() =>
            {
                if (!isOpen)
                    return;

                Clear();
                StartHideAni();
            });
        }


        public void ReceiveMessage()
        {
            MainNetController.Ins.AddMessage("GetLlandRecordListHandler", _msg =>
            {
                // Only state "1" is handled. Any other reply adds no rows and leaves visibility
                // unchanged.
                if(_msg.State == "1")
                {
                    var _content = HASocket.ParseMemory(_msg.MessageBody);
                    var cityInfo = Lorlania.GetLlandRecordListResponse.Parser.ParseFrom(_content);

                    // Rows are appended, not replaced, so a second reply while the panel is
                    // showing adds to the existing rows.
                    for(int i = 0; i < cityInfo.List.Count; i++)
                    {
                        AddItem(cityInfo.List[i]);
                    }

                    if(IsShow == false)
                    {
                        StartShowAni();
                    }
                }
            });
        }

        public void AddItem(Lorlania.LlandRecord data)
        {
            var item = CreatElementWithGameObject<BillItem>(UnityEngine.Object.Instantiate(ResMgr.Ins.Load<GameObject>("ui_prefab/mainhall.ab", "BillItem.prefab"), content.transform));
            item.SetData(data);
            itemList.Add(item);

            item.IsShow = true;
        }

        public void Clear()
        {
            foreach (var item in itemList)
            {
                item.OnDestroyGO();
            }
            itemList.Clear();
        }

        /// <summary>
        /// 淡入动画
        /// </summary>
        public void StartShowAni()
        {
            // Killing both sequences first stops a running fade-out from later setting IsShow to
            // false after this fade-in has begun.
            if (quenceShowAni != null)
                quenceShowAni.Kill();
            if (quenceHideAni != null)
                quenceHideAni.Kill();

            quenceShowAni = DOTween.Sequence();
            // Alpha is reset to 0 so the fade always runs from 0 to 1 over the full 0.5 seconds.
            canvasBg.alpha = 0;
            quenceShowAni.Join(canvasBg.DOFade(1, 0.5f).SetEase(Ease.InQuart));
            quenceShowAni.AppendCallback(delegate { isOpen = true; });

            IsShow = true;
            quenceShowAni.Play();
        }

        /// <summary>
        /// 淡出动画
        /// </summary>
        public void StartHideAni()
        {
            // Cleared before the fade starts, so a second close click during the fade-out is
            // ignored.
            isOpen = false;
            if (quenceShowAni != null)
                quenceShowAni.Kill();
            if (quenceHideAni != null)
                quenceHideAni.Kill();

            quenceHideAni = DOTween.Sequence();
            quenceHideAni.Join(canvasBg.DOFade(0, 0.5f).SetEase(Ease.InQuart));
            // IsShow is turned off only once alpha has reached 0.
            quenceHideAni.AppendCallback(delegate { IsShow = false; });

            quenceHideAni.Play();
        }
        #endregion
    }
}
