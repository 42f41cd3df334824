/*
 * Renders one card view and animates it. When enabled, it finds its child widgets by fixed paths
 * under tran_CardData and creates a gray material. SetCardBaseData then fills the portrait, frame,
 * quality, stats, tech points, trait badges, feature tags and effect icons from a CardProperty and
 * the GameStaticData tables. The effect area switches between a row of icons and a list of
 * detailed NewCardEffItem views, both built from the comma-separated EffectId. Graying swaps the
 * material on every active Image on the card and dims five texts. The DOTween methods move, scale
 * and fade the card, and any method reusing a sequence field kills the running one first.
 */
using BrinoVex;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
using Zero;
using System.Collections.Generic;
using Lorlania;

namespace GalneDor
{
    public class NewCardItem : AView
    {
        /// <summary>
        /// Rect信息
        /// </summary>
        public RectTransform rectTran;
        /// <summary>
        /// 卡牌
        /// </summary>
        public CanvasGroup canvasGroup;
        /// <summary>
        /// Root node found at tran_CardData; SetTranCardBgScale scales it without touching the
        /// card's own transform.
        /// </summary>
        public GameObject tranCardBg;
        /// <summary>
        /// Resolved from the same child as img_icon, so the clickable area is the portrait itself.
        /// </summary>
        public Button iconBtn;
        /// <summary>
        /// 卡牌头像
        /// </summary>
        public Image img_icon;
        /// <summary>
        /// 边框
        /// </summary>
        public Image img_kuang;
        /// <summary>
        /// 左上角品质图
        /// </summary>
        public Image img_quality;
        /// <summary>
        /// 战略类型
        /// </summary>
        public Image img_att_type;
        /// <summary>
        /// 战略类型下的科技点
        /// </summary>
        public GameObject tran_img_science;
        /// <summary>
        /// 装备的各种属性（卡牌在卡牌详情和卡牌制作的界面左上角）
        /// </summary>
        public GameObject tran_list_xiedaiwu;
        /// <summary>
        /// Template object that SetCardXieDai clones once per badge into tran_list_xiedaiwu.
        /// </summary>
        public GameObject tran_xiedaiGo;
        /// <summary>
        /// 卡牌名子
        /// </summary>
        public TextMeshProUGUI text_name;
        /// <summary>
        /// 卡牌描述
        /// </summary>
        public TextMeshProUGUI text_title;
        /// <summary>
        /// 攻击值
        /// </summary>
        public TextMeshProUGUI text_atk;
        /// <summary>
        /// 当类型为战略是不显示攻击值和血量，切显示不一样的UI，所以对文本和图片进行了区分，血量
        /// </summary>
        public TextMeshProUGUI text_hp;
        /// <summary>
        /// 费用
        /// </summary>
        public TextMeshProUGUI text_cost;
        /// <summary>
        /// 攻击图片
        /// </summary>
        public GameObject tran_back_atk;
        /// <summary>
        /// 血量图片
        /// </summary>
        public GameObject tran_back_hp;
        /// <summary>
        /// 卡牌特征
        /// </summary>
        protected GameObject tran_list_Feature;
        /// <summary>
        /// Template for feature tags, cloned by InsObj into tran_list_Feature with its first
        /// child's text set to the feature.
        /// </summary>
        protected GameObject tran_img_featureItem;
        /// <summary>
        /// 卡牌效果详细内容
        /// </summary>
        public GameObject tran_list_EffInfo;
        /// <summary>
        /// 卡牌效果
        /// </summary>
        public GameObject tran_list_Eff;
        /// <summary>
        /// Template cloned once per effect ID into tran_list_Eff by SetEffIconsData; its child at
        /// index 1 holds the icon Image.
        /// </summary>
        public GameObject eff_icon_go;
        /// <summary>
        /// Prefab passed to ViewFactory.Create for each detailed effect entry in tran_list_EffInfo.
        /// </summary>
        public GameObject eff_item;
        /// <summary>
        /// Tracks the detailed effect views created by SetCardEffect; ClearEffList empties it
        /// together with the objects under tran_list_EffInfo.
        /// </summary>
        public List<NewCardEffItem> effinfoList = new List<NewCardEffItem>();
        /// <summary>
        /// Each feature tag created in SetCardBaseData is appended here.
        /// </summary>
        protected List<GameObject> featureItemList = new List<GameObject>();
        /// <summary>
        /// 存储装备数据，头像装备
        /// </summary>
        public List<GameObject> xiedaiList = new List<GameObject>();
        /// <summary>
        /// 卡牌置灰所用材质
        /// </summary>
        public Material material;
        /// <summary>
        /// Copy of the "simhei SDF CardNumNormal" material made in ElementInit.
        /// </summary>
        public Material nomalMaterial;
        public Material grayMaterial;
        /// <summary>
        /// Portrait key last set by SetCardBaseData or CardDataUpdate; it is used with cardData.Id
        /// to look up the Card row.
        /// </summary>
        public string cardIconName = "";
        /// <summary>
        /// Card whose data is shown; SetCardBaseData sets it, and CardDataUpdate, SetCardXieDai,
        /// SetCardEffect, GetPromotionData and SetEffIconsData all read it, so they need
        /// SetCardBaseData to have run.
        /// </summary>
        public Lorlania.CardProperty cardData;
        /// <summary>
        /// Anchored position recorded by SetCardPosition; the click animations reset the card to
        /// it. Before SetCardPosition runs it is the default (0,0).
        /// </summary>
        private Vector2 CardAnchorPos;
        /// <summary>
        /// quenceAni and quence are shared by SetCardPosition and the click and show animations;
        /// each of these methods kills the old sequence before replacing it, so starting one cuts
        /// off the other's tween.
        /// </summary>
        Sequence quenceAni;
        Sequence quence;
        /// <summary>
        /// Used only by the CardShowAni overload that rebinds data between fade-out and fade-in.
        /// </summary>
        private Sequence showQuence;
        /// <summary>
        /// Separate sequences for the entry move and the detail placement, so those animations do
        /// not interrupt tweens held in quence or quenceAni.
        /// </summary>
        private Sequence enterQuence;
        private Sequence detailPosAni;
        /// <summary>
        /// Empty virtual hook that subclasses may override.
        /// </summary>
        protected virtual void InitData()
        {
        }
        protected override void OnInit(object data)
        {
            base.OnInit(data);
        }

        /// <summary>
        /// Runs every time the object becomes active, so the widget references and the materials
        /// are looked up and created again on each enable.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            // Must come before ElementInit and before any SetCardBaseData call, because every
            // other method dereferences the fields assigned here.
            FindElement();
            ElementInit();
        }
        /// <summary>
        /// 找到信息组件
        /// </summary>
        public void FindElement()
        {
            // Paths are relative to this object; FindChild comes from the base view.
            rectTran = gameObject.GetComponent<RectTransform>();
            canvasGroup = gameObject.GetComponent<CanvasGroup>();

            // Every later path starts with tran_CardData, the card's visual root.
            tranCardBg = FindChild("tran_CardData");

            iconBtn = FindChild<Button>("tran_CardData/tran_img_coin");
            img_icon = FindChild<Image>("tran_CardData/tran_img_coin");
            img_kuang = FindChild<Image>("tran_CardData/tran_img_kuang");
            img_quality = FindChild<Image>("tran_CardData/tran_img_quality");
            img_att_type = FindChild<Image>("tran_CardData/tran_CardUI/tran_img_Att_Type");

            // Its children are the tech-point slots that SetCardBaseData fills by index.
            tran_img_science = FindChild("tran_CardData/tran_CardUI/tran_img_science");
            tran_list_xiedaiwu = FindChild("tran_CardData/tran_CardUI/tran_list_xiedaiwu");
            tran_xiedaiGo = FindChild("tran_CardData/tran_CardUI/xiedaiItem");

            text_name = FindChild<TextMeshProUGUI>("tran_CardData/tran_CardUI/tran_text_name");
            text_title = FindChild<TextMeshProUGUI>("tran_CardData/tran_CardUI/tran_text_title");

            text_atk = FindChild<TextMeshProUGUI>("tran_CardData/tran_CardUI/tran_img_back_atk/tran_text_ATK");
            text_hp = FindChild<TextMeshProUGUI>("tran_CardData/tran_CardUI/tran_img_back_hp/tran_text_HP");

            text_cost = FindChild<TextMeshProUGUI>("tran_CardData/tran_CardUI/tran_text_Cost");

            tran_back_atk = FindChild("tran_CardData/tran_CardUI/tran_img_back_atk");
            tran_back_hp = FindChild("tran_CardData/tran_CardUI/tran_img_back_hp");

            tran_list_Feature = FindChild("tran_CardData/tran_CardUI/tran_list_feature");
            tran_img_featureItem = FindChild("tran_CardData/tran_CardUI/tran_Img_featureItem");

            // tran_list_EffInfo holds the detailed effect list and tran_list_Eff (tran_EffInfoGo)
            // holds the compact icon row; SetEffShowWholeOrPart shows one and hides the other.
            tran_list_EffInfo = FindChild("tran_CardData/tran_CardEffInfo/tran_list_EffInfo");
            tran_list_Eff = FindChild("tran_CardData/tran_CardEffInfo/tran_EffInfoGo");

            eff_icon_go = FindChild("tran_CardData/tran_CardEffInfo/tran_img_icon_go");
            eff_item = FindChild("tran_CardData/tran_CardEffInfo/UI_EffItem");
        }
        /// <summary>
        /// 字段初始化
        /// </summary>
        public virtual void ElementInit()
        {
            // new Material copies the loaded asset, so changes to it do not touch the shared
            // asset. A new copy is made on every enable.
            material = new Material(ResMgr.Ins.Load<Material>("ui_art/material.ab", "UIGrayETC.mat"));
            nomalMaterial = new Material(ResMgr.Ins.Load<Material>("font.ab", "simhei SDF CardNumNormal.mat"));
        }

        /// <summary>
        /// Calls the base update, then writes a debug line on each call.
        /// </summary>
        public override void M_Update()
        {
            base.M_Update();
            Debug.Log("++++++++++++CardItem UpDate+++++++++++");
        }

        protected override void OnDisable()
        {
            base.OnDisable();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
        /// <summary>
        /// 切换卡牌详情头像
        /// </summary>
        public void CardDataUpdate(string iconName)
        {
            // Stored before the lookup, so cardIconName changes even if the lookup below fails.
            cardIconName = iconName;
            // Cversion of the Card row for this card and portrait picks which version of the icon
            // CardDataTool loads; cardData must already be set.
            string upLevel = GameStaticData.GetCardBase(cardData.Id, iconName).Cversion;
            img_icon.sprite = CardDataTool.GetCardIcon<Sprite>(upLevel, iconName, 0);
        }

        /// <summary>
        /// 卡牌移动时减淡图片
        /// </summary>
        /// <param name="alphaNum"></param>
        public void setGameObjectAlpha(float alphaNum)
        {
            // Does nothing when alpha is unchanged, which avoids another full material pass over
            // the children on repeated calls.
            if (canvasGroup.alpha != alphaNum)
            {
                canvasGroup.alpha = alphaNum;
                // Only an exact alpha of 1 restores normal materials; any other value, for example
                // 0.6 while dragging, grays the card.
                if (alphaNum == 1)
                {
                    SetMaterialIsGray(false);
                }
                else
                {
                    SetMaterialIsGray(true);
                }
            }
        }
        /// <summary>
        /// 通过数据（cardData）和头像（iconName）设置卡牌的UI
        /// </summary>
        /// <param name="cardData"></param>
        /// <param name="iconName"></param>
        public void SetCardBaseData(CardProperty cardData, string iconName)
        {
            // Stored first, because SetCardXieDai and the effect methods called later read
            // this.cardData, not the parameter.
            this.cardData = cardData;

            cardIconName = iconName;
            // The Card row selected by id and portrait supplies the frame ID below.
            Card card = GameStaticData.GetCardBase(cardData.Id, iconName);

            //卡牌头像设置
            img_icon.sprite = CardDataTool.GetCardIcon<Sprite>(GameStaticData.GetCardBase(cardData.Id, iconName).Cversion, iconName, 0);
            // Frame sprite name is the box ID plus ".png" in the kuang bundle.
            img_kuang.sprite = ResMgr.Ins.Load<Sprite>("card/kuang.ab", CardDataTool.GetCardBoxID(card) + ".png");
            //==========卡牌详情
            text_atk.color = new Color(1, 1, 1);
            text_hp.color = new Color(1, 1, 1);
            text_cost.color = new Color(1, 1, 1);
            text_name.color = new Color(1, 1, 1);
            text_title.color = new Color(1, 1, 1);
            text_name.text = GameStaticData.GetCardPropLangName(cardData.Id);
            text_title.text = GameStaticData.GetCardPropLangTitle(cardData.Id);

            text_atk.text = cardData.Attack.ToString();
            text_hp.text = cardData.Health.ToString();
            text_cost.text = cardData.Cost.ToString();
            // Quality icon is hidden when ReraDegree is null, empty or a single space, or when it
            // maps to ID 0. Otherwise an ID such as 3 loads "3.png" from the quality bundle.
            int ReType = CardDataTool.GetQualityID(cardData.ReraDegree);
            if (string.IsNullOrEmpty(cardData.ReraDegree) || cardData.ReraDegree == " " || ReType == 0)
            {
                img_quality.gameObject.SetActive(false);
            }
            else
            {
                img_quality.sprite = ResMgr.Ins.Load<Sprite>("newcard/qualityicon.ab", ReType + ".png");
                img_quality.gameObject.SetActive(true);
            }
            // Type1 "1" cards show the attack and health plates and an attack-type icon. Any other
            // Type1 hides all three and clears the sprite. Name and title are activated here but
            // not deactivated in the other branch.
            if (cardData.Type1 == "1")//人类
            {
                string type3 = "";
                // Type3 "1" maps to the shield icon and "2" to the arrow icon.
                if (cardData.Type3 == "1")
                {
                    type3 = "img_type_shield.png";
                }
                else if (cardData.Type3 == "2")
                {
                    type3 = "img_type_arrow.png";
                }
                img_att_type.sprite = ResMgr.Ins.Load<Sprite>("card/card_l.ab", type3);
                img_att_type.gameObject.SetActive(true);
                text_name.gameObject.SetActive(true);
                text_title.gameObject.SetActive(true);
                tran_back_atk.SetActive(true);
                tran_back_hp.SetActive(true);
            }
            else
            {
                tran_back_atk.SetActive(false);
                tran_back_hp.SetActive(false);

                img_att_type.gameObject.SetActive(false);
                img_att_type.sprite = null;
            }
            //tech      科技点显示
            int techCount = tran_img_science.transform.childCount;
            // No tech string hides every slot.
            if (string.IsNullOrEmpty(cardData.Tech))
            {
                for (int i = 0; i < techCount; i++)
                {
                    tran_img_science.transform.GetChild(i).gameObject.SetActive(false);
                }
            }
            else
            {
                // Tech values are split on '|' and assigned to slots in order. For example "3|5"
                // loads card_tech_3_1.png into slot 0 and card_tech_5_2.png into slot 1, and hides
                // the remaining slots; values beyond the slot count are not shown.
                string[] tech = cardData.Tech.Split('|');
                for (int i = 0; i < techCount; i++)
                {
                    if (i < tech.Length)
                    {
                        string str = "card_tech_" + tech[i] + "_" + (i + 1) + ".png";
                        Sprite sp = ResMgr.Ins.Load<Sprite>("card/card_science.ab", str);
                        tran_img_science.transform.GetChild(i).GetComponent<Image>().sprite = sp;
                        tran_img_science.transform.GetChild(i).gameObject.SetActive(true);
                    }
                    else
                    {
                        tran_img_science.transform.GetChild(i).gameObject.SetActive(false);
                    }
                }
            }


            // Badges are rebuilt before features and effects; SetCardXieDai reads the cardData
            // field set above.
            SetCardXieDai();
            //======特征===================
            ClearFeatureList();
            // Localized features are split on '|' and empty pieces are skipped. For example "A||B"
            // yields two tags, A and B.
            List<string> feaList = new List<string>(GameStaticData.GetCardPropLangFeature(cardData.Id).Split('|'));
            for (int i = 0; i < feaList.Count; i++)
            {
                if (!string.IsNullOrEmpty(feaList[i]))
                {
                    // ClearFeatureList uses Destroy, which Unity defers to the end of the frame,
                    // so old and new tags coexist under the list until then.
                    GameObject item = InsObj(tran_img_featureItem, tran_list_Feature.transform);
                    item.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = feaList[i];
                    item.SetActive(true);
                    featureItemList.Add(item);
                }
            }
            //=======效果================
            SetEffShowWholeOrPart(false);
            // Leaves the card in the normal state: full alpha, default materials and white text.
            SetCardState(true);
        }
        /// <summary>
        /// 设置卡牌的自带属性UI
        /// </summary>
        public void SetCardXieDai()
        {
            //清除
            int count = tran_list_xiedaiwu.transform.childCount;
            // Iterates backwards by index; Destroy is deferred, so the child count does not shrink
            // during the loop.
            for (int i = count - 1; i >= 0; i--)
            {
                Destroy(tran_list_xiedaiwu.transform.GetChild(i).gameObject);
            }
            //人类人员
            if (cardData.Type1.Equals("1"))
            {
                //随军人员
                GameObject itemObj = GameObject.Instantiate(tran_xiedaiGo);
                itemObj.transform.SetParent(tran_list_xiedaiwu.transform);
                itemObj.transform.localScale = Vector3.one;
                itemObj.SetActive(true);
                Image item_img = itemObj.GetComponent<Image>();
                // Type2 "1" or "2" gets the prop01_01 sprite; any other Type2 gets prop01_02.
                if (cardData.Type2.Equals("1")
                    || cardData.Type2.Equals("2"))
                {
                    item_img.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop01_01.png");
                }
                else
                {
                    item_img.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop01_02.png");
                }
            }
            //设备
            else if (cardData.Type1.Equals("2"))
            {
                //随军装置
                GameObject itemObj = GameObject.Instantiate(tran_xiedaiGo);
                itemObj.transform.SetParent(tran_list_xiedaiwu.transform);
                itemObj.transform.localScale = Vector3.one;
                itemObj.SetActive(true);
                Image item_img = itemObj.GetComponent<Image>();
                item_img.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop01_03.png");
            }
            //马克登记
            if (cardData.NumLimit > 0 && cardData.NumLimit != 3)
            {
                GameObject itemObj = GameObject.Instantiate(tran_xiedaiGo);
                itemObj.transform.SetParent(tran_list_xiedaiwu.transform);
                itemObj.transform.localScale = Vector3.one;
                itemObj.SetActive(true);
                Image item_img = itemObj.GetComponent<Image>();
                item_img.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop06.png");
                TextMeshProUGUI item_text = item_img.transform.GetChild(1).GetComponent<TextMeshProUGUI>();
                item_text.text = cardData.NumLimit.ToString();
                item_text.gameObject.SetActive(true);
            }
            //单位
            if (cardData.Type1.Equals("1") && cardData.Type2.Equals("1"))
            {
                GameObject itemObj = GameObject.Instantiate(tran_xiedaiGo);
                itemObj.transform.SetParent(tran_list_xiedaiwu.transform);
                itemObj.transform.localScale = Vector3.one;
                itemObj.SetActive(true);
                Image item_img = itemObj.GetComponent<Image>();
                item_img.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop02_01.png");
            }
            //规模
            if (cardData.Forces > 0)
            {
                GameObject itemObj = GameObject.Instantiate(tran_xiedaiGo);
                itemObj.transform.SetParent(tran_list_xiedaiwu.transform);
                itemObj.transform.localScale = Vector3.one;
                itemObj.SetActive(true);
                Image item_img = itemObj.GetComponent<Image>();
                Image item_img2 = itemObj.transform.GetChild(0).GetComponent<Image>();
                item_img2.gameObject.SetActive(true);
                item_img.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop04_01.png");
                string str = "img_cardrightpropnum0" + cardData.Forces + ".png";
                item_img2.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", str);
            }
            //品阶要求
            if (!string.IsNullOrEmpty(cardData.PromotionRequire))
            {
                GameObject itemObj = GameObject.Instantiate(tran_xiedaiGo);
                itemObj.transform.SetParent(tran_list_xiedaiwu.transform);
                itemObj.transform.localScale = Vector3.one;
                itemObj.SetActive(true);
                Image item_img = itemObj.GetComponent<Image>();
                item_img.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop05.png");
            }
            //特征
            if (!string.IsNullOrEmpty(cardData.Trait))
            {
                // Each '|'-separated trait must parse as an int, or int.Parse throws. Trait 11
                // gets no badge; any other, say 4, loads img_cardrightprop03_4.png.
                string[] trait = cardData.Trait.Split('|');
                string[] traitNum = cardData.TraitNum.Split('|');
                for (int i = 0; i < trait.Length; i++)
                {
                    if (int.Parse(trait[i]) != 11) //如果不是建筑就添加
                    {
                        string str = "img_cardrightprop03_" + trait[i] + ".png";
                        GameObject itemObj = GameObject.Instantiate(tran_xiedaiGo);
                        itemObj.transform.SetParent(tran_list_xiedaiwu.transform);
                        itemObj.transform.localScale = Vector3.one;
                        itemObj.SetActive(true);
                        Image item_img = itemObj.GetComponent<Image>();
                        item_img.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", str);
                    }
                }
            }
            //装甲
            if (!string.IsNullOrEmpty(cardData.Armor) && int.Parse(cardData.Armor) > 0)
            {
                GameObject itemObj = GameObject.Instantiate(tran_xiedaiGo);
                itemObj.transform.SetParent(tran_list_xiedaiwu.transform);
                itemObj.transform.localScale = Vector3.one;
                itemObj.SetActive(true);
                Image item_img = itemObj.GetComponent<Image>();
                item_img.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop02_03.png");
            }
            //杂兵
            if (!string.IsNullOrEmpty(cardData.Sundry) && int.Parse(cardData.Sundry) > 0)
            {
                GameObject itemObj = GameObject.Instantiate(tran_xiedaiGo);
                itemObj.transform.SetParent(tran_list_xiedaiwu.transform);
                itemObj.transform.localScale = Vector3.one;
                itemObj.SetActive(true);
                Image item_img = itemObj.GetComponent<Image>();
                item_img.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop02_04.png");
            }
        }
        /// <summary>
        /// 清除卡牌特征列表
        /// </summary>
        public void ClearFeatureList()
        {
            // Clears only the tag objects under tran_list_Feature; featureItemList is not touched.
            int count = tran_list_Feature.transform.childCount;
            for (int i = count - 1; i >= 0; i--)
            {
                Destroy(tran_list_Feature.transform.GetChild(i).gameObject);
            }
        }
        /// <summary>
        /// 设置卡牌效果 -是否显示简略信息
        /// </summary>
        /// <param name="showEff"></param>
        public void SetEffShowWholeOrPart(bool showEff)
        {
            // true rebuilds and shows the detailed list and hides the icon row. false shows the
            // icon row, rebuilt from EffectId, and hides the list without destroying its entries.
            if (showEff)
            {
                tran_list_EffInfo.SetActive(true);
                tran_list_Eff.SetActive(false);
                ClearEffList();
                SetCardEffect();
            }
            else
            {
                tran_list_EffInfo.SetActive(false);
                tran_list_Eff.SetActive(true);
                SetEffIconsData();
            }
        }

        /// <summary>
        /// 清空原有的效果
        /// </summary>
        public void ClearEffList()
        {
            // effinfoList is cleared only when tran_list_EffInfo has children, so it stays in step
            // with the objects destroyed here.
            if (tran_list_EffInfo.transform.childCount > 0)
            {
                for (int i = tran_list_EffInfo.transform.childCount - 1; i >= 0; i--)
                {
                    Destroy(tran_list_EffInfo.transform.GetChild(i).gameObject);
                }
                effinfoList.Clear();
            }
        }

        /// <summary>
        /// 遍历卡牌的EffectId加载卡牌效果到这个数据里
        /// </summary>
        public void SetCardEffect()
        {
            if (!string.IsNullOrEmpty(cardData.EffectId))
            {
                // Effect IDs are comma-separated, unlike the '|' used by the other card fields;
                // each piece must parse as an int.
                string[] EffectID = cardData.EffectId.Split(',');
                //效果

                foreach (string str in EffectID)
                {
                    CardPropertyEffect cardEff = GameStaticData.GetCardPropEff(int.Parse(str));

                    // ViewFactory creates each entry as a child of the detail list. SetData,
                    // SetTranBackPos and IsShow run in that order on every new item.
                    NewCardEffItem cardEffItem = ViewFactory.Create<NewCardEffItem>(eff_item, tran_list_EffInfo.transform);
                    cardEffItem.transform.localScale = Vector3.one;
                    cardEffItem.SetData(cardEff);
                    cardEffItem.SetTranBackPos();
                    cardEffItem.IsShow = true;

                    effinfoList.Add(cardEffItem);
                }
            }
            else
            {
                // With no effects, any items still tracked are hidden rather than destroyed. After
                // ClearEffList the list is usually empty already.
                for (int i = 0; i < effinfoList.Count; i++)
                {
                    effinfoList[i].IsShow = false;
                }
            }
        }

        /// <summary>
        /// 获取卡牌需求晋升得字符（（x以及以下）有特征“x”的战争机器/（x以及以下）有特征“x”的单位/）
        /// </summary>
        /// <returns></returns>
        public string GetPromotionData()
        {
            // Returns an empty string if the promotion type is neither 1 nor 2.
            string str = "";
            CardPropertyLanguage cardlang = GameStaticData.GetCardPropertyLanguage(cardData.Id);
            string[] prom;
            // Reads PromotionRequire when the language is CH and PromotionRequireEn for any other
            // language. Both are split on ':' into type and payload.
            if (GameStaticData.language == LanguageENUM.CH)
            {
                prom = cardlang.PromotionRequire.Split(':');
            }
            else
            {
                prom = cardlang.PromotionRequireEn.Split(':');
            }

            int promType = int.Parse(prom[0]);
            int levelID = 0;
            List<string> feaList = new List<string>();
            // Type 1 payload is "level-featureA|featureB". For example "1:2-X|Y" sets levelID 2
            // and features [X, Y]; the part after '-' must exist or indexing throws.
            if (promType == 1)
            {
                string[] levelFea = prom[1].Split('-');
                string[] dantiFea = levelFea[1].Split('|');
                levelID = int.Parse(levelFea[0]);
                feaList = new List<string>(dantiFea);
            }
            else if (promType == 2)
            {
                feaList = new List<string>();
                feaList.Add(prom[1]);
            }
            // Computed for every type, although only the type-1 text uses it.
            string levelStr = CardDataTool.GetLevelProm(levelID);
            if (promType == 1)
            {
                if (GameStaticData.language == LanguageENUM.CH)
                {
                    // For features [X, Y] and level text L, this builds "由任意L的特征为<X>或<Y>晋升". The
                    // English branch builds "Promote from any characteristic of L to <X> or <Y> ".
                    str = "由任意" + levelStr + "的特征为<";
                    for (int i = 0; i < feaList.Count; i++)
                    {
                        if (i > 0)
                        {
                            str += ">或<";
                        }
                        str += feaList[i];
                    }
                    str += ">晋升";
                }
                else
                {
                    str = "Promote from any characteristic of " + levelStr + " to <";
                    for (int i = 0; i < feaList.Count; i++)
                    {
                        if (i > 0)
                        {
                            str += "> or <";
                        }
                        str += feaList[i];
                    }
                    str += "> ";
                }
            }
            if (promType == 2)//不同品阶
            {
                // For the single entry Z, this builds "由Z晋升" in Chinese or "Promoted by Z" in
                // English.
                if (GameStaticData.language == LanguageENUM.CH)
                {
                    str = "由";
                    for (int i = 0; i < feaList.Count; i++)
                    {
                        if (i > 0)
                        {
                            str += "或";
                        }
                        str += feaList[i];
                    }
                    str += "晋升";
                }
                else
                {
                    str = "Promoted by ";
                    for (int i = 0; i < feaList.Count; i++)
                    {
                        if (i > 0)
                        {
                            str += " or ";
                        }
                        str += feaList[i];
                    }
                }
            }
            return str;
        }
        /// <summary>
        /// 设置卡牌部分效果的效果图标
        /// </summary>
        public void SetEffIconsData()
        {
            string str = cardData.EffectId;
            string[] EffectID;

            //清除原有icon
            if (tran_list_Eff.transform.childCount > 0)

            {
                for (int i = tran_list_Eff.transform.childCount - 1; i >= 0; i--)
                {
                    Destroy(tran_list_Eff.transform.GetChild(i).gameObject);
                }
            }

            if (str == "" || str == null) return;
            EffectID = str.Split(',');
            //添加
            for (int i = 0; i < EffectID.Length; i++)
            {
                var Item = GameObject.Instantiate(eff_icon_go);
                Item.transform.SetParent(tran_list_Eff.transform);
                Item.SetActive(true);
                // Icons are drawn slightly enlarged at 1.05, and z is zeroed so the clone sits
                // flat in the row after SetParent.
                Item.transform.localScale = Vector3.one * 1.05f;
                //使their的Z轴上变为0
                Item.transform.localPosition = new Vector3(Item.transform.localPosition.x, Item.transform.localPosition.y, 0);
                // Icon Image is the clone's child at index 1, so SetEffSprite's parent lookup
                // targets the whole cloned icon.
                SetEffSprite(Item.transform.GetChild(1).GetComponent<Image>(), EffectID[i]);
            }
        }

        /// <summary>
        /// 设置卡牌icon
        /// </summary>
        /// <param name="eff_icon"></param>
        /// <param name="str"></param>
        public void SetEffSprite(Image eff_icon, string str)
        {
            // Effect ID is parsed and looked up, and the first '|' segment of its EffectFeature is
            // mapped by GetEffName to a type code string.
            string type = CardDataTool.GetEffName(GameStaticData.GetCardPropEff(int.Parse(str)).EffectFeature.Split('|')[0]);
            // Codes 13 to 17 load qidong, 8 loads chixu, 9 loads chufa, and 7, 12 and 25 load
            // guanghuan. Code 10 hides the whole icon. Any other code leaves the clone exactly as
            // copied from the template.
            if (type == "13" || type == "14" || type == "15" || type == "16" || type == "17")
            {
                //起动
                eff_icon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "qidong.png");
                eff_icon.transform.parent.gameObject.SetActive(true);
            }
            else if (type == "8")
            {
                //持续
                eff_icon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "chixu.png");
                eff_icon.transform.parent.gameObject.SetActive(true);
            }
            else if (type == "9")
            {
                //触发
                eff_icon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "chufa.png");
                eff_icon.transform.parent.gameObject.SetActive(true);
            }
            else if (type == "7")
            {
                //光环
                eff_icon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "guanghuan.png");
                eff_icon.transform.parent.gameObject.SetActive(true);
            }
            else if (type == "10")
            {
                eff_icon.transform.parent.gameObject.SetActive(false);
            }
            else if (type == "12" || type == "25")
            {
                eff_icon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "guanghuan.png");
                eff_icon.transform.parent.gameObject.SetActive(true);
            }
        }
        /// <summary>
        /// 设置卡牌状态是灰色还是正常
        /// </summary>
        /// <param name="shownormal"></param>
        public void SetCardState(bool shownormal)
        {
            // Normal state is alpha 1 with default materials; gray state is alpha 0.45 with the
            // gray material and dimmed text.
            if (shownormal)
            {
                SetMaterialIsGray(false);
                canvasGroup.alpha = 1;
            }
            else
            {
                SetMaterialIsGray(true);
                canvasGroup.alpha = 0.45f;
            }
        }
        /// <summary>
        /// 设置材质
        /// </summary>
        /// <param name="isGray"></param>
        public void SetMaterialIsGray(bool isGray)
        {
            // GetComponentsInChildren without an argument skips inactive objects, so images that
            // are hidden at this moment keep their previous material.
            List<Image> imgs = new List<Image>(gameObject.GetComponentsInChildren<Image>());
            if (isGray)
            {
                foreach (Image img in imgs)
                {
                    // Every image shares the one material instance built in ElementInit; it is
                    // null if ElementInit has not run.
                    img.material = material;
                }

                // 100/255 is about 0.39, a mid gray, applied to the five main texts only.
                text_atk.color = new Color(100 / 255.0f, 100 / 255.0f, 100 / 255.0f);
                text_hp.color = new Color(100 / 255.0f, 100 / 255.0f, 100 / 255.0f);
                text_cost.color = new Color(100 / 255.0f, 100 / 255.0f, 100 / 255.0f);
                text_name.color = new Color(100 / 255.0f, 100 / 255.0f, 100 / 255.0f);
                text_title.color = new Color(100 / 255.0f, 100 / 255.0f, 100 / 255.0f);
            }
            else
            {
                foreach (Image img in imgs)
                {
                    // A null material makes each Image use the default UI material again.
                    img.material = null;
                }

                text_atk.color = new Color(1, 1, 1);
                text_hp.color = new Color(1, 1, 1);
                text_cost.color = new Color(1, 1, 1);
                text_name.color = new Color(1, 1, 1);
                text_title.color = new Color(1, 1, 1);
            }
        }
        /// <summary>
        /// 切换卡背景缩放比例
        /// </summary>
        public void SetTranCardBgScale(Vector3 vec)
        {
            tranCardBg.transform.localScale = vec;
        }

        /// <summary>
        /// 卡牌位移变量动画
        /// </summary>
        /// <param name="oldPosition"></param>
        /// <param name="position"></param>
        public void SetCardPosition(Vector3 oldPosition, Vector3 position)
        {
            // Sets the card at the target position, records its anchored position for later click
            // animations, then over 0.1 s grows it from scale 0.4 to 0.5, moves it from
            // oldPosition to the target and fades it in.
            float time = 0.1f;

            if (quenceAni != null)
            {
                // quenceAni is killed and replaced with an empty sequence, so any click animation
                // in progress stops here.
                quenceAni.Kill();
            }
            quenceAni = DOTween.Sequence();
            gameObject.transform.position = position;
            CardAnchorPos = gameObject.GetComponent<RectTransform>().anchoredPosition;
            //====================
            if (quence != null)
            {
                quence.Kill();
            }
            quence = DOTween.Sequence();
            gameObject.transform.localScale = Vector3.one * 0.4f;
            quence.Join(gameObject.transform.DOScale(Vector3.one * 0.5f, time));
            // From() makes oldPosition the start value, so the tween ends at the position just
            // assigned.
            quence.Join(gameObject.transform.DOMove(oldPosition, time).From());
            //====================
            canvasGroup.alpha = 0;
            quence.Join(canvasGroup.DOFade(1, time));
            quence.Play();
        }

        /// <summary>
        /// 点击动画
        /// </summary>
        public void ClickCardAlphaAni()
        {
            // Snaps the card back to CardAnchorPos at scale 0.5, then fades it from 0 to 1 over
            // 0.5 s.
            float time = 0.5f;
            if (quence != null)
            {
                quence.Kill();
            }
            // quence stays empty here; it is recreated only so that a running placement tween gets
            // killed.
            quence = DOTween.Sequence();
            gameObject.GetComponent<RectTransform>().anchoredPosition = CardAnchorPos;
            gameObject.transform.localScale = Vector3.one * 0.5f;
            canvasGroup.alpha = 0;
            if (quenceAni != null)
            {
                quenceAni.Kill();
            }
            quenceAni = DOTween.Sequence();
            quenceAni.Join(canvasGroup.DOFade(1, time));
            quenceAni.Play();
        }

        /// <summary>
        /// 点击动画
        /// </summary>
        /// <param name="isClickCol"></param>
        public void ClickCardAnimation(bool isClickCol)
        {
            // Over 0.3 s the card fades out with an InCubic ease while sliding 50 units: down when
            // isClickCol is true and up otherwise. For example, an anchor y of 120 goes to 70 or
            // 170.
            float time = 0.3f;
            if (quence != null)
            {
                quence.Kill();
            }
            quence = DOTween.Sequence();
            gameObject.GetComponent<RectTransform>().anchoredPosition = CardAnchorPos;
            gameObject.transform.localScale = Vector3.one * 0.5f;
            canvasGroup.alpha = 1;
            if (quenceAni != null)
            {
                quenceAni.Kill();
            }
            quenceAni = DOTween.Sequence();
            quenceAni.Join(canvasGroup.DOFade(0, time).SetEase(Ease.InCubic));
            if (isClickCol)
            {
                // OnComplete sits on the slide tween and restores alpha 1 and the stored position,
                // so the card reappears in place when the slide ends.
                quenceAni.Join(gameObject.GetComponent<RectTransform>().DOAnchorPosY(CardAnchorPos.y - 50, time).OnComplete(() =>
                {
                    canvasGroup.alpha = 1;
                    gameObject.GetComponent<RectTransform>().anchoredPosition = CardAnchorPos;
                }));
            }
            else
            {
                quenceAni.Join(gameObject.GetComponent<RectTransform>().DOAnchorPosY(CardAnchorPos.y + 50, time).OnComplete(() =>
                {
                    canvasGroup.alpha = 1;
                    gameObject.GetComponent<RectTransform>().anchoredPosition = CardAnchorPos;
                }));
            }
            quenceAni.Play();
        }

        /// <summary>
        /// 点击动画
        /// </summary>
        public void CardShowAni()
        {
            // Fades the card in from 0 over 0.5 s and sets IsShow to true at the start.
            float time = 0.5f;
            if (quence != null)
            {
                quence.Kill();
            }
            quence = DOTween.Sequence();
            canvasGroup.alpha = 0;
            IsShow = true;
            quence.Join(canvasGroup.DOFade(1, time));
            quence.Play();
        }

        /// <summary>
        /// 点击动画
        /// </summary>
        /// <param name="cardPro"></param>
        /// <param name="cardIcons"></param>
        /// <param name="isshow"></param>
        public void CardShowAni(Lorlania.CardProperty cardPro, string cardIcons, bool isshow = true)
        {
            // Fades out over 0.3 s, swaps in the new data at 0.3 s while the card is invisible,
            // then fades in over 0.5 s starting at 0.3 s, for about 0.8 s in total.
            float time = 0.3f;
            if (quence != null)
            {
                // quence is killed but not recreated; this animation runs entirely in showQuence.
                quence.Kill();
            }
            if (showQuence != null)
            {
                showQuence.Kill();
            }
            showQuence = DOTween.Sequence();
            showQuence.Join(canvasGroup.DOFade(0, time));
            showQuence.InsertCallback(0.3f, () =>
            {
                // The callback rebinds through SetCardBaseData, which resets the effect area to
                // icons, and then applies isshow. Passing true therefore ends on the detailed
                // effect list.
                SetCardBaseData(cardPro, cardIcons);
                SetEffShowWholeOrPart(isshow);
            });
            showQuence.Insert(time, canvasGroup.DOFade(1, 0.5f));
            showQuence.Play();
        }

        /// <summary>
        /// 点击动画
        /// </summary>
        public void CardDetailHideAni()
        {
            // Fades from 1 to 0 over 0.5 s; IsShow becomes false only after the fade completes.
            float time = 0.5f;
            if (quence != null)
            {
                quence.Kill();
            }
            quence = DOTween.Sequence();
            canvasGroup.alpha = 1;
            quence.Join(canvasGroup.DOFade(0, time).OnComplete(() =>
                          {
                              IsShow = false;
                          }));
            quence.Play();
        }
        /// <summary>
        /// 卡牌入场动画
        /// </summary>
        public void ClickCardmoveAnimation(Vector3 pos, bool isClickCol = true)
        {
            // Offsets the card 7 world units above pos when isClickCol is true, or 4.2 below it
            // otherwise. It then moves the card to pos.y while fading in over 0.3 s.
            float time = 0.3f;
            if (enterQuence != null)
            {
                enterQuence.Kill();
            }
            enterQuence = DOTween.Sequence();

            if (isClickCol)
            {
                gameObject.transform.position = new Vector3(pos.x, pos.y + 7, pos.z);
            }
            else
            {
                gameObject.transform.position = new Vector3(pos.x, pos.y - 4.2f, pos.z);
            }
            this.AudoGetComponent<CanvasGroup>().alpha = 0;
            IsShow = true;
            enterQuence.Join(transform.DOMoveY(pos.y, time));
            // When the fade completes, IsShow becomes false again and alpha is forced to 1.
            enterQuence.Join(this.AudoGetComponent<CanvasGroup>().DOFade(1, time).OnComplete(() =>
            {
                IsShow = false;
                this.AudoGetComponent<CanvasGroup>().alpha = 1;
            }));
            enterQuence.Play();
        }

        /// <summary>
        /// Works like SetCardPosition but grows to 0.53 instead of 0.5, uses its own sequence and
        /// does not update CardAnchorPos.
        /// </summary>
        public void SetdetailCardPos(Vector3 oldPosition, Vector3 position)
        {
            float time = 0.1f;

            if (detailPosAni != null)
            {
                detailPosAni.Kill();
            }
            detailPosAni = DOTween.Sequence();
            IsShow = true;
            canvasGroup.alpha = 0;
            gameObject.transform.position = position;
            gameObject.transform.localScale = Vector3.one * 0.4f;
            detailPosAni.Join(gameObject.transform.DOScale(Vector3.one * 0.53f, time));
            detailPosAni.Join(gameObject.transform.DOMove(oldPosition, time).From());
            detailPosAni.Join(canvasGroup.DOFade(1, time));
            detailPosAni.Play();
        }
        /// <summary>
        /// 设置主GameObject名子（日期，字典数值，Gameobject名子）
        /// </summary>
        /// <param name="_index"></param>
        /// <param name="_value"></param>
        public void setName(int _index, float _value)
        {
            // Encodes index and value into the object name. For example setName(3, 1.5f) gives
            // "3_1.5", which getPosID can read back.
            transform.name = _index + "_" + _value;
        }
        /// <summary>
        /// 取得主GameObject中储存的日期ID
        /// </summary>
        /// <param name="_str"></param>
        /// <param name="_pos"></param>
        /// <returns></returns>
        public int getPosID(string _str, int _pos)
        {
            // Splits the name on '_' and parses the piece at _pos, returning -1 when _pos is past
            // the end. For "3_1.5", position 0 gives 3 and position 5 gives -1; position 1 throws
            // because "1.5" is not an int.
            string[] _arr = _str.Split('_');
            if (_arr.Length > _pos)
            {
                return int.Parse(_arr[_pos]);
            }
            return -1;
        }

        ///<summary>
        ///实例化GameObject
        /// </summary> 
        public GameObject InsObj(GameObject _item, Transform _parent)
        {
            // Clones under _parent, then zeroes local rotation and position and sets unit scale,
            // so the clone lines up with its parent whatever the template's transform was.
            GameObject _card = GameObject.Instantiate(_item, _parent);
            _card.transform.localEulerAngles = Vector3.zero;
            _card.transform.localPosition = Vector3.zero;
            _card.transform.localScale = Vector3.one;
            return _card;
        }
    }
}
