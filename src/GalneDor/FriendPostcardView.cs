/*
 * Shows one friend's card with info, chat, battle-invite and watch actions, and fades the whole
 * card in and out. SetFriendData must run first. It stores the FriendVo that the button handlers
 * and SetFriendLineState read, and it picks which action buttons are visible. The info and talk
 * buttons change tabs through SetButtonState and SetViewState together, so the lit button and the
 * visible subview stay paired. StartShowView and StartHideView share two DOTween sequences on
 * relationCanvas, and each kills both before starting, so only one fade runs at a time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine.UI;
using Google.Protobuf;
using Lorlania;
using DG.Tweening;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class FriendPostcardView : AView
    {
        public FriendPostcardView Instance;
        public CanvasGroup relationCanvas;
        public Button closeBtn;
        public Button infoBtn;
        public GameObject infoObj;
        public Button talkBtn;
        public GameObject talkObj;
        public Button tradeBtn;
        public GameObject tradeObj;
        public Button battleBtn;
        public GameObject battleObj;
        public Button watchBtn;
        public GameObject watcheObj;

        public FriendinfoView infoView;
        public FriendChatView chatView;
        /// <summary>
        /// The friend currently shown. It is null until SetFriendData stores it, so the button
        /// handlers and SetFriendLineState depend on that call having happened first.
        /// </summary>
        private FriendVo friendMess;
        /// <summary>
        /// A cached info reply. The info button reuses it only when its UserName matches the
        /// current friend; for any other friend it sends a new request.
        /// </summary>
        public GetFriendInfoRes otherInfo;
        /// <summary>
        /// Handle of the pending watch check, kept so that a new tap or
        /// StopSendWatchCombatCheckCoroutine can cancel it. It is null when no check is pending.
        /// </summary>
        public Coroutine SendWatchCombatCheckCoroutine;

        /// <summary>
        /// Show and hide fades on relationCanvas. Both are killed before either one starts, so a
        /// half-finished hide cannot set IsShow to false after a show has begun.
        /// </summary>
        private Sequence quenceShowAni, quenceHideAni;
        private bool listenersAdded;

        /// <summary>
        /// Runs on every enable. ElementInit adds the button listeners only on the first call, so
        /// they do not pile up if the object is enabled more than once.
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

        public override void LoadResources()
        {
        }

        public void FindElement()
        {
            // FindElement runs on every enable, unlike the listeners, so
            // CreatElementWithGameObject is called again for both subviews each time the object is
            // enabled.
            infoView = CreatElementWithGameObject<FriendinfoView>(FindChild("Image/personalPanel"));
            chatView = CreatElementWithGameObject<FriendChatView>(FindChild("Image/ChatBoxImg"));
        }

        public void ElementInit()
        {
            if (listenersAdded)
                return;
            listenersAdded = true;
            infoBtn.onClick.AddListener(() =>
            {
                if (infoObj.activeSelf == true)
                    return;

                // A cached reply for this same friend is shown at once, with no server round trip.
                // The tab switch happens only on this path, not when a request is sent.
                if (otherInfo != null && otherInfo.UserName == friendMess.UserName)
                {
                    infoView.SetUserInforData(otherInfo);
                    SetButtonState(1);
                    SetViewState(1);
                    return;
                }
                
                // Otherwise the info is requested by the friend's UserName, and this handler
                // changes no tab state itself.
                GetFriendInfo getFriendniformation = new GetFriendInfo();
                getFriendniformation.Fuid = friendMess.UserName;
                MainNetController.Ins.SendMessage("GetFriendInfoHandler", getFriendniformation, getFriendniformation.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
            });
            ///聊天
            talkBtn.onClick.AddListener(() =>
            {
                if (talkObj.activeSelf == true)
                    return;
                // OpenChatView switches to the chat tab and fades the card in if it was hidden.
                OpenChatView();
                if (IsShow == false)
                    StartShowView();

                // Copies the friend into a FriendData and asks FriendView for the chat with that
                // friend.
                FriendData user = new FriendData();
                user.headPicture = friendMess.HeadPicture;
                user.NickName = friendMess.NickName;
                user.UserName = friendMess.UserName;
                user.userId = friendMess.Uid;
                user.online = friendMess.Online;
                FriendView.Instance.SendChatMessage(user);
            });
            ///发起邀请
            battleBtn.onClick.AddListener(() =>
            {
                // Nothing happens during a battle match or when the battle tab is already lit.
                if (MainHallPanelController.Instance.isBattleMatch || battleObj.activeSelf == true)
                    return;
                if (MainHallPanelController.Instance.isFriendTrade == true)
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(269), null, null, GameStaticData.GetWordValue(268));
                    return;
                }
                if (friendMess.Online == "hide")
                {
                    Debug.Log("好友已离线，不能发起邀请对局");
                    PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(271), null, null, GameStaticData.GetWordValue(272), 4);
                    return;
                }

                // Only "online" sends the invite. Any Online value other than "hide" and "online"
                // falls through with no effect.
                if (friendMess.Online == "online")
                {
                    ApplyFriendBattleRequest applyFriendBattle = new ApplyFriendBattleRequest();
                    applyFriendBattle.UserName = UserInfoModel.Instance.userName;
                    applyFriendBattle.FriendName = friendMess.UserName;

                    MainNetController.Ins.SendMessage("ApplyFriendBattleHandler", applyFriendBattle, applyFriendBattle.ToByteArray());
                }
            });
            ///好友交易
            tradeBtn.onClick.AddListener(() =>
            {
            });
            ///观战
            watchBtn.onClick.AddListener(()=> {
                // The tap does anything only when the friend allows viewing.
                if (friendMess.AllowView==true) {
                    StartSendWatchCombatCheckCoroutine(friendMess);
                }
            });

            closeBtn.onClick.AddListener(() =>
            {
                StartHideView();
            });
        }

        public void ReceiveMessage()
        {
        }
        public void SetFriendInfo()
        {

        }
        public void SetFriendData(FriendVo _friendMess)
        {
            friendMess = _friendMess;
            // SetData rewrites HeadPicture on the stored FriendVo itself when the value is not a
            // usable id.
            SetData();
            tradeBtn.gameObject.SetActive(false);
            string tempState = friendMess.BattleStates;
            // These four BattleStates values show the watch button in place of the battle button.
            // Every other value shows the battle button.
            if (tempState == "1" || tempState == "8" || tempState == "9"|| tempState == "19")
            {
                battleBtn.gameObject.SetActive(false);
                watchBtn.gameObject.SetActive(true);
            }
            else
            {
                battleBtn.gameObject.SetActive(true);
                watchBtn.gameObject.SetActive(false);
            }
            //判断好友是否隐身状态
            if (friendMess.Online.Equals("hide"))
            {
                battleBtn.gameObject.SetActive(false);
                watchBtn.gameObject.SetActive(false);
            }
        }

        public void SetData()
        {
            // HeadPicture must be all decimal digits and at least six characters long, or it
            // becomes "100080". For example, "12ab" fails the digit test, and "123" passes it but
            // is too short, so both are replaced. A null HeadPicture makes Regex.IsMatch throw.
            if (IsIntgerger(friendMess.HeadPicture) == false || friendMess.HeadPicture.Length < 6)
                friendMess.HeadPicture = "100080";
            
        }
       
        public void OpenChatView()
        {
            // The head picture is normalised before chatView.OpenData reads the friend.
            SetData();
            SetButtonState(2);
            chatView.OpenData(friendMess);
            SetViewState(2);
            if (IsShow == false)
                StartShowView();

        }
        
        #region 发送观战检测
        public void StartSendWatchCombatCheckCoroutine(FriendVo friendMess) {
            // Any pending check is cancelled first, so repeated taps restart the delay and send at
            // most one request.
            StopSendWatchCombatCheckCoroutine();
            // The coroutine is started through ILBridge.Ins rather than this view. The kept handle
            // is what lets it be stopped later.
            SendWatchCombatCheckCoroutine = ILBridge.Ins.StartCoroutine(SendWatchCombatCheck(friendMess));
        }
        public void StopSendWatchCombatCheckCoroutine()
        {
            if (SendWatchCombatCheckCoroutine != null) {
                ILBridge.Ins.StopCoroutine(SendWatchCombatCheckCoroutine);
                SendWatchCombatCheckCoroutine = null;
            }
        }

        /// <summary>
        /// The friend is passed in at tap time and shadows the field. The request goes out 2.0
        /// seconds after the start: 1.2 seconds here and 0.8 seconds below.
        /// </summary>
        IEnumerator SendWatchCombatCheck(FriendVo friendMess)
        {
            yield return new WaitForSeconds(1.2f);
            if (friendMess != null)
            {
                WatchCombatCheckRequest watchCombatCheckRequest = new WatchCombatCheckRequest();
                watchCombatCheckRequest.RoomID = friendMess.RoomID;
                watchCombatCheckRequest.WatchUserName = friendMess.UserName;
                // WatchRoomID is set before the second wait, so stopping the coroutine during that
                // wait leaves it set with no request sent.
                GameStaticData.WatchRoomID = friendMess.RoomID;

                var waitTime = new WaitForSeconds(0.8f);
                yield return waitTime;
                MainNetController.Ins.SendMessage("WatchCombatCheckHandler", watchCombatCheckRequest, watchCombatCheckRequest.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
            }
        }
        #endregion


        public void SetViewState(int index = 0)
        {
            // Both subviews are hidden first. Index 1 shows info, and any other index, including
            // the default 0, shows chat.
            infoView.IsShow = false;
            chatView.IsShow = false;
            switch (index)
            {
                case 1:
                    infoView.IsShow = true;
                    break;
                default:
                    chatView.IsShow = true;
                    break;
            }
        }

        public void SetButtonState(int index = 0)
        {
            // All four tab markers are cleared first. Indexes 1 to 4 light info, talk, trade or
            // battle, and any other index leaves none lit.
            infoObj.SetActive(false);
            talkObj.SetActive(false);
            tradeObj.SetActive(false);
            battleObj.SetActive(false);
            switch (index)
            {
                case 1:
                    infoObj.SetActive(true);
                    break;
                case 2:
                    talkObj.SetActive(true);
                    break;
                case 3:
                    tradeObj.SetActive(true);
                    break;
                case 4:
                    battleObj.SetActive(true);
                    break;
                default:
                    break;
            }
        }



        public bool IsIntgerger(string str)
        {
            // True when every character is a decimal digit. In .NET regex, \d also matches
            // non-ASCII Unicode digits.
            string pattern = "^\\d*$";
            return Regex.IsMatch(str, pattern);
        }

        public void SetFriendLineState(string str)
        {
            // Keeps the card's friend and the chat view's copy in step. friendMess must already
            // have been set by SetFriendData.
            friendMess.Online = str;
            chatView.friendData.online = str;
        }

        public void StartShowView()
        {
            if (quenceShowAni != null)
                quenceShowAni.Kill();
            if (quenceHideAni != null)
                quenceHideAni.Kill();
            quenceShowAni = DOTween.Sequence();
            // Alpha is reset to 0, so the 0.3-second fade always starts from transparent. IsShow
            // turns true at once, not when the fade ends.
            relationCanvas.alpha = 0;
            IsShow = true;
            quenceShowAni.Join(relationCanvas.DOFade(1, 0.3f).SetEase(Ease.OutCirc));
            quenceShowAni.Play();
        }

        public void StartHideView()
        {
            if (quenceShowAni != null)
                quenceShowAni.Kill();
            if (quenceHideAni != null)
                quenceHideAni.Kill();
            quenceHideAni = DOTween.Sequence();
            // Fades from the current alpha to 0 over 0.3 seconds. IsShow stays true until the
            // callback that runs after the fade.
            quenceHideAni.Join(relationCanvas.DOFade(0, 0.3f).SetEase(Ease.OutCirc));
            quenceHideAni.AppendCallback(() =>
            {
                IsShow = false;
            });
            quenceHideAni.Play();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
    }

}
