/*
 * Runs the limited-time shop panel: six SecretItem cards plus a countdown until the next shop
 * update. OnInit binds the cards, registers handlers for the buy and refresh replies, and wires
 * the refresh button to a confirmation popup that sends the refresh request. UpdateItems takes a
 * shop list response, keeps it in _beanMain (the refresh button later reads the cost from it),
 * restarts the countdown and pushes one entry to each card. A successful refresh asks the server
 * for the item list again, and a successful purchase calls Banned on the card that holds the
 * bought item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;
using Random = UnityEngine.Random;
using System.IO;
using TMPro;

namespace GalneDor
{
    public class LimitedPanelController : AView
    {
        public static LimitedPanelController Instance;

        private List<SecretItem> itemList = new List<SecretItem>();



        private Text countDownText;
        private TextMeshProUGUI refreshCost;
        private Button Refresh;

        private int seconds;
        private Coroutine countDown;
        /// <summary>
        /// The field initialiser reads word 405 once, when the component is constructed; both reply
        /// handlers pass it to their failure popups.
        /// </summary>
        private readonly string scStr = GameStaticData.GetWordValue(405);



        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Instance = this;
            string prefix = "Layout/SecretItem";
            // The cards are expected at Layout/SecretItem0 through SecretItem5; UpdateItems
            // indexes exactly these six, so a response list must hold at least six entries.
            for (int i = 0; i < 6; i++)
            {
                GameObject card = FindChild(prefix + i.ToString());
                SecretItem item = CreateChildView<SecretItem>(card);
                itemList.Add(item);
            }
            countDownText = FindChild<Text>("CountDown/LastTime");
            refreshCost = FindChild<TextMeshProUGUI>("Refresh/RefreshPrice");
            Refresh = FindChild<Button>("Refresh");
            // Replies are routed by service name, and each name matches the string used when
            // sending the corresponding request.
            ASingleton<MainNetController>.Ins.AddMessage("LimitedTimeShopUserBuyItemHandler", Call_LimitedTimeShopUserBuyItemHandler);
            ASingleton<MainNetController>.Ins.AddMessage("RefreshLimitedTimeShopHandler", Call_RefreshLimitedTimeShopHandler);

            // The popup text is chosen by language (Chinese for CH, English otherwise), while the
            // confirmed action is identical. The cost is read from _beanMain when the button is
            // clicked, so UpdateItems must have run before the first click.
            Refresh.onClick.AddListener(() =>
            {
                if (GameStaticData.language == LanguageENUM.CH)
                {
                    PublicMethodUtils.Instance.SetPopupWindows(2, string.Format("您将花费{0}黄金币刷新限定商店", _beanMain.RefreshCost.ToString()), null, () => {
                        Lorlania.Message message = new Lorlania.Message();
                        message.ServiceName = "RefreshLimitedTimeShopHandler";
                        message.UserId = UserInfoModel.Instance.uid;
                        message.UserName = UserInfoModel.Instance.userName;
                        ASingleton<MainNetController>.Ins.SendMessage<Lorlania.Message>("RefreshLimitedTimeShopHandler", message);
                    });
                    return;
                }
                PublicMethodUtils.Instance.SetPopupWindows(2, string.Format("You will spend {0} gold slivers to refresh the limited shop", _beanMain.RefreshCost.ToString()), null, () => {
                    Lorlania.Message message = new Lorlania.Message();
                    message.ServiceName = "RefreshLimitedTimeShopHandler";
                    message.UserId = UserInfoModel.Instance.uid;
                    message.UserName = UserInfoModel.Instance.userName;
                    ASingleton<MainNetController>.Ins.SendMessage<Lorlania.Message>("RefreshLimitedTimeShopHandler", message);
                });
            });
        }

        private Lorlania.GetLimitedTimeShopUserItemListResponse _beanMain;
        /// <summary>
        /// Any running countdown is stopped before a new one starts, so only one coroutine
        /// decrements seconds at a time.
        /// </summary>
        public void UpdateItems(Lorlania.GetLimitedTimeShopUserItemListResponse _beanMain)
        {
            this._beanMain = _beanMain;
            seconds = _beanMain.UpdateCountDown;
            if (countDown != null)
            {
                StopCoroutine(countDown);
            }
            countDown = StartCoroutine(CountDownIE());
            refreshCost.SetText(_beanMain.RefreshCost.ToString());
            for (int i = 0; i < 6; i++)
            {
                itemList[i].UpdateData(_beanMain.List[i],_beanMain);
            }
        }

        /// <summary>
        /// Splits a second count into two-digit fields; for example 3725 gives h=1, m=2, s=5 and
        /// shows "01:02:05".
        /// </summary>
        private void ChangeTime(int sec)
        {
            int h = sec / 3600;
            int m = sec % 3600 / 60;
            int s = sec % 60;
            string str = $"{h:00}:{m:00}:{s:00}";
            countDownText.text = str;
        }

        /// <summary>
        /// On State "0", Msg "106" shows word 407 and then still reaches the log line, while Msg
        /// "70" shows word 406 and returns. On State "1", the body is parsed, and the card whose
        /// item's UserItemId matches the response ItemId is banned; if no card matches, nothing
        /// happens.
        /// </summary>
        private void Call_LimitedTimeShopUserBuyItemHandler(Lorlania.MessageResponse resp)
        {
            if (resp.State == "0")
            {
                if (resp.Msg == "106")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(4, GameStaticData.GetWordValue(407), null, null, scStr,4);
                }
                if (resp.Msg == "70")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(4, GameStaticData.GetWordValue(406), null, null, scStr, 4);
                    return;
                }
                Debug.Log("购买出现错误");
            }
            else if (resp.State == "1")
            {
                MemoryStream memoryStream = HASocket.ParseMemory(resp.MessageBody);
                Lorlania.LimitedTimeShopUserBuyItemResponse _beanMain = Lorlania.LimitedTimeShopUserBuyItemResponse.Parser.ParseFrom(memoryStream);
                itemList.Find(p => p.item?.UserItemId == _beanMain.ItemId)?.Banned();
            }
            else
            {
                Debug.Log("购买出现错误");
            }
        }
        /// <summary>
        /// On State "1", success does not update the cards directly but sends a new item-list
        /// request.
        /// </summary>
        private void Call_RefreshLimitedTimeShopHandler(Lorlania.MessageResponse resp)
        {
            Debug.Log("resp:" + resp);
            if (resp.State == "0")
            {
                if (resp.Msg == "106")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(4, GameStaticData.GetWordValue(407), null, null, scStr,4);
                }
                if (resp.Msg == "70")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(4, GameStaticData.GetWordValue(406), null, null, scStr, 4);
                    return;
                }
                Debug.Log("刷新出现错误");
            }
            else if (resp.State == "1")
            {
                Lorlania.Message message = new Lorlania.Message();
                message.ServiceName = "GetLimitedTimeShopUserItemListHandler";
                message.UserId = UserInfoModel.Instance.uid;
                message.UserName = UserInfoModel.Instance.userName;
                ASingleton<MainNetController>.Ins.SendMessage<Lorlania.Message>("GetLimitedTimeShopUserItemListHandler", message);
            }
            else
            {
                Debug.Log("刷新出现错误");
            }
        }

        /// <summary>
        /// WaitForSecondsRealtime ignores Time.timeScale, and the text is first updated one second
        /// after the start. The loop runs until UpdateItems stops it or the component's object is
        /// deactivated.
        /// </summary>
        private IEnumerator CountDownIE()
        {
            while (true)
            {
                yield return new WaitForSecondsRealtime(1);
                seconds--;
                ChangeTime(seconds);
            }
        }
    }
}
