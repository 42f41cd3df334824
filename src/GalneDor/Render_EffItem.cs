/*
 * Renders one card effect as a detail block: a background and icon sprite, colored text, and a row
 * of per-keyword icons. SetData splits the effect's feature string on '|'. The first keyword picks
 * the background, icon, colors and text position. Every keyword then gets its own instantiated
 * icon under tran_list. SetPromotion fills the same block with a promotion description built by
 * GetPromotionData from a "type:payload" rule string. ClearTranEffItem destroys the generated
 * children between uses. The tran_* references must be set before OnInit, since DataInit reads
 * components from them.
 */
using System.Collections.Generic;
using Lorlania;
using TMPro;
using UnityEngine;
using Zero;

namespace GalneDor
{
    public class Render_EffItem : BrinoVex.AView
    {

        readonly Vector3 firstPlace = new Vector3(-245f, 0f, 0f);
        readonly Vector3 stepForward = new Vector3(200f, 0f, 0f);

        Transform tran_back;
        Transform tran_effInfoItem;
        Transform tran_img_eff_back;
        Transform tran_img_eff_icon;
        Transform tran_text_Info;
        Transform tran_list;
        Transform tran_effInfoItem1;

        SpriteRenderer img_back;
        SpriteRenderer img_icon;
        TextMeshPro text_info;

        /// <summary>
        /// Scale applied by InsObj to every new copy; SetData overrides it to one for icons.
        /// </summary>
        readonly Vector3 normalizedScale = new Vector3(100, 100, 1);

        System.Action<CardPropertyEffect> onCleckEvent;

        CardPropertyEffect mCardPropertyEffect;

        /// <summary>
        /// The detail block starts hidden; ShowDetail or SetTranBackPos reveals it.
        /// </summary>
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            DataInit();
            tran_back.gameObject.SetActive(false);
        }

        private void DataInit()
        {
            img_back = tran_img_eff_back.GetComponent<SpriteRenderer>();
            img_icon = tran_img_eff_icon.GetComponent<SpriteRenderer>();
            text_info = tran_text_Info.GetComponent<TextMeshPro>();
        }

        public void ShowDetail()
        {
            tran_back.gameObject.SetActive(true);
        }

        public void CloseDetail()
        {
            tran_back.gameObject.SetActive(false);
        }

        /// <summary>
        /// Example: EffectFeature "a|b" gives two segments. The style comes from GetEffName("a"),
        /// and one icon is created for each segment. Split always returns at least one element, so
        /// effs[0] exists even for an empty string.
        /// </summary>
        public void SetData(CardPropertyEffect cardPropertyEffect)
        {
            mCardPropertyEffect = cardPropertyEffect;
            string[] effs = cardPropertyEffect.EffectFeature.Split('|');
            Color goalColor = Color.white;
            Color IconColor = Color.white;
            string goalmainEff = CardDataTool.GetEffName(effs[0]);
            // Keywords 13 to 17 share one style. A keyword matching none of the branches keeps the
            // previous sprites and icon visibility, and uses white for text and icons.
            if (goalmainEff=="13"|| goalmainEff == "14" || goalmainEff == "15" || goalmainEff == "16" || goalmainEff == "17")
            {
                img_back.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "qidong_bgd.png");
                img_icon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "qidong.png");
                goalColor = FightStaticData.color_effect_qidong_text;
                IconColor = FightStaticData.color_effect_qidong_icon;
                img_icon.gameObject.SetActive(true);
            }
            else if (goalmainEff == "8")
            {
                img_back.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "chixu_bgd.png");
                img_icon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "chixu.png");
                goalColor = FightStaticData.color_effect_chixu_text;
                IconColor = FightStaticData.color_effect_chixu_icon;
                img_icon.gameObject.SetActive(true);
            }
            else if (goalmainEff == "9")
            {
                img_back.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "chufa_bgd.png");
                img_icon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "chufa.png");
                goalColor = FightStaticData.color_effect_chufa_text;
                IconColor = FightStaticData.color_effect_chufa_icon;
                img_icon.gameObject.SetActive(true);
            }
            else if (goalmainEff == "7")
            {
                img_back.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "guanghuan_bgd.png");
                img_icon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "guanghuan.png");
                goalColor = FightStaticData.color_effect_guanghuan_text;
                IconColor = FightStaticData.color_effect_guanghuan_icon;
                img_icon.gameObject.SetActive(true);
            }
            else if (goalmainEff == "10") 
            {
                img_back.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "qidong_bgd.png");
                img_icon.gameObject.SetActive(false);
                goalColor = FightStaticData.color_effect_qidong_text;
                IconColor = FightStaticData.color_effect_qidong_icon;
            }
            else if(goalmainEff == "12" || goalmainEff == "25")
            {
                img_back.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "guanghuan_bgd.png");
                img_icon.gameObject.SetActive(false);
                goalColor = FightStaticData.color_effect_guanghuan_text;
                IconColor = FightStaticData.color_effect_guanghuan_icon;
            }

            // With no icon, the text sits at x 0; otherwise it shifts to x 74 to clear the icon.
            if (goalmainEff == "10"||goalmainEff== "12" || goalmainEff == "25")
            {
                text_info.rectTransform.localPosition = new Vector3(0, -60, 0);
            }
            else
            {
                text_info.rectTransform.localPosition = new Vector3(74, -60, 0);
            }

            text_info.color = goalColor;
            text_info.text = GameStaticData.language == LanguageENUM.EN ? cardPropertyEffect.EffectEn : cardPropertyEffect.Effect;

            // Icons are appended to tran_list without clearing it first, so call ClearTranEffItem
            // before reusing this block, or icons from the earlier effect remain. The icon bundle
            // switches with the language, like the text above.
            for (int i = 0; i < effs.Length; i++)
            {
                string effname = CardDataTool.GetEffName(effs[i]);
                Sprite iconspr = ResMgr.Ins.Load<Sprite>(GameStaticData.language == LanguageENUM.EN ? "card/effinfoiconen.ab" : "card/effinfoicon.ab", effname + ".png");
                GameObject effInfoItem = InsObj(tran_effInfoItem.gameObject, tran_list);
                UnityEngine.UI.Image img = effInfoItem.transform.GetComponent<UnityEngine.UI.Image>();
                RectTransform img_rect = effInfoItem.GetComponent<RectTransform>();
                img.color = IconColor;
                img.sprite = iconspr;
                img.SetNativeSize();
                // Overrides the 100×100 scale set by InsObj, so the native-size icon shows at its
                // own size.
                img_rect.localScale = Vector3.one;
                effInfoItem.SetActive(true);
            }
        }

        /// <summary>
        /// Uses the promotion rule for the text and the promotion class for the level label.
        /// </summary>
        public void SetPromotion(CardProperty promotion)
        {
            img_back.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "guanghuan_bgd.png");
            img_icon.sprite = ResMgr.Ins.Load<Sprite>("newcard/efficon/btn_cardeff_jinsheng.png");
            text_info.SetText(GetPromotionData(promotion));
            TextMeshPro promotionText = FindChild<TextMeshPro>("promotionText");
            promotionText.SetText(CardDataTool.GetLevelProm(promotion.PromotionClass));
            // After reparenting, the label is a child of tran_list, so ClearTranEffItem destroys
            // it too.
            promotionText.transform.SetParent(tran_list.transform);
            promotionText.gameObject.SetActive(true);
        }

        /// <summary>
        /// Walks from the last child to the first. Destroy takes effect at the end of the frame, so
        /// childCount stays the same during the loop.
        /// </summary>
        public void ClearTranEffItem()
        {
            if (tran_list.childCount > 0)
            {
                for (int i = tran_list.childCount - 1; i >= 0; i--)
                {
                    Object.Destroy(tran_list.GetChild(i).gameObject);
                }
            }
        }


        /// <summary>
        /// Has the same effect as ShowDetail: it only activates the background.
        /// </summary>
        public void SetTranBackPos()
        {
            tran_back.gameObject.SetActive(true);
        }

        /// <summary>
        /// Copies _item under _parent with zero local rotation and the 100×100 scale.
        /// </summary>
        public GameObject InsObj(GameObject _item, Transform _parent)
        {
            GameObject go = UnityEngine.Object.Instantiate<GameObject>(_item, _parent);
            go.transform.localEulerAngles = Vector3.zero;
            go.transform.localScale = normalizedScale;
            return go;
        }

        /// <summary>
        /// Example: "2" → 2.2, "5" → 1.4, "20" → 2.2, and "x" → 2.2 after the parse exception is
        /// swallowed.
        /// </summary>
        float GetWidth(string str)
        {
            try
            {
                int _num = int.Parse(str);
                if (_num >= 0 && _num <= 3)
                {
                    return 2.2f;
                }
                else if (_num >= 4 && _num <= 12)
                {
                    return 1.4f;
                }
            }
            catch
            {

            }
            return 2.2f;
        }

        /// <summary>
        /// Type 1 rules look like "1:3-A|B": priority 3 and names A and B, giving "由任意" + level(3)
        /// + "的特征为&lt;A&gt;或&lt;B&gt;晋升". Type 2 rules look like "2:X", giving "由X晋升". Any other
        /// type returns an empty string. A colon inside the payload cuts it short, since only
        /// proms[1] is read.
        /// </summary>
        public string GetPromotionData(CardProperty cardData)
        {
            string str = "";
            string[] proms = cardData.PromotionRequire.Split(':');
            int promType = int.Parse(proms[0]);
            int _priority = 0;
            List<string> promNames = new List<string>();
            if (promType == 1)
            {
                string[] proms2 = proms[1].Split('-');
                string[] proms3 = proms2[1].Split('|');
                _priority = int.Parse(proms2[0]);
                promNames = new List<string>(proms3);
            }
            else if (promType == 2)
            {
                promNames = new List<string>();
                promNames.Add(proms[1]);
            }

            // For type 2, _priority stays 0, so this level string is computed but not used.
            string levelStr = CardDataTool.GetLevelProm(_priority);

            if (promType == 1)
            {
                str = "由任意" + levelStr + "的特征为<";
                for (int i = 0; i < promNames.Count; i++)
                {
                    if (i > 0)
                    {
                        str += ">或<";
                    }
                    str += promNames[i];
                }
                str += ">晋升";
            }
            if (promType == 2)
            {
                str = "由";
                for (int i = 0; i < promNames.Count; i++)
                {
                    if (i > 0)
                    {
                        str += "或";
                    }
                    str += promNames[i];
                }
                str += "晋升";
            }

            return str;
        }
    }
}
