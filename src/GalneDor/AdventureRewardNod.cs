/*
 * Shows one reward entry. On enable it binds its background, icon and count widgets. SetData looks
 * up the item's config, picks a background variant from the item's grade, loads both sprites and
 * activates the object. ResetData hides it again.
 */
using UnityEngine;
using BrinoVex;
using UnityEngine.UI;
using Zero;
namespace GalneDor
{
    public class AdventureRewardNod: AView
    {
        
        public Image bgImage;
        
        public Image ico; 
        
        public Text num;

        protected override void OnEnable()
        {
            base.OnEnable();
            FindElement();
        }

        public void FindElement()
        {
            bgImage = this.FindChild<Image>("rewardBg");
            ico = this.FindChild<Image>("rewardBg/rewardIco");
            num = this.FindChild<Text>("rewardNumBg/rewardNum");
        }

        public void SetData(int id,int itemnum)
        {
            // Unknown ids return early, leaving the node's widgets and active state as they were.
            if (!GameStaticData.propItemConfigDic.ContainsKey(id))
            {
                return;
            }

            string[] levelName = {"黄铜", "铸银", "黄金", "宝钻"};
            int sname = 0;

            // The loop starts at index 1, so a grade that matches the first name, or matches none,
            // keeps index 0. For example, a match on the third name loads
            // "adventure_award_btm2.png".
            for (int i = 1; i < levelName.Length; i++)
            {
                if (levelName[i].Equals(GameStaticData.propItemConfigDic[id].reraDegree))
                {
                    sname = i;
                }
            }

            Sprite btmimg = ResMgr.Ins.Load<Sprite>("ui_art/adventure.ab", "adventure_award_btm"+sname.ToString()+".png");
            Sprite icoimg = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", 
                GameStaticData.propItemConfigDic[id].icon + ".png");
            // The sprites are swapped only when both loads succeed, but the count text and
            // activation happen either way.
            if (icoimg && btmimg)
            {
                bgImage.sprite = btmimg;
                ico.sprite = icoimg;
            }
            num.text = itemnum.ToString();
            gameObject.SetActive(true);
        }

        public void ResetData()
        {
            gameObject.SetActive(false);
        }
    }
}
