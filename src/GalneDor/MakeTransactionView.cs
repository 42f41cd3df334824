/*
 * Lists the market offers for one card and buys a single copy of the offer the player picks.
 * SetBuyCardView stores the card and callback, registers reply handlers for the detail and buy
 * messages, and then sends the detail request. The detail reply is decoded into GodsVo rows and
 * rebuilt as tiles. A tile tap sends a buy request built from that row. A successful buy closes
 * the view and hands the originally requested card back through the callback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Google.Protobuf;
using Lorlania;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// Market view inside the deck editor: the offers of one card (GetGroundingDetailHandler);
    /// buying one (BuyCardHandler) hands the card back to the editor through the buy callback.
    /// </summary>
    public class MakeTransactionView : AView
    {
        public GameObject contentGo;
        public GameObject itemGo;
        public Button closeBtn;
        public Text emptyTxt;

        private Card buyCard;
        private Action<Card> buyReturn;
        private List<GodsVo> voList = new List<GodsVo>();
        private List<FourItemNew> itemList = new List<FourItemNew>();

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            contentGo = FindChild("Scroll View/Viewport/Content");
            itemGo = FindChild("fourItem");
            closeBtn = FindChild<Button>("closeBtn");
            emptyTxt = FindChild<Text>("emptyTxt");
            itemGo.SetActive(false);
            closeBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                IsShow = false;
            });
        }

        /// <summary>
        /// Asks the market for the offers of card; the answer fills the view.
        /// </summary>
        public void SetBuyCardView(Card card, Action<Card> ac)
        {
            buyCard = card;
            buyReturn = ac;
            MainNetController.Ins.AddMessage("GetGroundingDetailHandler", (_msg) =>
            {
                // The loading indicator closes on every reply, including failed ones.
                GameUIMgr.GetSingleController<LoadingController>().CloseView();
                // On a failed reply the view is left as it was, because IsShow is only set by
                // ShowOffers.
                if (_msg.State != "1")
                {
                    return;
                }
                byte[] b = _msg.MessageBody.ToByteArray();
                GetGroundingDetailRes res = GetGroundingDetailRes.Parser.ParseFrom(new MemoryStream(b, 0, b.Length));
                ShowOffers(ReadRows(res));
            });
            MainNetController.Ins.AddMessage("BuyCardHandler", (_msg) =>
            {
                if (_msg.State == "1")
                {
                    IsShow = false;
                    // The callback receives buyCard, the card passed to SetBuyCardView, and not
                    // the row that was bought.
                    buyReturn?.Invoke(buyCard);
                }
                else
                {
                    // A failed purchase leaves the view open and shows a popup with text entry
                    // 534.
                    PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(534));
                }
            });
            GetGroundingDetail req = new GetGroundingDetail();
            req.Cid = card.Id;
            // The request asks for the offers of card.Id, with Type fixed at 1.
            req.Type = 1;
            MainNetController.Ins.SendMessage("GetGroundingDetailHandler", req, req.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }

        /// <summary>
        /// The reply declares no fields; its GodsVo rows (field 1) are kept by protobuf as unknown
        /// fields and read from the message's bytes.
        /// </summary>
        private static List<GodsVo> ReadRows(IMessage res)
        {
            List<GodsVo> list = new List<GodsVo>();
            CodedInputStream input = new CodedInputStream(res.ToByteArray());
            uint tag;
            // ReadTag returns 0 at the end of the bytes, which ends the loop. An empty reply gives
            // an empty list.
            while ((tag = input.ReadTag()) != 0)
            {
                // Tag 10 is field 1 with wire type 2, length-delimited: (1 << 3) | 2. Each such
                // field holds one embedded GodsVo.
                if (tag == 10)
                {
                    list.Add(GodsVo.Parser.ParseFrom(input.ReadBytes()));
                }
                else
                {
                    // Any other field is skipped so that reading continues at the next tag.
                    input.SkipLastField();
                }
            }
            return list;
        }

        private void ShowOffers(List<GodsVo> list)
        {
            // Old tiles get OnDestroyGO before their GameObject is destroyed, so each tile can
            // release its own state first.
            foreach (var item in itemList)
            {
                item.OnDestroyGO();
                GameObject.Destroy(item.gameObject);
            }
            itemList.Clear();
            // voList is replaced together with the tiles, so a tile's index always points into the
            // list it was built from.
            voList = list;
            IsShow = true;
            for (int i = 0; i < voList.Count; i++)
            {
                GameObject go = GameObject.Instantiate(itemGo, contentGo.transform);
                go.SetActive(true);
                FourItemNew item = CreatElementWithGameObject<FourItemNew>(go);
                item.SetDanKaDataOfMake(voList[i], i, null);
                // Each tile reports its index to Buy.
                item.Ac = Buy;
                itemList.Add(item);
            }
            // The empty text shows only when the reply held no rows.
            emptyTxt.gameObject.SetActive(voList.Count == 0);
        }

        /// <summary> Buys one copy of the chosen offer. </summary>
        private void Buy(int index)
        {
            GodsVo offer = voList[index];
            GodsVo req = new GodsVo();
            req.Cid = offer.Cid;
            req.Type = offer.Type;
            req.Price = offer.Price;
            // Price and type are copied from the chosen row; the count is always 1.
            req.Count = 1;
            MainNetController.Ins.SendMessage("BuyCardHandler", req, req.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }
    }
}
