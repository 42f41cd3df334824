/*
 * Runs a friend chat panel. Each enable finds its child widgets by path, rebinds the buttons,
 * fetches two named chat-bubble pools and clears the panel. OpenData copies the friend into the
 * shared friendData, which the send, delete and block handlers then read to build protobuf
 * requests for MainNetController. Incoming and own lines become pooled bubbles named "otherChat"
 * or "OwnChat", and CheckInAllPool returns them to their pools by that name. The panel appears and
 * hides through CanvasGroup fades.
 */
using DG.Tweening;
using Google.Protobuf;
using LitJson;
using System;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class NpcFriendView : AView
    {
        public static NpcFriendView Instance;

        public CanvasGroup relationCanvas;
        public ScrollRect chatMainScrol;
        public GameObject ChatViewContent;
        public InputField ChatInputown;
        public Button sendBtn;
        public Text sendBtnTxt;
        public Button closeBtn;
        public CircleImage HandRolImg;
        public Text NameTxt;
        public Button InviteFightBtn;
        public Button dealBtn;
        public Button priceBtn;
        public Button moreBtn;
        public GameObject moreBg;
        public Button deleBtn;
        public Button reportBtn;
        public Button shieldBtn;
        public Button unshieldBtn;

        public GameObject poolParentGo;
        public GameObject otherChatGo;
        public GameObject ownChatGo;
        private HAPool otherPool;
        private HAPool ownPool;
        public bool isClickMore = false;
        public bool isClickAsk = false;



        /// <summary>
        /// Instance is set on every enable, and listeners are cleared and added again each time the
        /// view is enabled, so repeated enables do not stack click handlers.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
            FindElement();
            ElementInit();
        }

        /// <summary>
        /// The paths are relative to this view. This must run before ElementInit, which uses every
        /// field set here.
        /// </summary>
        public void FindElement()
        {
            relationCanvas = gameObject.GetComponent<CanvasGroup>();
            chatMainScrol = this.FindChild<ScrollRect>("Image/ChatBoxImg/Image/ChatMainScrollView");
            ChatViewContent = FindChild("Image/ChatBoxImg/Image/ChatMainScrollView/Viewport/ChatViewContent");
            ChatInputown = this.FindChild<InputField>("Image/ChatBoxImg/Image/ChatInputown");
            sendBtn = this.FindChild<Button>("Image/ChatBoxImg/Image/SendMessageBtn");
            sendBtnTxt = this.FindChild<Text>("Image/ChatBoxImg/Image/SendMessageBtn/Text");
            closeBtn = this.FindChild<Button>("Image/OffToBottomBtn");
            HandRolImg = this.FindChild<CircleImage>("Image/ChatBoxImg/Image/HandRolImg");
            NameTxt = this.FindChild<Text>("Image/ChatBoxImg/Image/ChatNameTxt");
            InviteFightBtn = this.FindChild<Button>("Image/ChatBoxImg/Image/InviteFightBut");
            dealBtn = this.FindChild<Button>("Image/ChatBoxImg/Image/dealBtn");
            priceBtn = this.FindChild<Button>("Image/ChatBoxImg/Image/priceBtn");
            moreBtn = this.FindChild<Button>("Image/ChatBoxImg/Image/moreBtn");
            moreBg = FindChild("Image/ChatBoxImg/Image/moreBg");
            deleBtn = this.FindChild<Button>("Image/ChatBoxImg/Image/moreBg/deleBtn");
            reportBtn = this.FindChild<Button>("Image/ChatBoxImg/Image/moreBg/reportBtn");
            shieldBtn = this.FindChild<Button>("Image/ChatBoxImg/Image/moreBg/shieldBtn");
            unshieldBtn = this.FindChild<Button>("Image/ChatBoxImg/Image/moreBg/unshieldBtn");

            // pool 池
            poolParentGo = FindChild("Image/ChatBoxImg/Image/poolPraent");
            otherChatGo = this.FindChild("Image/ChatBoxImg/Image/otherChat");
            ownChatGo = this.FindChild("Image/ChatBoxImg/Image/OwnChat");
        }
        public void ElementInit()
        {
            sendBtn.onClick.RemoveAllListeners();
            moreBtn.onClick.RemoveAllListeners();
            deleBtn.onClick.RemoveAllListeners();
            reportBtn.onClick.RemoveAllListeners();
            shieldBtn.onClick.RemoveAllListeners();
            unshieldBtn.onClick.RemoveAllListeners();
            closeBtn.onClick.RemoveAllListeners();
            sendBtnTxt.text = GameStaticData.GetWordValue(588);
            sendBtn.onClick.AddListener(() =>
            {
                RectTransform viewChat = ChatViewContent.GetComponent<RectTransform>();
                // Whitespace-only input is ignored, but the untrimmed text is what gets filtered
                // and sent.
                if (ChatInputown.text.Trim().Length > 0)
                {
                    Debug.Log("friendData.online :" + friendData.online);
                    string sendMessage = ChatInputown.text;
                    Debug.Log("发送自己聊天的信息:" + sendMessage);
                    // The sensitive-word filter runs before the text goes into the protobuf.
                    sendMessage = GameStaticData.GetSensitiveWord(sendMessage);
                    Debug.Log("发送自己聊天的信息_屏蔽后:" + sendMessage);

                    Lorlania.Chat pb = new Lorlania.Chat();
                    pb.UserName = BrinoVex.UserInfoModel.Instance.userName;
                    pb.FriendName = friendData.UserName;
                    pb.FriendNick = friendData.NickName;
                    pb.FriendHead = friendData.headPicture;
                    pb.UserHeadPicture = BrinoVex.UserInfoModel.Instance.headPicture;
                    pb.UserNickName = BrinoVex.UserInfoModel.Instance.nickname;
                    pb.Type = "friend";
                    pb.Message = sendMessage;
                    pb.Start = "0"; ;
                    pb.Length = "1";
                    // This handler does not add a bubble to the view itself.
                    MainNetController.Ins.SendMessage("ChatHandler", pb, pb.ToByteArray());

                    // The input is cleared only after a send.
                    ChatInputown.text = "";
                }
            });

            moreBtn.onClick.AddListener(() =>
            {
                // isClickMore mirrors whether the more menu is open. ClearData resets both to
                // closed.
                if (isClickMore)
                {
                    isClickMore = false;
                    moreBg.SetActive(false);
                }
                else
                {
                    moreBg.SetActive(true);
                    isClickMore = true;
                }
            });

            deleBtn.onClick.AddListener(() =>
            {
                // The delete request carries only the friend's user name.
                Lorlania.DeleteFriend pb = new Lorlania.DeleteFriend();
                pb.UserName = friendData.UserName;
                MainNetController.Ins.SendMessage("DeleteFriendHandler", pb, pb.ToByteArray());
            });

            reportBtn.onClick.AddListener(() =>
            {

            });

            shieldBtn.onClick.AddListener(() =>
            {
                // The block request carries both the local user and the friend names.
                Lorlania.AddBlackGroup pb = new Lorlania.AddBlackGroup();
                pb.UserName = BrinoVex.UserInfoModel.Instance.userName;
                pb.FriendName = friendData.UserName;
                MainNetController.Ins.SendMessage("AddBlackGroupHandler", pb, pb.ToByteArray());
            });

            unshieldBtn.onClick.AddListener(() =>
            {

            });

            closeBtn.onClick.AddListener(() =>
            {
                StartHideView();
            });

            //聊天内容
            otherPool = HAPoolManager.Instance.GetHAPool("otherPoolChat");
            ownPool = HAPoolManager.Instance.GetHAPool("ownPoolChat");

            // Clearing here returns bubbles left from an earlier enable to the pools.
            ClearData();
        }

        public void SetCahtContentPostion()
        {
            RectTransform viewChat = ChatViewContent.GetComponent<RectTransform>();
            // Forces a layout rebuild so sizeDelta includes bubbles added this frame.
            LayoutRebuilder.ForceRebuildLayoutImmediate(viewChat);

            // If the content is taller than 412.9, it is moved to show its end. A height of 600
            // gives y = 600 - 412.9 = 187.1.
            if (viewChat.sizeDelta.y > 412.9F)
            {
                viewChat.anchoredPosition = new Vector2(viewChat.anchoredPosition.x, viewChat.sizeDelta.y - 412.9F);
            }
        }
        public void SetOwnChatData(string chat, string time = "")
        {
            GameObject go = ownPool.CheckOut(ownChatGo);
            // CheckInAllPool finds bubbles by this exact name, so it must not change.
            go.name = "OwnChat";
            OwnChat ownChat = CreatElementWithGameObject<OwnChat>(go);
            // Passing false keeps the bubble's local layout instead of its world position.
            go.transform.SetParent(ChatViewContent.transform, false);
            ownChat.SetData(chat, time);
            ownChat.IsShow = true;
        }

        public void SetOtherChatData(string chat, string time = "")
        {
            // The incoming chat is a JSON object, and only its "msg" string is shown.
            JsonData json = JsonMapper.ToObject<JsonData>(chat);
            GameObject go = otherPool.CheckOut(otherChatGo);
            go.name = "otherChat";
            OtherChat otherChat = CreatElementWithGameObject<OtherChat>(go);
            go.transform.SetParent(ChatViewContent.transform, false);
            otherChat.SetData((string)json["msg"], time);
            otherChat.IsShow = true;
        }

        public void ClearData()
        {
            isClickAsk = false;
            isClickMore = false;
            moreBg.SetActive(false);
            ChatInputown.text = "";
            CheckInAllPool();
        }

        public void CheckInAllPool()
        {
            // The loop runs backwards because SetParent removes each child from ChatViewContent,
            // which would shift forward indices and skip bubbles. Children with other names stay
            // in place.
            for (int i = ChatViewContent.transform.childCount - 1; i >= 0; i--)
            {
                GameObject go = ChatViewContent.transform.GetChild(i).gameObject;

                if (go.name.Equals("otherChat"))
                {
                    go.transform.SetParent(poolParentGo.transform, false);
                    go.SetActive(false);
                    otherPool.CheckIn(go);
                }
                else if(go.name.Equals("OwnChat"))
                {
                    go.transform.SetParent(poolParentGo.transform, false);
                    go.SetActive(false);
                    ownPool.CheckIn(go);
                }
            }
        }

        //判断字符是否是整数
        public bool IsIntgerger(string str)
        {
            // The pattern accepts only digits, and it also matches an empty string.
            string pattern = @"^\d*$";
            return Regex.IsMatch(str, pattern);
        }

        public void SetData()
        {
            NameTxt.text = friendData.NickName;
            // A head picture that is not all digits or is shorter than 6 characters is replaced
            // with the fixed default. For example, "12" fails on length and "10008a" fails on the
            // digit check. The default is written back into friendData, so later requests use it
            // too.
            if (!IsIntgerger(friendData.headPicture)|| friendData.headPicture.Length<6)
            {
                friendData.headPicture = "100080";
            }
            HandRolImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab", friendData.headPicture + ".png");
        }
        public void OpenData(Lorlania.FriendVo fdData)
        {
            // The previous conversation's bubbles are pooled before the new friend's data is
            // shown.
            ClearData();
            friendData.UserName = fdData.UserName;
            friendData.NickName = fdData.NickName;
            friendData.headPicture = fdData.HeadPicture;
            friendData.online = fdData.Online;
            SetData();
            StartShowView();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Bubbles are checked in first so the pools own them before being destroyed.
            CheckInAllPool();
            otherPool.Destory();
            ownPool.Destory();
        }

        #region 动画

        private Sequence quenceShowAni;
        private Sequence quenceHideAni;

        #endregion 动画

        /// <summary>
        /// One shared instance is overwritten field by field by OpenData and read by the send,
        /// delete and block handlers.
        /// </summary>
        public FriendData friendData = new FriendData();

        //显示功能视图
        public void StartShowView()
        {
            // Both sequences are killed so a show that interrupts a hide also cancels the hide's
            // callback. Otherwise IsShow would be set false after the view reappears.
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill();
            }

            if (quenceHideAni != null)
            {
                quenceHideAni.Kill();
            }

            quenceShowAni = DOTween.Sequence();
            // Alpha starts from 0 every time, so each show is a full 0.3 s fade-in.
            relationCanvas.alpha = 0;

            // IsShow turns true at once, while the hide path clears it only after its fade ends.
            IsShow = true;
            quenceShowAni.Join(relationCanvas.DOFade(1, 0.3f).SetEase(Ease.InQuart));
            quenceShowAni.Play();
        }

        public void StartHideView()
        {
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill();
            }

            if (quenceHideAni != null)
            {
                quenceHideAni.Kill();
            }

            quenceHideAni = DOTween.Sequence();
            quenceHideAni.Join(relationCanvas.DOFade(0, 0.3f).SetEase(Ease.InQuart));
            // The callback runs after the 0.3 s fade, keeping the view shown until it is
            // transparent.
            quenceHideAni.AppendCallback(()=> { 
                IsShow = false;
            });
            quenceHideAni.Play();
        }
    }
}
