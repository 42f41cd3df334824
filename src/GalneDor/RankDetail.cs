/*
 * Fills one leaderboard row from a LadderRank entry: position, avatar, player name and Mmr. It
 * also sets a frame and tier badge derived from the fighter level that the Mmr maps to.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;
using System.Linq;
using Lorlania;
using Zero;

/* 排行榜界面中内容  */

namespace GalneDor
{
    public class RankDetail :  AView
    {
        public Text num;
        public CircleImage head;
        public Text name;// userName
        public Image rank;
        public Image rankBg;
        public Text rankNum;//排名奖励文档 mmr 数量
        private LadderRank ladderRank = new LadderRank();   
        protected override void OnEnable()
        {
            base.OnEnable();
            FindElement();
            ElementInit();
        }
        #region 查找UI
        public void FindElement()
        {
            num = this.FindChild<Text>("rankexp/number");
            head = this.FindChild<CircleImage>("rankexp/head");
            name = this.FindChild<Text>("rankexp/userName");
            rank = this.FindChild<Image>("rankexp/rank");
            rankBg = this.FindChild<Image>("rankexp/rankBg"); 
            rankNum = this.FindChild<Text>("rankexp/rankNum");
        }
        #endregion
        #region 注册事件
        public void ElementInit()
        {
        }
        #endregion
        public void SetData(LadderRank ladder)
        {
            IsShow = true;
            ladderRank = ladder;
            num.text = ladderRank.Rank.ToString();
            // The avatar sprite is named after Bz, e.g. Bz "7" loads "7.png" from the
            // headsmallcoin bundle.
            head.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab", ladderRank.Bz + ".png");
            name.text = ladderRank.Name;
            rankNum.text = ladderRank.Mmr.ToString();

            string mText;
            // The level config is looked up from Mmr, so the frame and badge follow the player's
            // score rather than the list position.
            FighterLevelConfig fightLevel = UserInfoModel.Instance.GetFighterLevelConfigByLevel(ladderRank.Mmr, out mText);
            // Same order as RankCell: a Star containing "1" wins over "2", "4" or "6", and other
            // values fall to head1.
            if (fightLevel.Star.Contains("1"))
            {
                rankBg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/choosecardart/img_profile_imagehead3.png");
            }
            else if (fightLevel.Star.Contains("2") || fightLevel.Star.Contains("4") || fightLevel.Star.Contains("6"))
            {
                rankBg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/choosecardart/img_profile_imagehead2.png");
            }
            else
            { 
                rankBg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/choosecardart/img_profile_imagehead1.png");
            }
            // The parsed Star value keys the badge sprite, e.g. "6" selects entry 6.
            rank.sprite = ChooseDeckControllerNew.Instance.rankSpriteDic[int.Parse(fightLevel.Star)]; 
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
            DestoryGameObject();
        }
    }
}
