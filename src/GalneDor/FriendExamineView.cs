/*
 * Shows incoming friend requests in a fading panel under the main hall panel and sends accept or
 * refuse actions to the server. On enable it builds the panel from a prefab, binds child widgets
 * by path, sets localized labels and button handlers, then registers two network handlers. A
 * request-list response adds one row per user and fades the panel in. An update response removes
 * one row or all rows, may ask the main hall to refresh friends, and then sends a notify message.
 * Rows are tracked in itemList, which RemoveItem and Clear update as they destroy the row objects.
 */
using System;
using DG.Tweening;
using Lorlania;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using System.Collections.Generic;
using BrinoVex;
using Google.Protobuf;

namespace GalneDor
{
    public class FriendExamineView : AView
    {
        public static FriendExamineView Instance;

        public Button allAgreeBtn;
        public Button allRefuseBtn;
        public Button closeBtn;
        public Button closePanel;
        public Text titleTxt;
        public Text allAgreeBtnTxt;
        public Text allRefuseBtnTxt;
        private ScrollRect rect;
        public GameObject friendListContent;
        public CanvasGroup canvasBg;

        /// <summary>
        /// Rows currently shown; AddItem appends here, and RemoveItem and Clear destroy the row
        /// objects as they drop them.
        /// </summary>
        private List<ExamineItem> itemList = new List<ExamineItem>();
        /// <summary>
        /// Becomes true only when the show fade finishes and false only when the hide fade
        /// finishes, so the close buttons do nothing until the panel has fully faded in.
        /// </summary>
        private bool isOpen;
        private Sequence quenceShowAni;
        private Sequence quenceHideAni;

        protected override void OnEnable()
        {
            base.OnEnable();
            // Set in OnEnable, which runs once per view; a later view replaces the earlier instance.
            Instance = this;
            // Order matters: LoadResources creates the instance that FindElement searches, and
            // ElementInit needs the widgets FindElement found.
            LoadResources();
            FindElement();
            ElementInit();
            ReceiveMessage();
        }

        public override void LoadResources()
        {
            base.LoadResources();
            GameObject prefab = ResMgr.Ins.Load<GameObject>("ui_prefab/friendchat.ab", "FriendExamine.prefab");
            // Replaces the view's gameObject with the new instance, so every later FindChild
            // lookup resolves under this copy.
            gameObject = Instantiate(prefab);
            SetParent(this, UIPanelMgr.Ins.GetChildGameObject("MainHallPanel_New"));
        }

        public void FindElement()
        {
            canvasBg = this.GetComponent<CanvasGroup>();
            closePanel = this.FindChild<Button>("ClosePanel");
            closeBtn = this.FindChild<Button>("View/CloseBtn");
            rect = this.FindChild<ScrollRect>("View/BackGround");
            friendListContent = FindChild("View/BackGround/Viewport/Content");

            allAgreeBtn = this.FindChild<Button>("View/AllAgree");
            allRefuseBtn = this.FindChild<Button>("View/AllRefuse");
            titleTxt = this.FindChild<Text>("View/BackGround/Text");
            allAgreeBtnTxt = this.FindChild<Text>("View/AllAgree/Text");
            allRefuseBtnTxt = this.FindChild<Text>("View/AllRefuse/Text");
        }

        public void ElementInit()
        {
            titleTxt.text =GameStaticData.GetWordValue(587);
            allAgreeBtnTxt.text = GameStaticData.GetWordValue(77);
            allRefuseBtnTxt.text = GameStaticData.GetWordValue(76);
            // Accept-all sends Type 100, which the update handler below answers by clearing every
            // row and refreshing the main hall friend list.
            allAgreeBtn.onClick.AddListener((() =>
            {
                var buff = new UpdateAddFriendRequest();
                buff.Type = 100;
                MainNetController.Ins.SendMessage("UpdateAddFriendHandler", buff, buff.ToByteArray(),"","");
            }));
            // Refuse-all sends Type 99, which clears every row but triggers no friend list
            // refresh.
            allRefuseBtn.onClick.AddListener((() =>
             {
                 var buff = new UpdateAddFriendRequest();
                 buff.Type = 99;
                 MainNetController.Ins.SendMessage("UpdateAddFriendHandler", buff, buff.ToByteArray(), "", "");
             }));
            closePanel.onClick.AddListener((() =>
             {
                 if (!isOpen) return;
                 // Rows are destroyed at once, before the 0.5 second fade-out starts, so the panel
                 // fades out empty.
                 Clear();
                 StartHideAni();
             }));
            closeBtn.onClick.AddListener((() =>
            {
                if (!isOpen) return;
                Clear();
                StartHideAni();
            }));
        }
        public void ReceiveMessage()
        {
            MainNetController.Ins.AddMessage("AddFriendListHandler", (_msg =>
             {
                 // Only State "1" is handled; any other state leaves the panel unchanged.
                 if (_msg.State == "1")
                 {
                     var stream = HASocket.ParseMemory(_msg.MessageBody);
                     var data = AddFriendList.Parser.ParseFrom(stream);
                     foreach (var ctx in data.List)
                     {
                         AddItem(ctx);
                     }
                     // The fade-in starts only when hidden, so a second list arriving while open
                     // just appends more rows.
                     if (!IsShow) StartShowAni();
                 }
             } ));

            MainNetController.Ins.AddMessage("UpdateAddFriendHandler", (_msg =>
             {
                 if (_msg.State == "1")
                 {
                     // Responses that arrive while the panel is hidden are dropped entirely,
                     // including the refresh and notify steps below.
                     if (!IsShow) return;
                     var stream = HASocket.ParseMemory(_msg.MessageBody);
                     var data = UpdateAddFriendResponse.Parser.ParseFrom(stream);
                     // Types 0 and 1 act on one request, found by user name; types 99 and 100 act
                     // on all rows at once.
                     if (data.Type == 0 || data.Type == 1)
                     {
                         RemoveItem(data.UserName);
                     }
                     else if (data.Type == 99 || data.Type == 100)
                     {
                         Clear();
                     }

                     // Only types 1 and 100 refresh the main hall friend list; types 0 and 99
                     // change this panel only.
                     if (data.Type == 1 || data.Type == 100)
                     {
                         MainHallPanelController.Instance.SendFriendHandler();
                     }
                     var buff = new Message();
                     // Sent after every successful response that passes the shown check, with an
                     // empty body plus the current user's uid and name.
                     MainNetController.Ins.SendMessage("NotifyAddFriendHandler", buff, buff.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
                 }
                 else
                 {
                     // Failure codes 112 and 110 each show a one-button popup with its own text;
                     // any other failure code shows nothing.
                     if (_msg.Msg == "112")
                     {
                         PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(263),
                             null, null, GameStaticData.GetWordValue(262), 4, false);
                     }
                     else if (_msg.Msg == "110")
                     {
                         PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(264),
                             null, null, GameStaticData.GetWordValue(262), 4, false);
                     }
                 }

             }));
        }

        public void AddItem(User user)
        {
            // Each row is a fresh instance of the row prefab, parented under the scroll content.
            ExamineItem item = CreatElementWithGameObject<ExamineItem>(
                Instantiate(ResMgr.Ins.Load<GameObject>("ui_prefab/friendchat.ab", "ExamineItem.prefab"),
                    friendListContent.transform));
            item.SetData(user);
            itemList.Add(item);
            item.IsShow = true;
        }

        public void RemoveItem(string userName)
        {
            // Only the first row with a matching user name is removed; the break also leaves the
            // loop right after the list changes, before the enumerator could throw.
            foreach (var tmp in itemList)
            {
                if (tmp.user.Username == userName)
                {
                    itemList.Remove(tmp);
                    tmp.OnDestroyGO();
                    break;
                }
            }
        }

        public void Clear()
        {
            foreach (var tmp in itemList)
            {
                tmp.OnDestroyGO();
            }
            // The list is emptied after the loop, because removing entries inside the foreach
            // would throw.
            itemList.Clear();
        }

        public void StartShowAni()
        {
            // Killing both sequences keeps a running fade from competing with this one.
            if (quenceShowAni != null) quenceShowAni.Kill();
            if (quenceHideAni != null) quenceHideAni.Kill();
            quenceShowAni = DOTween.Sequence();
            // Alpha is reset so the fade always starts from transparent, even when an interrupted
            // hide left it partly faded.
            canvasBg.alpha = 0;
            quenceShowAni.Join(canvasBg.DOFade(1, 0.5f).SetEase(Ease.InQuart));
            quenceShowAni.AppendCallback(() =>
            {
                isOpen = true;
            });
            // IsShow is set at once, but isOpen is set only in the callback after the 0.5 second
            // fade.
            IsShow = true;
            quenceShowAni.Play();
        }

        public void StartHideAni()
        {
            if (quenceShowAni != null) quenceShowAni.Kill();
            if (quenceHideAni != null) quenceHideAni.Kill();
            quenceHideAni = DOTween.Sequence();
            quenceHideAni.Join(canvasBg.DOFade(0, 0.5f).SetEase(Ease.InQuart));
            // Both flags clear only once the fade ends, so update responses are still handled
            // during the fade-out.
            quenceHideAni.AppendCallback(() =>
            {
                isOpen = false;
                IsShow = false;
            });
            quenceHideAni.Play();
        }
    }
}
