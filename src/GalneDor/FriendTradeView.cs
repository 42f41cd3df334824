/*
 * Central panel of a friend trade: it shows both players' heads, names, offered cards and coins,
 * and keeps each side's lock flag. Every change to our offer (cards, coin text, lock or unlock) is
 * sent to the server at once as a FriendTradeLock request. The partner's updates come back through
 * the controller into SetOtherTradeMess, which rebuilds the right-hand list. The trade button
 * appears only while both sides are locked, and it sends the check request. Card rows are
 * ChangeCardItem objects that are hidden and reused rather than destroyed, and the loops that read
 * them stop at the first hidden row.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Google.Protobuf;
using Lorlania;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class FriendTradeView : AView
    {
        public static FriendTradeView Instance;
        public CircleImage meHandImg;
        public CircleImage otherHandImg;
        public Text meNameTxt;
        public Text otherNameTxt;
        public GameObject meContent;
        public GameObject otherContent;
        public GameObject leftsureGo;
        public GameObject rightsureGo;
        public InputField meCoinInput;
        public Text otherCoin;
        public Button lockBtn;
        public Button unLockBtn;
        public Button tradeBtn;
        public GameObject unTradeBtnGo;
        public Button closeBtn;
        public GameObject CardItemGo;
        public FriendData friendData;
        /// <summary>
        /// The last offer update received from the partner; ClearData resets it to null.
        /// </summary>
        public FriendTradeLockRes OtherTradeLock;
        /// <summary>
        /// Lock flags for each side as shown in this panel. SetSentTradeBtnState needs both to be
        /// true before it shows the trade button.
        /// </summary>
        public bool meSure;
        public bool otherSure;
        public List<ChangeCardItem> meCardList = new List<ChangeCardItem>();  //自己放到交易界面的卡
        public List<ChangeCardItem> otherdCardList = new List<ChangeCardItem>(); //对方交易到自己界面的卡

        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
        }

        // Once: the panel is shown again for every trade.
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            FindElement();
            ElementInit();
        }

        public void FindElement()
        {
            meHandImg = FindChild<CircleImage>("meHandImg");   //我自己的头像
            otherHandImg = FindChild<CircleImage>("otherHandImg");   //对方的头像
            meNameTxt = FindChild<Text>("meName");  //我的名字
            otherNameTxt = FindChild<Text>("otherName");   // 对方的名字
            meContent = FindChild("meCardsScroll/Viewport/meViewContent");  //我ScrollView的content
            otherContent = FindChild("otherCardsScroll/Viewport/otherViewContent");   //对方 ScrollView的content
            leftsureGo = FindChild("leftSureBg");
            rightsureGo = FindChild("rightSureBg");
            meCoinInput = FindChild<InputField>("coinInput");  //输入需要交易的金币数量
            otherCoin = FindChild<Text>("otherCoin");   //对方的交易金币
            lockBtn = FindChild<Button>("lockBtn");   //想要锁定
            unLockBtn = FindChild<Button>("unLockBtn");  //解锁
            tradeBtn = FindChild<Button>("SendTradeBtn");   //发送请求
            unTradeBtnGo = FindChild("UnTradeBtn");   //未锁定情况
            closeBtn = FindChild<Button>("closeBtn");    //关闭当前交易
            CardItemGo = FindChild("cardItem");
        }

        public void ElementInit()
        {
            // Locking updates the panel first, then sends Type "1" with the current offer.
            // Unlocking sends Type "0", which carries no cards or money.
            lockBtn.onClick.AddListener(() =>
            {
                SetMeLockState(true);
                SendTradeLock(1);
            });
            unLockBtn.onClick.AddListener(() =>
            {
                SetMeLockState(false);
                SendTradeLock(0);
            });
            // Every edit to the coin field is clamped, then sent as an offer update (Type "2").
            // For example, with 500 gold: typing 800 sets the field to 500, typing 2000000 is
            // first capped to 999999 and then to 500, and "-5" or letters become 0. An emptied
            // field stays empty, and SendTradeLock sends it as money "0".
            meCoinInput.onValueChanged.AddListener((string name) =>
            {
                if (string.IsNullOrEmpty(name))
                {
                    meCoinInput.text = "";
                    SendTradeLock(2);
                    return;
                }

                // Text that is not a number (a lone minus sign) counts as 0; a long holds amounts
                // past an int's range.
                long.TryParse(name, out long coin);
                if (coin <= 0)
                {
                    meCoinInput.text = "0";
                }
                else
                {
                    if (coin >= 1000000)
                    {
                        name = "999999";
                    }
                    // name here holds a value from 1 to 999999, so int.Parse fits. The player's
                    // gold text is parsed the same way for the comparison.
                    if (int.Parse(name) > int.Parse(UserInfoModel.Instance.goldenMoney))
                    {
                        meCoinInput.text = UserInfoModel.Instance.goldenMoney;
                    }
                    else
                    {
                        meCoinInput.text = name;
                    }
                }
                SendTradeLock(2);
            });
            
            // The trade button is visible only when both sides are locked. Its check reply is
            // handled by FriendTradeCheckHandler in the controller.
            tradeBtn.onClick.AddListener(() =>
            {
                SendCheckTrade();
            });
            
            closeBtn.onClick.AddListener(() =>
            {
                // Closing does not hide the panel here; it only asks the server to cancel this
                // trade.
                FriendTradeController.Instance.SendCancelTradeReq();
            });
        }

        /// <summary>
        /// The partner is set before ClearData (its coin reset sends them an offer update), so opening
        /// the panel always begins with both sides unlocked and empty.
        /// </summary>
        public void OpenView(FriendData friendData)
        {
            this.friendData = friendData;
            ClearData();
            IsShow = true;
            meHandImg.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab",
                UserInfoModel.Instance.headPicture + ".png");
            //防止头像为服务器操作之前的PNG
            if (IsIntgerger(friendData.headPicture) == false || friendData.headPicture.Length<6)
            {
                friendData.headPicture = "100080";
            }
            otherHandImg.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab",
                friendData.headPicture + ".png");
            meNameTxt.text = UserInfoModel.Instance.nickname;
            otherNameTxt.text = friendData.NickName;
        }

        public bool IsIntgerger(string str)
        {
            // ^\d*$ matches zero or more digits only; for example, "" and "000123" both return
            // true, and "12a" returns false.
            string Pattern = @"^\d*$";
            return Regex.IsMatch(str,Pattern);
        }

        /// <summary>
        /// Only the flag and the UI change here; nothing is sent, and callers send the matching
        /// request themselves. Locking disables the coin input so our offer cannot be typed over
        /// while locked.
        /// </summary>
        public void SetMeLockState(bool isLock)
        {
            if (isLock)
            {
                meSure = true;
                meCoinInput.enabled = false;
                leftsureGo.SetActive(true);
                lockBtn.gameObject.SetActive(false);
                unLockBtn.gameObject.SetActive(true);
            }
            else
            {
                meSure = false;
                meCoinInput.enabled = true;
                leftsureGo.SetActive(false);
                lockBtn.gameObject.SetActive(true);
                unLockBtn.gameObject.SetActive(false);
            }
            SetSentTradeBtnState();
        }

        /// <summary>
        /// Shows or hides the partner's lock mark. It is called from partner updates, resets and
        /// the controller's cancel reply, and never sends anything.
        /// </summary>
        public void SetOtherLockState(bool isLock)
        {
            if (isLock)
            {
                otherSure = true;
                rightsureGo.SetActive(true);
            }
            else
            {
                otherSure = false;
                rightsureGo.SetActive(false);
            }
            SetSentTradeBtnState();
        }

        public void SetSentTradeBtnState()
        {
            // With either side unlocked, the placeholder is shown instead of the real trade
            // button.
            if (meSure && otherSure)
            {
                unTradeBtnGo.SetActive(false);
                tradeBtn.gameObject.SetActive(true);
            }
            else
            {
                unTradeBtnGo.SetActive(true);
                tradeBtn.gameObject.SetActive(false);
            }
        }

        public void SendCheckTrade()
        {
            FriendTradeCheck req = new FriendTradeCheck();
            req.FriendUserName = friendData.UserName;
            req.TradeSecret = FriendTradeController.Instance.tradeSecret;
            MainNetController.Ins.SendMessage("FriendTradeCheckHandler", req, req.ToByteArray());
        }

        /// <summary>
        /// LockIndex 0 sends an unlock (Type "0") with no offer. Index 1 sends a lock (Type "1"),
        /// and any other value sends an offer update (Type "2"). Both of those carry the shown
        /// cards as "id@count" and the coin text, with an empty field sent as "0".
        /// </summary>
        public void SendTradeLock(int LockIndex)
        {
            FriendTradeLock req = new FriendTradeLock();
            if (LockIndex == 0)
            {
                req.Type = "0";
            }
            else
            {
                List<string> carts = ReturnAllCard();
                for (int i = 0; i < carts.Count; i++)
                {
                    req.List.Add(carts[i]);
                }
                if (string.IsNullOrEmpty(meCoinInput.text))
                {
                    req.Money = "0";
                }
                else
                {
                    req.Money = meCoinInput.text;
                }
                if(LockIndex==1)
                {
                    req.Type = "1";
                }
                else
                {
                    req.Type = "2";
                }
            }
            req.FriendUserName = friendData.UserName;
            req.TradeSecret = FriendTradeController.Instance.tradeSecret;
            MainNetController.Ins.SendMessage("FriendTradeLockHandler", req, req.ToByteArray());
        }

        /// <summary>
        /// Builds the same "id@count" strings as SendFriendTradeState, in list order, stopping at
        /// the first hidden row.
        /// </summary>
        public List<string> ReturnAllCard()
        {
            List<string> str = new List<string>();
            for (int i = 0; i < meCardList.Count; i++)
            {
                if (meCardList[i].IsShow == false) break;
                ChangeCardItem cardItem = meCardList[i];
                string s = GameStaticData.GetCardBase(cardItem.cardData.Id,cardItem.cardIconName).Id + "@" + cardItem.changeNum;
                str.Add(s);
            }
            return str;
        }

        public void SetOtherTradeMess(FriendTradeLockRes TradeLockRes)
        {
            // A Type "0" update hides the partner's lock mark and cards but leaves their last coin
            // text in place.
            if (TradeLockRes.Type =="0")
            {
                SetOtherLockState(false);
                ClearOtherCardList();
            }
            else
            {
                OtherTradeLock = TradeLockRes;
                otherCoin.text = TradeLockRes.Money;
                //删除之前的信息
                ClearOtherCardList();
                for (int i = 0; i < TradeLockRes.List.Count; i++)
                {
                    // Each entry is split at '@'. The id finds the base card, whose Cpid gives its
                    // property, and the second part becomes the row's count. For example, "305@2"
                    // adds card 305 with count 2.
                    string[] carts = TradeLockRes.List[i].Split('@');
                    Lorlania.Card card = GalneDor.GameStaticData.GetCardBase(int.Parse(carts[0]));
                    Lorlania.CardProperty cardpro = GalneDor.GameStaticData.GetCardProperty(card.Cpid);
                    AddOtherTradeCard(cardpro,card.Icon,int.Parse(carts[1]));
                }
                // An unlocked update from the partner also unlocks our side, and a locked side tells
                // the server with its offer as an unlocked update, so neither side stays locked on an
                // offer that has changed and the partner still sees ours.
                if(TradeLockRes.Type == "1")
                {
                    SetOtherLockState(true);
                }
                else
                {
                    if (meSure)
                    {
                        SendTradeLock(2);
                    }
                    SetMeLockState(false);
                    SetOtherLockState(false);
                }
            }
        }

        /// <summary>
        /// Takes the first hidden row of the partner's list, or creates one when all rows are
        /// shown. Entries are not merged by card, so each update entry gets its own row.
        /// </summary>
        public void AddOtherTradeCard(CardProperty cardpro, string IconName,int haveNum)
        {
            bool isAddCard = false;
            for (int i = 0; i < otherdCardList.Count; i++)
            {
                if (otherdCardList[i].IsShow == false)
                {
                    isAddCard = true;
                    otherdCardList[i].InitData(cardpro, IconName, haveNum, false);
                    otherdCardList[i].IsShow = true;
                    break;
                }
            }
            if (isAddCard == false)
            {
                CreateNewCardItem(cardpro, IconName, haveNum, false);
            }
        }

        /// <summary>
        /// The count change is applied through the controller to the card list, then our new offer
        /// is sent.
        /// </summary>
        public void AddOrDownMeCardForItem(string IconName, int num)
        {
            FriendTradeController.Instance.AddOrDownMeCardForItem(IconName, num);
            SendTradeLock(2);
        }

        /// <summary>
        /// Only the first row with this icon name is removed. It is hidden and moved to the end of
        /// meCardList, which keeps shown rows ahead of hidden ones for the loops that stop at the
        /// first hidden row. An unknown name removes nothing, but an offer update is still sent.
        /// </summary>
        public void RemoveMeCardForItem(string IconName)
        {
            for (int i = 0; i < meCardList.Count; i++)
            {
                if (meCardList[i].cardIconName.Equals(IconName))
                {
                    ChangeCardItem cardItem = meCardList[i];
                    meCardList.RemoveAt(i);
                    cardItem.IsShow = false;
                    meCardList.Add(cardItem);
                    FriendTradeController.Instance.RemoveMeCard(IconName);
                    break;
                }
            }
            SendTradeLock(2);
        }

        /// <summary>
        /// A card already shown under the same icon name gets AddNum on its row. Otherwise the card
        /// takes the first hidden row, or a new one when none is hidden. The offer is resent in
        /// every case.
        /// </summary>
        public void AddMineTradeCard(CardProperty cardpro, string IconName,int haveNum)
        {
            bool isAddCard = false;
            for (int i = 0; i < meCardList.Count; i++)
            {
                if (meCardList[i].IsShow && meCardList[i].cardIconName == IconName)
                {
                    isAddCard = true;
                    meCardList[i].AddNum();
                    break;
                }
            }
            if (isAddCard == false)
            {
                for (int i = 0; i < meCardList.Count; i++)
                {
                    if (meCardList[i].IsShow == false)
                    {
                        isAddCard = true;
                        meCardList[i].InitData(cardpro, IconName, haveNum, true);
                        meCardList[i].IsShow = true;
                        break;
                    }
                }

                if (isAddCard == false)
                {
                    CreateNewCardItem(cardpro, IconName, haveNum, true);
                }
            }
            SendTradeLock(2);
        }

        public void CreateNewCardItem(CardProperty cardpro, string IconName,int haveNum, bool isMe)
        {
            // Rows are cloned from the CardItemGo template and parented under the matching scroll
            // content. Callers create a row only when no hidden row is left, so appending keeps
            // shown rows in front.
            ChangeCardItem cardItem = CreatElementWithGameObject<ChangeCardItem>(UnityEngine.Object.Instantiate(CardItemGo));
            if (isMe)
            {
                cardItem.SetParent(meContent);
                meCardList.Add(cardItem);
            }
            else
            {
                cardItem.SetParent(otherContent);
                otherdCardList.Add(cardItem);
            }
            cardItem.InitData(cardpro, IconName, haveNum, isMe);
            cardItem.IsShow = true;
        }

        public string ReturnTradeContent()
        {
            // Builds the confirm text: our cards as name×count, our coins, then the partner's
            // cards and coins, with each list stopping at the first hidden row. For example, card
            // A ×2 plus 100 coins for 50 coins gives "是否用A×2，100金币   交换 50金币".
            string str = "是否用";
            for (int i = 0; i < meCardList.Count; i++)
            {
                if (meCardList[i].IsShow == false) break;
                ChangeCardItem cardItem = meCardList[i];
                string myCards = cardItem.cardData.Name + "×" + cardItem.changeNum + "，";
                str += myCards;
            }
            string myMoney = meCoinInput.text + "金币   交换 ";
            str += myMoney;
            for (int i = 0; i < otherdCardList.Count; i++)
            {
                if (otherdCardList[i].IsShow == false) break;
                ChangeCardItem cardItem = otherdCardList[i];
                string otherCards = cardItem.cardData.Name + "×" + cardItem.changeNum + "，";
                str += otherCards;
            }
            string otherMoney = otherCoin.text + "金币";
            str += otherMoney;
            return str;
        }

        public void ClearData()
        {
            OtherTradeLock = null;
            // Our cards are cleared first: the coin reset sends the partner the cards still shown.
            ClearMineCardList();
            meCoinInput.text = "0";
            otherCoin.text = "0";
            // Both lock states are cleared, so the trade button goes back to its placeholder for
            // the new trade.
            SetMeLockState(false);
            SetOtherLockState(false);
            //清除交易卡牌
            ClearOtherCardList();
        }

        public void ClearMineCardList()
        {
            // Rows are only hidden, never destroyed, and the list order is kept so later adds
            // reuse them from the front.
            for (int i = 0; i < meCardList.Count; i++)
            {
                meCardList[i].IsShow = false;
            }
        }

        public void ClearOtherCardList()
        {
            // The partner's rows are hidden the same way, and the next update refills them from
            // the front.
            for (int i = 0; i < otherdCardList.Count; i++)
            {
                otherdCardList[i].IsShow = false;
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
    }
}
