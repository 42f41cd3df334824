/*
 * Coordinates a friend-to-friend trade screen made of three sub-views: a chat box, a left-hand
 * list of the player's sellable cards, and the central trade panel. OpenTradeView resets both
 * confirmation flags, stores the partner and the trade secret that every outgoing trade message
 * carries, then opens the three sub-views. Server replies arrive through handlers registered once
 * in ReceiveMessage. They parse the protobuf body, forward the partner's offer to the trade view,
 * and drive the confirm popups through FriendView. A static Instance points at the last enabled
 * controller so sub-views can call back into it.
 */
using Google.Protobuf;
using Lorlania;
using UnityEngine;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class FriendTradeController : AView
    {
        public static FriendTradeController Instance;
        public FriendMinChatView chatView;
        public CanBuyCardsView cardView;
        public FriendTradeView tradeView;
        public FriendData trafriendData;
        /// <summary>
        /// Session token given to OpenTradeView and sent with every cancel, lock, check and trade
        /// request for this trade, including those built by FriendTradeView.
        /// </summary>
        public string tradeSecret;
        /// <summary>
        /// Set from FriendTradeHandler replies when this player (meSure) or the partner (otherSure)
        /// has confirmed. When both are true, the completion popup opens. These are separate from
        /// the lock flags with the same names on FriendTradeView.
        /// </summary>
        public bool meSure;
        public bool otherSure;
        protected override void OnEnable()
        {
            base.OnEnable();
            // Instance is assigned before the early return, so it is refreshed on every enable,
            // not only the first.
            Instance = this;
            // Set up on the first enable only: the trade panel is shown again for every trade.
            if (tradeView != null) return;
            FindElement();
            ElementInit();
            ReceiveMessage();
        }

        public void FindElement()
        {
            chatView = CreatElementWithGameObject<FriendMinChatView>(FindChild("ChatBoxImgMin"));      //friend聊天界面
            cardView = CreatElementWithGameObject<CanBuyCardsView>(FindChild("collectCardBg"));        //trade左侧选择交易卡界面
            tradeView = CreatElementWithGameObject<FriendTradeView>(FindChild("tradebg"));           //中间交易界面
        }

        public void ElementInit()
        {
        
        }

        public void OpenTradeView(FriendData friendData, string secret)
        {
            // The flags are reset before the sub-views open, so a new trade never inherits a
            // previous trade's confirmed state.
            meSure = false;
            otherSure = false;
            trafriendData = friendData;
            // The secret is stored before tradeView.OpenView runs. That reset can send an offer
            // update, which reads this secret through Instance.
            tradeSecret = secret;
            chatView.OpenData(trafriendData);
            tradeView.OpenView(trafriendData);
            cardView.OpenView();
        }

        public void SendCancelTradeReq()
        {
            FriendTradeCancel req = new FriendTradeCancel();
            req.FriendUserName = trafriendData.UserName;
            req.TradeSecret = tradeSecret;
            MainNetController.Ins.SendMessage("FriendTradeCancelHandler", req, req.ToByteArray());
        }

        public void SendFriendTradeState(bool isSure)
        {
            FriendTrade tradeInfo = new FriendTrade();
            tradeInfo.FriendUserName = tradeView.friendData.UserName;
            tradeInfo.TradeSecret = tradeSecret;
            // Both amounts are sent as raw field text: our typed coin input, and the partner's
            // coin text as last set from their lock update.
            tradeInfo.UserMoney = tradeView.meCoinInput.text;
            tradeInfo.FriendMoney = tradeView.otherCoin.text;
            // Each shown card becomes "cardBaseId@count"; for example, a base card with Id 305
            // offered twice becomes "305@2". The loop stops at the first hidden row.
            // RemoveMeCardForItem moves hidden rows to the end, which keeps the shown ones in
            // front.
            for (int i = 0; i < tradeView.meCardList.Count; i++)
            {
                if (tradeView.meCardList[i].IsShow == false) break;
                ChangeCardItem cardItem = tradeView.meCardList[i];
                string str = GameStaticData.GetCardBase(cardItem.cardData.Id,cardItem.cardIconName).Id + "@" + cardItem.changeNum;
                tradeInfo.UserCardList.Add(str);
            }
            for (int i = 0; i < tradeView.otherdCardList.Count; i++)
            {
                if (tradeView.otherdCardList[i].IsShow == false) break;
                ChangeCardItem cardItem = tradeView.otherdCardList[i];
                string str = GameStaticData.GetCardBase(cardItem.cardData.Id,cardItem.cardIconName).Id + "@" + cardItem.changeNum;
                tradeInfo.FCardList.Add(str);
            }

            if (isSure)
            {
                tradeInfo.Type = "1";
            }
            else
            {
                tradeInfo.Type = "0";
            }
            Debug.Log("+++++++++++The FriendTradeHandler meCardList.Count is:  " + tradeInfo.UserCardList.Count+ "other.count is:   " +tradeInfo.FCardList.Count);
            MainNetController.Ins.SendMessage("FriendTradeHandler", tradeInfo, tradeInfo.ToByteArray());
        }

        public void RemoveMeCard(string cardIcon)
        {
            cardView.RemoveTradeCard(cardIcon);
        }

        public void AddOrDownMeCardForItem(string IconName, int num)
        {
            cardView.AddOrDownMeCardForItem(IconName, num);
        }

        public void ClickCardColToTra(CardProperty cardpro, string IconName, int haveNum)
        {
            tradeView.AddMineTradeCard(cardpro, IconName, haveNum);
        }

        /// <summary>
        /// Reached when a lock, check or trade reply fails with Msg "9". It clears the hall's trade
        /// flag, hides this screen, sends a cancel for the current trade, and shows a notice popup
        /// built from looked-up words.
        /// </summary>
        public void FriendOffLine()
        {
            MainHallPanelController.Instance.isFriendTrade = false;
            IsShow = false;
            SendCancelTradeReq();
            PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(288), null, null,GameStaticData.GetWordValue(268),4, false);
        }

        /// <summary>
        /// Registers the server reply handlers; called from the first OnEnable.
        /// </summary>
        public void ReceiveMessage()
        {
            // A reply that arrives after the screen was hidden is dropped, so it never refills the
            // card list of a closed trade.
            BrinoVex.ASingleton<MainNetController>.Ins.AddMessage("GetUserCanSellPackDetailHandler", (_msg) =>
            {
                if (_msg.State == "1")
                {
                    Debug.Log("好友交易请求出售界面返回：" + "GetUserCanSellPackDetailHandler" + ":  " + _msg.ToString());
                    //是否处于好友交易状态
                    if (IsShow == false)
                    {
                        return; 
                    }
                    var cBytes = _msg.MessageBody.ToByteArray();
                    var ms = new System.IO.MemoryStream(cBytes, 0, cBytes.Length);
                    var res = GetUserCanSellPackDetailRes.Parser.ParseFrom(ms);
                    Debug.Log("好友交易请求出售界面返回：" + "GetUserCanSellPackDetailHandler" + ":  " + LitJson.JsonMapper.ToJson(res.ToString()));
                    cardView.SetCardData(res);
                }                           
                else
                {
                    Debug.Log("++++++++++++  GetUserCanSellPackDetailHandler  is error +++++++++");
                }
            });
            
            //好友交易锁定
            BrinoVex.ASingleton<MainNetController>.Ins.AddMessage("FriendTradeLockHandler", (_msg) =>
            {
                if (_msg.State == "1")
                {
                    Debug.Log("好友交易锁定：" + "FriendTradeLockHandler" + ":  " + _msg.ToString());
                    var cBytes = _msg.MessageBody.ToByteArray();
                    var ms = new System.IO.MemoryStream(cBytes, 0, cBytes.Length);
                    // The update's FriendUserName is compared with our own user name. Only an
                    // update naming someone else is passed to the trade view as the partner's
                    // offer.
                    var res = FriendTradeLockRes.Parser.ParseFrom(ms);
                    Debug.Log("好友交易锁定：" + "FriendTradeLockHandler" + ":  " + LitJson.JsonMapper.ToJson(res.ToString()));
                    //不是自己发出的请求
                    if (res.FriendUserName.Equals(BrinoVex.UserInfoModel.Instance.userName)==false)
                    {
                        tradeView.SetOtherTradeMess(res);
                    }                           
                }
                else
                {
                    // A failed reply with Msg "9" ends the trade through FriendOffLine; any other
                    // failure is only logged.
                    if (_msg.Msg =="9")
                    {
                        FriendOffLine();
                    }
                    Debug.Log("++++++++++++  FriendTradeLockHandler  is error +++++++++");
                }
            });
            
            //交易双方确认
            BrinoVex.ASingleton<MainNetController>.Ins.AddMessage("FriendTradeCheckHandler", (_msg) =>
            {
                if (_msg.State == "1")
                {
                    Debug.Log("交易处理确认：" + "FriendTradeCheckHandler" + ":  " + _msg.ToString());
                    // A successful check opens confirm popup 1. Its text comes from
                    // ReturnTradeContent, which summarises both offers as currently shown.
                    FriendView.Instance.OpenTradePopuView(1,tradeView.ReturnTradeContent());
                }
                else
                {
                    if (_msg.Msg =="9")
                    {
                        FriendOffLine();
                    }
                    Debug.Log("++++++++++++  FriendTradeCheckHandler  is error +++++++++");
                }
            });
            
            //交易处理过程
            BrinoVex.ASingleton<MainNetController>.Ins.AddMessage("FriendTradeHandler", (_msg) =>
            {
                if (_msg.State == "1")
                {
                    Debug.Log("交易处理：" + "FriendTradeHandler" + ":  " + _msg.ToString());
                    var cBytes = _msg.MessageBody.ToByteArray();
                    var ms = new System.IO.MemoryStream(cBytes, 0, cBytes.Length);
                    var res = FriendTradeRes.Parser.ParseFrom(ms);
                    Debug.Log("交易处理：" + "FriendTradeHandler" + ":  " + LitJson.JsonMapper.ToJson(res.ToString()));
                    //取消鎖定
                    if (res.Type.Equals("0"))
                    {
                        //界面提示交易取消
                        FriendView.Instance.popuView.StartHideAni();
                        // A Type "0" reply resets both confirmation flags and both lock states, so
                        // both players have to lock again before they can confirm.
                        meSure = false;
                        otherSure = false;
                        tradeView.SetMeLockState(false);
                        tradeView.SetOtherLockState(false);
                    }
                    else if(tradeView.meSure || tradeView.otherSure)
                    {
                        //确认锁定
                        //此时确认锁定的是自己
                        if (res.RefreshUserName.Equals(BrinoVex.UserInfoModel.Instance.userName))
                        {
                            // Confirmations are handled only while at least one side is locked in
                            // the view. RefreshUserName tells whose confirmation this is. Our own
                            // confirmation opens popup 2 if the partner has not confirmed yet,
                            // otherwise popup 3. The partner's confirmation opens popup 3 only if
                            // we already confirmed. So popup 3 opens when the second of the two
                            // confirmations arrives, whichever it is.
                            meSure = true;
                            if (otherSure == false)
                            {
                                Debug.Log("+++++++++++++++++++++++++++FriendTradeHandlermeSure = true; !otherSure+++++++++");
                                FriendView.Instance.OpenTradePopuView(2, "");
                            }
                            else
                            {
                                //交易完成
                                FriendView.Instance.OpenTradePopuView(3,"");
                            }
                        }
                        else
                        {
                            //此时确认锁定的是好友
                            otherSure = true;
                            if (meSure)
                            {
                                //完成交易提示
                                FriendView.Instance.OpenTradePopuView(3,"");
                            }
                        }
                    }
                }
                else
                {
                    // The ask popup is closed only when a FriendView instance exists, so a failure
                    // reply is still handled when that view is absent.
                    if (FriendView.Instance!=null)
                    {
                        FriendView.Instance.popuView.CloseTradeAskView();
                    }
                    if (_msg.Msg =="9")
                    {
                        FriendOffLine();
                    }
                    Debug.Log("++++++++++++  FriendTradeHandler  is error +++++++++");
                }
            });
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
        }
    }
}
