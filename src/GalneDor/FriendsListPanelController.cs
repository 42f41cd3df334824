/*
 * Builds and runs the friends panel: it loads a phone or standard prefab, wraps its child objects
 * in list, relation/chat, bottom, popup and trade views, and registers callbacks for server
 * replies. Requests go out through MainNetController.Ins.SendMessage as protobuf bytes under a
 * handler name. Replies to those names come back to the callbacks registered in ReceiveMessage,
 * which parse the body and either fill a child view or send a fresh friend-list or group request.
 * OnEnable fixes the order: load, find children, set initial visibility, then register callbacks.
 * The tradeFriendData field carries the trade partner from the request or open step to the cancel
 * reply.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using Lorlania;
using BrinoVex;
using LitJson;
using System.IO;
using Google.Protobuf;

namespace GalneDor
{
	/// <summary>
	/// Parent controller for the friends panel; child views reach it through the static Instance,
	/// and it hands them server data from its reply callbacks.
	/// </summary>
	public class FriendsListPanelController : AView
	{
        /// <summary>
        /// Assigned in OnEnable, so it refers to whichever instance was enabled most recently.
        /// </summary>
        public static FriendsListPanelController Instance;
        public FriendListView listView;
        public FriendRelationView relationView;
        public FriendBottomView bottomView;
        public FriendPopuView popuView;
        public FriendTradeController tradeController;
        private Button clickBack;
        /// <summary>
        /// Handle of the running UpdataSysMessage coroutine, kept so that ElementInit,
        /// StartPollAgain and CloseCoroutine can stop it before starting another or on teardown.
        /// </summary>
        private Coroutine c;

        /// <summary>
        /// Order matters: FindElement searches the children of what LoadResources sets up,
        /// ElementInit dereferences the views FindElement creates, and the reply callbacks use
        /// those views.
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

            Debug.Log("+++++++++++++++++++++FriendsListPanelController:LoadResources+++++++++++++++++++++");

            // The prefab variant is picked by the phone-layout flag; both variants come from the
            // same asset bundle.
            GameObject go;
            if (GameStaticData.configvo.isPhoneShow == false)
            {
                go = ResMgr.Ins.Load<GameObject>("ui_prefab/friendchat.ab", "FriendsListPanel.prefab");
            }
            else
            {
                go = ResMgr.Ins.Load<GameObject>("ui_prefab/friendchat.ab", "FriendsListPanel_phone.prefab");
            }
            Instantiate(go);

            SetParent(this,UIPanelMgr.Ins.gameObject);
        }

        public void FindElement()
        {
            listView = CreatElementWithGameObject<FriendListView>(FindChild("FriendListImg"));
            relationView = CreatElementWithGameObject<FriendRelationView>(FindChild("OtherInfoBg"));
            bottomView = CreatElementWithGameObject<FriendBottomView>(FindChild("bottomPanel"));
            popuView = CreatElementWithGameObject<FriendPopuView>(FindChild("friendPopu"));
            tradeController= CreatElementWithGameObject<FriendTradeController>(FindChild("friendTradeBg"));

            // CloseBack is looked up only for the phone layout, so clickBack stays null otherwise;
            // ElementInit reads it only under the same flag.
            if (GameStaticData.configvo.isPhoneShow == true)
            {
                clickBack = FindChild<Button>("CloseBack");
            }
        }

        public void ElementInit()
        {
            // Starts with only the list and bottom views visible; the relation, popup and trade
            // views open later on user action or server reply.
            relationView.IsShow = false;
            popuView.IsShow = false;
            tradeController.IsShow = false;
            // Stops any earlier run first, so at most one UpdataSysMessage coroutine is tracked in
            // c.
            if (c != null)
            {
                StopCoroutine(c);
            }
            c = StartCoroutine(UpdataSysMessage());
            if (GameStaticData.configvo.isPhoneShow == true)
            {
                // ElementInit runs once per view, from OnEnable, so the button gets one listener.
                clickBack.onClick.AddListener(delegate ()
                {
                    MainTopPanelView.Instance.isClickFriend = false;
                    listView.CloseAllGroup();
                    MainHallPanelController.Instance.CloseFriendPanel();
                });
            }
        }

        /// <summary>
        /// Yields a single ten-second wait and then ends; it does not repeat.
        /// </summary>
        public IEnumerator UpdataSysMessage()
        {
            yield return new WaitForSeconds(10);
        }

        public void CloseCoroutine()
        {
            if(c!=null)
            {
                StopCoroutine(c);
            }
        }

        public void MainBottomOpenChatView(List<ImHismsg> HismsgList, ImHismsg hismsg)
        {
        }

        public void FriendBottomOpenChatView(FriendData fdData)
        {
        }

        /// <summary>
        /// Clears the bottom-bar marker for this friend and shows the locally held friend data at
        /// once, then asks the server for that friend's details through GetFriendInfoHandler,
        /// sending the current uid and user name.
        /// </summary>
        public void FriendListOpenInfo(FriendVo friendMess)
        {
            bottomView.DeleteNarrow(friendMess.UserName);
            relationView.SetUserFriendVoData(friendMess);

            GetFriendInfo gf = new GetFriendInfo();
            gf.Fuid = friendMess.UserName;
            MainNetController.Ins.SendMessage("GetFriendInfoHandler", gf, gf.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }

        /// <summary>
        /// 点击开始聊天
        /// </summary>
        public void SendChatMessage(FriendData frienduser)
        {
            Debug.Log("SendChatMessage(string UserName):  " + frienduser.UserName);
            // Builds the chat request for the current user and this friend; the reply arrives in
            // the ChatHandler callback registered in ReceiveMessage.
            Lorlania.Chat cmd = new Lorlania.Chat();
            cmd.UserName = UserInfoModel.Instance.userName;
            cmd.FriendName = frienduser.UserName;
            cmd.FriendNick = frienduser.NickName;
            cmd.FriendHead = frienduser.headPicture;
            cmd.UserHeadPicture = UserInfoModel.Instance.headPicture;
            cmd.UserNickName = UserInfoModel.Instance.nickname;
            cmd.Type = "friend";
            // The paging fields of this message are strings: Start "0" and Length "20".
            cmd.Start = "0";
            cmd.Length = "20";
            MainNetController.Ins.SendMessage("ChatHandler",cmd,cmd.ToByteArray(),"","");
        }


        /// <summary>
        /// Same visibility reset and list fill as the single-argument overload below; the history
        /// list parameter is not read.
        /// </summary>
        public void SetData(GetFriendRes friendlistRes, List<ImHismsg> HismsgList)
        {
            IsShow = true;
            relationView.IsShow = false;
            popuView.IsShow = false;
            tradeController.IsShow = false;
            listView.IsShow = true;
            listView.SetListCellData(friendlistRes);
        }

        /// <summary>
        /// Shows this panel and the list view, hides the relation, popup and trade views, and then
        /// fills the list cells from the server reply.
        /// </summary>
        public void SetData(GetFriendRes friendlistRes)
        {
            IsShow = true;
            relationView.IsShow = false;
            popuView.IsShow = false;
            tradeController.IsShow = false;
            listView.IsShow = true;
            listView.SetListCellData(friendlistRes);
        }

        public void UpDateFriendList()
        {
            listView.UpDateFriendList();
        }

        /// <summary>
        /// Called from the GetGroupHandler callback with the parsed group reply.
        /// </summary>
        public void SetGroupData(GetGroupRes groupRes)
        {
            listView.UpDataGroupData(groupRes);
        }


        #region 好友交易相关接口
        /// <summary>
        /// Partner of the current trade. It is set by SendAskTrade, or replaced by
        /// OpenFriendTradeView when that method gets friend data. The FriendTradeCancelHandler
        /// callback reads its NickName, so it is null until one of those two methods has run.
        /// </summary>
        private FriendData tradeFriendData;
        /// <summary>
        /// 请求发起交易
        /// </summary>
        public void SendAskTrade(FriendData friendData)
        {
            // Stored before sending, so a later OpenFriendTradeView call without friend data can
            // reuse this partner.
            tradeFriendData = friendData;
            AskForFriendTrade ask = new AskForFriendTrade();
            ask.FriendUserName = friendData.UserName;
            MainNetController.Ins.SendMessage("AskForFriendTradeHandler", ask, ask.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }

        /// <summary>
        /// When firendData is given, a new FriendData is built from its name, nickname and head
        /// picture, with online forced to "online", so later changes to the caller's object do not
        /// reach the trade partner. With no firendData, the partner stored by SendAskTrade is used.
        /// The trade view then opens, the chat history is requested, and the sellable pack details
        /// are requested.
        /// </summary>
        public void OpenFriendTradeView(string tradeSecret,FriendData firendData=null)
        {
            relationView.StartHideView();
            tradeController.IsShow = true;
            if(firendData!=null)
            {

                tradeFriendData = new FriendData();
                tradeFriendData.UserName = firendData.UserName;
                tradeFriendData.NickName = firendData.NickName; 
                tradeFriendData.headPicture = firendData.headPicture;
                tradeFriendData.online = "online";
            }
            tradeController.OpenTradeView(tradeFriendData, tradeSecret);
            // Reuses the chat request, so the trade view's chat panel is filled through the
            // ChatHandler callback while the trade view is shown.
            SendChatMessage(tradeFriendData);
            SendSellPackReq();
        }

        /// <summary>
        /// 获取可出售的包裹详情
        /// </summary>
        public void SendSellPackReq()
        {
            GetUserCanSellPackDetail msg = new GetUserCanSellPackDetail();
            // Sent with empty uid and user-name strings, unlike GetFriendInfo and
            // AskForFriendTrade, which pass the current user's.
            MainNetController.Ins.SendMessage("GetUserCanSellPackDetailHandler", msg,msg.ToByteArray(),"","");
        }

        public void SendFriendTradeState(bool isSure)
        {
            tradeController.SendFriendTradeState(isSure);
        }

        /// <summary>
        /// Clears the main hall's trade flag and hides the trade view; it does not reshow the
        /// relation view that OpenFriendTradeView hid.
        /// </summary>
        public void CloseTradeAndOpenCharView()
        {
            MainHallPanelController.Instance.isFriendTrade = false;
        
            tradeController.IsShow = false;
        }
        #endregion

        #region 好友交易手续费说明框

        /// <summary>
        /// 首次开启打开交易说明界面
        /// </summary>
        public void OpenTradePopuView(int index, string str = "")
        {
            popuView.InitTradePopuView(index, str);
        }




        #endregion

        #region  发送消息
        #endregion

        #region  监听消息
        /// <summary>
        /// Registers one callback per handler name, using the same names the send methods use.
        /// Every callback treats State "1" as success and only logs otherwise.
        /// </summary>
        public void ReceiveMessage()
        {
            MainNetController.Ins.AddMessage("ChatHandler",
            delegate (MessageResponse _msg)
            {
                Debug.Log("+++++++++++++ChatHandler:聊天返回++++++++++++++++++");
                if (_msg.State == "1")
                {
                    // The reply body is turned into a byte array and parsed with the generated
                    // protobuf parser for the expected reply type.
                    byte[] respBody = _msg.MessageBody.ToByteArray();
                    Debug.Log("聊天返回：ChatHandler:  " + _msg.ToString());
                    MemoryStream ms = new MemoryStream(respBody, 0, respBody.Length);
                    ChatRes chatRes = ChatRes.Parser.ParseFrom(ms);
                    Debug.Log("聊天返回：ChatHandler:  " + JsonMapper.ToJson(chatRes.ToString()));

                    // Walks the list from the last index to the first, so entries reach the chat
                    // view in reverse of list order. The trade view has priority over the relation
                    // view. An entry addressed to the current user from the open friend becomes
                    // the other side's bubble, and one the current user sent to that friend
                    // becomes an own bubble. Example with user "a" chatting with "b": b to a gives
                    // SetOtherChatData, a to b gives SetOwnChatData, and c to a is dropped.
                    for (int i = chatRes.List.Count-1; i >= 0; i--)
                    {
                        if (tradeController.IsShow == true)
                        {
                            if (chatRes.List[i].Toid == UserInfoModel.Instance.userName)
                            {
                                if (tradeController.chatView.IsChatFriend(chatRes.List[i].Username))
                                {
                                    tradeController.chatView.SetOtherChatData(chatRes.List[i].Content, chatRes.List[i].Ctime);
                                }
                            }
                            else
                            {
                                if (chatRes.List[i].Username == UserInfoModel.Instance.userName)
                                {
                                    if (tradeController.chatView.IsChatFriend(chatRes.List[i].Toid))
                                    {
                                        tradeController.chatView.SetOwnChatData(chatRes.List[i].Content, chatRes.List[i].Ctime);
                                    }
                                }
                            }
                        }
                        else if (relationView.IsShow == true)
                        {
                            if (chatRes.List[i].Toid == UserInfoModel.Instance.userName)
                            {
                                if (relationView.IsChatFriend(chatRes.List[i].Username))
                                {
                                    relationView.chatView.SetOtherChatData(chatRes.List[i].Content, chatRes.List[i].Ctime);
                                }
                            }
                            else
                            {
                                if (chatRes.List[i].Username == UserInfoModel.Instance.userName)
                                {
                                    if (relationView.IsChatFriend(chatRes.List[i].Toid))
                                    {
                                        relationView.chatView.SetOwnChatData(chatRes.List[i].Content, chatRes.List[i].Ctime);
                                    }
                                }
                            }
                        }
                    }

                    // The scroll position is reset once after the loop. Here the relation view is
                    // checked before the trade view, the opposite order to the loop.
                    if (relationView.IsShow == true)
                    {
                        relationView.chatView.SetCahtContentPostion();
                    }
                    else if (tradeController.IsShow == true)
                    {
                        tradeController.chatView.SetCahtContentPostion();
                    }
                }
                else
                {
                    Debug.Log("++++++++++++  ChatHandler  is error +++++++++");
                }
            });

            MainNetController.Ins.AddMessage("SearchFriendHandler",
                delegate (MessageResponse _msg)
                {
                    Debug.Log("+++++++++++++SearchFriendHandler:搜索user接口++++++++++++++++++: " + _msg.ToString());
                    if (_msg.State == "1")
                    {
                        // An empty body means the search found no user, and the popup receives
                        // null.
                        if (_msg.MessageBody.Length == 0)
                        {
                            popuView.SetFindFriendData(null);
                        }
                        else
                        {
                            byte[] respBody = _msg.MessageBody.ToByteArray();
                            MemoryStream ms = new MemoryStream(respBody, 0, respBody.Length);
                            SearchFriendRes searchFriendRes = SearchFriendRes.Parser.ParseFrom(ms);
                            Debug.Log("搜索user接口：SearchFriendHandler:  " + JsonMapper.ToJson(searchFriendRes.ToString()));
                            popuView.SetFindFriendData(searchFriendRes);
                        }
                    }
                    else
                    {
                        Debug.Log("++++++++++++  SearchFriendHandler  is error +++++++++");
                    }
                });

            //删除分组
            MainNetController.Ins.AddMessage("DeleteFriendGroupHandler",
                delegate (MessageResponse _msg)
                {
                    Debug.Log("+++++++++++++DeleteFriendGroupHandler:删除好友分组++++++++++++++++++");
                    if (_msg.State == "1")
                    {
                        // Shows a popup with word 257 and the guanStr label, and gives
                        // UpDataFriendList as the callback so the friend list can be requested
                        // again from the popup.
                        string noticeHello = GameStaticData.GetWordValue(257);
                        PublicMethodUtils.Instance.SetPopupWindows(1, noticeHello,UpDataFriendList,null, guanStr, 3, false);
                    }
                    else
                    {
                        Debug.Log("++++++++++++  DeleteFriendGroupHandler  is error +++++++++");
                    }
                });

            //删除好友
            MainNetController.Ins.AddMessage("DeleteFriendHandler",
                delegate (MessageResponse _msg)
                {
                    Debug.Log("+++++++++++++DeleteFriendHandler:请求删除好友返回++++++++++++++++++");
                    if (_msg.State == "1")
                    {
                        Debug.Log("请求删除好友返回：DeleteFriendHandler:  ");
                        string noticeHello = GameStaticData.GetWordValue(258);
                        // Same popup as for group deletion, with word 258; UpDataFriendList is
                        // again the callback.
                        PublicMethodUtils.Instance.SetPopupWindows(1, noticeHello,UpDataFriendList,null,guanStr,3,false);
                    }
                    else
                    {
                        Debug.Log("++++++++++++  DeleteFriendHandler  is error +++++++++");
                    }
                });

            //处理添加朋友申请
            MainNetController.Ins.AddMessage("UpdateAddFriendRequestHandler",
                delegate (MessageResponse _msg)
                {
                    Debug.Log("同意加好友返回：UpdateAddFriendRequestHandler:  " + _msg.ToString());
                    if (_msg.State == "1")
                    {
                        byte[] respBody = _msg.MessageBody.ToByteArray();
                        // An empty body leads straight to a friend-list request. A non-empty body
                        // is parsed and only logged.
                        if (respBody.Length == 0)
                        {
                            Debug.Log("+++++++++++++UpdateAddFriendRequestHandler:respBody.Length == 0++++++++++++++++++");
                            UpDataFriendList();
                        }
                        else
                        {
                            Debug.Log("+++++++++++++UpdateAddFriendRequestHandler:respBody.Length != 0++++++++++++++++++");
                            MemoryStream ms = new MemoryStream(respBody, 0, respBody.Length);
                            UpdateAddFriendResponse searchFriendRes = UpdateAddFriendResponse.Parser.ParseFrom(ms);
                            Debug.Log("同意加好友返回：UpdateAddFriendRequestHandler:  " + JsonMapper.ToJson(searchFriendRes.ToString()));
                        }
                    }
                    else
                    {
                        Debug.Log("++++++++++++  UpdateAddFriendRequestHandler  is error +++++++++");
                    }
                    // Runs for both success and failure, so the popup always closes once this
                    // reply arrives.
                    FriendPopuView.Instance.gameObject.SetActive(false);
                });

            //移动朋友分组请
            MainNetController.Ins.AddMessage("ChangeFriendGroupHandler",
                delegate (MessageResponse _msg)
                {
                    Debug.Log("+++++++++++++ChangeFriendGroupHandler:更改好友分组++++++++++++++++++  " + _msg.ToString());
                    if (_msg.State == "1")
                    {
                        // Moving a friend between groups changes the friend list itself, so the
                        // friend list is requested again rather than the groups.
                        UpDataFriendList();
                    }
                    else
                    {
                        Debug.Log("++++++++++++  ChangeFriendGroupHandler  is error +++++++++");
                    }
                });

            //修改朋友分组名字
            MainNetController.Ins.AddMessage("UpdateFriendGroupHandler",
                delegate (MessageResponse _msg)
                {
                    Debug.Log("+++++++++++++UpdateFriendGroupHandler:更改好友列表名字++++++++++++++++++");
                    if (_msg.State == "1")
                    {
                        // Renaming or adding a group requests the groups again; that reply comes
                        // back to the GetGroupHandler callback, which calls SetGroupData.
                        UpDataFriendGroupList();
                    }
                    else
                    {
                        Debug.Log("++++++++++++  UpdateFriendGroupHandler  is error +++++++++");
                    }
                });

            //增加朋友分组
            MainNetController.Ins.AddMessage("AddFriendGroupHandler",
                delegate (MessageResponse _msg)
                {
                    Debug.Log("+++++++++++++AddFriendGroupHandler:增加好友列表返回++++++++++++++++++");
                    Debug.Log("增加好友列表返回：AddFriendGroupHandler:  ");
                    if (_msg.State == "1")
                    {
                        UpDataFriendGroupList();
                    }
                    else
                    {
                        Debug.Log("++++++++++++  AddFriendGroupHandler  is error +++++++++");
                    }
                });

            //用户分组返回
            MainNetController.Ins.AddMessage("GetGroupHandler",
                delegate (MessageResponse _msg)
                {
                    Debug.Log("+++++++++++++GetGroupHandler:刷新用户分组++++++++++++++++++");
                    if (_msg.State == "1")
                    {
                        Debug.Log("刷新用户分组：GetGroupHandler:  " + _msg.ToString());
                        byte[] respBody = _msg.MessageBody.ToByteArray();
                        MemoryStream ms = new MemoryStream(respBody, 0, respBody.Length);
                        GetGroupRes searchFriendRes = GetGroupRes.Parser.ParseFrom(ms);
                        SetGroupData(searchFriendRes);
                    }
                    else
                    {
                        Debug.Log("++++++++++++  GetGroupHandler  is error +++++++++");
                    }
                });

           //好友交易取消
            MainNetController.Ins.AddMessage("FriendTradeCancelHandler",
                delegate (MessageResponse _msg)
                {
                    Debug.Log("+++++++++++++FriendTradeCancelHandler:处理好友交易请求++++++++++++++++++");
                    if (_msg.State == "1")
                    {
                        Debug.Log("好友交易取消：FriendTradeCancelHandler:  " + _msg.ToString());
                        byte[] respBody = _msg.MessageBody.ToByteArray();
                        MemoryStream ms = new MemoryStream(respBody, 0, respBody.Length);
                        FriendTradeCancelRes friendTradeCanc = FriendTradeCancelRes.Parser.ParseFrom(ms);
                        Debug.Log("好友交易取消：FriendTradeCancelHandler:  " + JsonMapper.ToJson(friendTradeCanc.ToString()));
                        // The trade view is closed before any notice is shown. The notice appears
                        // only when RefreshUserName is not the current user, so the user who
                        // cancelled gets no popup.
                        CloseTradeAndOpenCharView();
                        if (friendTradeCanc.RefreshUserName.Equals(UserInfoModel.Instance.userName) == false)
                        {
                            string str = "";
                            // Chinese builds the sentence from a literal after the nickname. Other
                            // languages join word 270, "of" and the nickname with spaces. Both
                            // read tradeFriendData.NickName.
                            if(GameStaticData.language==LanguageENUM.CH)
                            {
                                str = tradeFriendData.NickName + "取消了与您的交易";
                            }
                            else
                            {
                                str = GameStaticData.GetWordValue(270)+" "+ "of" +" "+ tradeFriendData.NickName;
                            }
                            PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null,jiaoStr, 4, false);
                        }
                    }
                    else
                    {
                        Debug.Log("++++++++++++  FriendTradeCancelHandler  is error +++++++++");
                    }
                });
        }

        /// <summary>
        /// Sends the group request for the current user with empty uid and user-name strings; the
        /// reply is handled by the GetGroupHandler callback.
        /// </summary>
        public void UpDataFriendGroupList()
        {
            GetGroup gp = new GetGroup();
            gp.UserName = UserInfoModel.Instance.userName;
            MainNetController.Ins.SendMessage("GetGroupHandler", gp, gp.ToByteArray(), "", "");
        }

        /// <summary>
        /// Requests the current user's friend list under GetFriendHandler, with empty uid and
        /// user-name strings.
        /// </summary>
        public void UpDataFriendList()
        {
            GetFriend gp = new GetFriend();
            gp.UserName = UserInfoModel.Instance.userName;
            MainNetController.Ins.SendMessage("GetFriendHandler", gp, gp.ToByteArray(), "", "");
        }

        /// <summary>
        /// Stops the current coroutine and starts a fresh one, restarting the ten-second wait.
        /// </summary>
        public void StartPollAgain()
        {
            CloseCoroutine();
            c = StartCoroutine(UpdataSysMessage());
        }

        /// <summary>
        /// Passed to popuView.Init by OpenPopuView.
        /// </summary>
        public List<SysMessageVo> messVoList = new List<SysMessageVo>();
        /// <summary>
        /// Field initializers run when the component is constructed, before OnEnable, so
        /// GameStaticData must be able to resolve these words by then. guanStr labels the delete
        /// popups and jiaoStr labels the trade-cancel popup.
        /// </summary>
        private string guanStr = GameStaticData.GetWordValue(256);
        private string jiaoStr = GameStaticData.GetWordValue(268);
        #endregion

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        /// <summary>
        /// Stops the coroutine and passes teardown on to the list view; the other child views get
        /// no OnDestroyGO call here.
        /// </summary>
        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
            CloseCoroutine();
            listView.OnDestroyGO();
        }



        /// <summary>
        /// The index selects the popup mode, and messVoList is passed along with it.
        /// </summary>
        public void OpenPopuView(int index)
        {
            popuView.Init(index, messVoList);
        }
    }
}
