/*
 * Fills one tier row under the ranking panel from a fighter level config. It shows the reward item
 * icon and count, the level description, a frame picked from the star value, and the tier badge
 * from ChooseDeckControllerNew's sprite table. FindElement must bind the widgets, as OnEnable
 * does, before SetRankData runs.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;
using System.Linq;
using Lorlania;
using Zero;

/* 排行榜界面中rank下方的区域  */
namespace GalneDor
{
    public class RankCell : AView
    {
        public CanvasGroup rankexpCanvas;
        public Image levelImg;
        public Text levelTxt;
        public Text levelName;
        public Image levelBg;
        public GameObject rewardGo;//可领取.
        public Image rewardImg;
        public Text rewardNum;
        public GameObject receivedGo;//领取完成.
        private FighterLevelConfig fightLevel = new FighterLevelConfig(); 
        
        protected override void OnEnable()
        {
            base.OnEnable();
            FindElement();
            ElementInit(); 
        }

        #region 查找UI
        public void FindElement()
        {
            rankexpCanvas = this.FindChild<CanvasGroup>("rankexp");
            levelImg = this.FindChild<Image>("rankexp/levelImg");
            levelTxt = this.FindChild<Text>("rankexp/level");
            levelName = this.FindChild<Text>("rankexp/levelName");
            rewardGo = FindChild("rewardBg");
            rewardImg = this.FindChild<Image>("rewardBg/levelImg");
            rewardNum = this.FindChild<Text>("rewardBg/level");
            receivedGo = FindChild("received");
            levelBg = this.FindChild<Image>("rankexp/bg");
        }
        #endregion

        #region 注册事件
        public void ElementInit()
        {
        }
        #endregion

        //设置等级数据
        public void SetRankData(FighterLevelConfig levelConfig)
        { 
            IsShow = true;
            fightLevel = levelConfig;
            // Every call resets the row to a visible, claimable state: full alpha, reward shown,
            // received mark hidden.
            rankexpCanvas.alpha = 1f;
            rewardGo.SetActive(true);
            receivedGo.SetActive(false); 
            // Only the first comma-separated reward entry is shown. It is split on ':' into item
            // id and count, e.g. "1001:5,2002:1" gives id 1001 and the text "5".
            string[] result = fightLevel.Reward.Split(',')[0].Split(':');
            int idKey = int.Parse(result[0]);
            // When the item id is not configured, the method returns here, before the level texts
            // and sprites below are set.
            if (!GameStaticData.propItemConfigDic.ContainsKey(idKey))
            { 
                return;
            }
            PropItemConfig propItemConfig = GameStaticData.propItemConfigDic[idKey];
            rewardImg.sprite =   ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", propItemConfig.icon + ".png");
            rewardNum.text = result[1];

            levelTxt.text = fightLevel.Description;
            levelName.text = GameStaticData.GetWordValue(743)+" "+ fightLevel.Description;
            // The checks run in order, so any Star containing "1" (e.g. "12") gets head3. A Star
            // with "2", "4" or "6" but no "1" gets head2, and others such as "3" get head1.
            if (fightLevel.Star.Contains("1"))
            {
                levelBg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/choosecardart/img_profile_imagehead3.png");
            }
            else if (fightLevel.Star.Contains("2")|| fightLevel.Star.Contains("4")|| fightLevel.Star.Contains("6"))
            {
                levelBg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/choosecardart/img_profile_imagehead2.png");
            }
            else
            {
                levelBg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/choosecardart/img_profile_imagehead1.png");

            }

            // Star is parsed as an integer and used as the key, e.g. "4" selects rankSpriteDic[4].
            levelImg.sprite = ChooseDeckControllerNew.Instance.rankSpriteDic[int.Parse( fightLevel.Star)];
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
