/*
 * Fills one transaction-record row from a LlandRecord. OnEnable binds the icon, title, time, card
 * and result children by path. SetData then uses those bound fields to set the icon and title from
 * the currency type, and the result line, its color and the card ID from the status, trade
 * direction and amount. The fields are rebound on every enable, and SetData writes to them without
 * null checks, so it depends on OnEnable having run first.
 */
using Lorlania;
using UnityEngine;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class BillItem : AView
    {
        /// <summary>
        /// Result text colors: index 0 for pending and sell, 1 for failure, 2 for buy.
        /// </summary>
        Color[] txtColor =
        {
            new Color(0.75f, 0.75f, 0.75f),
            Color.red,
            new Color(0.87f, 0.53f, 0.03f)
        };

        public UnityEngine.UI.Image icon;
        public UnityEngine.UI.Text title;
        public UnityEngine.UI.Text time;

        public GameObject cardObj;
        public UnityEngine.UI.Text cardID;

        public GameObject resultObj;
        public UnityEngine.UI.Text result;

        protected override void OnEnable()
        {
            base.OnEnable();
            // Rebinding on each enable keeps the fields pointing at this object's current children
            // before any SetData call.
            FindElement();
        }

        public void FindElement()
        {
            icon = FindChild<UnityEngine.UI.Image>("Icon");
            title = FindChild<UnityEngine.UI.Text>("Name");
            time = FindChild<UnityEngine.UI.Text>("Time");

            cardObj = FindChild("Card");
            cardID = FindChild<UnityEngine.UI.Text>("Card/CardId");

            resultObj = FindChild("Result");
            // Both resultObj and result point at the same "Result" child; resultObj toggles its
            // visibility and result writes its text.
            result = FindChild<UnityEngine.UI.Text>("Result");
        }

        /// <summary>
        /// The title is built in two steps: the currency prefix and trailing space are set here,
        /// and for status 100 a direction word is appended below.
        /// </summary>
        public void SetData(LlandRecord data)
        {
            // A CurrencyType outside 0–2 leaves the previous title and icon in place.
            switch (data.CurrencyType)       //代币类型: 0:卡牌 1:CP 2:DD
            {
                case 0:
                    title.text = GameStaticData.GetWordValue(14) + " ";
                    // int.Parse throws if TokenId is not integer text.
                    Card temp = GameStaticData.GetCardBase(int.Parse(data.TokenId));
                    // A missing card falls back to a generic icon instead of failing.
                    if (temp == null) //卡被下架了
                    {
                        icon.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", "1043.png");
                    }
                    else
                    {
                        icon.sprite = CardDataTool.GetCardIcon<Sprite>(temp.Cversion, temp.Icon, 1);
                    }
                    break;
                case 1:
                    title.text = "CP ";
                    icon.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", "100.png");
                    break;
                case 2:
                    title.text = "DD ";
                    icon.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", "101.png");
                    break;
            }

            time.text = data.CreateTime;

            // A Status other than 1, 99 or 100 leaves the card and result objects and texts as
            // they were.
            if (data.Status == 1) //待处理
            {
                cardObj.SetActive(false);
                resultObj.SetActive(true);
                result.text = GameStaticData.GetWordValue(758);
                result.color = txtColor[0];
            }
            else if (data.Status == 99) //以失败告终
            {
                cardObj.SetActive(false);
                resultObj.SetActive(true);
                result.text = GameStaticData.GetWordValue(760);
                result.color = txtColor[1];
            }
            else if (data.Status == 100)    //成功
            {
                switch (data.CurrencyType)
                {
                    case 0: //卡牌交易
                        cardObj.SetActive(true);
                        resultObj.SetActive(true);
                        // Any Type other than 1 takes the sell branch.
                        if (data.Type == 1)  //买入
                        {
                            // For cards, the fractional part of the amount is dropped: "3.50"
                            // shows as "+3". CP and DD amounts keep the full string.
                            result.text = "+" + data.Amount.Split('.')[0];
                            result.color = txtColor[2];
                            cardID.text = data.TokenId;
                            title.text += GameStaticData.GetWordValue(759);
                        }
                        else //卖出
                        {
                            result.text = "-" + data.Amount.Split('.')[0];
                            result.color = txtColor[0];
                            cardID.text = data.TokenId;
                            title.text += GameStaticData.GetWordValue(736);
                        }
                        break;
                    case 1: //CP
                    case 2: //DD
                        cardObj.SetActive(false);
                        resultObj.SetActive(true);
                        if (data.Type == 1)   //买入
                        {
                            result.text = "+" + data.Amount;
                            result.color = txtColor[2];
                            title.text += GameStaticData.GetWordValue(759);
                        }
                        else //卖出
                        {
                            result.text = "-" + data.Amount;
                            result.color = txtColor[0];
                            title.text += GameStaticData.GetWordValue(736);
                        }
                        break;
                }
            }
        }

        public override void OnDestroyGO()
        {
            // The base teardown runs first, and then this row's GameObject is destroyed.
            base.OnDestroyGO();
            DestoryGameObject();
        }
    }
}
