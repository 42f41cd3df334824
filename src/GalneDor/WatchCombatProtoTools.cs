/*
 * Runs spectator mode for a two-player card battle. It registers three fight-message callbacks,
 * asks the server for a full room snapshot, rebuilds the whole battle scene from that snapshot,
 * and then replays each broadcast action. To replay an action, it turns the action's JSON payload
 * back into the protobuf MessageResponse that the normal CombatManage handlers consume. State
 * shared between calls lives in static fields: IsChangeScale picks which fight user is drawn as
 * "self", CurrentOperuid carries the operuid from broadcasts into later snapshots, and Roomid is
 * filled by the snapshot handler and read when quitting. WatchCombatMessageInit has to run first
 * so the callbacks are in place when the snapshot reply arrives.
 */
using UnityEngine;

using System;
using Lorlania;
using System.IO;
using Google.Protobuf;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// Holds only static members plus nested LitJson shapes, so all spectator state is
    /// process-wide. WatchCombatMessageInit resets CurrentOperuid but leaves IsChangeScale and
    /// Roomid as they were.
    /// </summary>
    public class WatchCombatProtoTools
    {

        /// <summary>
        /// When false, FightUsers[0] is drawn as the self side and FightUsers[1] as the other side;
        /// when true the two are swapped. It is flipped by ChangeScale and read only in
        /// WatchCombatReadyBacll.
        /// </summary>
        public static bool IsChangeScale = false;

        /// <summary>
        /// Starts empty. GetResponse overwrites it with each normal broadcast's operuid.
        /// WatchCombatReadyBacll falls back to the self-side user's id only while it is empty, then
        /// passes it to SetOperateType.
        /// </summary>
        public static string CurrentOperuid = "";

        /// <summary>
        /// Set from the snapshot's room id in WatchCombatReadyBacll and sent by
        /// SendWatchCombatQuit. Being an auto-property string, it is null until the first
        /// successful snapshot arrives.
        /// </summary>
        public static string Roomid
        {
            get;
            set;
        }

        /// <summary>
        /// 注册各种消息回调
        /// </summary>
        public static void WatchCombatMessageInit()
        {
            // Outside watch mode nothing is registered and no request goes out, so none of the
            // handlers below can fire.
            if (GameStaticData.IsWatchCombat)
            {
                // Registers under the same service name that SendWatchCombatSyncRequest sends on,
                // so every snapshot reply, including those requested later by ChangeScale or a
                // stage change, lands in WatchCombatReadyBacll.
                ASingleton<MainNetController>.Ins.AddMessage_Fight("WatchCombatSyncHandler", WatchCombatReadyBacll);
                // Every action the watched players make arrives through this callback and is
                // replayed by GetResponse.
                ASingleton<MainNetController>.Ins.AddMessage_Fight("WatchCombatBroadcastHandler", WatchCombatBroadcastcll);
                // The reply to SendWatchCombatQuit comes back here and takes the viewer to the
                // main scene.
                ASingleton<MainNetController>.Ins.AddMessage_Fight("WatchCombatQuitHandler", WatchCombatQuit);
                // Cleared before the first request so that the first snapshot falls back to the
                // self-side user's id as the operating user.
                CurrentOperuid = "";
                // Sent only after the three registrations, so the reply cannot arrive before a
                // handler exists for it.
                SendWatchCombatSyncRequest();
            }
        }



        /// <summary>
        /// 发送观战数据请求
        /// </summary>
        public static void SendWatchCombatSyncRequest()
        {
            // The room comes from GameStaticData.WatchRoomID, not from the Roomid property, so
            // this works before any snapshot has set Roomid.
            WatchCombatSyncRequest _bean = new WatchCombatSyncRequest();
            _bean.RoomID = GameStaticData.WatchRoomID;
            // The answer is handled asynchronously by WatchCombatReadyBacll, which rebuilds the
            // whole scene rather than patching it.
            ASingleton<MainNetController>.Ins.SendMessage<WatchCombatSyncRequest>("WatchCombatSyncHandler", _bean, "");
        }

        /// <summary>
        /// 改变左右
        /// </summary>
        public static void ChangeScale()
        {
            // Flips which fight user is shown on the self side. For example, false becomes true,
            // so the next snapshot draws FightUsers[1] as self.
            if (IsChangeScale)
            {
                IsChangeScale = false;
            }
            else
            {
                IsChangeScale = true;
            }
            // Rather than rearranging objects already on screen, it requests a fresh snapshot.
            // WatchCombatReadyBacll then clears and redraws everything with the new side mapping.
            SendWatchCombatSyncRequest();
        }

        /// <summary>
        /// Outer shape for the last fallback in GetResponse. Here messageJson is a string
        /// containing a second JSON document, which is parsed again as WatchMessageResponse.
        /// </summary>
        public class WatchMessage
        {
            public string serviceName { get; set; }
            public string messageJson { get; set; }
        }


        /// <summary>
        /// Inner settle document. GetResponse reads only data.settle.uid from it.
        /// </summary>
        public class WatchMessageResponse 
        {
            public string serviceName { get; set; }
            public Data data { get; set; }
            public string state { get; set; }
        }

        /// <summary>
        /// LitJson target for the settle part of the inner document; unrelated to Lorlania.Settle,
        /// which GetResponse names in full to avoid the clash.
        /// </summary>
        public class Settle
        {
            public string uid { get; set; }
        }

        /// <summary>
        /// Wrapper that only carries the settle object.
        /// </summary>
        public class Data
        {
            public Settle settle { get; set; }
        }

        /// <summary>
        /// Second-chance shape in GetResponse. Unlike WatchCombatMessage, its messageJson object
        /// has no data, sequence or systemtime members.
        /// </summary>
        public class WatchCombatPromoteMessage
        {
            public string serviceName { get; set; }
            public WatchCombatPromoteMessageResponse messageJson { get; set; }
        }

        /// <summary>
        /// Only roomData, state, operuid and reqBody are read from this, and only for
        /// PromoteHandler.
        /// </summary>
        public class WatchCombatPromoteMessageResponse
        {
            public string operuid { get; set; }
            public string roomData { get; set; }
            public string reqBody { get; set; }
            public string state { get; set; }
            public string serviceName { get; set; }
            public string roomId { get; set; }
        }

        /// <summary>
        /// Primary broadcast envelope tried first in GetResponse. serviceName selects the
        /// CombatManage handler to call.
        /// </summary>
        public class WatchCombatMessage
        {
            public string serviceName { get; set; }
            public WatchCombatMessageResponse messageJson { get; set; }
        }
        /// <summary>
        /// data holds the live handler's response as protobuf JSON, reqBody the original request,
        /// and roomData the whole RoomData. sequence, systemtime and roomId are mapped but not read
        /// here.
        /// </summary>
        public class WatchCombatMessageResponse
        {
            public int sequence { get; set; }
            public string data { get; set; }
            public string operuid { get; set; }
            public string roomData { get; set; }
            public string state { get; set; }
            public string serviceName { get; set; }
            public string systemtime { get; set; }
            public string roomId { get; set; }
            public string reqBody { get; set; }
        }

        /// <summary>
        /// 退出观战
        /// </summary>
        public static void SendWatchCombatQuit()
        {
            // Quits the room recorded by the last snapshot.
            WatchCombatQuitRequest _bean = new WatchCombatQuitRequest();
            _bean.RoomID = Roomid;
            // The snapshot handler overwrites GameStaticData.PlayerID with the shown self-side
            // user's id. This puts the viewer's own uid and name back before leaving.
            GameStaticData.PlayerID = UserInfoModel.Instance.uid;
            GameStaticData.UserName = UserInfoModel.Instance.userName;
            // The reply is routed to WatchCombatQuit by the registration in
            // WatchCombatMessageInit.
            ASingleton<MainNetController>.Ins.SendMessage<WatchCombatQuitRequest>("WatchCombatQuitHandler", _bean, "");
        }

        /// <summary>
        /// 退出观战
        /// </summary>
        public static void WatchCombatQuit(MessageResponse _msg)
        {
            // Repeats the identity restore in the reply handler, so it also happens when the quit
            // reply arrives for a request sent from somewhere other than SendWatchCombatQuit.
            GameStaticData.PlayerID = UserInfoModel.Instance.uid;
            GameStaticData.UserName =UserInfoModel.Instance.userName;

            // _msg is not inspected, so any reply, whatever its state, leaves the battle for the
            // main scene.
            FightStaticData.ToMainScene();
        }


        /// <summary>
        /// 收到广播
        /// </summary>
        /// <param name="_msg"></param>
        public static void WatchCombatBroadcastcll(MessageResponse _msg)
        {
            Debug.Log("获取观战广播数据 :" + _msg.ToString());
            // The binary body decodes to WatchCombatBroadcastResponse. Its RespJson field is the
            // JSON envelope GetResponse understands.
            MemoryStream ms = HASocket.ParseMemory(_msg.MessageBody);
            var _beanMain1= WatchCombatBroadcastResponse.Parser.ParseFrom(ms);
            // Passes CombatManage.Self explicitly, because GetResponse calls every handler on its
            // combatManage parameter, whose default is null.
            GetResponse(_beanMain1.RespJson,CombatManage.Self);
        }

        /// <summary>
        /// Rebuilds the entire battle view from a full room snapshot. It clears effects and static
        /// fight state, loads the RoomData, maps the two fight users onto self and other sides,
        /// sets cost and tech on the desktop and both hands, and then places every card into a hand
        /// or onto the field. The static resets must come before SetNewRoomData, and
        /// SetAllFightCard must come before the placement loop, which looks cards up by side and
        /// id.
        /// </summary>
        public static void WatchCombatReadyBacll(MessageResponse _msg)
        {
            // State "0" means failure: the error is logged and the current scene is left
            // untouched. Every other state value is treated as success.
            switch (_msg.State)
            {
                case "0":
                    FightDebug.Log(" ---------------- 观战准备回调失败 msg = " + _msg.Msg);
                    break;
                default:
                    // The sync response is binary protobuf, but its RoomData member is a JSON
                    // string.
                    MemoryStream ms = HASocket.ParseMemory(_msg.MessageBody);
                    var _beanMain1 = WatchCombatSyncResponse.Parser.ParseFrom(ms);

                    Debug.Log("_beanMain.RoomData:" + _beanMain1.RoomData);

                    // Parsed with the protobuf JSON parser, so the field names must follow
                    // protobuf JSON naming.
                    RoomData roomdata = RoomData.Parser.ParseJson(_beanMain1.RoomData);
                    

                    // Hides the card detail panel so that a panel opened before the rebuild does
                    // not stay over the redrawn board.
                    CombatManage.Self.combatCardInfo.gameObject.SetActive(false);
                    // Destroys leftover shooting-effect objects from the previous view. The
                    // collection itself is not emptied here.
                    foreach (var tempobj in Eff_CardEffShoot.mgeObjs)
                    {
                        UnityEngine.Object.Destroy(tempobj);
                    } //销毁

                    // Attack data, fight lists, data, events and the general state are all cleared
                    // before the new room data is loaded, so nothing from the previous view mixes
                    // into the snapshot.
                    FightStaticData.ClearAttackData();
                    FightStaticData.AllFightListInit();

                    CombatManage.Self.combatDataManage.ResetList();
                    FightStaticData.DataInit();
                    FightStaticData.EventInit();
                    FightStaticData.Reset();

                    // Stores the snapshot first, then syncs from it, so the sync sees the new room
                    // rather than the cleared state.
                    FightStaticData.SetNewRoomData(roomdata);
                    FightStaticData.SyncRoomData();

                    // The same id goes to CombatManage and to Roomid; the latter is what the quit
                    // request sends.
                    CombatManage.Self.SetRoomID(roomdata.Roomid);
                    Roomid = roomdata.Roomid;
                    // Expects at least two entries in FightUsers. Example: with FightUsers [A, B]
                    // and IsChangeScale false, A becomes mUser (self) and B becomes oUser (other);
                    // with it true, B is self.
                    FightUser mUser = null;
                    FightUser oUser = null;
                    if(!IsChangeScale)
                    {
                        mUser = roomdata.FightUsers[0];
                        oUser = roomdata.FightUsers[1];
                    }
                    else
                    {
                        mUser = roomdata.FightUsers[1];
                        oUser = roomdata.FightUsers[0];
                    }
                    // The trailing true is passed to every SetCost and SetTech call in this
                    // method.
                    CombatManage.Self.combatDesktop.SetCost(CombatEum.PlayerType.self, mUser.FightUserBase.Cost, true);
                    CombatManage.Self.combatDesktop.SetCost(CombatEum.PlayerType.other, oUser.FightUserBase.Cost, true);

                    //玩家ID赋值
                    GameStaticData.PlayerID = mUser.FightUserBase.Id;
                    // Only an empty value is replaced. After WatchCombatMessageInit the first
                    // snapshot uses mUser's id; after a broadcast has set operuid X, a later
                    // snapshot (for example one triggered by ChangeScale) keeps X.
                    if (string.IsNullOrEmpty(CurrentOperuid))
                    {
                        CurrentOperuid = mUser.FightUserBase.Id;
                    }
                    // Operating user, current stage and self-side cost decide whose turn controls
                    // are shown.
                    CombatManage.Self.SetOperateType(CurrentOperuid, roomdata.Stage, mUser.FightUserBase.Cost);

                    // Player data is assigned first and the hand lists are emptied afterwards, so
                    // the placement loop below refills the hands from scratch.
                    CombatManage.Self.handCardManage_self.SetPlayerData(CombatEum.PlayerType.self, mUser);

                    CombatManage.Self.handCardManage_other.SetPlayerData(CombatEum.PlayerType.other, oUser);


                    CombatManage.Self.handCardManage_self.HandListClear();
                    CombatManage.Self.handCardManage_other.HandListClear();

                    // Hands over both users at once; the desktop tech values are set after it.
                    CombatManage.Self.SetFightData(roomdata.FightUsers, true);

                    CombatManage.Self.combatDesktop.SetTech(CombatEum.PlayerType.self, mUser.FightUserBase.Tech, true);
                    CombatManage.Self.combatDesktop.SetTech(CombatEum.PlayerType.other, oUser.FightUserBase.Tech, true);

                    // The card-group animation for each side is started around the two list
                    // clears: self animation, hand list clear, other animation, then battle card
                    // list clear.
                    CombatManage.Self.PlayCardGourdAnim(CombatEum.PlayerType.self, 1f);
                    CombatManage.Self.ClearHandList();
                    CombatManage.Self.PlayCardGourdAnim(CombatEum.PlayerType.other, 1f);
                    CombatManage.Self.ClearCombatCardList();

                    // Registers every snapshot card so that GetAllFightCard inside the loop can
                    // find each one by side and id.
                    FightStaticData.SetAllFightCard(roomdata.FightCards);

                    // The hand managers get their own tech and cost, separate from the desktop
                    // values set earlier.
                    CombatManage.Self.handCardManage_self.SetTech(mUser.FightUserBase.Tech, true);
                    CombatManage.Self.handCardManage_self.SetCost(mUser.FightUserBase.Cost, true);

                    CombatManage.Self.handCardManage_other.SetTech(oUser.FightUserBase.Tech, true);
                    CombatManage.Self.handCardManage_other.SetCost(oUser.FightUserBase.Cost, true);

                    // The owner of each card is found by comparing the card's Uid with the two
                    // shown users' ids. The card is then added to that side's hand, placed on the
                    // field, or skipped.
                    for (int i = 0; i < roomdata.FightCards.Count; i++)
                    {
                        FightCard fightCard = roomdata.FightCards[i];
                        CombatEum.PlayerType tempPlayerType = CombatEum.PlayerType.NULL;
                        HandCardManage tempHandCardManage = null;
                        if (mUser.FightUserBase.Id == fightCard.Uid)
                        {
                            tempPlayerType = CombatEum.PlayerType.self;
                            tempHandCardManage = CombatManage.Self.handCardManage_self;
                        }
                        else if (oUser.FightUserBase.Id == fightCard.Uid)
                        {
                            tempPlayerType = CombatEum.PlayerType.other;
                            tempHandCardManage = CombatManage.Self.handCardManage_other;
                        }
                        CardData cardData = FightStaticData.GetAllFightCard(tempPlayerType, fightCard.Id);

                        // Site is a string and is compared with the numeric enum value written as
                        // text. Sites other than hand and field are ignored.
                        if (fightCard.Site == ((int)FightEum.HandSite.Hand).ToString())
                        {
                            //手牌
                            tempHandCardManage.AddItem(cardData);
                        }
                        else if (fightCard.Site == ((int)FightEum.HandSite.FliedSite).ToString())
                        {
                            //战场
                            if (CombatManage.Self.combatDataManage.GetCardChild(tempPlayerType, fightCard.Id) != null)
                            {
                                continue;
                            }
                            // Only the fight slot and morale slot create a CombatCardChild at the
                            // card's FieldSite, with its troops taken from ArmyCids.
                            if (fightCard.CardOnSite == (int)FightEum.FightCardSite.FliedSite_Site || fightCard.CardOnSite == (int)FightEum.FightCardSite.FliedSite_Morale)
                            {
                                //战斗位  战术位
                                CombatCardChild combatCardChild = CombatManage.Self.combatDataManage.SetCardToBattle(tempPlayerType, fightCard.FieldSite, cardData);
                                combatCardChild.SetTroopsData(fightCard.ArmyCids);
                                // The tired state comes from the looked-up CardData, not from the
                                // snapshot's FightCard entry.
                                if (cardData.tiredState == (int)FightEum.FightCardTiredState.Tired)
                                {
                                    combatCardChild.SetTried(true);
                                }
                            }
                            else if (fightCard.CardOnSite == (int)FightEum.FightCardSite.FliedSite_Team)
                            {
                                //部队  单位
                                FightDebug.Log(" -----  部队  单位 -------- ");
                                // Team-slot cards are only logged; this loop creates no board
                                // object of their own for them.
                                continue;
                            }
                            else
                            {
                                // Any other on-field slot value is logged and skipped in the same
                                // way.
                                FightDebug.Log(" ----- 非 部队  携带单位 -------- ");
                                continue;
                            }
                        }
                    }
                    // Only the success branch reaches here; the "0" branch already broke out after
                    // logging.
                    break;
            }
        }

        /// <summary>
        /// Turns one broadcast JSON envelope into a MessageResponse and calls the matching Call_
        /// handler on combatManage, so spectated actions run through the same code paths as live
        /// ones. It tries three shapes in nested try/catch blocks: WatchCombatMessage first, then
        /// WatchCombatPromoteMessage (acting only on PromoteHandler), then WatchMessage (acting
        /// only on FightSettleHandler). Any exception in the first block, including one thrown
        /// inside a handler, starts the fallbacks. Exceptions from the third attempt are not caught
        /// here.
        /// </summary>
        public static void GetResponse(string json,CombatManage combatManage = null)
        {
            // The raw envelope is logged at error level for every broadcast, not only on failure.
            Debug.LogError("json :"+json);
            // One MessageResponse is shared by all three attempts, so fields set before an earlier
            // attempt failed are still present in the later ones.
            MessageResponse _beanMain = new MessageResponse();
            try
            {
                // LitJson maps the envelope by member name; messageJson must be a JSON object here
                // for this shape to succeed.
                WatchCombatMessage watchCombatMessage = LitJson.JsonMapper.ToObject<WatchCombatMessage>(json);
                // In this shape a settle does not call the settle handler. It sends the quit
                // request, and the reply then takes the viewer to the main scene through
                // WatchCombatQuit.
                if (watchCombatMessage.serviceName == "FightSettleHandler")
                {
                    SendWatchCombatQuit();
                    
                }
                else
                {

                    WatchCombatMessageResponse watchCombatMessageResponse = watchCombatMessage.messageJson;

                    // roomData arrives as protobuf JSON and is re-encoded to binary below, because
                    // the handlers read RoomData as bytes.
                    RoomData roomdata = RoomData.Parser.ParseJson(watchCombatMessageResponse.roomData);

                    // State and Operuid are copied for every service.
                    _beanMain.State = watchCombatMessageResponse.state;
                    _beanMain.Operuid = watchCombatMessageResponse.operuid;
                    // CurrentOperuid is updated before the service switch, so even an unrecognised
                    // service name changes which user a later snapshot treats as operating.
                    CurrentOperuid = watchCombatMessageResponse.operuid;



                    _beanMain.RoomData = ByteString.CopyFrom(roomdata.ToByteArray());

                    // A freshly constructed, empty Message serves as ReqBody for services whose
                    // broadcast carries no request payload.
                    Message mMessage = new Message();
                    // Declared outside the switch because both lucky-money cases fill it.
                    GetLuckyMoneyResponse mesg = null;
                    // For most cases, data is parsed into that service's response type and stored
                    // as MessageBody, reqBody is parsed into its request type and stored as
                    // ReqBody, and then the matching handler is called. Both are re-encoded as
                    // binary protobuf, as in a live message.
                    switch (watchCombatMessage.serviceName)
                    {
                        case "DealHandler":
                            DealResponse pp = null;
                            // A null or whitespace-only data string leaves the response variable
                            // null. The same guard is repeated for data and reqBody in every case
                            // below.
                            if (watchCombatMessageResponse.data != null && watchCombatMessageResponse.data.Trim() != "")
                            {
                                pp = DealResponse.Parser.ParseJson(watchCombatMessageResponse.data);
                            }
                            _beanMain.MessageBody = ByteString.CopyFrom(pp.ToByteArray());
                            DealRequest ll1 = null;
                            if (watchCombatMessageResponse.reqBody != null && watchCombatMessageResponse.reqBody.Trim() != "")
                            {
                                ll1 = DealRequest.Parser.ParseJson(watchCombatMessageResponse.reqBody);
                            }
                            _beanMain.ReqBody = ByteString.CopyFrom(ll1.ToByteArray());
                            // The handler receives the room data, state and operuid set above
                            // together with both re-encoded bodies.
                            combatManage.Call_DealHandler(_beanMain);
                            break;
                        case "SwitchCardHandler":
                            SwitchCardResponse pp1 = null;
                            if (watchCombatMessageResponse.data != null && watchCombatMessageResponse.data.Trim() != "")
                            {
                                pp1 = SwitchCardResponse.Parser.ParseJson(watchCombatMessageResponse.data);
                            }
                            _beanMain.MessageBody = ByteString.CopyFrom(pp1.ToByteArray());

                            SwitchCardRequest ll3 = null;
                            if (watchCombatMessageResponse.reqBody != null && watchCombatMessageResponse.reqBody.Trim() != "")
                            {
                                ll3 = SwitchCardRequest.Parser.ParseJson(watchCombatMessageResponse.reqBody);
                            }
                            _beanMain.ReqBody = ByteString.CopyFrom(ll3.ToByteArray());
                            combatManage.Call_SwitchCardHandler(_beanMain);
                            break;
                        case "UpgradeTechHandler":
                            UpgradeTechResponse pp3 = null;
                            if (watchCombatMessageResponse.data != null && watchCombatMessageResponse.data.Trim() != "")
                            {
                                pp3 = UpgradeTechResponse.Parser.ParseJson(watchCombatMessageResponse.data);
                            }
                            _beanMain.MessageBody = ByteString.CopyFrom(pp3.ToByteArray());

                            UpgradeTechRequest ll4 = null;
                            if (watchCombatMessageResponse.reqBody != null && watchCombatMessageResponse.reqBody.Trim() != "")
                            {
                                ll4 = UpgradeTechRequest.Parser.ParseJson(watchCombatMessageResponse.reqBody);
                            }
                            _beanMain.ReqBody = ByteString.CopyFrom(ll4.ToByteArray());

                            combatManage.Call_UpgradeTechHandler(_beanMain);
                            break;
                        //用兰特抽幸运金
                        case "SpeGetLuckyMoneyHandler":
                            // This variant sets no ReqBody, unlike GetLuckyMoneyHandler below, yet
                            // both feed the same Call_GetLuckyMoneyHandler.
                            if (watchCombatMessageResponse.data != null && watchCombatMessageResponse.data.Trim() != "")
                            {
                                mesg = GetLuckyMoneyResponse.Parser.ParseJson(watchCombatMessageResponse.data);
                            }
                            _beanMain.MessageBody = ByteString.CopyFrom(mesg.ToByteArray());
                            combatManage.Call_GetLuckyMoneyHandler(_beanMain);

                            break;
                        //抽牌
                        case "GetLuckyMoneyHandler":
                            // Reuses the shared mesg variable. The request side is the empty
                            // placeholder Message, since no reqBody is parsed for this service.
                            if (watchCombatMessageResponse.data != null && watchCombatMessageResponse.data.Trim() != "")
                            {
                                mesg = GetLuckyMoneyResponse.Parser.ParseJson(watchCombatMessageResponse.data);
                            }
                            _beanMain.MessageBody = ByteString.CopyFrom(mesg.ToByteArray());
                            _beanMain.ReqBody = ByteString.CopyFrom(mMessage.ToByteArray());
                            combatManage.Call_GetLuckyMoneyHandler(_beanMain);
                            break;
                        // Stage changes carry only a response; ReqBody is the empty placeholder.
                        case "GetStageHandler":
                            GetStageResponse pg2 = null;
                            if (watchCombatMessageResponse.data != null && watchCombatMessageResponse.data.Trim() != "")
                            {
                                pg2 = GetStageResponse.Parser.ParseJson(watchCombatMessageResponse.data);
                            }
                            _beanMain.MessageBody = ByteString.CopyFrom(pg2.ToByteArray());
                            _beanMain.ReqBody = ByteString.CopyFrom(mMessage.ToByteArray());
                            combatManage.Call_GetStageHandler(_beanMain);
                            break;
                        case "CardEnterHandler":
                            CardEnterResponse pg3 = null;
                            if (watchCombatMessageResponse.data != null && watchCombatMessageResponse.data.Trim() != "")
                            {
                                pg3 = CardEnterResponse.Parser.ParseJson(watchCombatMessageResponse.data);
                            }
                            _beanMain.MessageBody = ByteString.CopyFrom(pg3.ToByteArray());


                            CardEnterRequest ll5 = null;
                            if (watchCombatMessageResponse.reqBody != null && watchCombatMessageResponse.reqBody.Trim() != "")
                            {
                                ll5 = CardEnterRequest.Parser.ParseJson(watchCombatMessageResponse.reqBody);
                            }
                            _beanMain.ReqBody = ByteString.CopyFrom(ll5.ToByteArray());

                            combatManage.Call_CardEnterHandler(_beanMain);
                            break;
                        // Active and passive army joins use separate message types and separate
                        // handlers.
                        case "JoinArmyHandler":
                            JoinArmyResponse pg4 = null;
                            if (watchCombatMessageResponse.data != null && watchCombatMessageResponse.data.Trim() != "")
                            {
                                pg4 = JoinArmyResponse.Parser.ParseJson(watchCombatMessageResponse.data);
                            }
                            _beanMain.MessageBody = ByteString.CopyFrom(pg4.ToByteArray());


                            JoinArmyRequest ll6 = null;
                            if (watchCombatMessageResponse.reqBody != null && watchCombatMessageResponse.reqBody.Trim() != "")
                            {
                                ll6 = JoinArmyRequest.Parser.ParseJson(watchCombatMessageResponse.reqBody);
                            }
                            _beanMain.ReqBody = ByteString.CopyFrom(ll6.ToByteArray());
                            combatManage.Call_JoinArmyHandler(_beanMain);
                            break;
                        case "PassiveJoinArmyHandler":
                            PassiveJoinArmyResponse pg5 = null;
                            if (watchCombatMessageResponse.data != null && watchCombatMessageResponse.data.Trim() != "")
                            {
                                pg5 = PassiveJoinArmyResponse.Parser.ParseJson(watchCombatMessageResponse.data);
                            }
                            _beanMain.MessageBody = ByteString.CopyFrom(pg5.ToByteArray());


                            PassiveJoinArmyRequest ll7 = null;
                            if (watchCombatMessageResponse.reqBody != null && watchCombatMessageResponse.reqBody.Trim() != "")
                            {
                                ll7 = PassiveJoinArmyRequest.Parser.ParseJson(watchCombatMessageResponse.reqBody);
                            }
                            _beanMain.ReqBody = ByteString.CopyFrom(ll7.ToByteArray());
                            combatManage.Call_PassiveJoinArmyHandler(_beanMain);
                            break;
                        // Only ReqBody is filled; MessageBody keeps whatever earlier code set,
                        // which here is nothing.
                        case "AdjustArmyPositionHandler":
                            //无result
                            AdjustArmyPositionRequest ll8 = null;
                            if (watchCombatMessageResponse.reqBody != null && watchCombatMessageResponse.reqBody.Trim() != "")
                            {
                                ll8 = AdjustArmyPositionRequest.Parser.ParseJson(watchCombatMessageResponse.reqBody);
                            }
                            _beanMain.ReqBody = ByteString.CopyFrom(ll8.ToByteArray());
                            combatManage.Call_AdjustArmyPositionHandler(_beanMain);
                            break;
                        case "BreakRankArmyHandler":
                            BreakRankArmyResponse pg7 = null;
                            if (watchCombatMessageResponse.data != null && watchCombatMessageResponse.data.Trim() != "")
                            {
                                pg7 = BreakRankArmyResponse.Parser.ParseJson(watchCombatMessageResponse.data);
                            }
                            _beanMain.MessageBody = ByteString.CopyFrom(pg7.ToByteArray());


                            BreakRankArmyRequest ll9 = null;
                            if (watchCombatMessageResponse.reqBody != null && watchCombatMessageResponse.reqBody.Trim() != "")
                            {
                                ll9 = BreakRankArmyRequest.Parser.ParseJson(watchCombatMessageResponse.reqBody);
                            }
                            _beanMain.ReqBody = ByteString.CopyFrom(ll9.ToByteArray());
                            combatManage.Call_BreakRankArmyHandler(_beanMain);
                            break;
                        case "MoveCardHandler":
                            MoveCardResponse pg8 = null;
                            if (watchCombatMessageResponse.data != null && watchCombatMessageResponse.data.Trim() != "")
                            {
                                pg8 = MoveCardResponse.Parser.ParseJson(watchCombatMessageResponse.data);
                            }
                            _beanMain.MessageBody = ByteString.CopyFrom(pg8.ToByteArray());


                            MoveCardRequest llb = null;
                            if (watchCombatMessageResponse.reqBody != null && watchCombatMessageResponse.reqBody.Trim() != "")
                            {
                                llb = MoveCardRequest.Parser.ParseJson(watchCombatMessageResponse.reqBody);
                            }
                            _beanMain.ReqBody = ByteString.CopyFrom(llb.ToByteArray());
                            combatManage.Call_MoveCardHandler(_beanMain);
                            break;
                        // Besides replaying the action, this case can trigger a full resync when a
                        // new stage begins.
                        case "ExchangeActionHandler":
                            ExchangeActionResponse pg91 = null;
                            if (watchCombatMessageResponse.data != null && watchCombatMessageResponse.data.Trim() != "")
                            {
                                pg91 = ExchangeActionResponse.Parser.ParseJson(watchCombatMessageResponse.data);
                            }
                            _beanMain.MessageBody = ByteString.CopyFrom(pg91.ToByteArray());

                            _beanMain.ReqBody = ByteString.CopyFrom(mMessage.ToByteArray());
                            // Reads back the bytes just stored to get StageType, so the check sees
                            // exactly what the handler will see.
                            MemoryStream actionResponseM5 = HASocket.ParseMemory(_beanMain.MessageBody);
                            // When StageType is 1 during a live watch, a fresh snapshot is
                            // requested before the action handler runs. When replaying a recorded
                            // video, no sync request is sent.
                            if (ExchangeActionResponse.Parser.ParseFrom(actionResponseM5).StageType == 1)
                            {
                                if (!GameStaticData.IsWatchVideo)
                                { //切换回合，刷新数据
                                    Debug.Log("切换回合，刷新数据");
                                    SendWatchCombatSyncRequest();
                                }
                            }
                            combatManage.Call_ExchangeActionHandler(_beanMain);
                            break;
                        case "FightHandler":
                            FightResponse pg10 = null;
                            if (watchCombatMessageResponse.data != null && watchCombatMessageResponse.data.Trim() != "")
                            {
                                pg10 = FightResponse.Parser.ParseJson(watchCombatMessageResponse.data);
                            }
                            _beanMain.MessageBody = ByteString.CopyFrom(pg10.ToByteArray());


                            FightRequest llf = null;
                            if (watchCombatMessageResponse.reqBody != null && watchCombatMessageResponse.reqBody.Trim() != "")
                            {
                                llf = FightRequest.Parser.ParseJson(watchCombatMessageResponse.reqBody);
                            }
                            _beanMain.ReqBody = ByteString.CopyFrom(llf.ToByteArray());
                            combatManage.Call_FightHandler(_beanMain);
                            break;
                        case "UseLuckyMoneyHandler":
                            UseLuckyMoneyResponse pg11 = null;
                            if (watchCombatMessageResponse.data != null && watchCombatMessageResponse.data.Trim() != "")
                            {
                                pg11 = UseLuckyMoneyResponse.Parser.ParseJson(watchCombatMessageResponse.data);
                            }
                            _beanMain.MessageBody = ByteString.CopyFrom(pg11.ToByteArray());


                            UseLuckyMoneyRequest ll11 = null;
                            if (watchCombatMessageResponse.reqBody != null && watchCombatMessageResponse.reqBody.Trim() != "")
                            {
                                ll11 = UseLuckyMoneyRequest.Parser.ParseJson(watchCombatMessageResponse.reqBody);
                            }
                            _beanMain.ReqBody = ByteString.CopyFrom(ll11.ToByteArray());
                            combatManage.Call_UseLuckyMoneyHandler(_beanMain);
                            break;
                        case "PointTriggerHandler":
                            PointTriggerResponse pg12 = null;
                            if (watchCombatMessageResponse.data != null && watchCombatMessageResponse.data.Trim() != "")
                            {
                                pg12 = PointTriggerResponse.Parser.ParseJson(watchCombatMessageResponse.data);
                            }
                            _beanMain.MessageBody = ByteString.CopyFrom(pg12.ToByteArray());


                            PointTriggerRequest ll12 = null;
                            if (watchCombatMessageResponse.reqBody != null && watchCombatMessageResponse.reqBody.Trim() != "")
                            {
                                ll12 = PointTriggerRequest.Parser.ParseJson(watchCombatMessageResponse.reqBody);
                            }
                            _beanMain.ReqBody = ByteString.CopyFrom(ll12.ToByteArray());
                            combatManage.Call_PointTriggerHandler(_beanMain);
                            break;
                        case "ChooseEffectTargetHandler":
                            ChooseEffectTargetResponse pg13 = null;
                            if (watchCombatMessageResponse.data != null && watchCombatMessageResponse.data.Trim() != "")
                            {
                                pg13 = ChooseEffectTargetResponse.Parser.ParseJson(watchCombatMessageResponse.data);
                            }
                            _beanMain.MessageBody = ByteString.CopyFrom(pg13.ToByteArray());


                            ChooseEffectTargetRequest ll13 = null;
                            if (watchCombatMessageResponse.reqBody != null && watchCombatMessageResponse.reqBody.Trim() != "")
                            {
                                ll13 = ChooseEffectTargetRequest.Parser.ParseJson(watchCombatMessageResponse.reqBody);
                            }
                            _beanMain.ReqBody = ByteString.CopyFrom(ll13.ToByteArray());
                            combatManage.Call_ChooseEffectTargetHandler(_beanMain);
                            break;
                        case "TakeTriggerHandler":
                            TakeTriggerResponse pg14 = null;
                            if (watchCombatMessageResponse.data != null && watchCombatMessageResponse.data.Trim() != "")
                            {
                                pg14 = TakeTriggerResponse.Parser.ParseJson(watchCombatMessageResponse.data);
                            }
                            _beanMain.MessageBody = ByteString.CopyFrom(pg14.ToByteArray());


                            TakeTriggerRequest ll14 = null;
                            if (watchCombatMessageResponse.reqBody != null && watchCombatMessageResponse.reqBody.Trim() != "")
                            {
                                ll14 = TakeTriggerRequest.Parser.ParseJson(watchCombatMessageResponse.reqBody);
                            }
                            _beanMain.ReqBody = ByteString.CopyFrom(ll14.ToByteArray());
                            combatManage.Call_TakeTriggerHandler(_beanMain);
                            break;
                        case "TiredCardHandler":
                            TiredCardResponse pg15 = null;
                            if (watchCombatMessageResponse.data != null && watchCombatMessageResponse.data.Trim() != "")
                            {
                                pg15 = TiredCardResponse.Parser.ParseJson(watchCombatMessageResponse.data);
                            }
                            _beanMain.MessageBody = ByteString.CopyFrom(pg15.ToByteArray());


                            TiredCardRequest ll15 = null;
                            if (watchCombatMessageResponse.reqBody != null && watchCombatMessageResponse.reqBody.Trim() != "")
                            {
                                ll15 = TiredCardRequest.Parser.ParseJson(watchCombatMessageResponse.reqBody);
                            }
                            _beanMain.ReqBody = ByteString.CopyFrom(ll15.ToByteArray());
                            // The handler name is used exactly as CombatManage declares it.
                            combatManage.Call_TiredCardHanlder(_beanMain);
                            break;
                        // A room-data sync broadcast is replayed like any other action; it does
                        // not trigger a new snapshot request.
                        case "SyncRoomDataHandler":
                            SyncRoomDataResponse pg17 = null;
                            if (watchCombatMessageResponse.data != null && watchCombatMessageResponse.data.Trim() != "")
                            {
                                pg17 = SyncRoomDataResponse.Parser.ParseJson(watchCombatMessageResponse.data);
                            }
                            _beanMain.MessageBody = ByteString.CopyFrom(pg17.ToByteArray());
                            _beanMain.ReqBody = ByteString.CopyFrom(mMessage.ToByteArray());
                            combatManage.Call_SyncRoomDataHandler(_beanMain);
                            break;
                        case "FightReadyHandler":
                            FightReadyResponse pg16 = null;
                            if (watchCombatMessageResponse.data != null && watchCombatMessageResponse.data.Trim() != "")
                            {
                                pg16 = FightReadyResponse.Parser.ParseJson(watchCombatMessageResponse.data);
                            }
                            _beanMain.MessageBody = ByteString.CopyFrom(pg16.ToByteArray());
                            _beanMain.ReqBody = ByteString.CopyFrom(mMessage.ToByteArray());
                            combatManage.Call_FightReadyHandler(_beanMain);
                            break;
                        // Carries no bodies at all; the handler gets only State, Operuid and
                        // RoomData.
                        case "ActionCompletedHandler":
                            combatManage.Call_ActionCompletedHandler(_beanMain);

                            break;
                        case "FightNoticeHandler":
                            FightNoticeResponse pg19 = null;
                            if (watchCombatMessageResponse.data != null && watchCombatMessageResponse.data.Trim() != "")
                            {
                                pg19 = FightNoticeResponse.Parser.ParseJson(watchCombatMessageResponse.data);
                            }

                            _beanMain.MessageBody = ByteString.CopyFrom(pg19.ToByteArray());

                            _beanMain.ReqBody = ByteString.CopyFrom(mMessage.ToByteArray());
                            combatManage.Call_FightNoticeHandler(_beanMain);
                            break;
                        // Countdown broadcasts go to the normal handler, so the spectator's timer
                        // follows the players'.
                        case "CountDownHandler":
                            CountDownResponse pg20 = null;
                            if (watchCombatMessageResponse.data != null && watchCombatMessageResponse.data.Trim() != "")
                            {
                                pg20 = CountDownResponse.Parser.ParseJson(watchCombatMessageResponse.data);
                            }
                            _beanMain.MessageBody = ByteString.CopyFrom(pg20.ToByteArray());

                            _beanMain.ReqBody = ByteString.CopyFrom(mMessage.ToByteArray());
                            combatManage.Call_CountDownHandler(_beanMain);
                            break;
                        case "ReconnectionHandler":
                            ReconnectionResponse pg21 = null;
                            if (watchCombatMessageResponse.data != null && watchCombatMessageResponse.data.Trim() != "")
                            {
                                pg21 = ReconnectionResponse.Parser.ParseJson(watchCombatMessageResponse.data);
                            }
                            _beanMain.MessageBody = ByteString.CopyFrom(pg21.ToByteArray());

                            _beanMain.ReqBody = ByteString.CopyFrom(mMessage.ToByteArray());
                            combatManage.Call_ReconnectionHandler(_beanMain);
                            break;
                        case "BlockConfirmHandler":
                            BlockConfirmResponse pg22 = null;
                            if (watchCombatMessageResponse.data != null && watchCombatMessageResponse.data.Trim() != "")
                            {
                                pg22 = BlockConfirmResponse.Parser.ParseJson(watchCombatMessageResponse.data);
                            }
                            _beanMain.MessageBody = ByteString.CopyFrom(pg22.ToByteArray());

                            BlockConfirmRequest ll22 = null;
                            if (watchCombatMessageResponse.reqBody != null && watchCombatMessageResponse.reqBody.Trim() != "")
                            {
                                ll22 = BlockConfirmRequest.Parser.ParseJson(watchCombatMessageResponse.reqBody);
                            }
                            _beanMain.ReqBody = ByteString.CopyFrom(ll22.ToByteArray());
                            combatManage.Call_BlockConfirmHandler(_beanMain);
                            break;
                        case "BlockNoticeHandler":
                            BlockNoticeResponse pg23 = null;
                            if (watchCombatMessageResponse.data != null && watchCombatMessageResponse.data.Trim() != "")
                            {
                                pg23 = BlockNoticeResponse.Parser.ParseJson(watchCombatMessageResponse.data);
                            }
                            _beanMain.MessageBody = ByteString.CopyFrom(pg23.ToByteArray());

                            _beanMain.ReqBody = ByteString.CopyFrom(mMessage.ToByteArray());
                            combatManage.Call_BlockNoticeHandler(_beanMain);
                            break;
                        case "MoveGroupToHandHandler":
                            MoveGroupToHandResponse pg24 = null;
                            if (watchCombatMessageResponse.data != null && watchCombatMessageResponse.data.Trim() != "")
                            {
                                pg24 = MoveGroupToHandResponse.Parser.ParseJson(watchCombatMessageResponse.data);
                            }
                            _beanMain.MessageBody = ByteString.CopyFrom(pg24.ToByteArray());


                            MoveGroupToHandRequest ll24 = null;
                            if (watchCombatMessageResponse.reqBody != null && watchCombatMessageResponse.reqBody.Trim() != "")
                            {
                                ll24 = MoveGroupToHandRequest.Parser.ParseJson(watchCombatMessageResponse.reqBody);
                            }
                            _beanMain.ReqBody = ByteString.CopyFrom(ll24.ToByteArray());
                            combatManage.Call_MoveGroupToHandHandler(_beanMain);
                            break;
                        // Only a request body is set, built from an empty Message; no response is
                        // decoded.
                        case "ExitFightHandler":
                            //无返回结果
                            Message mExitFightRequest = new Message();
                            _beanMain.ReqBody = ByteString.CopyFrom(mExitFightRequest.ToByteArray());
                            combatManage.Call_ExitFightHandler(_beanMain);
                            break;
                        case "PromoteHandler":
                            PromoteResponse pg26 = null;
                            if (watchCombatMessageResponse.data != null && watchCombatMessageResponse.data.Trim() != "")
                            {
                                pg26 = PromoteResponse.Parser.ParseJson(watchCombatMessageResponse.data);
                            }
                            _beanMain.MessageBody = ByteString.CopyFrom(pg26.ToByteArray());


                            PromoteRequest ll26 = null;
                            if (watchCombatMessageResponse.reqBody != null && watchCombatMessageResponse.reqBody.Trim() != "")
                            {
                                ll26 = PromoteRequest.Parser.ParseJson(watchCombatMessageResponse.reqBody);
                            }
                            _beanMain.ReqBody = ByteString.CopyFrom(ll26.ToByteArray());
                            combatManage.Call_PromoteHandler(_beanMain);
                            break;
                        // Routed to the Debug_ variant of the handler, with no request body.
                        case "CreateCardHandler":
                            CreateCardResponse pg27 = null;
                            if (watchCombatMessageResponse.data != null && watchCombatMessageResponse.data.Trim() != "")
                            {
                                pg27 = CreateCardResponse.Parser.ParseJson(watchCombatMessageResponse.data);
                            }
                            _beanMain.MessageBody = ByteString.CopyFrom(pg27.ToByteArray());
                            //无请求body
                            combatManage.Debug_Call_CreateCardHandler(_beanMain);

                            break;
                        // Same pattern as CreateCardHandler: a response body only, passed to a
                        // Debug_ handler.
                        case "ResetHandler":
                            ResetResponse pg28 = null;
                            if (watchCombatMessageResponse.data != null && watchCombatMessageResponse.data.Trim() != "")
                            {
                                pg28 = ResetResponse.Parser.ParseJson(watchCombatMessageResponse.data);
                            }
                            _beanMain.MessageBody = ByteString.CopyFrom(pg28.ToByteArray());
                            //无请求body
                            combatManage.Debug_Call_ResetHandler(_beanMain);
                            break;
                    }
                }
            }catch(Exception allex)
            {
                // Logs the first failure and tries the envelope again as a promote-shaped message.
                Debug.Log(allex.ToString());
                try
                {
                    // In this shape messageJson is an object without data, so only reqBody can be
                    // used.
                    WatchCombatPromoteMessage tempObj = LitJson.JsonMapper.ToObject<WatchCombatPromoteMessage>(json);
                    WatchCombatPromoteMessageResponse watchCombatMessageResponse = tempObj.messageJson;
                    RoomData roomdata = RoomData.Parser.ParseJson(watchCombatMessageResponse.roomData);

                    _beanMain.State = watchCombatMessageResponse.state;
                    _beanMain.Operuid = watchCombatMessageResponse.operuid;
                    // RoomData is filled again even though the first attempt may already have set
                    // it, so this attempt does not depend on how far the first one got.
                    _beanMain.RoomData = ByteString.CopyFrom(roomdata.ToByteArray());
                    Message mMessage = new Message();
                    // Only PromoteHandler is acted on. MessageBody is not set in this path, so the
                    // handler receives a request without a decoded response.
                    switch (tempObj.serviceName)
                    {
                        case "PromoteHandler":
                            PromoteRequest ll26 = null;
                            if (watchCombatMessageResponse.reqBody != null && watchCombatMessageResponse.reqBody.Trim() != "")
                            {
                                ll26 = PromoteRequest.Parser.ParseJson(watchCombatMessageResponse.reqBody);
                            }
                            _beanMain.ReqBody = ByteString.CopyFrom(ll26.ToByteArray());
                            combatManage.Call_PromoteHandler(_beanMain);
                            break;
                    }
                }catch(Exception ex1)
                {
                    // Last attempt: a settle envelope whose messageJson is a string. Exceptions
                    // raised in this block leave GetResponse and go to its caller.
                    Debug.Log("ex1:" + ex1.ToString());
                    //结算
                    WatchMessage tempObj = LitJson.JsonMapper.ToObject<WatchMessage>(json);
                    Debug.Log("watchMessage.messageJson):" + tempObj.messageJson);
                    // The inner string is parsed a second time to reach data.settle.uid.
                    WatchMessageResponse tempresponsewatchMessageResponse = LitJson.JsonMapper.ToObject
                        <WatchMessageResponse>(tempObj.messageJson);
                    // The uid is read here, before the switch, so this line needs data.settle for
                    // every message that reaches this point.
                    Debug.Log("watchMessageResponse.data.settle.uid:" + tempresponsewatchMessageResponse.data.settle.uid);
                    switch (tempObj.serviceName)
                    {
                        case "FightSettleHandler":
                            // Builds a minimal FightSettleResponse carrying only the settle uid.
                            // Lorlania.Settle is written in full because the nested Settle class
                            // in this file has the same name.
                            FightSettleResponse pg1 = new FightSettleResponse();
                            pg1.Settle = new Lorlania.Settle();
                            pg1.Settle.Uid = tempresponsewatchMessageResponse.data.settle.uid;
                            _beanMain.MessageBody = ByteString.CopyFrom(pg1.ToByteArray());
                            // Stops the desktop countdown on CombatManage.Self, not on the
                            // combatManage parameter, before the settle handler runs.
                            CombatManage.Self.combatDesktop.CountDownStop();
                            combatManage.Call_FightSettleHandler(_beanMain);
                            // Restores the viewer's own uid and name after settling, as both quit
                            // paths do.
                            GameStaticData.PlayerID = UserInfoModel.Instance.uid;
                            GameStaticData.UserName = UserInfoModel.Instance.userName;
                            break;
                    }
                }
                
            }
            
        }
    }
}
