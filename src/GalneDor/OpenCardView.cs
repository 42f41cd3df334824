/*
 * Fills a card view from a CardProperty and manages its icon press callbacks and entry animation.
 * OnEnable runs FindElement, which looks up the child renderers and texts by fixed paths.
 * SetCardBaseData, which needs those lookups, stores cardData and the callbacks. It then sets
 * icon, frame, quality, texts and tech icons, and clears and rebuilds the effect renderers, the
 * badge column and the feature items. ElementInit attaches pointer down/up handlers to the icon
 * that call the stored callbacks. SetCardPosition moves the card and restarts its scale and fade
 * tweens.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.EventSystems;
using BrinoVex;
using DG.Tweening;
using Lorlania;
using TMPro;
using UnityEngine;
using Zero;

namespace GalneDor
{
    public class OpenCardView : AView
    {
        public RectTransform rectTran;
        public SpriteRenderer img_icon;
        public SpriteRenderer img_kuang;
        public SpriteRenderer img_quality;
        public RectTransform img_att_type;
        /// <summary>
        /// Quality id derived from ReraDegree in SetCardBaseData; 0 keeps the quality sprite
        /// hidden.
        /// </summary>
        public int int_quality;
        public Transform tran_img_science;
        public Transform tran_list_xiedaiwu;
        /// <summary>
        /// Effect renderers built by SetCardEffect. Each card gets at most two, one per effect
        /// slot. ClearEffList empties the list before every rebuild, and the show/close detail
        /// methods and OnDestroyGO iterate it.
        /// </summary>
        public List<Render_EffItem> effinfoList = new List<Render_EffItem>();
        
        public TextMeshPro text_name;
        public TextMeshPro text_title;
        public TextMeshPro text_atk;
        public TextMeshPro text_hp;
        public TextMeshPro text_cost;
        public GameObject tran_back_atk;
        public GameObject tran_back_hp;

        protected GameObject tran_list_Feature;//特征
        /// <summary>
        /// Template cloned through InsObj once per non-empty feature segment.
        /// </summary>
        protected GameObject tran_img_featureItem;
        /// <summary>
        /// Feature clones made in SetCardBaseData; ClearFeatureList destroys them before the next
        /// card is shown.
        /// </summary>
        protected List<GameObject> featureItemList = new List<GameObject>();

        public GameObject traitListGo;
        public GameObject traitItem;

        public GameObject tran_promotion;//进阶信息
        protected TextMeshPro text_promotionLevel;
        protected TextMeshPro text_promotionInfo;
        
        protected GameObject tran_list_EffInfo;//效果信息
        protected GameObject tran_list_EffInfo1;//效果1
        protected GameObject tran_list_EffInfo2;//效果2
        /// <summary>
        /// Template cloned once per badge in SetCardXieDai; its child 0 is a number sprite that
        /// only the Forces badge turns on.
        /// </summary>
        protected GameObject tran_xiedaiGo;//兵卡卡牌的可拥有属性

        /// <summary>
        /// Called on pointer down with cardData, cardIconName, this GameObject, false and an empty
        /// string; null disables the call.
        /// </summary>
        public Action<CardProperty, string, GameObject, bool, string> detailAc;
        /// <summary>
        /// Called on pointer up; null disables the call.
        /// </summary>
        public Action closeDetailAc;

        public EventTrigger eventTrigger;
        public CardProperty cardData;
        /// <summary>
        /// Always set to 1 by SetCardBaseData.
        /// </summary>
        public int haveCardNum;
        /// <summary>
        /// Key used both to look up the Card base entry and to pick the icon sprite, so both stay
        /// in step.
        /// </summary>
        public string cardIconName = "";
        public Render_EffItem render_EffItem;
        
        protected virtual void InitData()
        {
        }

        protected override void OnInit(object data)
        {
            base.OnInit(data);
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            // Lookups rerun on every enable, so field references exist before any data call made
            // after the object becomes active.
            FindElement();
        }

        public void FindElement()
        {
            // Every path below is hard-wired to the hierarchy under
            // CombatCardChild/tran_CardData/tran_CardUI. Renaming or moving a node there means
            // updating the matching string here.
            rectTran = gameObject.GetComponent<RectTransform>();

            img_icon = this.FindChild<SpriteRenderer>("CombatCardChild/tran_CardData/tran_CardUI/tran_img_coin");
            img_kuang = this.FindChild<SpriteRenderer>("CombatCardChild/tran_CardData/tran_CardUI/tran_img_kuang");
            img_quality = this.FindChild<SpriteRenderer>("CombatCardChild/tran_CardData/tran_CardUI/tran_img_quality");
            img_att_type =
                this.FindChild<RectTransform>("CombatCardChild/tran_CardData/tran_CardUI/tran_img_Att_Type");

            tran_img_science = FindChild("CombatCardChild/tran_CardData/tran_CardUI/tran_img_science").transform;
            tran_list_xiedaiwu = FindChild("CombatCardChild/tran_CardData/tran_CardUI/Detail_tran/tran_list_xiedaiwu")
                .transform;

            text_name = this.FindChild<TextMeshPro>("CombatCardChild/tran_CardData/tran_CardUI/tran_text_name");
            text_title = this.FindChild<TextMeshPro>("CombatCardChild/tran_CardData/tran_CardUI/tran_text_title");
            text_atk = this.FindChild<TextMeshPro>("CombatCardChild/tran_CardData/tran_CardUI/tran_text_ATK");
            text_hp = this.FindChild<TextMeshPro>("CombatCardChild/tran_CardData/tran_CardUI/tran_text_HP");
            text_cost = this.FindChild<TextMeshPro>("CombatCardChild/tran_CardData/tran_CardUI/tran_text_Cost");

            tran_back_atk = FindChild("CombatCardChild/tran_CardData/tran_CardUI/tran_img_back_atk");
            tran_back_hp = FindChild("CombatCardChild/tran_CardData/tran_CardUI/tran_img_back_hp");

            tran_list_Feature =
                FindChild("CombatCardChild/tran_CardData/tran_CardUI/Detail_tran/tran_list_feature");


            tran_img_featureItem = FindChild("CombatCardChild/tran_CardData/tran_CardUI/tran_Img_featureItem");

            traitListGo = FindChild("CombatCardChild/tran_CardData/tran_CardUI/Detail_tran/tran_CardEffInfo/tran_list_trait");
            traitItem = FindChild("CombatCardChild/tran_CardData/tran_CardUI/Detail_tran/tran_CardEffInfo/tran_traitItem");
            
            tran_promotion = FindChild("CombatCardChild/tran_CardData/tran_CardUI/tran_promotion");
            text_promotionLevel = this.FindChild<TextMeshPro>("CombatCardChild/tran_CardData/tran_CardUI/tran_promotion/tran_text_promLevel");
            text_promotionInfo = this.FindChild<TextMeshPro>("CombatCardChild/tran_CardData/tran_CardUI/tran_promotion/tran_text_promInfo");
            
            tran_list_EffInfo = FindChild("CombatCardChild/tran_CardData/tran_CardUI/Detail_tran/tran_CardEffInfo/tran_list_EffInfo0");
            tran_list_EffInfo1 = FindChild("CombatCardChild/tran_CardData/tran_CardUI/Detail_tran/tran_CardEffInfo/tran_list_EffInfo1");
            tran_list_EffInfo2 = FindChild("CombatCardChild/tran_CardData/tran_CardUI/Detail_tran/tran_CardEffInfo/tran_list_EffInfo2");

            tran_xiedaiGo = FindChild("CombatCardChild/tran_CardData/tran_CardUI/Detail_tran/xiedaiItem");
        }

        //显示卡牌效果详情
        public void ShowEffectDetail()
        {
            // Forwards to every effect renderer currently in effinfoList; with no effects it does
            // nothing.
            for (int i = 0; i < effinfoList.Count; i++)
            {
                effinfoList[i].ShowDetail();
            }
        }

        public void CloseEffectDetail()
        {
            for (int i = 0; i < effinfoList.Count; i++)
            {
                effinfoList[i].CloseDetail();
            }
        }

        public void ElementInit()
        {
            // Call once per view: each call adds another EventTrigger with two more entries, so
            // every press would invoke the callbacks again.
            eventTrigger = img_icon.gameObject.AddComponent<EventTrigger>();
            EventTrigger.Entry entry = new EventTrigger.Entry();
            entry.eventID = EventTriggerType.PointerDown;
            // The handler reads detailAc when the event fires, not when it is registered, so
            // callbacks later replaced by SetCardBaseData take effect without re-registering.
            entry.callback.AddListener((data) =>
            {
                if (detailAc != null)
                {
                    detailAc(cardData, cardIconName, gameObject, false, "");
                }
            });
            eventTrigger.triggers.Add(entry);
            EventTrigger.Entry entry1 = new EventTrigger.Entry();
            entry1.eventID = EventTriggerType.PointerUp;
            entry1.callback.AddListener((data) =>
            {
                if (closeDetailAc != null)
                {
                    closeDetailAc();
                }
            });
            eventTrigger.triggers.Add(entry1);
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
        /// 卡牌小图标更新
        /// </summary>
        /// <param name="iconName"></param>
        public void CardDataUpdate(string iconName)
        {
            // Requires cardData to be set already, since the base lookup uses cardData.Id together
            // with the new icon name.
            cardIconName = iconName;
            img_icon.sprite = CardDataTool.GetCardIcon<Sprite>(GameStaticData.GetCardBase(cardData.Id, cardIconName).Cversion, cardIconName, 0);
            // The size is reapplied after each sprite swap; SpriteRenderer.size only changes the
            // drawn size in Sliced or Tiled draw mode.
            img_icon.size = new Vector2(114.7f, 185f);
        }

        public void SetCardBaseData(CardProperty cardData,string iconName, Action<CardProperty, string, GameObject, bool, string> ac1 = null, Action ac2 = null)
        {
            // Passing no ac1/ac2 stores null, which silently turns off any pointer callbacks set
            // by an earlier call.
            this.cardData = cardData;
            this.haveCardNum = 1;
            cardIconName = iconName;
            Card card = GameStaticData.GetCardBase(cardData.Id, iconName);
            detailAc = ac1;
            closeDetailAc = ac2;
            // Looks up the same base entry as card above; its Cversion, the icon name and 0 select
            // the icon sprite.
            img_icon.sprite = CardDataTool.GetCardIcon<Sprite>(GameStaticData.GetCardBase(cardData.Id, cardIconName).Cversion, cardIconName, 0);
            img_icon.size = new Vector2(114.7f, 185f);
            // The frame file is named after the box id, e.g. an id of 3 loads "3.png" from
            // card/kuang.ab.
            img_kuang.sprite = ResMgr.Ins.Load<Sprite>("card/kuang.ab", $"{CardDataTool.GetCardBoxID(card)}.png");
            text_name.text = GameStaticData.GetCardPropLangName(cardData.Id);
            text_title.text = GameStaticData.GetCardPropLangTitle(cardData.Id);
            text_atk.text = cardData.Attack.ToString();
            text_hp.text = cardData.Health.ToString();
            text_cost.text = cardData.Cost.ToString();
            int quality = CardDataTool.GetQualityID(cardData.ReraDegree);
            int_quality = quality;

            // Hidden when ReraDegree is null, empty or a single space, or maps to quality 0.
            // Otherwise, e.g. quality 2, "2.png" is loaded from newcard/qualityicon.ab.
            if (string.IsNullOrEmpty(cardData.ReraDegree) || cardData.ReraDegree == " " || quality == 0)
            {
                img_quality.gameObject.SetActive(false);
            }
            else
            {
                img_quality.sprite = ResMgr.Ins.Load<Sprite>("newcard/qualityicon.ab", $"{quality}.png");
                img_quality.gameObject.SetActive(true);
            }

            // Type1 "1" shows attack, health, their backs and the badge column. img_att_type shows
            // child 0 unless Type3 is "2", which swaps to child 1. The else branch never touches
            // name, title or cost, so they keep their previous active state.
            if (cardData.Type1 == "1")
            {
                img_att_type.GetChild(0).gameObject.SetActive(true);
                img_att_type.GetChild(1).gameObject.SetActive(false);
                    
                img_att_type.gameObject.SetActive(true);

                if (cardData.Type3=="2")
                {
                    img_att_type.GetChild(1).gameObject.SetActive(true);
                    img_att_type.GetChild(0).gameObject.SetActive(false);
                }
                
                text_name.gameObject.SetActive(true);
                text_title.gameObject.SetActive(true);
                text_atk.gameObject.SetActive(true);
                text_hp.gameObject.SetActive(true);
                
                tran_back_atk.SetActive(true);
                tran_back_hp.SetActive(true);
                tran_list_xiedaiwu.gameObject.SetActive(true);
            }
            else
            {
                text_atk.gameObject.SetActive(false);
                text_hp.gameObject.SetActive(false);
                tran_list_xiedaiwu.gameObject.SetActive(false);
                tran_back_atk.SetActive(false);
                tran_back_hp.SetActive(false);
                img_att_type.gameObject.SetActive(false);
                img_att_type.gameObject.SetActive(false);
            }

            int childCount = tran_img_science.childCount;

            // An empty Tech string hides every tech slot under tran_img_science.
            if (string.IsNullOrEmpty(cardData.Tech))
            {
                for (int i = 0; i < childCount; i++)
                {
                    tran_img_science.GetChild(i).gameObject.SetActive(false);
                }
            }
            else
            {
                // One '|' separated id per child slot. For example, "3|7" with three slots gives
                // slot 0 "card_tech_3_1.png", slot 1 "card_tech_7_2.png", and hides slot 2. Ids
                // beyond the slot count are ignored.
                string[] techId = cardData.Tech.Split('|');
                for (var i = 0; i < childCount; i++)
                {
                    if (i < techId.Length)
                    {
                        string name = "card_tech_" + techId[i] + "_" + (i + 1) + ".png";
                        Sprite icon = ResMgr.Ins.Load<Sprite>("card/card_science.ab", name);
                        tran_img_science.GetChild(i).GetComponent<SpriteRenderer>().sprite = icon;
                        tran_img_science.GetChild(i).gameObject.SetActive(true);
                    }
                    else
                    {
                        tran_img_science.GetChild(i).gameObject.SetActive(false);
                    }
                }
            }

            // Each list is cleared before it is rebuilt, so a view reused for another card does
            // not keep the previous card's effects or features.
            SetPromotionData();
            ClearEffList();
            SetCardEffect();
            SetCardXieDai();
            ClearFeatureList();
            // Features come from the localized title split on '|', with empty segments skipped.
            // For example, "A||B" yields two items.
            List<string> featureList = new List<string>(GameStaticData.GetCardPropLangTitle(cardData.Id).Split('|'));
            for (int i = 0; i < featureList.Count; i++)
            {
                if (!string.IsNullOrEmpty(featureList[i]))
                {
                    GameObject g = InsObj(tran_img_featureItem.gameObject, tran_list_Feature.transform);
                    // The label is expected at child 0 of child 0 of each clone.
                    g.transform.GetChild(0).GetChild(0).GetComponent<TextMeshPro>().text = featureList[i];
                    g.SetActive(true);
                    featureItemList.Add(g);
                }
            }
        }

        /// <summary>
        /// 设置卡牌的效用列表
        /// </summary>
        public void SetCardXieDai()
        {
            // DestroyImmediate removes children at once, so childCount is zero before new badges
            // compute their offsets. With deferred Destroy the old children would still be counted
            // and the new badges would start lower.
            for (int i = tran_list_xiedaiwu.transform.childCount - 1; i >= 0; i--)
            {
                GameObject.DestroyImmediate(tran_list_xiedaiwu.transform.GetChild(i).gameObject);
            }

            // Type1 "1" adds a first badge chosen by Type2. "1" and "2" use 01_01, and "1" also
            // adds a second badge, 02_01. Any other Type2 uses 01_02.
            if (cardData.Type1.Equals("1"))//兵卡
            {
                
                GameObject g = GameObject.Instantiate(tran_xiedaiGo , tran_list_xiedaiwu.transform);
                g.transform.localScale = Vector3.one;
                // The offset is computed after parenting, so badges stack downward 100 units
                // apart: the first at 0, the second at -100, the third at -200.
                g.transform.localPosition = new Vector3(0, (tran_list_xiedaiwu.transform.childCount - 1) * -100, 0);
                g.transform.localRotation = Quaternion.Euler(Vector3.zero);
                g.SetActive(true);
                g.transform.GetChild(0).gameObject.SetActive(false);
                SpriteRenderer spr = g.GetComponent<SpriteRenderer>();

                if (cardData.Type2.Equals("1")|| cardData.Type2.Equals("2"))
                {
                    spr.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop01_01.png");
                    if (cardData.Type2.Equals("1"))
                    {
                        GameObject g1 = GameObject.Instantiate(tran_xiedaiGo , tran_list_xiedaiwu.transform);
                        g1.transform.localScale = Vector3.one;
                        g1.transform.localPosition = new Vector3(0, (tran_list_xiedaiwu.transform.childCount - 1) * -100, 0);
                        g1.transform.localRotation = Quaternion.Euler(Vector3.zero);
                        g1.SetActive(true);
                        g1.transform.GetChild(0).gameObject.SetActive(false);
                        SpriteRenderer spr1 = g1.GetComponent<SpriteRenderer>();
                        spr1.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop02_01.png");
                    }
                }
                else
                {
                    spr.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop01_02.png");
                }
            }
            else if(cardData.Type1.Equals("2"))//法术卡
            {
                // SetParent keeps the world pose by default, which is why scale, position and
                // rotation are reset in local space right after.
                GameObject g = GameObject.Instantiate(tran_xiedaiGo);
                g.transform.SetParent( tran_list_xiedaiwu.transform);
                g.transform.localScale = Vector3.one;
                g.transform.localPosition = new Vector3(0, (tran_list_xiedaiwu.transform.childCount - 1) * -100, 0);
                g.transform.localRotation = Quaternion.Euler(Vector3.zero);
                g.SetActive(true);
                g.transform.GetChild(0).gameObject.SetActive(false);
                SpriteRenderer spr = g.GetComponent<SpriteRenderer>();
                spr.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop01_03.png");
            }
            
            // The only badge that shows the number child. The sprite name appends Forces after
            // "0", e.g. Forces 2 loads "img_cardrightpropnum02.png".
            if(cardData.Forces>0)//势力
            {
                GameObject g = GameObject.Instantiate(tran_xiedaiGo);
                g.transform.SetParent( tran_list_xiedaiwu.transform);
                g.transform.localScale = Vector3.one;
                g.transform.localPosition = new Vector3(0, (tran_list_xiedaiwu.transform.childCount - 1) * -100, 0);
                g.transform.localRotation = Quaternion.Euler(Vector3.zero);
                g.SetActive(true);
                SpriteRenderer backSpr = g.GetComponent<SpriteRenderer>();
                SpriteRenderer numSpr = g.transform.GetChild(0).GetComponent<SpriteRenderer>();
                numSpr.gameObject.SetActive(true);
                backSpr.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop04_01.png");
                string imgName = "img_cardrightpropnum0" + cardData.Forces + ".png";
                numSpr.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", imgName);
            }
            
            // The && short-circuits, so null or empty Armor skips int.Parse. A non-numeric value
            // throws FormatException and stops the rest of the badge build.
            if(!string.IsNullOrEmpty(cardData.Armor)&& int.Parse(cardData.Armor)>0)//盔甲
            {
                GameObject g = GameObject.Instantiate(tran_xiedaiGo);
                g.transform.SetParent( tran_list_xiedaiwu.transform);
                g.transform.localScale = Vector3.one;
                g.transform.localPosition = new Vector3(0, (tran_list_xiedaiwu.transform.childCount - 1) * -100, 0);
                g.transform.localRotation = Quaternion.Euler(Vector3.zero);
                g.SetActive(true);
                g.transform.GetChild(0).gameObject.SetActive(false);
                SpriteRenderer spr = g.GetComponent<SpriteRenderer>();
                spr.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop02_03.png");
            }
            
            // Same rule as Armor: it is parsed only when non-empty, and a non-numeric value
            // throws.
            if(!string.IsNullOrEmpty(cardData.Sundry)&& int.Parse(cardData.Sundry)>0)//杂项
            {
                GameObject g = GameObject.Instantiate(tran_xiedaiGo);
                g.transform.SetParent( tran_list_xiedaiwu.transform);
                g.transform.localScale = Vector3.one;
                g.transform.localPosition = new Vector3(0, (tran_list_xiedaiwu.transform.childCount - 1) * -100, 0);
                g.transform.localRotation = Quaternion.Euler(Vector3.zero);
                g.SetActive(true);
                g.transform.GetChild(0).gameObject.SetActive(false);
                SpriteRenderer spr = g.GetComponent<SpriteRenderer>();
                spr.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop02_04.png");
            }
            
            // TraitNum is split whenever Trait is non-empty, so it must not be null in that case.
            if(!string.IsNullOrEmpty(cardData.Trait))//特质
            {
                string [] traitTable = cardData.Trait.Split('|');
                string [] traitNumTable = cardData.TraitNum.Split('|');
                for (int i = 0; i < traitTable.Length; i++)
                {
                    // Trait id 11 gets no badge; any other id maps to
                    // "img_cardrightprop03_<id>.png". For example, "4|11|6" adds badges 03_4 and
                    // 03_6. Every id must parse as an int.
                    if (int.Parse(traitTable[i]) != 11)
                    {
                        string imgName = "img_cardrightprop03_" + traitTable[i] + ".png";
                        GameObject g = GameObject.Instantiate(tran_xiedaiGo);
                        g.transform.SetParent( tran_list_xiedaiwu.transform);
                        g.transform.localScale = Vector3.one;
                        g.transform.localPosition = new Vector3(0, (tran_list_xiedaiwu.transform.childCount - 1) * -100, 0);
                        g.transform.localRotation = Quaternion.Euler(Vector3.zero);
                        g.SetActive(true);
                        g.transform.GetChild(0).gameObject.SetActive(false);
                        SpriteRenderer spr = g.GetComponent<SpriteRenderer>();
                        spr.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", imgName);
                    }
                }
            }
            
            if(!string.IsNullOrEmpty(cardData.PromotionRequire))//进阶
            {
                // Any non-empty PromotionRequire adds one badge; its sprite is loaded by a full
                // path rather than bundle plus name.
                GameObject g = GameObject.Instantiate(tran_xiedaiGo);
                g.transform.SetParent( tran_list_xiedaiwu.transform);
                g.transform.localScale = Vector3.one;
                g.transform.localPosition = new Vector3(0, (tran_list_xiedaiwu.transform.childCount - 1) * -100, 0);
                g.transform.localRotation = Quaternion.Euler(Vector3.zero);
                g.SetActive(true);
                g.transform.GetChild(0).gameObject.SetActive(false);
                SpriteRenderer spr = g.GetComponent<SpriteRenderer>();
                spr.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait/img_cardrightprop05.png");
            }
        }

        public void ClearFeatureList()
        {
            // Destroy is deferred to the end of the frame, but the list is emptied at once, so
            // newly added items are never mixed with the old ones.
            if (featureItemList != null && featureItemList.Count > 0)
            {
                for (int i = featureItemList.Count - 1; i >= 0; i--)
                {
                    GameObject.Destroy(featureItemList[i]);
                }
            }

            featureItemList.Clear();
        }

        public void SetPromotionData()
        {
            // Only hides the promotion block; the promotion texts are left unchanged.
            tran_promotion.gameObject.SetActive(false);
        }

        public void ClearEffList()
        {
            if (effinfoList.Count > 0)
            {
                for (var i = 0; i < effinfoList.Count; i++)
                {
                    // Each renderer's own Destroy runs before the list is emptied; an empty list
                    // is left as is.
                    effinfoList[i].Destroy();
                }

                effinfoList.Clear();
            }
        }

        /// <summary>
        /// Static, so the effect prefab is loaded once on the first SetCardEffect and then shared
        /// by every OpenCardView.
        /// </summary>
        private static GameObject effInfoObj;
        public void SetCardEffect()
        {
            if (effInfoObj == null)
            {
                effInfoObj = ResMgr.Ins.Load<GameObject>("ui_prefab/storeprefab/Render_EffItem.prefab");
            }
            
            if (!string.IsNullOrEmpty(cardData.EffectId))
            {
                // EffectId is comma separated. Only entries 0 and 1 get renderers, placed under
                // tran_list_EffInfo and tran_list_EffInfo1. For example, "101,205,330" builds two
                // and ignores 330. Each used entry must parse as an int.
                string[] effList = cardData.EffectId.Split(',');
                for (var i = 0; i < effList.Length; i++)
                {
                    if(i==0)
                    {
                        CardPropertyEffect effectData = GameStaticData.GetCardPropEff(int.Parse(effList[i]));
                        GameObject g = GameObject.Instantiate(effInfoObj, tran_list_EffInfo.transform);
                        g.SetActive(true);
                        // SetTranBackPos runs before SetData for every renderer; the renderer is
                        // tracked in effinfoList so later clears and detail toggles reach it.
                        var renderObj = this.CreateChildView<Render_EffItem>(g);
                        renderObj.SetTranBackPos();
                        renderObj.SetData(effectData);
                        effinfoList.Add(renderObj);
                    }

                    if(i==1)
                    {
                        CardPropertyEffect effectData = GameStaticData.GetCardPropEff(int.Parse(effList[i]));
                        GameObject g = GameObject.Instantiate(effInfoObj, tran_list_EffInfo1.transform);
                        g.SetActive(true);
                        var renderObj = this.CreateChildView<Render_EffItem>(g);
                        renderObj.SetTranBackPos();
                        renderObj.SetData(effectData);
                        effinfoList.Add(renderObj);
                    }
                }
            }
        }

        private Tween tween1;
        private Tween tween2;

        public void SetCardPosition(Vector3 position)
        {
            // Killing both tweens lets repeated calls restart the animation cleanly instead of
            // stacking tweens on the same transform and alpha.
            gameObject.transform.position = position;
            if (tween1 != null)
            {
                tween1.Kill();
            }

            if (tween2 != null)
            {
                tween2.Kill();
            }

            gameObject.transform.localScale = Vector3.one;
            // The scale is reset to 1 and then grows to 1.7 over 0.2 seconds.
            tween1 = gameObject.transform.DOScale(Vector3.one * 1.7f, 0.2f);
            currCanvasGroup = gameObject.GetComponent<CanvasGroup>();
            // Without a CanvasGroup only the scale animates; with one, alpha jumps to 0 and fades
            // to 1 over 0.2 seconds.
            if (currCanvasGroup != null)
            {
                currCanvasGroup.alpha = 0;
                tween2 = currCanvasGroup.DOFade(1, 0.2f);
            }
        }

        /// <summary>
        /// Refetched on every SetCardPosition call.
        /// </summary>
        CanvasGroup currCanvasGroup;

        public override void OnDestroyGO()
        {
            // Each effect renderer's GameObject is torn down before the base teardown runs.
            for (int i = 0; i < effinfoList.Count; i++)
            {
                effinfoList[i].DestoryGameObject();
            }
            base.OnDestroyGO();
        }

        public void setName(int _index, float _value)
        {
            // Encodes an index and a value into the object name, e.g. 3 and 1.5f give "3_1.5". The
            // float part follows the current culture's decimal separator.
            transform.name = _index + "_" + _value;
        }

        public int getPosID(string _str, int _pos)
        {
            // Reads back one '_' separated field as an int. For example, "3_1.5" at position 0
            // gives 3, and position 2 gives -1. Position 1 throws FormatException, because "1.5"
            // is not an int.
            string[] strs = _str.Split('_');
            if (strs.Length > _pos)
            {
                return int.Parse(strs[_pos]);
            }

            return -1;
        }

        public GameObject InsObj(GameObject _item, Transform _parent)
        {
            // The clone is reset to the parent's origin with identity rotation and unit scale,
            // whatever the template's own transform was.
            GameObject g = GameObject.Instantiate(_item, _parent);
            g.transform.localEulerAngles = Vector3.zero;
            g.transform.localPosition = Vector3.zero;
            g.transform.localScale = Vector3.one;
            return g;
        }

        /// <summary>
        /// 延时一帧
        /// </summary>
        IEnumerator WaitFor1Frame(Action ac)
        {
            // When run as a coroutine this waits one frame; a null action is skipped by the ?.
            // call.
            yield return null;
            ac?.Invoke();
        }
    }
}
