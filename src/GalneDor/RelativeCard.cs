/*
 * Shows one card by name as a clickable thumbnail. RefreshCard looks the name up in the card table
 * and takes the first matching row. It loads that row's icon onto the button, fetches the card
 * property by the row's Cpid, and sets the faction frame and rarity badge from it. It also keeps
 * the property and icon for the click handler. A click plays an audio effect, asks
 * MainHallPanelController to open the details view with those stored values, and then hides the
 * world outline through OpenOtherView. OnInit must run before RefreshCard, because it resolves the
 * child components that RefreshCard writes to.
 */
using Lorlania;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;

namespace GalneDor
{
    public class RelativeCard : AView
    {
        private Button btn;
        private Image Outer;
        private Image Qualition;
        private string cardName;
        private string cardIcon;
        private CardProperty cardProperty;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            btn = FindChild<Button>("Jump");
            Outer = FindChild<Image>("Outer");
            Qualition = FindChild<Image>("Qualition");

            btn.onClick.AddListener(() => {
                AudioDeviceData.PalyAudioEffect("1", "3");
                Debug.Log("跳转");
                // cardProperty and cardIcon are only set by a successful RefreshCard, so a click
                // before that passes null for both.
                MainHallPanelController.Instance.OpenCardDetailsView(cardProperty, cardIcon);
                // CardDetailsViewAni is handed over as the callback, so it runs through the
                // outline controller's HideAni rather than directly here.
                OpenOtherView(MainHallPanelController.Instance.CardDetailsViewAni);
            });
        }

        public void RefreshCard(string cardName)
        {
            // cardName is updated even when the query finds no row.
            this.cardName = cardName;
            List<Card> cardList = GameStaticData.db.Query<Card>(
                "SELECT * FROM card WHERE (cardname = ?);", cardName);
            // With no match, the button sprite, frame, badge and stored property all keep their
            // previous values. With several matches, only the first row is used.
            if (cardList.Count > 0)
            {
                Sprite cardSprite = CardDataTool.GetCardIcon<Sprite>(cardList[0].Cversion , cardList[0].Icon);

                btn.image.sprite = cardSprite;
                CardProperty cardData = GameStaticData.GetCardProperty(cardList[0].Cpid);
                SetOuter(cardData.Cardbox);
                SetRareDegree(cardData.ReraDegree);
                cardProperty = cardData;
                cardIcon = cardList[0].Icon;
            }
        }

        /// <summary>
        /// 派系框框
        /// </summary>
        /// <param name="feature"></param>
        private void SetOuter(string feature)
        {
            // Any value other than these four leaves Outer's current sprite in place, for example
            // a sprite left from a previous card.
            switch (feature)
            {
                case "人类":
                    Outer.sprite = Zero.ResMgr.Ins.Load<Sprite>("card/kuang.ab", "kuang_RL.png");
                    break;
                case "精灵":
                    Outer.sprite = Zero.ResMgr.Ins.Load<Sprite>("card/kuang.ab", "kuang_JL.png");
                    break;
                case "亡灵":
                    Outer.sprite = Zero.ResMgr.Ins.Load<Sprite>("card/kuang.ab", "kuang_WL.png");
                    break;
                case "恶魔":
                    Outer.sprite = Zero.ResMgr.Ins.Load<Sprite>("card/kuang.ab", "kuang_EM.png");
                    break;
            }//人类 精灵 亡灵  恶魔 
        }

        /// <summary>
        /// 稀有度
        /// </summary>
        /// <param name="rareDegree"></param>
        private void SetRareDegree(string rareDegree)
        {
            // Five values map to the bundle images "5.png" down to "1.png" in the order listed.
            // Any other value leaves Qualition unchanged.
            switch (rareDegree)
            {
                case "宝钻":
                    Qualition.sprite = Zero.ResMgr.Ins.Load<Sprite>("card/qualityicon.ab", "5.png");
                    break;
                case "黄金":
                    Qualition.sprite = Zero.ResMgr.Ins.Load<Sprite>("card/qualityicon.ab", "4.png");
                    break;
                case "铸银":
                    Qualition.sprite = Zero.ResMgr.Ins.Load<Sprite>("card/qualityicon.ab", "3.png");
                    break;
                case "黄铜":
                    Qualition.sprite = Zero.ResMgr.Ins.Load<Sprite>("card/qualityicon.ab", "2.png");
                    break;
                case "原石":
                    Qualition.sprite = Zero.ResMgr.Ins.Load<Sprite>("card/qualityicon.ab", "1.png");
                    break;
            }
        }

        public void OpenOtherView(Action ac = null)
        {
            // With isPhoneShow false the desktop controller hides the outline, otherwise the
            // mobile one does. Both get the same callback, which may be null, and the value 0.5f.
            if (!GameStaticData.configvo.isPhoneShow)
            {
                WorldoutlineController.Self.HideAni(ac, 0.5f);
            }
            else
            {
                WorldoutlineControllerMobile.Self.HideAni(ac, 0.5f);
            }
        }
    }
}
