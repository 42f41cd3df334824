/*
 * Runs a variant of the friend action panel that keeps its own FriendData copy of the selected
 * friend instead of holding a FriendVo reference. The OpenData overloads take a FriendVo, an
 * ImHismsg or another FriendData, copy their fields into friendData and open the chat body.
 * SetUserInforData fills friendData the same way from the server's friend-info reply and opens the
 * info body. The talk and trade handlers pass friendData to FriendsListPanelController, the battle
 * handler sends an ApplyFriendBattleRequest, and the popups use literal strings. The panel fades
 * in and out on its root CanvasGroup while setting IsShow.
 */
using System.Linq;
using System.Text.RegularExpressions;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using GalneDor;
using Lorlania;
using BrinoVex;
using Google.Protobuf;

namespace GalneDor
{
    public class FriendRelationView1111 : AView
    {
        public static FriendRelationView1111 Instance;
        public CanvasGroup relationCanvas;
        public Button infoBtn;
        public GameObject infoClickGo;
        public Button talkBtn;
        public GameObject talkClickGo;
        public Button tradeBtn;
        public GameObject tradeClickGo;
        public Button battleBtn;
        public GameObject battleClickGo;

        public CanvasGroup personCanvas;
        public CanvasGroup chatBoxCanvas;
        public Button OffToBottomBtn;
        public FriendinfoView infoView;
        public FriendChatView chatView;

        /// <summary>
        /// Single reused instance; each OpenData or SetUserInforData call overwrites the fields it
        /// copies in place.
        /// </summary>
        public FriendData friendData = new FriendData();
        public GetFriendInfoRes otherInfo;

        /// <summary>
        /// Set on the first trade ask and cleared by ClearData, so only one ask is sent per
        /// selected friend.
        /// </summary>
        public bool isClickAsk;//判断是否点击交易
        Sequence quenceShowAni;
        Sequence quenceHideAni;
        /// <summary>
        /// FindElement and ElementInit run on every enable here, without checking whether the
        /// sub-views already exist.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
            FindElement();
            ElementInit();
        }
        public void FindElement()
        {
            relationCanvas = this.gameObject.GetComponent<CanvasGroup>();
            infoBtn = this.FindChild<Button>("btnbg/infoBtn");
            infoClickGo = this.FindChild("btnbg/infoBtn/clickbg");

            talkBtn = this.FindChild<Button>("btnbg/talkBtn");
            talkClickGo = this.FindChild("btnbg/talkBtn/clickbg");

            tradeBtn = this.FindChild<Button>("btnbg/tradeBtn");
            tradeClickGo = this.FindChild("btnbg/tradeBtn/clickbg");

            battleBtn = this.FindChild<Button>("btnbg/battleBtn");
            battleClickGo = this.FindChild("btnbg/battleBtn/clickbg");

            personCanvas = this.FindChild<CanvasGroup>("Image/personalPanel");
            chatBoxCanvas = this.FindChild<CanvasGroup>("Image/ChatBoxImg");
            OffToBottomBtn = this.FindChild<Button>("Image/OffToBottomBtn");

            infoView = AView.CreatElementWithGameObject<FriendinfoView>(this.FindChild("Image/personalPanel"));
            chatView = AView.CreatElementWithGameObject<FriendChatView>(this.FindChild("Image/ChatBoxImg"));
        }
        public void ElementInit()
        {
            infoBtn.onClick.AddListener(delegate
            {

                if (infoClickGo.activeSelf)
                {
                    return;
                }
                // Reuses the cached reply only if it was for the same UserName as the friend now
                // in friendData.
                if (otherInfo != null && otherInfo.UserName == friendData.UserName)
                {
                    infoView.SetUserInforData(otherInfo);
                    SetButtonState(1);
                    SetViewState(1);
                }
                else
                {
                    SendFriendInfoMessage();
                }
            });
            talkBtn.onClick.AddListener(delegate
            {
                if (talkClickGo.activeSelf)
                {
                    return;
                }
                OpenChatView();
                // FriendsListPanelController receives the same friendData instance that this panel
                // keeps modifying.
                FriendsListPanelController.Instance.SendChatMessage(friendData);

            });
            battleBtn.onClick.AddListener(delegate
            {

                // Clicks are ignored silently during a battle match or while the battle button is
                // already highlighted.
                if (MainHallPanelController.Instance.isBattleMatch || battleClickGo.activeSelf)
                {
                    return;
                }
                if (MainHallPanelController.Instance.isFriendTrade)
                {
                    string msg = "正在等待好友交易";
                    PublicMethodUtils.Instance.SetPopupWindows(1, msg, null, null, "好友交易", 2);
                    return;
                }
                // "hide" shows an offline popup, "online" sends the invite, and any other value
                // does nothing.
                if (friendData.online == "hide")
                {
                    Debug.Log("好友已离线，不能发起邀请对局");
                    string msg = "好友已离线，不能发起邀请对局";
                    PublicMethodUtils.Instance.SetPopupWindows(1, msg, null, null, "好友对局", 4);
                    return;
                }
                else if (friendData.online == "online")
                {
                    ApplyFriendBattleRequest requestmessage = new ApplyFriendBattleRequest();
                    requestmessage.UserName = UserInfoModel.Instance.userName;
                    requestmessage.FriendName = friendData.UserName;
                    MainNetController.Ins.SendMessage<ApplyFriendBattleRequest>("ApplyFriendBattleHandler", requestmessage, requestmessage.ToByteArray());
                }
            });
            tradeBtn.onClick.AddListener(delegate
            {
                // A trade ask is refused while the trade button is highlighted, with a popup
                // during a battle match, and with a popup when the friend is hidden.
                if (tradeClickGo.activeSelf)
                {
                    return;
                }
                if (MainHallPanelController.Instance.isBattleMatch)
                {
                    string msg = "正在寻找对局中或者等待邀请中";
                    PublicMethodUtils.Instance.SetPopupWindows(1, msg, null, null, "好友交易", 2);
                    return;
                }
                if (friendData.online == "hide")
                {
                    Debug.Log("好友已离线，不能发起交易");
                    string msg = "好友已离线，不能发起交易";
                    PublicMethodUtils.Instance.SetPopupWindows(1, msg, null, null, "好友交易", 4);
                    return;
                }
                // Repeated clicks after the first ask do nothing until ClearData runs again, which
                // happens on each OpenData or SetUserInforData call.
                if (!isClickAsk)
                {
                    isClickAsk = true;
                    FriendsListPanelController.Instance.SendAskTrade(friendData);
                }
            });
            OffToBottomBtn.onClick.AddListener(delegate
            {
                StartHideView();
            });
            ClearData();
        }
        public bool IsChatFriend(string otherUser)
        {
            if (friendData.UserName == otherUser)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Only the ask flag is reset; the sub-views and highlights are not touched.
        /// </summary>
        public void ClearData()
        {
            isClickAsk = false;
        }
        public void SetUserInforData(GetFriendInfoRes otherInfo)
        {
            ClearData();
            // Copies the reply into friendData without touching userId, so the ask and chat calls
            // see the server's name, picture and online state.
            friendData.UserName = otherInfo.UserName;
            friendData.NickName = otherInfo.NickName;
            friendData.headPicture = otherInfo.HeadPicture;
            friendData.online = otherInfo.Online;
            SetData();
            this.otherInfo = otherInfo;
            infoView.SetUserInforData(otherInfo);
            SetButtonState(1);
            SetViewState(1);
            if (!IsShow)
            {
                StartShowView();
            }
        }
        /// <summary>
        /// Zero or more digits; an empty string matches, and SetData's length check rejects it.
        /// </summary>
        public bool IsIntgerger(string str)
        {
            string p = @"^\d*$";
            return Regex.IsMatch(str, p);
        }
        /// <summary>
        /// Replaces friendData.headPicture with the fallback id when it is not all digits or is
        /// shorter than 6 characters.
        /// </summary>
        public void SetData()
        {
            if (!IsIntgerger(friendData.headPicture) || friendData.headPicture.Length < 6)
            {
                friendData.headPicture = "100080";
            }
        }
        /// <summary>
        /// Copies the FriendVo fields, including Uid as userId, and opens the chat body.
        /// </summary>
        public void OpenData(FriendVo friendMess)
        {
            ClearData();
            friendData.userId = friendMess.Uid;
            friendData.UserName = friendMess.UserName;
            friendData.NickName = friendMess.NickName;
            friendData.headPicture = friendMess.HeadPicture;
            friendData.online = friendMess.Online;
            OpenChatView();
        }
        /// <summary>
        /// ImHismsg has no online field, so the friend is marked "online"; userId is left untouched
        /// by this overload.
        /// </summary>
        public void OpenData(ImHismsg friendMess)
        {
            ClearData();
            friendData.UserName = friendMess.Username;
            friendData.NickName = friendMess.Name;
            friendData.headPicture = friendMess.Photo;
            friendData.online = "online";
            OpenChatView();
        }
        /// <summary>
        /// Copies field by field, so later changes to fdData do not reach friendData.
        /// </summary>
        public void OpenData(FriendData fdData)
        {
            ClearData();
            friendData.userId = fdData.userId;
            friendData.UserName = fdData.UserName;
            friendData.NickName = fdData.NickName;
            friendData.headPicture = fdData.headPicture;
            friendData.online = fdData.online;
            OpenChatView();
        }
        /// <summary>
        /// Normalizes the head picture, highlights talk, selects the chat body and fades the panel
        /// in when hidden.
        /// </summary>
        public void OpenChatView()
        {
            SetData();
            SetButtonState(2);
            SetViewState(2);
            if (!IsShow)
            {
                StartShowView();
            }
        }
        /// <summary>
        /// Index 1 shows the info body; any other value shows the chat body.
        /// </summary>
        public void SetViewState(int index = 0)
        {
            infoView.IsShow = false;
            chatView.IsShow = false;
            if (index == 1)
            {
                infoView.IsShow = true;
            }
            else
            {
                chatView.IsShow = true;
            }
        }
        /// <summary>
        /// Clears all four highlights; indices 1 to 4 then light one of them, and any other value
        /// leaves all off.
        /// </summary>
        public void SetButtonState(int index = 0)
        {
            infoClickGo.SetActive(false);
            talkClickGo.SetActive(false);
            tradeClickGo.SetActive(false);
            battleClickGo.SetActive(false);
            switch (index)
            {
                case 1: infoClickGo.SetActive(true); break;
                case 2: talkClickGo.SetActive(true); break;
                case 3: tradeClickGo.SetActive(true); break;
                case 4: battleClickGo.SetActive(true); break;
            }
        }
        /// <summary>
        /// Keeps the panel's copy and the chat view's copy of the online state equal.
        /// </summary>
        public void SetFriendLineState(string str)
        {
            friendData.online = str;
            chatView.friendData.online = str;

        }
        public void SendFriendInfoMessage()
        {
            GetFriendInfo request = new GetFriendInfo();
            // Asks the server for the friend in friendData by UserName.
            request.Fuid = friendData.UserName;
            MainNetController.Ins.SendMessage<GetFriendInfo>("GetFriendInfoHandler", request, request.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }

        public void StartShowView()
        {
            // Both sequences are killed first so that a pending hide callback cannot clear IsShow
            // after this show.
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill();
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill();
            }
            quenceShowAni = DOTween.Sequence();
            relationCanvas.alpha = 0;
            IsShow = true;
            quenceShowAni.Join(relationCanvas.DOFade(1, 0.3f).SetEase(Ease.OutQuad));
            quenceShowAni.Play();
        }

        /// <summary>
        /// Fades alpha to 0 over 0.3 s, and IsShow becomes false only when that fade completes.
        /// </summary>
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
            quenceHideAni.Join(relationCanvas.DOFade(0, 0.3f).SetEase(Ease.OutQuad));
            quenceHideAni.AppendCallback(delegate
            {
                IsShow = false;
            });
            quenceHideAni.Play();
        }

        /// <summary>
        /// Only the base teardown runs; the sequences are not killed here.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
    }
}
