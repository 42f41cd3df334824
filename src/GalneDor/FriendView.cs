/*
 * Runs the main friends panel. It loads its prefab, wires the buttons, registers server message
 * handlers and keeps friendVoList as the shared friend data. SetData fills that list from a server
 * reply. The handlers and ChangeStates then edit entries in place and call Refresh, which sorts by
 * nickname and splits friends into the favourite, online and offline groups. Chat replies go to
 * the trade chat when the trade view is shown, otherwise to the relation view's chat. A long-press
 * box keeps three callbacks that its buttons run and the close button clears.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Lorlania;
using System.IO;
using GalneDor;
using Zero;
using BrinoVex;
using TMPro;
using Google.Protobuf;

namespace GalneDor {

	public class FriendView : AView {

        /// <summary>
        /// Set on each enable so that other views, such as the friend card, can reach this panel.
        /// </summary>
        public static FriendView Instance;

        public Camera currentCamera;

        public CircleImage userIcon;
        public TextMeshProUGUI userName;
        public TextMeshProUGUI userLevel;
        public Text stateTxt;

        private ScrollRect rect;
        
        
        public FriendList favourite;
        public FriendList online;
        public FriendList offline;
        
        public Button seekFriendBtn;
        public TextMeshProUGUI seekBtnTxt;
        private Button closeBtn;
        public Button closePopup;
        /// <summary>
        /// Callbacks handed in by ShowLongClickBox. Each popup button runs its own one, and the
        /// close button sets all three to null.
        /// </summary>
        public Action closeAct, favouriteAct, deleteAct;


        public GameObject longClick;
        public Button favouriteBtn;
        public Button deleteBtn;
        public Text deleteBtnTxt;
        public Text favouriteTxt;
        public Image favouriteImg;
        public GameObject friendListContent;

        public FriendRelationView relationView;
        public FriendPopuView popuView;
        public SeekFriendView seekFriendView;            //查找朋友的界面
        public FriendTradeController tradeController;
        public FriendBottomView bottomView;

        /// <summary>
        /// All friends. Refresh sorts this list in place by nickname, and the handlers find entries
        /// by UserName, updating only the first match.
        /// </summary>
        public List<FriendVo> friendVoList = new List<FriendVo>();

        public Text favouriteListTxt;
        public Text onlineListTxt;
        public Text offlineListTxt;
        /// <summary>
        /// Handle of the coroutine started by StartPollAgain.
        /// </summary>
        private Coroutine c;
        /// <summary>
        /// The set-up: loads the panel prefab and registers the server handlers (a view that loads
        /// its own object is not set up again when that object is shown).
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
            base.LoadResources();
            // SetParent adopts the prefab copy made here as the view's object, under UIPanelMgr.
            GameObject pre = ResMgr.Ins.Load<GameObject>("ui_prefab/friendchat.ab", "FriendsListPanel_phone.prefab");
            UnityEngine.Object.Instantiate(pre);
            SetParent(this, UIPanelMgr.Ins.gameObject);
        }
       

        public void FindElement()
        {
            // All paths below are relative to the loaded prefab and must match its hierarchy
            // exactly.
            currentCamera = Camera.main;
            userIcon = FindChild<CircleImage>("FriendListImg/MobileExtra/head");
            userName = FindChild<TextMeshProUGUI>("FriendListImg/MobileExtra/UserName");
            userLevel = FindChild<TextMeshProUGUI>("FriendListImg/MobileExtra/Level/Text (TMP)");
            stateTxt = FindChild<Text>("FriendListImg/MobileExtra/GameStateTxt");
            seekFriendBtn = FindChild<Button>("FriendListImg/listGo/SeekPlayerbtn");
            seekBtnTxt = FindChild<TextMeshProUGUI>("FriendListImg/listGo/SeekPlayerbtn/Text (TMP)");
            closePopup = FindChild<Button>("ClosePopup");
            longClick = FindChild("FriendListImg/FirendScrollView/LongClickFriend");
            favouriteBtn = FindChild<Button>("FriendListImg/FirendScrollView/LongClickFriend/Popup/Favourite/Button");
            deleteBtn = FindChild<Button>("FriendListImg/FirendScrollView/LongClickFriend/Popup/Delete/Button");
            deleteBtnTxt = FindChild<Text>("FriendListImg/FirendScrollView/LongClickFriend/Popup/Delete/Text");
            favouriteTxt = FindChild<Text>("FriendListImg/FirendScrollView/LongClickFriend/Popup/Favourite/Text");
            favouriteImg = FindChild<Image>("FriendListImg/FirendScrollView/LongClickFriend/Popup/Favourite/Image");
            friendListContent = FindChild("FriendListImg/FirendScrollView/FirendScrollViewport/FirendScrollViewContent");

            rect = FindChild<ScrollRect>("FriendListImg/FirendScrollView");
            // Each group gets its own key through Init: "favourite", "online" or "offline".
            favourite = CreatElementWithGameObject<FriendList>(FindChild("FriendListImg/FirendScrollView/FirendScrollViewport/FirendScrollViewContent/Favourite"));
            favourite.Init("favourite");
            online = CreatElementWithGameObject<FriendList>(FindChild("FriendListImg/FirendScrollView/FirendScrollViewport/FirendScrollViewContent/Online"));
            online.Init("online");
            offline = CreatElementWithGameObject<FriendList>(FindChild("FriendListImg/FirendScrollView/FirendScrollViewport/FirendScrollViewContent/Offline"));
            offline.Init("offline");

            relationView = CreatElementWithGameObject<FriendRelationView>(FindChild("OtherInfoBg"));
            popuView = CreatElementWithGameObject<FriendPopuView>(FindChild("friendPopu"));
            seekFriendView = CreatElementWithGameObject<SeekFriendView>(FindChild("SeekFriend"));   //查找朋友的界面
            tradeController= CreatElementWithGameObject<FriendTradeController>(FindChild("friendTradeBg"));
            bottomView = CreatElementWithGameObject<FriendBottomView>(FindChild("bottomPanel"));

            favouriteListTxt = FindChild<Text>("FriendListImg/FirendScrollView/FirendScrollViewport/FirendScrollViewContent/Favourite/FriendGroupDrop/FriendGroupLabel");
            onlineListTxt     = FindChild<Text>("FriendListImg/FirendScrollView/FirendScrollViewport/FirendScrollViewContent/Online/FriendGroupDrop/FriendGroupLabel");
            offlineListTxt   = FindChild<Text>("FriendListImg/FirendScrollView/FirendScrollViewport/FirendScrollViewContent/Offline/FriendGroupDrop/FriendGroupLabel");
            closeBtn = FindChild<Button>("CloseBack");
        }

        public void ElementInit()
        {
            // Labels are read from GameStaticData's word table by numeric id.
            stateTxt.text = GameStaticData.GetWordValue(63);
            seekBtnTxt.text = GameStaticData.GetWordValue(62);
            favouriteListTxt.text = GameStaticData.GetWordValue(59);
            onlineListTxt.text = GameStaticData.GetWordValue(60);
            offlineListTxt.text = GameStaticData.GetWordValue(61);
            deleteBtnTxt.text = GameStaticData.GetWordValue(75);

            seekFriendBtn.onClick.AddListener(() =>
            {
               
                Debug.Log("seekPlayBtn.onClick.AddListener");
                // Finding friends is blocked while a friend trade is under way.
                if (MainHallPanelController.Instance.isFriendTrade == true)
                    return;
                seekFriendView.StartShowAni();
            });

            closePopup.onClick.AddListener(() =>
            {
                // Runs the stored close callback. Unlike the favourite and delete buttons, this
                // one does not hide longClick.
                closeAct?.Invoke();
                closePopup.gameObject.SetActive(false);
            });
            
            favouriteBtn.onClick.AddListener(()=>
            {
                favouriteAct?.Invoke();
                closePopup.gameObject.SetActive(false);
                longClick.SetActive(false);
            });

            deleteBtn.onClick.AddListener(()=>
            {
                deleteAct?.Invoke();
                closePopup.gameObject.SetActive(false);
                longClick.SetActive(false);
            });

            closeBtn.onClick.AddListener(() =>
            {
                // Clearing the three callbacks keeps a later tap from running actions meant for a
                // friend in the closed panel.
                closeAct = null;
                favouriteAct = null;
                deleteAct = null;

                seekFriendView.IsShow = false;
                favourite.Close();
                online.Close();
                offline.Close();
                MainTopPanelView.Instance.isClickFriend = false;
                MainHallPanelController.Instance.CloseFriendPanel();
            });
        }
        
        public void ReceiveMessage()
        {
            MainNetController.Ins.AddMessage("ChatHandler", (MessageResponse _msg) =>
            {
                Debug.Log("+++++++++++++ChatHandler:聊天返回++++++++++++++++++");
                // State "1" marks success. Any other state only logs.
                if (_msg.State == "1")
                {
                   

                    var bytes = _msg.MessageBody.ToByteArray();

                    Debug.Log("聊天返回：ChatHandler:  " + _msg.ToString());

                    // The body is copied into a byte array and parsed from a MemoryStream over it.
                    // The other handlers use HASocket.ParseMemory instead.
                    MemoryStream stream = new MemoryStream(bytes, 0, bytes.Length);
                    ChatRes chatRes = ChatRes.Parser.ParseFrom(stream);
                    Debug.Log("聊天返回：ChatHandler:  " + LitJson.JsonMapper.ToJson(chatRes.ToString()));

                    // Messages are fed from the last list entry to the first. Only one chat
                    // receives them: the trade chat when the trade view is shown, otherwise the
                    // relation view's chat. A message is added only when it involves both the
                    // player and the open chat's friend. One sent to the player goes on the
                    // friend's side, one sent by the player goes on the player's side, and all
                    // others are dropped.
                    for (int i = chatRes.List.Count - 1; i >= 0; i--)
                    {
                        if (tradeController.IsShow)
                        {
                            if (chatRes.List[i].Toid == UserInfoModel.Instance.userName)
                            {
                                if (tradeController.chatView.IsChatFriend(chatRes.List[i].Username))
                                    tradeController.chatView.SetOtherChatData(chatRes.List[i].Content, chatRes.List[i].Ctime);
                            }
                            else if (chatRes.List[i].Username == UserInfoModel.Instance.userName)
                            {
                                if (tradeController.chatView.IsChatFriend(chatRes.List[i].Toid))
                                    tradeController.chatView.SetOwnChatData(chatRes.List[i].Content, chatRes.List[i].Ctime);
                            }
                        }
                        else if (relationView.IsShow)
                        {
                            if (chatRes.List[i].Toid == UserInfoModel.Instance.userName)
                            {
                                if (relationView.IsChatFriend(chatRes.List[i].Username))
                                    relationView.chatView.SetOtherChatData(chatRes.List[i].Content, chatRes.List[i].Ctime);
                            }
                            else if (chatRes.List[i].Username == UserInfoModel.Instance.userName)
                            {
                                if (relationView.IsChatFriend(chatRes.List[i].Toid))
                                    relationView.chatView.SetOwnChatData(chatRes.List[i].Content, chatRes.List[i].Ctime);
                            }
                        }
                        
                    }
                    // After the loop, the shown chat is scrolled once. Here the relation view is
                    // checked first, the reverse of the loop's order.
                    if (relationView.IsShow)
                        relationView.chatView.SetCahtContentPostion();
                    else if (tradeController.IsShow)
                        tradeController.chatView.SetCahtContentPostion();
                    // Only when the chat is visible and the newest message was sent to this player
                    // by the open chat friend are the unread messages marked as read on the server.
                    if (relationView.chatView.IsShow && chatRes.List.Count > 0)
                    {
                        if (chatRes.List[chatRes.List.Count - 1].Toid == UserInfoModel.Instance.userName && chatRes.NotReadMsgCnt>0 && relationView.IsChatFriend(chatRes.List[chatRes.List.Count - 1].Username))
                        {
                            ReadFriendMsg throwMessageData = new ReadFriendMsg();
                            throwMessageData.FUserName = chatRes.List[chatRes.List.Count - 1].Username;
                            MainNetController.Ins.SendMessage("ReadFriendMsgHandler", throwMessageData, throwMessageData.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
                        }
                    }
                    // An open chat with that friend shows zero unread. Otherwise the server's unread count is
                    // stored on the matching friend.
                    var count = relationView.chatView.IsShow == true && relationView.IsChatFriend(chatRes.FUserName) ? 0 : chatRes.NotReadMsgCnt;
                    // Only the first friend whose UserName equals FUserName gets the count. With
                    // no match nothing is stored, but Refresh still runs. For example,
                    // NotReadMsgCnt 3 with that chat closed stores 3.
                    foreach (var item in friendVoList)
                    {
                        if (item.UserName == chatRes.FUserName)
                        {
                            item.NotReadMsgCnt = count;
                            break;
                        }
                    }
                    Refresh();
                }
                else
                {
                    Debug.Log("++++++++++++  ChatHandler  is error +++++++++");
                }
            });

            MainNetController.Ins.AddMessage("DeleteFriendHandler", (MessageResponse _msg) =>
            {
                if (_msg.State == "1")
                {
                    MemoryStream stream = HASocket.ParseMemory(_msg.MessageBody);
                    DeleteFriendResponse joinRes = DeleteFriendResponse.Parser.ParseFrom(stream);

                    // The loop must break right after Remove, because continuing a foreach over a
                    // List after removing from it throws InvalidOperationException.
                    foreach (var item in friendVoList)
                    {
                        if (item.UserName == joinRes.UserName)
                        {
                            friendVoList.Remove(item);
                            Refresh();
                            break;
                        }
                    }

                    // An empty Message is sent to NotifyNotReadMsgCntHandler whether or not a
                    // friend was removed.
                    Message message = new Message();
                    MainNetController.Ins.SendMessage("NotifyNotReadMsgCntHandler", message, message.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
                    
                }
                else if (_msg.Msg == "111")
                {
                    // A failure whose Msg is "111" shows a popup. Other failures are ignored.
                    PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(261), null, null, GameStaticData.GetWordValue(75), 4);
                }
                
            });

            MainNetController.Ins.AddMessage("NotifyDelFriendHandler", (MessageResponse _msg) =>
            {
                if (_msg.State == "1")
                {
                    MemoryStream stream = HASocket.ParseMemory(_msg.MessageBody);
                    NotifyDelFriend notifyDel = NotifyDelFriend.Parser.ParseFrom(stream);

                    // This is the same removal as in DeleteFriendHandler, with the same need to
                    // stop the loop after Remove. This handler has no failure branch.
                    foreach (var item in friendVoList)
                    {
                        if (item.UserName == notifyDel.UserName)
                        {
                            friendVoList.Remove(item);
                            Refresh();
                            break;
                        }
                    }

                    Message message = new Message();
                    MainNetController.Ins.SendMessage("NotifyNotReadMsgCntHandler", message, message.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
                }
            });

            MainNetController.Ins.AddMessage("ChangeFriendIdentityHandler", (MessageResponse _msg) =>
            {
                if (_msg.State == "1")
                {
                    MemoryStream stream = HASocket.ParseMemory(_msg.MessageBody);
                    ChangeFriendIdentityResponse changeFri = ChangeFriendIdentityResponse.Parser.ParseFrom(stream);
                    foreach (var item in friendVoList)
                    {
                        if (item.UserName == changeFri.UserName)
                        {
                            // Identity decides the group in Refresh: the Pattern value puts the
                            // friend among the favourites.
                            item.Identity = changeFri.Type;
                            Refresh();
                            break;
                        }
                    }
                }
                else if (_msg.Msg == "111")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(261), null, null, GameStaticData.GetWordValue(259), 4);
                }
            });

            // A cancelled trade closes the trade view; only a cancel from the partner shows a notice.
            MainNetController.Ins.AddMessage("FriendTradeCancelHandler", (MessageResponse _msg) =>
            {
                if (_msg.State == "1")
                {
                    FriendTradeCancelRes cancelRes = FriendTradeCancelRes.Parser.ParseFrom(HASocket.ParseMemory(_msg.MessageBody));
                    CloseTradeAndOpenCharView();
                    if (cancelRes.RefreshUserName != UserInfoModel.Instance.userName)
                    {
                        // The nickname is read from tradeController.trafriendData after the trade
                        // view has closed. For Chinese the sentence is built in place. Otherwise
                        // word 270 is joined to the nickname with " of ".
                        string nick = tradeController.trafriendData.NickName;
                        string str = GameStaticData.language == LanguageENUM.CH ? nick + "取消了与您的交易" : GameStaticData.GetWordValue(270) + " of " + nick;
                        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, GameStaticData.GetWordValue(268), 4, false);
                    }
                }
            });

        }

        public void SetData(GetFriendRes friendListRes)
        {
            // Replaces the whole list with the reply's entries. Nothing is redrawn until Refresh
            // is called.
            friendVoList.Clear();
            foreach (var item in friendListRes.List)
            {
                friendVoList.Add(item);
            }
        }

        public void Refresh()
        {
            // The player's own header is redrawn from UserInfoModel on every refresh.
            userIcon.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab", UserInfoModel.Instance.headPicture + ".png");
            userName.text = UserInfoModel.Instance.nickname;
            LevelExpConfig logExpConfig = UserInfoModel.Instance.GetLevelByExp();
            ///获取等级信息
            if (logExpConfig == null)
                logExpConfig = new LevelExpConfig();
            // With no level config, a new LevelExpConfig supplies the level that is shown.
            userLevel.text = logExpConfig.level.ToString();

            List<FriendVo> favouList = new List<FriendVo>();
            List<FriendVo> onlineList = new List<FriendVo>();
            List<FriendVo> offlineList = new List<FriendVo>();
            List<FriendVo> hideList = new List<FriendVo>();
            // The list is sorted in place with string.Compare, so the order is culture-sensitive
            // and every group below keeps nickname order.
            friendVoList.Sort((FriendVo a, FriendVo b) => { return string.Compare(a.NickName, b.NickName); });
            foreach (var person in friendVoList)
            {
                // Only the Online values "online" and "hide" are placed. A friend with any other
                // value appears in no group, and a null Online throws on Equals.
                if (person.Identity == (int)EnumFriendType.Pattern)
                {
                    if (person.Online.Equals("online"))
                        favouList.Add(person);
                    else if (person.Online.Equals("hide"))
                        hideList.Add(person);
                }
                else
                {
                    if (person.Online.Equals("online"))
                        onlineList.Add(person);
                    else if (person.Online.Equals("hide"))
                        offlineList.Add(person);
                }
            }


            // Hidden favourites go after online ones. For example, favourites A (hide) and B
            // (online), plus non-favourite C (online), give favourite [B, A], online [C] and an
            // empty offline group.
            favouList.AddRange(hideList);
            // The second argument is true only for the favourite group.
            favourite.SetData(favouList, true);
            online.SetData(onlineList, false);
            offline.SetData(offlineList, false);
            // Forces the content's vertical layout to be recomputed at once after the groups
            // change size.
            friendListContent.GetComponent<VerticalLayoutGroup>().SetLayoutVertical();
        }


        public void ChangeStates(NotifyFriendStates res)
        {
            //刷新列表信息
            foreach (var item in friendVoList)
            {
                // Only the first friend with that UserName is updated. Refresh runs even when none
                // matches.
                if (item.UserName == res.UserName)
                {
                    item.Online = res.Online;
                    item.BattleStates = res.BattleStates;
                    item.RoomID = res.RoomID;
                    break;
                }
            }
            Refresh();
        }

        public void SendChatMessage(FriendData frienduser)
        {
            Debug.Log("SendChatMessage(string UserName):  " + frienduser.UserName);
            Chat chatRe = new Chat();
            chatRe.UserName = UserInfoModel.Instance.userName;
            chatRe.FriendName = frienduser.UserName;
            chatRe.FriendNick = frienduser.NickName;
            chatRe.FriendHead = frienduser.headPicture;
            chatRe.UserHeadPicture = UserInfoModel.Instance.headPicture;
            chatRe.UserNickName = UserInfoModel.Instance.nickname;
            chatRe.Type = "friend";
            // Start "0" and Length "20" are sent as strings. The request uses the same
            // "ChatHandler" name that ReceiveMessage registers.
            chatRe.Start = "0";                         //开始
            chatRe.Length = "20";                       //偏移量
            MainNetController.Ins.SendMessage("ChatHandler", chatRe, chatRe.ToByteArray());
        }

        public void ShowLongClickBox(Vector3 pos,bool isFav, Action closeAc, Action favouriteAc, Action deleteAc)
        {
            longClick.SetActive(true);
            // pos is applied as a world position. isFav picks either the starred sprite with word
            // 175 or the unstarred sprite with word 59.
            longClick.transform.position = pos;
            favouriteImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/friend/newfriend.ab", isFav ? "btn_friendstar.png" : "btn_friendnostar.png");
            favouriteTxt.text = isFav ? GameStaticData.GetWordValue(175) : GameStaticData.GetWordValue(59);

            closePopup.gameObject.SetActive(true);
            // Each call replaces the earlier callbacks, so only the latest long press is acted on.
            closeAct = closeAc;
            favouriteAct = favouriteAc;
            deleteAct = deleteAc;
        }
        public void ShowFriendView()
        {
            // Turns the panel on with all four subviews hidden, then redraws from friendVoList.
            IsShow = true;
            relationView.IsShow = false;
            popuView.IsShow = false;
            seekFriendView.IsShow = false;
            tradeController.IsShow = false;
            Refresh();
        }

        public void OpenTradePopuView(int index,string str="")
        {
           popuView.InitTradePopuView(index,str);
        }


        #region 交易部分:

        public void SendAskTrade(FriendData friendData)
        {
            AskForFriendTrade ask = new AskForFriendTrade();
            ask.FriendUserName = friendData.UserName;
            MainNetController.Ins.SendMessage("AskForFriendTradeHandler", ask, ask.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }

        /// <summary>
        /// The trade view opens first; the chat with the partner and the sellable cards are then
        /// asked for, so their replies have a visible view to fill.
        /// </summary>
        public void OpenFriendTradeView(string tradeSecret, FriendData friendData)
        {
            // The friend card starts fading out as the trade view opens.
            relationView.StartHideView();
            tradeController.IsShow = true;
            tradeController.OpenTradeView(friendData, tradeSecret);
            SendChatMessage(friendData);
            GetUserCanSellPackDetail sellReq = new GetUserCanSellPackDetail();
            MainNetController.Ins.SendMessage("GetUserCanSellPackDetailHandler", sellReq, sellReq.ToByteArray());
        }

        public void CloseTradeAndOpenCharView()
        {
            // Clearing the trade flag lets the seek button here and the card's battle button work
            // again.
            MainHallPanelController.Instance.isFriendTrade = false;
            tradeController.IsShow = false;
        }
        
        public void SendFriendTradeState(bool isSure)
        {
            tradeController.SendFriendTradeState(isSure);
        }
        public void StartPollAgain()
        {
            // Any earlier run is stopped first, so at most one UpdataSysMessage runs at a time.
            CloseCoroutine();
            c=StartCoroutine(UpdataSysMessage());
        }

        public IEnumerator UpdataSysMessage()
        {
            // Waits 10 seconds and then ends.
            yield return new WaitForSeconds(10f);

        }

        public void CloseCoroutine()
        {
            if (c != null)
                StopCoroutine(c);
        }
        #endregion

    }
}
