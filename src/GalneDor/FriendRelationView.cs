/*
 * Drives the friend action panel for one selected friend. It has a row of info, talk, trade,
 * battle and look buttons above a body that shows either a FriendinfoView or a FriendChatView.
 * SetUserFriendVoData selects the friend in friendMess and decides which action buttons are
 * visible. SetUserInforData receives the server's friend-info reply, caches it in otherInfo and
 * opens the info body. Button handlers read friendMess and then send protobuf requests through
 * MainNetController, raise popups through PublicMethodUtils, or switch the body, with
 * SetButtonState and SetViewState called as a pair so the highlighted button matches the visible
 * body. StartShowView and StartHideView fade the whole panel and own the IsShow flag; OnEnable
 * must have run first, because it builds both sub-views.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using GalneDor;
using Lorlania;
using BrinoVex;
using Zero;
using Google.Protobuf;

namespace GalneDor
{
    public class FriendRelationView : AView
    {
        /// <summary>
        /// Static handle to the panel, reassigned on every enable, so it points to whichever
        /// instance was enabled most recently.
        /// </summary>
        public static FriendRelationView Instance;
        /// <summary>
        /// Root CanvasGroup of this GameObject; the show and hide sequences animate its alpha.
        /// </summary>
        public CanvasGroup relationCanvas;
        public Button infoBtn;
        public GameObject infoClickGo;
        public Button talkBtn;
        public GameObject talkClickGo;
        public Button tradeBtn;
        public GameObject tradeClickGo;
        public Button battleBtn;
        public GameObject battleClickGo;
        /// <summary>
        /// txt1 to txt5 are the captions of the info, talk, trade, battle and look buttons in their
        /// normal state.
        /// </summary>
        public Text txt1;
        public Text txt2;
        public Text txt3;
        public Text txt4;
        public Text txt5;
        /// <summary>
        /// txt6 to txt10 are the captions inside each button's clickbg highlight, set from the same
        /// word ids as txt1 to txt5 so the caption stays the same when highlighted.
        /// </summary>
        public Text txt6;
        public Text txt7;
        public Text txt8;
        public Text txt9;
        public Text txt10;

        public Button lookBtn;
        public GameObject lookClickGo;


        public CanvasGroup personCanvas;
        public CanvasGroup chatBoxCanvas;
        public Button OffToBottomBtn;
        public FriendinfoView infoView;
        public FriendChatView chatView;

        /// <summary>
        /// Currently selected friend; every button handler reads it, so SetUserFriendVoData must be
        /// called before any button can be used.
        /// </summary>
        public FriendVo friendMess;
        /// <summary>
        /// Last friend-info reply, kept so the info button can reuse it when it belongs to the same
        /// UserName.
        /// </summary>
        public GetFriendInfoRes otherInfo;
        /// <summary>
        /// Both strings are looked up once at field initialization and are used as popup titles by
        /// the battle handler.
        /// </summary>
        string jiaoStr = GameStaticData.GetWordValue(268);
        string duiStr = GameStaticData.GetWordValue(272);
        public bool isClickAsk;//判断是否点击交易
        /// <summary>
        /// At most one show and one hide fade exist at a time; each start method kills both before
        /// building a new one.
        /// </summary>
        Sequence quenceShowAni;
        Sequence quenceHideAni;
        protected override void OnEnable()
        {
            base.OnEnable();
            // Instance is set before the early return, so it is updated on every enable, not only
            // on the first.
            Instance = this;
            // Element lookup and listener wiring run on the first enable only: a later enable
            // would make a second info and chat view and add a second set of listeners.
            if (infoView != null) return;
            FindElement();
            ElementInit();
        }
        /// <summary>
        /// Resolves every child by path relative to this GameObject; a renamed child in the prefab
        /// leaves the matching field null.
        /// </summary>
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

            txt1 = this.FindChild<Text>("btnbg/infoBtn/Text");
            txt2 = this.FindChild<Text>("btnbg/talkBtn/Text");
            txt3 = this.FindChild<Text>("btnbg/tradeBtn/Text");
            txt4 = this.FindChild<Text>("btnbg/battleBtn/Text");
            txt5 = this.FindChild<Text>("btnbg/lookBtn/Text");

            txt6 = this.FindChild<Text>("btnbg/infoBtn/clickbg/Text");
            txt7 = this.FindChild<Text>("btnbg/talkBtn/clickbg/Text");
            txt8 = this.FindChild<Text>("btnbg/tradeBtn/clickbg/Text");
            txt9 = this.FindChild<Text>("btnbg/battleBtn/clickbg/Text");
            txt10 = this.FindChild<Text>("btnbg/lookBtn/clickbg/Text");

            lookBtn = this.FindChild<Button>("btnbg/lookBtn");
            lookClickGo = this.FindChild("btnbg/lookBtn/clickbg");

            personCanvas = this.FindChild<CanvasGroup>("Image/personalPanel");
            chatBoxCanvas = this.FindChild<CanvasGroup>("Image/ChatBoxImg");
            OffToBottomBtn = this.FindChild<Button>("Image/OffToBottomBtn");

            // The info and chat sub-views are created on the personalPanel and ChatBoxImg children
            // and are the bodies toggled by SetViewState.
            infoView = AView.CreatElementWithGameObject<FriendinfoView>(this.FindChild("Image/personalPanel"));
            chatView = AView.CreatElementWithGameObject<FriendChatView>(this.FindChild("Image/ChatBoxImg"));
        }
        public void ElementInit()
        {
            // Normal and highlighted captions of the same button share a word id: info 67, talk
            // 68, trade 71, battle 70, look 69.
            txt1.text = GameStaticData.GetWordValue(67);
            txt2.text = GameStaticData.GetWordValue(68);
            txt3.text = GameStaticData.GetWordValue(71);
            txt4.text = GameStaticData.GetWordValue(70);
            txt5.text = GameStaticData.GetWordValue(69);

            txt6.text= GameStaticData.GetWordValue(67);
            txt7.text= GameStaticData.GetWordValue(68);
            txt8.text= GameStaticData.GetWordValue(71);
            txt9.text= GameStaticData.GetWordValue(70);
            txt10.text = GameStaticData.GetWordValue(69);



            infoBtn.onClick.AddListener(delegate
            {
                // An active clickbg means the info body is already selected, so a repeated click
                // does nothing.
                if (infoClickGo.activeSelf)
                {
                    return;
                }
                if (chatView.IsShow)
                {
                    chatView.IsShow = false;
                }
                // Reuses the cached reply only when it belongs to the currently selected friend;
                // otherwise it requests a fresh one, and the reply is expected to arrive through
                // SetUserInforData.
                if (otherInfo != null&&otherInfo.UserName==friendMess.UserName)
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
                if (infoView.IsShow)
                {
                    infoView.IsShow = false;
                }
                // OpenChatView runs SetData first, so the HeadPicture copied into data below is
                // already normalized.
                OpenChatView();
                FriendData data = new FriendData();
                data.headPicture = friendMess.HeadPicture;
                data.NickName = friendMess.NickName;
                data.UserName = friendMess.UserName;
                data.userId = friendMess.Uid;
                data.online = friendMess.Online;
                // FriendView receives a FriendData copy of the selected friend rather than the
                // FriendVo itself.
                FriendView.Instance.SendChatMessage(data);
            });
            battleBtn.onClick.AddListener(delegate
            {

                // Clicks are ignored silently while a battle match is running or while the battle
                // button is already highlighted.
                if (MainHallPanelController.Instance.isBattleMatch||battleClickGo.activeSelf)
                {
                    return;
                }
                // A pending friend trade blocks the battle invite and shows a popup instead.
                if (MainHallPanelController.Instance.isFriendTrade)
                {
                    string msg = GameStaticData.GetWordValue(269);
                    PublicMethodUtils.Instance.SetPopupWindows(1, msg, null, null, jiaoStr,2);
                    return;
                }
                // "hide" shows an offline popup, "online" sends the invite, and any other Online
                // value does nothing.
                if (friendMess.Online == "hide")
                {
                    Debug.Log("好友已离线，不能发起邀请对局");
                    string msg =GameStaticData.GetWordValue(271);
                    PublicMethodUtils.Instance.SetPopupWindows(1, msg, null, null, duiStr,4);
                    return;
                }
                else if (friendMess.Online == "online")
                {
                    ApplyFriendBattleRequest requestmessage = new ApplyFriendBattleRequest();
                    requestmessage.UserName = UserInfoModel.Instance.userName;
                    requestmessage.FriendName = friendMess.UserName;
                    // The request pairs the local userName with the friend's UserName and goes to
                    // the ApplyFriendBattleHandler route.
                    MainNetController.Ins.SendMessage<ApplyFriendBattleRequest>("ApplyFriendBattleHandler", requestmessage, requestmessage.ToByteArray());
                }              
            });
            tradeBtn.onClick.AddListener(delegate
            {
            });
            lookBtn.onClick.AddListener(delegate
            {
                // An AllowView value of "0" refuses watching with a popup; any other value starts
                // the delayed watch check.
                if (friendMess.AllowView.Equals("0"))
                {
                    string msg = GameStaticData.GetWordValue(295);
                    PublicMethodUtils.Instance.SetPopupWindows(1, msg, null, null, GameStaticData.GetWordValue(294), 4);
                    return;
                }
                StartSendWatchCombatCheckCoroutine(friendMess);
            });
            OffToBottomBtn.onClick.AddListener(delegate
            {
                StartHideView();
            });
            // Leaves both sub-views hidden and isClickAsk cleared once wiring is done.
            ClearData();
        }
        /// <summary>
        /// Handle of the pending watch check, kept so that a new request can stop the previous one.
        /// </summary>
        public Coroutine SendWatchCombatCheckCoroutine;

        /*观看好友*/
        public void StartSendWatchCombatCheckCoroutine(FriendVo friendMess)
        {
            // Stopping first means that repeated look clicks send only one request, for the latest
            // click.
            StopSendWatchCombatCheckCoroutine();
            SendWatchCombatCheckCoroutine = ILBridge.Ins.StartCoroutine(SendWatchCombatCheck(friendMess));
        }

        public void StopSendWatchCombatCheckCoroutine()
        {
            if (SendWatchCombatCheckCoroutine != null)
            {
                ILBridge.Ins.StopCoroutine(SendWatchCombatCheckCoroutine);
                SendWatchCombatCheckCoroutine = null;
            }
        }

        /// <summary>
        /// Waits 1.2 s, stores the room id in GameStaticData.WatchRoomID, waits another 0.8 s, and
        /// then sends the check, so the request goes out about 2.0 s after the click.
        /// </summary>
        IEnumerator SendWatchCombatCheck(FriendVo friendMess)
        {
            yield return new WaitForSeconds(1.2f);
            if (friendMess != null) {
                WatchCombatCheckRequest watchCombatCheckRequest = new WatchCombatCheckRequest();
                watchCombatCheckRequest.RoomID = friendMess.RoomID;
                watchCombatCheckRequest.WatchUserName = friendMess.UserName;
                // WatchRoomID is written before the request is sent, so it already holds the
                // target room when the response is handled.
                GameStaticData.WatchRoomID = friendMess.RoomID;
                yield return new WaitForSeconds(0.8f);
                MainNetController.Ins.SendMessage<WatchCombatCheckRequest>("WatchCombatCheckHandler", watchCombatCheckRequest, watchCombatCheckRequest.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
            }
        }
        /// <summary>
        /// True when otherUser equals the selected friend's UserName; callers can use it to tell
        /// whether a user is the friend shown in this panel.
        /// </summary>
        public bool IsChatFriend(string otherUser)
        {
            if (friendMess.UserName == otherUser)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Resets the ask flag and hides both sub-views but leaves the button highlights and the
        /// panel's own IsShow as they are.
        /// </summary>
        public void ClearData()
        {
            isClickAsk = false;
            if (infoView.IsShow)
            {
                infoView.IsShow = false;
            }
            if (chatView.IsShow)
            {
                chatView.IsShow = false;
            }
        }
        /// <summary>
        /// 左侧面板接口
        /// </summary>
        public void SetUserFriendVoData(FriendVo friendMess)
        {
           
            // The reference is stored, not copied, and SetData then rewrites HeadPicture on that
            // same stored friendMess.
            this.friendMess = friendMess;
            SetData();
            // The trade button is hidden for every friend selected through this method.
            tradeBtn.gameObject.SetActive(false);
            string battleStates = friendMess.BattleStates;
            // For BattleStates 1, 8, 9 or 19 the look button replaces the battle button; any other
            // value shows battle and hides look.
            if (battleStates == "1" || battleStates == "8"|| battleStates == "9" || battleStates == "19")
            {
                battleBtn.gameObject.SetActive(false);
                lookBtn.gameObject.SetActive(true);
            }
            else {
                battleBtn.gameObject.SetActive(true);
                lookBtn.gameObject.SetActive(false);
            }
            // A hidden friend gets neither the battle nor the look button, whatever BattleStates
            // says.
            if (friendMess.Online.Equals("hide"))
            {
                battleBtn.gameObject.SetActive(false);
                lookBtn.gameObject.SetActive(false);
            }
        }
        /// <summary>
        /// 服务器接口
        /// </summary>
        public void SetUserInforData(GetFriendInfoRes otherInfo)
        {
            // ClearData hides both bodies before SetViewState(1) reopens the info body.
            ClearData();
            this.otherInfo = otherInfo;
            infoView.SetUserInforData(otherInfo);
            SetButtonState(1);
            SetViewState(1);
            // The fade-in runs only when the panel is not already shown, so an open panel switches
            // its body without flashing.
            if (!IsShow)
            {
                StartShowView();
            }
        }
        /// <summary>
        /// The pattern allows zero or more digits, so the empty string also passes; SetData rejects
        /// it through its length check.
        /// </summary>
        public bool IsIntgerger(string str)
        {
            string p = @"^\d*$";
            return Regex.IsMatch(str, p);
        }
        public void SetData()
        {
            // For example, "12345" is replaced because it is only 5 long, "10a080" is replaced
            // because it fails the digit check, and "123456" is kept.
            if (!IsIntgerger(friendMess.HeadPicture)||friendMess.HeadPicture.Length<6)
            {
                friendMess.HeadPicture = "100080";
            }
        }
        /// <summary>
        /// Head picture normalization, highlighting the talk button, loading the friend into
        /// chatView, selecting the chat body, and fading in if the panel is hidden.
        /// </summary>
        public void OpenChatView()
        {
            SetData();
            SetButtonState(2);
            chatView.OpenData(friendMess);
            SetViewState(2);
            if (!IsShow)
            {
                StartShowView();
            }
        }
        /// <summary>
        /// Index 1 shows the info body; every other value, including the default 0, shows the chat
        /// body.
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
        /// Clears all four highlights and then lights one for index 1 to 4; 0 or any other value
        /// leaves all of them off.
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
        /// Updates both friendMess and the chat view's copy, so the battle handler and the chat
        /// body see the same online state.
        /// </summary>
        public void SetFriendLineState(string str)
        {
           
            friendMess.Online = str;
            chatView.friendData.online = str;
          
        }
        public void SendFriendInfoMessage()
        {
            GetFriendInfo request = new GetFriendInfo();
            // The friend is identified to the server by UserName in the Fuid field.
            request.Fuid = friendMess.UserName;
            MainNetController.Ins.SendMessage<GetFriendInfo>("GetFriendInfoHandler", request, request.ToByteArray(),UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }

        public void StartShowView()
        {
            // Killing the running hide sequence stops its completion callback, so it cannot set
            // IsShow back to false after this show.
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill();
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill();
            }
            quenceShowAni = DOTween.Sequence();
            // Alpha restarts at 0 and fades to 1 over 0.3 s with OutQuad; IsShow becomes true at
            // once, before the fade ends.
            relationCanvas.alpha = 0;
            IsShow = true;
            quenceShowAni.Join(relationCanvas.DOFade(1, 0.3f).SetEase(Ease.OutQuad));
            quenceShowAni.Play();
        }

        /// <summary>
        /// The hide fade also runs when the panel is already hidden, because IsShow is not checked
        /// here.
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
            // IsShow turns false only after the 0.3 s fade completes; a show started before then
            // cancels this callback.
            quenceHideAni.AppendCallback(delegate
            {
                IsShow = false;
            });
            quenceHideAni.Play();
        }

        /// <summary>
        /// No cleanup of its own; the running sequences and the watch coroutine are not stopped
        /// here.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
    }
}
