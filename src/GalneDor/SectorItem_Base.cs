/*
 * Binds one card view to a CardData model and keeps the two in step. SetCardBaseData unsubscribes
 * from the previous model, subscribes to the new one and fills the name, stats, art, frame,
 * quality, type icon, tech slots, side icons and features from it. The model's events then drive
 * stat refreshes, the effect show, use and close delegates, and destruction. mAttack and mHealth
 * are display copies that the floating-number and rolling-count animations change, and
 * SyncCardData resets them from the model. SetCardActivate combines cost, tech, game state and
 * promotion to make the card glow and rise or turn grey and sink. RecordData, SetOldPos and
 * SetHandCardPos store, restore and place the card while it is dragged.
 */
using DG.Tweening;
using Spine.Unity;
using Lorlania;
using Coffee.UIEffects;
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zero;

namespace GalneDor
{
    /// <summary>
    /// 卡牌-基类
    /// </summary>
    public class SectorItem_Base : BrinoVex.AView
    {
        public int listIndex = -1;

        /// <summary>
        /// 卡牌顺序
        /// </summary>
        public int mIndex = -1;

        /// <summary>
        /// 卡牌面板角度
        /// </summary>
        public float realAngle = 0;

        /// <summary>
        /// RecordData uses this as a uniform scale for oldScale instead of reading the current
        /// scale. For example, itemSize 1 restores the card at (1,1,1) every time SetOldPos runs.
        /// </summary>
        public float itemSize = 1f;

        /// <summary>
        /// 战力面板数据
        /// </summary>
        [NonSerialized]
        public Transform oldParent;

        /// <summary>
        /// 战力面板数据
        /// </summary>
        [NonSerialized]
        public Vector3 oldPos, oldAngle, oldScale;

        protected Vector3 temp = new Vector3();

        public bool isContainMouse = false;

        /// <summary>
        /// 卡牌数据管理
        /// </summary>
        public CardData cardData;

        /// <summary>
        /// 
        /// 卡牌施法效果触发事件
        /// * 触发目标技能效果
        /// </summary>
        protected Action<int> effActivateUserEvent;

        /// <summary>
        /// 显示关系
        /// * 出现动画
        /// * 目标 *
        /// </summary>
        protected Action<int> effActivateShowEvent;

        /// <summary>
        /// 关闭关系 - 停止技能 , 还原 数据
        /// 
        /// </summary>
        protected Action<int> effActivateCloseEvent;


        #region ---------------------------------------------------------- ui_绑定变量 -----------

        /// <summary>
        /// InitData fills this from the card's own RectTransform. SetPos writes its localPosition
        /// and SetMousePos writes its world position.
        /// </summary>
        public RectTransform rectTran;

        /// <summary>
        /// 
        /// 目标选择框[ img_eff ]
        /// >> 移动矩阵
        /// >> 技能目标选择
        /// </summary>
        protected RectTransform tran_img_click;

        /// <summary>
        /// action : 动画效果
        /// - 激活状态：白色 + 刷光
        /// - 非激活：灰色
        /// </summary>
        public Transform tran_img_eff;
        /// <summary>
        /// Optional. When it is set, InitData takes its MeshRenderer material into mat_kuang_eff,
        /// whose _Alpha and _MainColor the frame-glow methods drive. SetEffKuangColor and part of
        /// SetEffShow log and return while it is null.
        /// </summary>
        protected Transform tran_kuang_eff;
        /// <summary>
        /// Optional. SetKuang_Troops shows it only while the card is selected. On the Fight area,
        /// SetEffShow requires it for cards whose CardOnSite is neither 0 nor 1.
        /// </summary>
        protected Transform tran_img_effIcon;

        /// <summary>
        /// 卡牌上半部分
        /// </summary>
        protected Transform tran_img_coin;

        /// <summary>
        /// 品质图片
        /// </summary>
        public Transform tran_img_quality;
        /// <summary>
        /// 卡牌显示
        /// </summary>
        protected Transform tran_img_kuang;
        /// <summary>
        /// 
        /// 卡牌正面背景
        /// </summary>
        protected Transform tran_img_bei;
        /// <summary>
        /// 
        /// 卡牌操作接口
        /// cardData
        /// </summary>
        public Transform tran_cardData;

        /// <summary>
        /// 
        /// 卡牌 icon - 显示
        /// 
        /// baseImage
        /// </summary>
        protected Transform tran_cardIcon;

        /// <summary>
        /// 
        /// 当前卡牌显示内容
        /// 
        /// </summary>
        public Transform tran_CardUI;

        /// <summary>
        /// 
        /// 晋升物
        /// 晋升类型 + 晋升等级
        /// 
        /// >>
        /// 初始 : 没有晋升需求
        /// 非卡分布操作 : 有晋升可能性
        /// 可以晋升
        /// </summary>
        protected Transform tran_promotion;

        /// <summary>
        /// 
        /// 晋升中 , 显示
        /// </summary>
        public Transform tran_promotionTip;

        /// <summary>
        /// image : 攻击背景
        /// </summary>
        protected Transform tran_img_back_atk;
        /// <summary>
        /// Optional, like tran_img_back_atk. SetAtkType shows both backgrounds only for Type1 "1"
        /// cards and hides them for every other type.
        /// </summary>
        protected Transform tran_img_back_hp;

        /// <summary>
        /// act : 专精调用
        /// </summary>
        public Transform tran_img_science;

        /// <summary>
        /// UI : 名字
        /// UI : 标题 - 次级
        /// </summary>
        public Transform tran_text_name, tran_text_title;

        /// <summary>
        /// 
        /// 攻击力 【 ** 随时间 ， 动态变化】
        /// 生命值 【 ** 随时间 ， 动态变化】
        /// </summary>
        public Transform tran_text_atk, tran_text_hp;

        /// <summary>
        /// 调用对象数 【 ** 静态开始 】
        /// </summary>
        public Transform tran_text_cost;

        /// <summary>
        /// InitData reads its Image into img_att_type, and SetAtkTypeImage swaps that Image's
        /// sprite or hides it.
        /// </summary>
        public Transform tran_img_Att_Type;
         

        /// <summary>
        /// 
        /// 晋升对象
        /// </summary>
        protected Transform tran_text_promLevel, tran_text_promInfo;

        /// <summary>
        /// 
        /// 携带对象列表
        /// 三维模型， 数值变化调整
        /// </summary>
        public Transform tran_list_xiedaiwu;
        /// <summary>
        /// Template that InsObj_XDW clones into tran_list_xiedaiwu for each side icon. While it is
        /// null, InsObj_XDW creates nothing and returns null.
        /// </summary>
        public Transform tran_xiedaiItem;

        /// <summary>
        /// 特征列表
        /// </summary>
        public Transform tran_list_Feature;

        /// <summary>
        /// 特征列表
        /// </summary>
        protected Transform tran_img_featureItem;


        /// <summary>
        /// 
        /// 当前卡牌技能效果
        /// </summary>
        protected Transform tran_CardEffInfo;
        /// <summary>
        /// 
        /// 内容列表 - 卡牌技能
        /// </summary>
        protected Transform tran_list_effInfo;
        /// <summary>
        /// Keyed by CardPropertyEffect Id and rebuilt on every SetEffData call. Dictionary.Add
        /// throws if the same effect Id appears twice in EffectId.
        /// </summary>
        protected Dictionary<int, UI_EffItem> effInfoList;
        /// <summary>
        /// 卡牌 [ 陆战 , 骑兵 ]
        /// </summary>
        protected Transform tran_list_trait;
        /// <summary>
        /// 卡牌 [ 陆战 , 骑兵 ]
        /// </summary>
        protected Transform tran_list_traitItem;
        protected List<GameObject> traitObjList;

        /// <summary>
        /// 卡牌 种类 [ 城镇， 单位 ， 阴谋 ]
        /// </summary>
        protected Transform tran_list_cardtype;

        /// <summary>
        /// Image caches filled once by InitData. img_effIcon stays null when tran_img_effIcon is
        /// absent, so code that uses it must check first.
        /// </summary>
        protected Image img_effIcon;
        protected Image img_eff;
        protected Image img_coin;
        protected Image img_quality;
        protected Image img_kuang;
        protected Image img_bei;
        protected Image img_att_type;

        /// <summary>
        /// Text caches filled by InitData. The stat methods write only to these, so the tran_text_*
        /// transforms must already be set when InitData runs.
        /// </summary>
        protected TMP_Text text_name;
        protected TMP_Text text_title;
        protected TMP_Text text_atk;
        protected TMP_Text text_hp;
        protected TMP_Text text_cost;
        /// <summary>
        /// Filled through TextMeshProUGUI, the UI subtype of TMP_Text, not through the base type
        /// used for the other texts.
        /// </summary>
        protected TMP_Text text_promotionLevel;
        protected TMP_Text text_promotionInfo;

        /// <summary>
        /// Renderer.material gives this renderer its own material instance, so the _Alpha and
        /// _MainColor writes tint only this card's frame and not others that share the asset.
        /// </summary>
        protected Material mat_kuang_eff;
        /// <summary>
        /// Optional selection outline. SetSelect toggles it with the selection state, and CloseEff
        /// hides it.
        /// </summary>
        protected Transform tran_kuang_select;

        #endregion

        protected bool bea;
        public List<int> canMovePosList;

        /// <summary>
        /// Taken from tran_img_eff by InitData. EffKuangAnim animates its effectColor alpha to make
        /// the frame pulse, and returns at once when this is null.
        /// </summary>
        public UIShadow uIShadow_effKuang;

        /// <summary>
        /// Display copy of cardData.Attack. SetAttacke adds deltas and clamps at 0, then
        /// SyncCardData overwrites it with the model's value.
        /// </summary>
        public int mAttack;
        /// <summary>
        /// Display copy of cardData.Health with the same rules as mAttack. SetHealth can keep a
        /// local value when it is called with _isAync false.
        /// </summary>
        public int mHealth;

        /// <summary>
        /// Written by SetSelect together with the outline and icon visibility.
        /// </summary>
        public bool isSelect;

        /// <summary>
        /// Color and position tweens started by the last SetCardActivateAnim call. The next call
        /// kills all of them before starting new ones, so two activation animations never fight
        /// over the same card.
        /// </summary>
        List<Tween> tweenAnim;

        /// <summary>
        /// Spine skin instance parented under tran_img_coin by SetCardItemDetailsRight.
        /// SetFlashAlpha and SetFlashColor recolor its SkeletonGraphic, and SetTried and ResetTried
        /// tint it with the card.
        /// </summary>
        public GameObject obj_flashcard;
        /// <summary>
        /// Second overlay, created for Flashplatingtype "2". SetCardItemDetailsRight destroys it
        /// before building a new one.
        /// </summary>
        public GameObject obj_flashcard_d;
        /// <summary>
        /// Loaded on the first InsNumEff call and reused after that. Each stat change creates a new
        /// instance from it.
        /// </summary>
        public GameObject obj_numEff;

        /// <summary>
        /// How far tran_cardData sinks when the card is inactive. For example, an inactive card
        /// sits at local y -30 and an active one at 0.
        /// </summary>
        protected float offsetPos = 30f;

        /// <summary>
        /// SetHandCardPos lets a promotable card snap onto an occupied slot only when that slot
        /// card's ID matches the id of some entry here.
        /// </summary>
        public List<PromotionData> promotionList = new List<PromotionData>();
        public List<int> promotionPosList = new List<int>();

        /// <summary>
        /// 初始化数据绑定
        /// </summary>
        protected virtual void InitData()
        {
            // Every tran_* field dereferenced below without a null check must be assigned before
            // InitData runs. Only tran_img_effIcon and tran_kuang_eff are optional.
            rectTran = transform.GetComponent<RectTransform>();

            img_eff = tran_img_eff.GetComponent<Image>();
            img_coin = tran_img_coin.GetComponent<Image>();
            img_quality = tran_img_quality.GetComponent<Image>();
            img_kuang = tran_img_kuang.GetComponent<Image>();
            img_bei = tran_img_bei.GetComponent<Image>();
            img_att_type = tran_img_Att_Type.GetComponent<Image>();
            if (tran_img_effIcon != null)
            {
                img_effIcon = tran_img_effIcon.GetComponent<Image>();
            }


            if (tran_kuang_eff != null)
            {

                // Cached once, so the frame-glow methods do not create another material instance
                // on each call.
                mat_kuang_eff = tran_kuang_eff.GetComponent<MeshRenderer>().material;
            }

            text_name = tran_text_name.GetComponent<TMP_Text>();
            text_title = tran_text_title.GetComponent<TMP_Text>();
            text_atk = tran_text_atk.GetComponent<TMP_Text>();
            text_hp = tran_text_hp.GetComponent<TMP_Text>();
            text_cost = tran_text_cost.GetComponent<TMP_Text>();




            text_promotionLevel = tran_text_promLevel.GetComponent<TextMeshProUGUI>();
            text_promotionInfo = tran_text_promInfo.GetComponent<TextMeshProUGUI>();

            // The CanvasGroup on tran_cardData lets SetHandAlpha fade every child of the card body
            // at once.
            bdz = tran_cardData.GetComponent<CanvasGroup>();
            uIShadow_effKuang = tran_img_eff.GetComponent<UIShadow>();


            // Feature items left in the prefab are destroyed, so SetFeature always starts from an
            // empty list.
            ClearFeatureList();
        }


        protected override void OnInit(object data)
        {
            base.OnInit(data);
            // Components are bound first. RecordData then stores the transform as it is now as the
            // rest pose that SetOldPos returns to.
            InitData();
            RecordData();
        }

        /// <summary>
        /// 关闭状态
        /// </summary>
        protected override void OnDisable()
        {
            base.OnDisable();
            // Kills only the tweens registered through AddTween. The activation, frame-alpha and
            // pulse tweens are held in their own fields and are not touched here.
            CloseTween();
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
        }


        /// <summary>
        /// 用户使用
        /// - 卡牌文字
        /// * 自动施法
        /// </summary>
        /// <param name="cardEffect"></param>
        public virtual void UserEffect(CardEffect cardEffect)
        {
            // The effect id is read with int.Parse, so a CardEffectShowid that is not a number
            // throws FormatException before the delegate runs.
            if (effActivateUserEvent != null)
            {
                effActivateUserEvent(int.Parse(cardEffect.CardEffectShowid));
            }
        }

        /// <summary>
        /// 激活状态
        /// 技能
        /// </summary>
        /// <param name="cardEffect"></param>
        public virtual void ActivateEffect(CardEffect cardEffect)
        {
            // Ignores a null effect. Otherwise it decides whether the show delegate fires for this
            // effect id.
            if (cardEffect == null) return;
            int _effID = int.Parse(cardEffect.CardEffectShowid);

            // For listed effect ids, the id maps to two CardEffect entries: the first picks cards
            // to choose from, the second picks targets. For example, choosable costs {1,2} and
            // target costs {3,5} give max 2 < min 3, so it returns without showing. Choosable
            // costs {1,4} pass, because 4 is not below 3.
            if (FightStaticData.EffectIDList_firstSelect.Contains(_effID))
            {
                List<CardEffect> _cardEffList = GameStaticData.GetCardEff_ID(cardEffect.CardEffectShowid);
                // With fewer than two entries the cost check is skipped and the show delegate
                // fires as usual.
                if (_cardEffList.Count > 1)
                {
                    List<CardData> _targetList_select = cardData.GetEffectTarget(_cardEffList[0]);
                    List<CardData> _targetList_target = cardData.GetEffectTarget(_cardEffList[1]);


                    int _minCost_0_min = CardDataTool.GetListMinCost(_targetList_select);
                    int _minCost_0_max = CardDataTool.GetListMaxCost(_targetList_select);



                    int _minCost_1 = CardDataTool.GetListMinCost(_targetList_target);

                    Debug.Log(" ------------------------ *********** ---------  _minCost_0_min = " + _minCost_0_min);
                    Debug.Log(" ------------------------ *********** ---------  _minCost_0_max = " + _minCost_0_max);
                    Debug.Log(" ------------------------ *********** ---------  _minCost_1 = " + _minCost_1);

                    if (_minCost_0_max < _minCost_1 && _minCost_0_min < _minCost_1)
                    {

                        return;
                    }

                }
            }

            // Subclasses assign this delegate. While it is null, activation has no visible result.
            if (effActivateShowEvent != null)
            {
                effActivateShowEvent(_effID);
            }
        }

        /// <summary>
        /// 卡牌 - 关闭
        /// </summary>
        /// <param name="cardEffect"></param>
        public virtual void CloseEffect(CardEffect cardEffect)
        {
            // Passes the parsed effect id to the close delegate. int.Parse throws on an id that is
            // not a number.
            if (effActivateCloseEvent != null)
            {
                effActivateCloseEvent(int.Parse(cardEffect.CardEffectShowid));
            }
        }

        /// <summary>
        /// 卡牌 - 销毁处理
        /// </summary>
        public virtual void CardDataDestroy(CardData _cardData = null)
        {
            // The _cardData argument is not read. It only matches the event_destroy signature. The
            // delegates are cleared first so that no subclass handler runs during or after
            // teardown.
            FightDebug.Log(" -----------  销毁卡牌对象 ");
            effActivateUserEvent = null;
            effActivateShowEvent = null;
            effActivateCloseEvent = null;



            // Unsubscribing before Destroy keeps the model from calling into a destroyed view.
            ClearEvent();

            Destroy();
        }


        /// <summary>
        /// Has no duplicate guard. Calling it twice for the same model makes each event call the
        /// handler twice, which is why SetCardBaseData calls ClearEvent first.
        /// </summary>
        public void AddEvent()
        {
            if (cardData == null) return;

            cardData.event_UserEffect += UserEffect;
            cardData.event_ActivateEffect += ActivateEffect;
            cardData.event_CloseEffect += CloseEffect;
            cardData.event_dataUpdate += CardDataUpdate;

            cardData.event_destroy += CardDataDestroy;
        }

        /// <summary>
        /// Must run while cardData still references the model that AddEvent subscribed to. Once the
        /// field is reassigned, the old model's handlers can no longer be removed through it.
        /// </summary>
        public void ClearEvent()
        {
            if (cardData == null) return;

            cardData.event_UserEffect -= UserEffect;
            cardData.event_ActivateEffect -= ActivateEffect;
            cardData.event_CloseEffect -= CloseEffect;
            cardData.event_dataUpdate -= CardDataUpdate;

            cardData.event_destroy -= CardDataDestroy;
        }


        /// <summary>
        /// 卡牌 - 更新 - 显示！= 数据
        /// （数值刷新）
        /// </summary>
        public virtual void CardDataUpdate(CardData _cardData)
        {
            // The stats come from the bound cardData. The tried state below comes from the card
            // passed by the event.
            text_atk.text = cardData.Attack.ToString();
            text_hp.text = cardData.Health.ToString();

            if (text_cost != null)
            {
                text_cost.text = cardData.Cost.ToString();
            }

            // The tried tint applies only on the Fight and Troops areas. TriedState 1 restores
            // white, and any other value greys the card and its flash skin.
            if (cardData.posType == AreaType.Fight || cardData.posType == AreaType.Troops)
            {
                if (_cardData.fightCard.TriedState == 1)
                {
                    ResetTried();
                }
                else
                {
                    SetTried(true);
                }
            }
        }

        public void AyncCardData(FightCard _fightCard)
        {
            // Forwards server data to the bound model. This view repaints only through the
            // handlers AddEvent wired up.
            if (cardData != null)
            {
                cardData.CardDataUpdate(_fightCard);
            }
            else
            {
                FightDebug.Log(" --- 同步服务器卡牌数据 +++ AyncCardData == cardData = null ");
            }
        }

        /// <summary>
        /// 卡牌 - 更新
        /// </summary>
        public virtual void SetCardBaseData(CardData _data)
        {

            // A null card leaves the current binding and display as they are.
            if (_data == null)
            {
                FightDebug.Log(" SetCardBaseData  _data = null");
                return;
            }
            // A reused view would otherwise keep the previous card's flash skin on top of the new
            // art.
            if (obj_flashcard != null)
            {
                GameObject.Destroy(obj_flashcard);
            }

            // The handlers are removed from the card shown so far before the new one's are added,
            // so the old card no longer reaches this view and the same card never subscribes twice.
            ClearEvent();
            cardData = _data;
            AddEvent();


            tran_CardUI.gameObject.SetActive(true);

            // Resets the display copies to the new card's values, so the next animation counts
            // from these.
            mAttack = cardData.Attack;
            mHealth = cardData.Health;

            // SetXDW and SetFeature read this.cardData rather than their argument, so cardData
            // must be assigned before this block.
            SetCardProperty(cardData);
            SetCardShow(cardData);
            SetQuality(true, cardData.quality);
            SetAtkType(cardData);
            SetTech(cardData);
            SetXDW(cardData);
            SetFeature(cardData);

            // Starts hidden. Only SetPromotionData(string) shows the panel, and only when
            // cardPromotionLevel is above 0.
            if (tran_promotion != null)
            {
                tran_promotion.gameObject.SetActive(false);
            }


            // FlashingType 1 builds the skin overlay. Which prefab it uses depends on the Card
            // record's Flashplatingtype.
            if (_data.fightCard.FlashingType == 1)
            {
                SetCardItemDetailsRight(_data.cID, _data.cardProperty, _data.cardBase.Icon);

            }
            else
            {
                if (obj_flashcard != null)
                {
                    GameObject.Destroy(obj_flashcard);
                }
            }
        }
        public virtual void SetCardProperty(CardData _cardData)
        {


            // Without a language record it logs an error and falls back to cardProperty's Name and
            // Title. With one, CH picks Name and Title, and any other language picks NameEn and
            // TitleEn.
            if (_cardData.cardPropertyLanguage == null)
            {
                Debug.LogError(" --- 卡牌  cardPropertyLanguage == null ");
                text_name.text = _cardData.cardProperty.Name;
                text_title.text = _cardData.cardProperty.Title;
            }
            else
            {
                if (GameStaticData.language == LanguageENUM.CH)
                {
                    text_name.text = _cardData.cardPropertyLanguage.Name;
                    text_title.text = _cardData.cardPropertyLanguage.Title;
                }
                else
                {
                    text_name.text = _cardData.cardPropertyLanguage.NameEn;
                    text_title.text = _cardData.cardPropertyLanguage.TitleEn;
                }
            }

            // Stats are written here and again by SyncCardData, so the text can show model values
            // before any animation runs.
            text_atk.text = _cardData.Attack.ToString();
            text_hp.text = _cardData.Health.ToString();
            text_cost.text = _cardData.Cost.ToString();
        }

        /// <summary>
        /// 更新显示信息
        /// - 0 升级类型
        /// - 1 晋升等级
        /// </summary>
        /// <param name="_text"></param>
        public virtual void SetPromotionData(string _text)
        {
            // The _text argument is not read. Both texts come from the bound card, and a level of
            // 0 or below hides the panel.
            if (cardData.cardPromotionLevel <= 0)
            {
                tran_promotion.gameObject.SetActive(false);
                return;
            }
            // The level label uses cardPromotionLevel, while GetPromotionStr uses the separate
            // promotionLevel field.
            text_promotionLevel.text = CardDataTool.GetLevelProm(cardData.cardPromotionLevel);
            text_promotionInfo.text = GetPromotionStr(cardData);
            tran_promotion.gameObject.SetActive(true);
        }

        /// <summary>
        /// Reads this.cardData and ignores _cardData. For type 1 with params [X,Y], it yields
        /// 由任意{level}的特征为&lt;X&gt;或&lt;Y&gt;晋升. For type 2, it yields 由X或Y晋升. Any other type
        /// returns an empty string.
        /// </summary>
        public string GetPromotionStr(CardData _cardData)
        {

            string _promotionLevStr = CardDataTool.GetLevelProm(cardData.promotionLevel);


            string _promotionStr = "";
            if (cardData.promotionType == 1)
            {
                _promotionStr = "由任意" + _promotionLevStr + "的特征为<";
                for (int i = 0; i < cardData.promotionParams.Count; i++)
                {
                    if (i > 0)
                    {
                        _promotionStr += ">或<";
                    }
                    _promotionStr += cardData.promotionParams[i];
                }
                _promotionStr += ">晋升";
            }
            if (cardData.promotionType == 2)
            {
                _promotionStr = "由";

                for (int i = 0; i < cardData.promotionParams.Count; i++)
                {
                    if (i > 0)
                    {
                        _promotionStr += "或";
                    }
                    _promotionStr += cardData.promotionParams[i];
                }
                _promotionStr += "晋升";
            }

            return _promotionStr;
        }

        /// <summary>
        /// Destroys the tracked items and then every child still under tran_list_Feature.
        /// Object.Destroy takes effect at the end of the frame, so childCount stays fixed during
        /// the loop.
        /// </summary>
        public void ClearFeatureList()
        {
            if (featureItemList != null)
            {
                for (int i = 0; i < featureItemList.Count; i++)
                {
                    GameObject.Destroy(featureItemList[i]);
                }
            }
            for (int i = tran_list_Feature.childCount - 1; i >= 0; i--)
            {
                GameObject.Destroy(tran_list_Feature.GetChild(i).gameObject);
            }

        }

        /// <summary>
        /// GetComponentsInChildren without includeInactive skips inactive objects, so children that
        /// are hidden when this runs keep their previous raycast setting.
        /// </summary>
        public void SetRaycastTarget(bool _isEnabled)
        {
            Zero.TransparentRaycast[] _ray = transform.GetComponentsInChildren<Zero.TransparentRaycast>();
            for (int i = 0; i < _ray.Length; i++)
            {
                _ray[i].enabled = _isEnabled;
                _ray[i].raycastTarget = _isEnabled;
            }
        }

        /// <summary>
        /// 设置卡牌显示 
        /// </summary>
        /// <param name="_cardData"></param>
        public virtual void SetCardShow(CardData _cardData)
        {
            // Art first, then frame, then back. Each step loads its own sprite and does not depend
            // on the others.
            SetCardIcon(_cardData);
            SetCardShowKuang(_cardData);
            SetCardBei(_cardData);
        }

        /// <summary>
        /// 设置卡牌背面
        /// </summary>
        public virtual void SetCardBei(CardData _cardData)
        {

            if (img_bei != null)
            {
                // The back sprite depends only on which player owns the card. SetNativeSize sets
                // the rect to the sprite's pixel size, and the 0.4 scale then shrinks it on
                // screen.
                img_bei.sprite = CardDataTool.GetCardBack<Sprite>(FightStaticData.GetCardBack(_cardData.playerType));

                img_bei.transform.localScale = Vector3.one * 0.4f;
                img_bei.SetNativeSize();
            }
        }

        public virtual void SetCardShowKuang(CardData _cardData)
        {
            // The frame and the img_eff highlight load the same box sprite, so the highlight
            // outline has exactly the frame's shape.
            img_kuang.sprite = ResMgr.Ins.Load<Sprite>("card/kuang.ab", CardDataTool.GetCardBoxID(_cardData.cardBase) + ".png");
            if (img_eff != null)
            {
                img_eff.sprite = ResMgr.Ins.Load<Sprite>("card/kuang.ab", CardDataTool.GetCardBoxID(_cardData.cardBase) + ".png");
            }
        }

        /// <summary>
        /// 设置卡牌图片
        /// </summary>
        public virtual void SetCardIcon(CardData _carddata)
        {
            Sprite _sprite_d = null;
            // The LuckyID card takes its art from a folder named by that id and from
            // cardData.icon. Every other card uses cardBase's Cversion and Icon. A null sprite
            // leaves the previous art in place.
            if (_carddata.cID == GameStaticData.LuckyID)
            {
                _sprite_d = CardDataTool.GetCardIcon<Sprite>(GameStaticData.LuckyID + "", _carddata.icon);
            }
            else
            {
                _sprite_d = CardDataTool.GetCardIcon<Sprite>(_carddata.cardBase.Cversion, _carddata.cardBase.Icon);
            }
            if (_sprite_d != null)
            {
                img_coin.sprite = _sprite_d;
            }
        }

        /// <summary>
        /// 卡牌 - 设置品质图标
        /// </summary>
        /// <param name="_isShow"></param>
        /// <param name="_quality"></param>
        public virtual void SetQuality(bool _isShow, string _quality)
        {
            if (!_isShow)
            {
                img_quality.gameObject.SetActive(false);
                return;
            }

            // The ID comes from the _quality argument, but the blank check reads cardData.quality.
            // Empty, a single space, or an ID of 0 hides the icon.
            int _qualityInt = CardDataTool.GetQualityID(_quality);
            if (string.IsNullOrEmpty(cardData.quality) || cardData.quality == " " || _qualityInt == 0)
            {
                img_quality.gameObject.SetActive(false);
                return;
            }

            img_quality.sprite = ResMgr.Ins.Load<Sprite>("newcard/qualityicon.ab", _qualityInt + ".png");
            img_quality.gameObject.SetActive(true);
        }

        public virtual void SetAtkType(CardData _cardData)
        {
            // Type1 "1" units show shield or arrow for Type3 "1" or "2". Any other Type3 gives an
            // empty path, which hides the icon. All other types show the tactics icon and hide
            // attack, health and the side icon list.
            if (_cardData.cardProperty.Type1 == "1")
            {
                string _path = "";
                if (_cardData.cardProperty.Type3 == "1")
                {
                    _path = "img_type_shield.png";
                }
                else if (_cardData.cardProperty.Type3 == "2")
                {
                    _path = "img_type_arrow.png";
                }


                SetAtkTypeImage(_path);
                if (tran_img_back_atk != null)
                {
                    tran_img_back_atk.gameObject.SetActive(true);
                }
                if (tran_img_back_hp != null)
                {

                    tran_img_back_hp.gameObject.SetActive(true);
                }
                tran_text_atk.gameObject.SetActive(true);
                tran_text_hp.gameObject.SetActive(true);

                tran_list_xiedaiwu.gameObject.SetActive(true);
            }
            else
            {
                SetAtkTypeImage("img_type_tactics.png");

                if (tran_img_back_atk != null)
                {
                    tran_img_back_atk.gameObject.SetActive(false);
                }
                if (tran_img_back_hp != null)
                {

                    tran_img_back_hp.gameObject.SetActive(false);
                }
                tran_text_atk.gameObject.SetActive(false);
                tran_text_hp.gameObject.SetActive(false);

                tran_list_xiedaiwu.gameObject.SetActive(false);
            }

        }

        public virtual void SetAtkTypeImage(string _path)
        {
            // Does nothing without an Image. An empty path hides the icon instead of loading a
            // sprite.
            if (img_att_type == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(_path))
            {
                img_att_type.gameObject.SetActive(false);
                return;
            }
            img_att_type.sprite = ResMgr.Ins.Load<Sprite>("card/card_l.ab", _path);
            img_att_type.gameObject.SetActive(true);
        }

        public virtual void SetTech(CardData _cardData)
        {
            // One child per tech slot. Slot i is shown only when techList has a non-empty entry at
            // index i. For example, techList ["a","","b"] with 4 children shows card_tech_a_1 and
            // card_tech_b_3 and hides children 1 and 3.
            int _techCount = tran_img_science.childCount;
            for (int i = 0; i < _techCount; i++)
            {
                if (_cardData.techList != null && i < _cardData.techList.Length)
                {
                    if (string.IsNullOrEmpty(_cardData.techList[i]))
                    {
                        tran_img_science.GetChild(i).gameObject.SetActive(false);
                    }
                    else
                    {

                        string _path = "card_tech_" + _cardData.techList[i] + "_" + (i + 1) + ".png";
                        Sprite _sprite = ResMgr.Ins.Load<Sprite>("card/card_science.ab", _path);
                        SetImage(tran_img_science.GetChild(i), _sprite);

                        tran_img_science.GetChild(i).gameObject.SetActive(true);
                    }
                }
                else
                {
                    tran_img_science.GetChild(i).gameObject.SetActive(false);
                }
            }
        }

        public virtual void SetImage(Transform _tran, Sprite _sprite)
        {
            // Expects an Image on the target. A child without one makes GetComponent return null
            // and the assignment throw.
            _tran.GetComponent<Image>().sprite = _sprite;
        }

        public virtual void SetXDW(CardData _cardData)
        {
            // Rebuilds the side icons in a fixed order: unit kind, NumLimit, Type2 "1", Forces,
            // promotion, traits, Armor, Sundry. InsObj_XDW appends each one, so their sibling
            // order follows this order.
            ClearListXDW();





            // Type1 "1" shows 01_01 for Type2 "1" or "2", and 01_02 otherwise. Type1 "2" shows
            // 01_03. Any other Type1 adds no first icon.
            if (cardData.cardProperty.Type1.Equals("1"))
            {
                Image image_add1 = InsObj_XDW().GetComponent<Image>();
                if (cardData.cardProperty.Type2.Equals("1") || cardData.cardProperty.Type2.Equals("2"))
                {
                    image_add1.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop01_01.png");
                }
                else
                {
                    image_add1.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop01_02.png");
                }
            }
            else if (cardData.cardProperty.Type1.Equals("2"))
            {
                Image image_add1 = InsObj_XDW().GetComponent<Image>();
                image_add1.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop01_03.png");
            }


            // The limit badge prints NumLimit in the clone's child 1. It is skipped for 0, for
            // negative values and for 3.
            if (cardData.cardProperty.NumLimit > 0 && cardData.cardProperty.NumLimit != 3)
            {
                GameObject _add = InsObj_XDW();
                Image image_add = _add.GetComponent<Image>();
                var cost_number = _add.transform.GetChild(1).GetComponent<TextMeshProUGUI>();
                cost_number.text = cardData.cardProperty.NumLimit.ToString();
                cost_number.gameObject.SetActive(true);

                image_add.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop06.png");
            }

            if (cardData.cardProperty.Type1.Equals("1"))
            {

                // The two nested tests together add the 02_01 icon only when Type2 is exactly "1".
                if (cardData.cardProperty.Type2.Equals("1") || cardData.cardProperty.Type2.Equals("2"))
                {
                    if (cardData.cardProperty.Type2.Equals("1"))
                        InsObj_XDW().GetComponent<Image>().sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop02_01.png");
                }
            }

            // The Forces number sprite is named by appending the value. For example, Forces 2
            // loads img_cardrightpropnum02.png and shows it in the clone's child 0.
            if (cardData.cardProperty.Forces > 0)
            {
                GameObject _add = InsObj_XDW();
                Image image_add = _add.GetComponent<Image>();
                Image image_numForces = _add.transform.GetChild(0).GetComponent<Image>();
                image_numForces.gameObject.SetActive(true);
                image_add.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop04_01.png");
                string _path = "img_cardrightpropnum0" + cardData.cardProperty.Forces + ".png";
                image_numForces.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", _path);
            }

            if (!string.IsNullOrEmpty(cardData.cardProperty.PromotionRequire))
            {
                InsObj_XDW().GetComponent<Image>().sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop05.png");
            }

            if (!string.IsNullOrEmpty(cardData.cardProperty.Trait))
            {
                // Traits are '|'-separated ids. Entries "0" and 11 are skipped. For example,
                // "2|0|11|5" adds img_cardrightprop03_2 and img_cardrightprop03_5. An entry that
                // is not a number makes int.Parse throw.
                string[] _traitList = cardData.cardProperty.Trait.Split('|');
                string[] _traitNumList = cardData.cardProperty.TraitNum.Split('|');
                for (int i = 0; i < _traitList.Length; i++)
                {
                    if (_traitList[i] == "0")
                    {
                        continue;
                    }
                    if (int.Parse(_traitList[i]) != 11)
                    {
                        string _trait = "img_cardrightprop03_" + _traitList[i] + ".png";
                        InsObj_XDW().GetComponent<Image>().sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", _trait);
                    }
                }
            }
            // Armor and Sundry are numeric strings. Each adds one icon only when it parses to a
            // value above 0.
            if (!string.IsNullOrEmpty(cardData.cardProperty.Armor) && int.Parse(cardData.cardProperty.Armor) > 0)
            {
                InsObj_XDW().GetComponent<Image>().sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop02_03.png");
            }
            if (!string.IsNullOrEmpty(cardData.cardProperty.Sundry) && int.Parse(cardData.cardProperty.Sundry) > 0)
            {
                InsObj_XDW().GetComponent<Image>().sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop02_04.png");
            }
        }

        public List<GameObject> list_xdw = new List<GameObject>();
        /// <summary>
        /// Destroys the tracked clones, then every child of the list. Destroy is deferred to the
        /// end of the frame, so counting upward over the children does not skip any.
        /// </summary>
        public void ClearListXDW()
        {
            if (list_xdw != null)
            {
                for (int i = 0; i < list_xdw.Count; i++)
                {
                    GameObject.Destroy(list_xdw[i]);
                }
                list_xdw.Clear();
            }
            else
            {
                list_xdw = new List<GameObject>();
            }
            if (tran_list_xiedaiwu != null)
            {
                int count = tran_list_xiedaiwu.childCount;
                for (int i = 0; i < count; i++)
                {
                    GameObject.Destroy(tran_list_xiedaiwu.GetChild(i).gameObject);
                }
            }
        }
        GameObject InsObj_XDW()
        {
            if (tran_xiedaiItem == null)
            {
                return null;
            }
            // After SetParent, the local transform is reset so the clone sits at the list's
            // origin. The list's layout, if it has one, then places it.
            GameObject _insItem = UnityEngine.Object.Instantiate(tran_xiedaiItem.gameObject);
            _insItem.transform.SetParent(tran_list_xiedaiwu.transform);
            _insItem.transform.localPosition = Vector3.zero;
            _insItem.transform.localScale = Vector3.one;
            _insItem.transform.localEulerAngles = Vector3.zero;
            _insItem.SetActive(true);
            // Tracked so ClearListXDW can remove it on the next rebuild.
            list_xdw.Add(_insItem);
            return _insItem;
        }


        public virtual void SetFeature(CardData _cardData)
        {
            // Clears old items first, so calling SetFeature again does not stack duplicates.
            ClearFeatureList();
            if (_cardData.featureList_show == null)
            {
                return;
            }

            for (int i = 0; i < _cardData.featureList_show.Count; i++)
            {
                // Empty strings are skipped. Each other entry clones the feature template and
                // writes its text into child 0.
                if (!string.IsNullOrEmpty(_cardData.featureList_show[i]))
                {
                    GameObject _Feature = InsObj(tran_img_featureItem.gameObject, tran_list_Feature, Vector3.one);

                    _Feature.transform.GetChild(0).GetComponent<TMP_Text>().text = cardData.featureList_show[i];
                    _Feature.SetActive(true);
                    featureItemList.Add(_Feature);
                }
            }
            // Cards whose Cardbox is "NFT" place the feature list at x -180, all others at x -220,
            // both at y 120.
            if (_cardData.cardProperty.Cardbox == "NFT")
            {
                tran_list_Feature.localPosition = new Vector3(-180, 120, 0);
            }
            else
            {
                tran_list_Feature.localPosition = new Vector3(-220, 120, 0);
            }
        }

        protected List<GameObject> featureItemList = new List<GameObject>();



        /// <summary>
        /// ID - Feature
        /// </summary>
        /// <param name="_cardData"></param>
        public virtual void SetEffData(CardData _cardData)
        {
            // The item prefab is loaded on first use and cached in effInfoObj.
            if (effInfoObj == null)
            {
                effInfoObj = ResMgr.Ins.Load<GameObject>("combat.ab", "UI_EffItem.prefab");
            }

            ClearEffList();

            // _bottomPos is reassigned below and not read after that.
            Vector3 _bottomPos = Vector3.up * -200;


            effInfoList = new Dictionary<int, UI_EffItem>();
            if (!string.IsNullOrEmpty(_cardData.cardProperty.EffectId))
            {
                // Walks the comma list backwards, so the last effect id is created first under
                // tran_list_effInfo. int.Parse throws on an id that is not a number.
                string[] _effList = _cardData.cardProperty.EffectId.Split(',');
                for (int i = (_effList.Length - 1); i >= 0; i--)
                {
                    CardPropertyEffect _cardPropEff = GameStaticData.GetCardPropEff(int.Parse(_effList[i]));
                    UI_EffItem _ui = BrinoVex.ViewFactory.Create<UI_EffItem>(effInfoObj, tran_list_effInfo);


                    Transform _tran_ = _ui.transform;
                    // Appends the effect Id to the object name so each item can be told apart in
                    // the hierarchy.
                    _tran_.name = _tran_.name + "_" + _cardPropEff.Id;

                    _ui.SetData(_cardPropEff);
                    effInfoList.Add(_cardPropEff.Id, _ui);
                }
            }

            // Trait list height grows 220 per effect item from -160. For example, 2 effects give y
            // 280 and none gives y -160.
            float _h = -160 + effInfoList.Count * 220;
            _bottomPos = Vector3.up * _h;

            tran_list_trait.localPosition = Vector3.up * _h;
        }

        GameObject effInfoObj;

        GameObject IntTraitObj(Transform _parent, string _texturePath, string _name)
        {
            // Loads the trait sprite by name. The clone is scaled to half size, its child 1 gets
            // the sprite at native size and its child 2 gets the label.
            Sprite _sprite = ResMgr.Ins.Load<Sprite>("card/trait.ab", _texturePath + ".png");

            GameObject _liItem = InsObj(tran_list_traitItem.gameObject, _parent, Vector3.one * 0.5f);
            _liItem.transform.GetChild(2).GetComponent<TextMeshProUGUI>().text = _name;

            Image _image = _liItem.transform.GetChild(1).GetComponent<Image>();
            _image.sprite = _sprite;
            _image.SetNativeSize();
            _liItem.SetActive(true);
            return _liItem;
        }


        /// <summary>
        /// 清理效果列表
        /// </summary>
        public void ClearEffList()
        {
            if (effInfoList != null)
            {

                // Each UI_EffItem is removed through its own Destroy rather than
                // GameObject.Destroy.
                foreach (KeyValuePair<int, UI_EffItem> _key in effInfoList)
                {
                    _key.Value.Destroy();
                }
                effInfoList.Clear();
            }
            if (traitObjList != null)
            {
                for (int i = 0; i < traitObjList.Count; i++)
                {
                    GameObject.Destroy(traitObjList[i]);
                }

                traitObjList.Clear();

            }
            if (tran_list_trait != null)
            {
                // Puts the trait list back to y -200, its position when there are no effect items.
                tran_list_trait.localPosition = Vector3.up * -200;
            }
            if (tran_list_cardtype != null)
            {
                // Destroy is deferred, so reading the children by ascending index while destroying
                // them still reaches each child.
                int count = tran_list_cardtype.childCount;
                for (int i = 0; i < count; i++)
                {
                    GameObject.Destroy(tran_list_cardtype.GetChild(i).gameObject);
                }
            }
        }


        /// <summary>
        /// 
        /// * 卡牌 - 重置行动状态
        /// </summary>
        public virtual void ResetTried()
        {
            // White removes the grey from the card and its flash skin, the reverse of SetTried.
            CardDataTool.SetCardColor(transform, Color.white);
            SetFlashColor(Color.white);
        }

        /// <summary>
        /// * 卡牌 - 设置已行动状态
        /// 
        /// 状态 ： 已行动 + 粗动
        /// 
        /// 
        /// 
        /// 状态  + 已行动                  ： 灰色 + 已行动
        /// 指示眼    - 激活关系  ： 灰色 + 非激活 -》非激活
        /// 指示眼    - 非激活            ： 红色 + 激活              -》已行动
        /// </summary>
        public virtual void SetTried(bool _isEffShow = true)
        {
            // The _isEffShow argument is not read. The card and its flash skin both take
            // triedColor.
            CardDataTool.SetCardColor(transform, FightStaticData.triedColor);
            SetFlashColor(FightStaticData.triedColor);
        }



        /// <summary>
        /// 添加状态
        /// </summary>
        public virtual void AddStatus()
        {

        }

        #region ---------------------------------------------------------------- 数据处理 ----------------
        /// <summary>
        /// 属性 - 攻击力 , 飘字类型
        /// </summary>
        /// <param name="_value"></param>
        /// <param name="animType"></param>
        public void SetAttacke(int _value, HurtAnimType animType)
        {

            // Popups spawn at the attack text's local x and y 2, as a child of the card's parent.
            Vector3 _pos = tran_text_atk.localPosition;

            _pos.y = 2;

            // NULL spawns only the number effect. mAttack is clamped at 0, for example 3 + (-5)
            // becomes 0, and SyncCardData then replaces it with cardData.Attack.
            if (animType == HurtAnimType.NULL)
            {
                mAttack += _value;
                InsNumEff(tran_text_atk, _value);



                if (mAttack < 0)
                    mAttack = 0;


                SyncCardData();

            }
            else if (animType == HurtAnimType.POPUP)
            {
                // POPUP adds a floating number before applying the same clamp and sync as NULL.
                CombatHurt _hp = CombatHurt.Init(transform.parent, this);
                _hp.transform.localPosition = _pos;
                _hp.SetHurtValue(_value, 0.5f);

                InsNumEff(tran_text_atk, _value);
                mAttack += _value;

                if (mAttack < 0)
                {
                    mAttack = 0;
                }
                SyncCardData();
            }
            //滚动递增飘字效果
            else if (animType == HurtAnimType.SLIDE)
            {
                CombatHurt _hp = CombatHurt.Init(transform.parent, this);
                _hp.transform.localPosition = _pos;
                _hp.SetHurtValue(_value, 0.5f);
                InsNumEff(tran_text_atk, _value);
                // SLIDE counts the text from mAttack to the clamped target over 0.4 s. For
                // example, 4 + 3 shows 4, 5, 6, 7. mAttack itself stays unchanged until onComplete
                // syncs it from the model.
                int _tomAttack = mAttack + _value;
                if (_tomAttack < 0)
                    _tomAttack = 0;
                Sequence sequence = DOTween.Sequence();
                sequence.SetAutoKill(false);
                sequence.Append(DOTween.To((float value) =>
                {
                    double _floorValue = Math.Floor(value);
                    // Math.Floor keeps the rolling text to whole numbers while the tween passes
                    // through fractional values.
                    text_atk.text = _floorValue + "";
                }, mAttack, _tomAttack, 0.4f));
                sequence.onComplete += () =>
                {


                    SyncCardData();

                };
            }
        }

        /// <summary>
        /// 属性 - 健康值 , 飘字类型
        /// </summary>
        /// <param name="_value"></param>
        /// <param name="animType"></param>
        public void SetHealth(int _value, HurtAnimType animType, int _posType = 0, bool _isAync = true)
        {
            Vector3 _pos = new Vector3();
            // _posType 0 spawns popups at (0,12,0). Any other value spawns them at the health
            // text's x with y 2.
            if (_posType == 0)
            {
                _pos = Vector3.zero;
                _pos.y = 12;
            }
            else
            {
                _pos = tran_text_hp.localPosition;
                _pos.y = 2;
            }

            if (animType == HurtAnimType.NULL)
            {
                mHealth += _value;
                InsNumEff(tran_text_hp, _value);



                if (mHealth < 0)
                    mHealth = 0;
                // With _isAync true the display resets to the model's Health. With false it keeps
                // the locally clamped mHealth and only repaints it.
                if (_isAync)
                {
                    SyncCardData();
                }
                else
                {
                    HPUpdate();
                }

            }
            else if (animType == HurtAnimType.POPUP)
            {

                CombatHurt _hp = CombatHurt.Init(transform.parent, this);
                _hp.transform.localPosition = _pos;
                _hp.SetHurtValue(_value, 0.5f);
                InsNumEff(tran_text_hp, _value);
                mHealth += _value;
                if (mHealth < 0)
                {
                    mHealth = 0;
                }
                if (_isAync)
                {
                    SyncCardData();
                }
                else
                {
                    HPUpdate();
                }
            }
            //滚动递增飘字效果
            else if (animType == HurtAnimType.SLIDE)
            {
                CombatHurt _hp = CombatHurt.Init(transform.parent, this);
                _hp.transform.localPosition = _pos;
                _hp.SetHurtValue(_value, 0.5f);
                InsNumEff(tran_text_hp, _value);
                // Target is clamped at 0. For example, 5 + (-7) rolls from 5 down to 0.
                int _toHealth = mHealth + _value;
                if (_toHealth < 0)
                    _toHealth = 0;
                Sequence sequence = DOTween.Sequence();
                sequence.SetAutoKill(false);
                sequence.Append(DOTween.To((float value) =>
                {
                    double _floorValue = Math.Floor(value);
                    text_hp.text = _floorValue + "";
                }, mHealth, _toHealth, 0.4f));
                sequence.onComplete += () =>
                {
                    // Only the local branch stores the target in mHealth. The synced branch takes
                    // the value from cardData.Health.
                    if (_isAync)
                    {
                        SyncCardData();
                    }
                    else
                    {
                        mHealth = _toHealth;
                        HPUpdate();
                    }
                };

            }
        }

        /// <summary>
        /// 类型 - 1 攻击 | 2 生命
        /// </summary>
        /// <param name="_type"></param>
        /// <param name="_value"></param>
        public void InsNumItem(int _type, int _value)
        {
            Vector3 pos = Vector3.zero;
            // Type 1 uses the attack text position. Every other type falls back to the health text
            // position.
            if (_type == 1)
                pos = tran_text_atk.localPosition;
            else
                pos = tran_text_hp.localPosition;

            CombatHurt _hurt = CombatHurt.Init(transform.parent, this);
            _hurt.transform.localPosition = pos;
            _hurt.SetHurtValue(_value, 0.5f);
        }

        public virtual void AtkUpdate()
        {
            text_atk.text = mAttack.ToString();
        }
        public virtual void HPUpdate()
        {
            text_hp.text = mHealth.ToString();
        }

        public void SyncCardData()
        {
            // Model values win over any local changes, so after this call the display always
            // matches cardData.
            mAttack = cardData.Attack;
            mHealth = cardData.Health;
            AtkUpdate();
            HPUpdate();
        }

        public void SetUser(bool _isUser)
        {
            isUser = _isUser;
        }

        public virtual void SetSelect(bool _isSelect)
        {
            isSelect = _isSelect;

            // Selection toggles tran_img_effIcon as well, so the selected and outlined states stay
            // together.
            SetKuang_Troops(_isSelect);

            if (tran_kuang_select != null)
            {
                tran_kuang_select.gameObject.SetActive(_isSelect);
            }
        }

        public void SetEffShow(int _showType)
        {

            // Show type 0 is active, 1 promote and 2 attack, and any other value is move. In hand,
            // the color goes to the UIShadow without a pulse. Areas other than Hand and Fight
            // change nothing.
            if (cardData.posType == AreaType.Hand)
            {
                if (tran_kuang_eff == null)
                {
                    FightDebug.Log(" -------- ******** tran_kuang_eff == null ");

                    return;
                }

                if (_showType == 0)
                {
                    EffKuangAnim(FightStaticData.color_KuangEff_Active, false);
                }
                else if (_showType == 1)
                {
                    EffKuangAnim(FightStaticData.color_KuangEff_Promote, false);
                }
                else if (_showType == 2)
                {
                    EffKuangAnim(FightStaticData.color_KuangEff_Attack, false);
                }
                else
                {
                    EffKuangAnim(FightStaticData.color_KuangEff_Move, false);
                }
            }
            else if (cardData.posType == AreaType.Fight)
            {

                // On Fight, cards with CardOnSite 0 or 1 tint the frame material's _MainColor
                // directly. Others use the UIShadow path, which needs tran_img_effIcon.
                if (cardData.fightCard.CardOnSite == 0 || cardData.fightCard.CardOnSite == 1)
                {
                    if (tran_kuang_eff == null)
                    {
                        FightDebug.Log(" -------- ******** tran_kuang_eff == null ");

                        return;
                    }
                    if (_showType == 0)
                    {
                        mat_kuang_eff.SetColor("_MainColor", FightStaticData.color_KuangEff_Active);
                    }
                    else if (_showType == 1)
                    {
                        mat_kuang_eff.SetColor("_MainColor", FightStaticData.color_KuangEff_Promote);
                    }
                    else if (_showType == 2)
                    {
                        mat_kuang_eff.SetColor("_MainColor", FightStaticData.color_KuangEff_Attack);
                    }
                    else
                    {
                        mat_kuang_eff.SetColor("_MainColor", FightStaticData.color_KuangEff_Move);
                    }
                }
                else
                {
                    if (tran_img_effIcon == null)
                    {
                        FightDebug.Log(" -------- ******** tran_kuang_eff == null ");

                        return;
                    }
                    if (_showType == 0)
                    {
                        EffKuangAnim(FightStaticData.color_KuangEff_Active, false);
                    }
                    else if (_showType == 1)
                    {
                        EffKuangAnim(FightStaticData.color_KuangEff_Promote, false);
                    }
                    else if (_showType == 2)
                    {
                        EffKuangAnim(FightStaticData.color_KuangEff_Attack, false);
                    }
                    else
                    {
                        EffKuangAnim(FightStaticData.color_KuangEff_Move, false);
                    }
                }

            }
        }

        /// <summary>
        /// Current _Alpha of the frame material. setColor_kuang tweens from here, and the tween's
        /// completion updates it.
        /// </summary>
        public float currNum_kuang;
        DG.Tweening.Sequence effColorTween;
        public void SetEffKuangColor(int _showType, bool _isAnim = true)
        {
            if (tran_kuang_eff == null)
            {
                FightDebug.Log(" -------------  tran_kuang_eff == null ");
                return;
            }

            // Show types are remapped before choosing an alpha. For the other player, 2 becomes 1
            // and 1 becomes -1. For one's own tried card, 1 becomes -1.
            if (cardData.playerType == CombatEum.PlayerType.other)
            {
                if (_showType == 2)
                {
                    _showType = 1;
                }
                else if (_showType == 1)
                {
                    _showType = -1;
                }
            }
            else
            {
                if (_showType == 1 && IsTried())
                {
                    _showType = -1;
                }
            }

            if (effColorTween != null)
            {
                // Kill(true) completes the previous tween before killing it, so its onComplete
                // runs and updates currNum_kuang. The new tween then starts from that value.
                effColorTween.Kill(true);
            }

            // Alpha per type: 2 gives 0.5, 1 gives 0.14, 0 gives 0.3, and any other value gives
            // 0.14. For example, the other player's type 2 becomes 1, which gives alpha 0.14.
            float _currNum = _showType;
            if (_currNum == 2)
            {
                _currNum = .5f;
            }
            else if (_currNum == 1)
            {
                _currNum = 0.14f;
            }
            else if (_currNum == 0)
            {
                _currNum = 0.3f;
            }
            else
            {
                _currNum = 0.14f;
            }

            // Type -1 hides the frame. Animated, it fades to 0 and setColor_kuang's completion
            // hides the object. Immediate, it hides the object at once and writes 0.14 to _Alpha.
            if (_showType == -1)
            {
                if (_isAnim)
                {
                    setColor_kuang(0);
                }
                else
                {

                    currNum_kuang = _currNum;
                    tran_kuang_eff.gameObject.SetActive(false);

                    if (mat_kuang_eff != null)
                    {
                        mat_kuang_eff.SetFloat("_Alpha", _currNum);
                    }
                }
            }
            else
            {
                tran_kuang_eff.gameObject.SetActive(true);
                if (!_isAnim)
                {
                    currNum_kuang = _currNum;

                    if (mat_kuang_eff != null)
                    {
                        mat_kuang_eff.SetFloat("_Alpha", _currNum);
                    }
                }
                else
                {
                    setColor_kuang(_currNum);
                }
            }
        }
        public void SetKuang_Troops(bool _isShow)
        {
            if (tran_img_effIcon != null)
            {
                tran_img_effIcon.gameObject.SetActive(_isShow);
            }
        }

        /// <summary>
        /// 卡牌 - 晋升点 ， 显示
        /// </summary>
        /// <param name="_isShow"></param>
        public void SetPromotionTip(bool _isShow)
        {
            if (tran_promotionTip != null)
            {
                // The tip appears only when requested and FightStaticData is in move state.
                // Otherwise it is hidden.
                if (_isShow && FightStaticData.IsMoveState())
                    tran_promotionTip.gameObject.SetActive(true);
                else
                    tran_promotionTip.gameObject.SetActive(false);
            }
        }

        private void setColor_kuang(float _toNum)
        {
            // Replaces effColorTween, so SetEffKuangColor's next Kill(true) reaches this tween. It
            // animates _Alpha over colorAnimTime.
            effColorTween = DOTween.Sequence();
            effColorTween.Append(DG.Tweening.DOTween.To((float value) =>
            {
                if (mat_kuang_eff != null)
                {
                    mat_kuang_eff.SetFloat("_Alpha", value);
                }
            }, currNum_kuang, _toNum, colorAnimTime));


            effColorTween.onComplete += () =>
            {
                currNum_kuang = _toNum;
                if (mat_kuang_eff != null)
                {
                    mat_kuang_eff.SetFloat("_Alpha", _toNum);
                }
                // Hiding the object only at the end lets a fade to 0 play out before the frame
                // disappears.
                if (_toNum <= 0)
                {

                    tran_kuang_eff.gameObject.SetActive(false);
                }
            };
        }
        public void SetColor_kuang(Color _color)
        {
            FightDebug.Log(" ********  设置颜色 ******** -------- ");
            if (mat_kuang_eff != null)
            {
                // The DOColor tween is not kept in a field, so the kill paths in this class do not
                // stop it.
                mat_kuang_eff.DOColor(_color, colorAnimTime);
            }
        }

        /// <summary>
        /// 移动效果按钮-显示
        /// </summary>
        /// <param name="fromCardData"></param>
        public bool SetEffShow_Move(CardData fromCardData)
        {
            if (fromCardData == null)
            {
                FightDebug.Log(" -----  SetEffShow_Move --- fromCardData = null ");
                return false;
            }
            bool _flag = false;
            // _me is not read after this assignment.
            string _me = fromCardData.attType;

            CombatEum.PlayerType _playerType = fromCardData.playerType;
            string _path = "";


            int _fromIndex = fromCardData.fightSite;
            int _targetIndex = cardData.fightSite;
            // The hint depends on how far apart the two sites are. For example, from 7 to 2 gives
            // 5, which shows tag_move_up. From 3 to 4 gives -1, which shows tag_move_right.
            int _I = _fromIndex - _targetIndex;
            if (cardData.attType == "1")
            {
                _path = "tag_call_shield_atkless.png";
            }
            else if (cardData.attType == "2")
            {
                _path = "tag_call_arrow_atkless.png";
            }
            if (fromCardData.posType == AreaType.Fight || fromCardData.posType == AreaType.Troops)
            {
                // Big cards accept differences of 1 or 6 to the left, unless the source is site 6.
                // They accept -1 or 4 to the right, unless the source is site 5.
                if (cardData.isBig)
                {

                    if (_I == 1 || _I == 6)
                    {


                        if (_fromIndex != 6)
                        {
                            _flag = true;
                            _path = "tag_move_left.png";
                        }
                    }
                    else if (_I == -1 || _I == 4)
                    {


                        if (_fromIndex != 5)
                        {
                            _flag = true;
                            _path = "tag_move_right.png";
                        }
                    }
                }
                else
                {
                    // For normal cards, a difference of ±5 is always allowed: down when negative,
                    // up when positive. ±1 follows the same site-6 and site-5 exclusions as big
                    // cards.
                    if (Math.Abs(_I) == 5)
                    {
                        _flag = true;

                        if (_I < 0)
                        {
                            _path = "tag_move_down.png";
                        }
                        else
                        {
                            _path = "tag_move_up.png";
                        }
                    }
                    else if (_I == 1)
                    {
                        if (_fromIndex != 6)
                        {
                            _flag = true;
                            _path = "tag_move_left.png";
                        }
                    }
                    else if (_I == -1)
                    {
                        if (_fromIndex != 5)
                        {
                            _flag = true;
                            _path = "tag_move_right.png";
                        }
                    }
                    else
                    {
                        if (cardData.attType == "1")
                        {
                            _path = "tag_call_shield_atkless.png";
                        }
                        else if (cardData.attType == "2")
                        {
                            _path = "tag_call_arrow_atkless.png";
                        }
                    }
                }
            }
            else
            {
                // Sources outside Fight and Troops always return true and show this card's
                // attack-type tag.
                if (cardData.attType == "1")
                {
                    _path = "tag_call_shield_atkless.png";
                }
                else if (cardData.attType == "2")
                {
                    _path = "tag_call_arrow_atkless.png";
                }
                _flag = true;
            }
            FightDebug.Log(" --- _path = " + _path);
            // The hint is shown even when the result is false. The caller tells the cases apart by
            // the return value.
            SetMoveEff(_path);
            return _flag;
        }

        public virtual void SetMoveEff(string _path)
        {

            // Replaces the frame sprite on img_eff. SetCardShowKuang sets the frame sprite back on
            // the next full refresh.
            img_eff.sprite = ResMgr.Ins.Load<Sprite>("combat/art/hint.ab", _path);
            tran_img_eff.gameObject.SetActive(true);
        }


        public void CloseEff()
        {
            // Hides every highlight layer. Each one is checked because the view's parts may be
            // missing.
            if (tran_img_eff != null)
            {
                tran_img_eff.gameObject.SetActive(false);
            }
            if (tran_img_effIcon != null)
            {
                tran_img_effIcon.gameObject.SetActive(false);
            }
            if (tran_kuang_eff != null)
            {
                tran_kuang_eff.gameObject.SetActive(false);
            }

            if (tran_kuang_select != null)
            {
                tran_kuang_select.gameObject.SetActive(false);
            }
            if (tran_promotionTip != null)
            {
                tran_promotionTip.gameObject.SetActive(false);
            }

        }

        #endregion


        #region 描述 ： 卡牌 - 激活 --------------

        /// <summary>
        /// 
        /// 激活状态 - 行动中集合
        /// </summary>
        protected bool isCardMoveActivate;
        protected bool isPromotion;

        public void SetMoveActivate(bool _activate)
        {
            // Used by ShowActivate and SetCardActivate to decide between the raised and the sunken
            // pose.
            isCardMoveActivate = _activate;
        }

        protected bool isUser;

        public void SetCanPromotion(bool _isPromotion)
        {
            isPromotion = _isPromotion;
        }

        /// <summary>
        /// This overload takes a bool, unlike the string SetPromotionData, which fills the
        /// promotion panel. Here the flag is stored, the promote color is set without pulsing, and
        /// the tip is toggled.
        /// </summary>
        public void SetPromotionData(bool _isShow)
        {
            isPromotion = _isShow;
            if (_isShow)
            {
                EffKuangAnim(FightStaticData.color_KuangEff_Promote, false);
            }


            SetPromotionTip(_isShow);
        }

        public void SetCardActivate(int _cost, string _tech)
        {


            if (cardData == null)
            {
                return;
            }

            // Returns unless the local player is operating, so the later check for the other
            // player's turn is not reached.
            if (FightStaticData.operateType != CombatEum.PlayerType.self)
            {
                return;
            }


            //---------------------------------------------- 空白卡牌 ----------------
            if (cardData.cID == 999999)
            {
                // The card with cID 999999 skips every cost, tech and promotion rule. Only move
                // state decides its glow and pose.
                isPromotion = false;
                if (FightStaticData.IsMoveState())
                {
                    isCardMoveActivate = true;

                    EffKuangAnim(FightStaticData.color_KuangEff_Active, true);
                    SetCardActivateAnim(true);
                }
                else
                {
                    isCardMoveActivate = false;

                    EffKuangAnim(FightStaticData.color_KuangEff_Active, false);
                    SetCardActivateAnim(false);
                }

                if (tran_promotionTip != null)
                {
                    tran_promotionTip.gameObject.SetActive(false);
                }
                return;
            }

            //----------------------------- 召唤条件规则1 ------------------
            bool _isTech = cardData.TestTech(_tech);
            // Active only when the cost fits and the tech test passes. For example, cost 3 with
            // _cost 2 is inactive.
            if (cardData.Cost > _cost || !_isTech)
            {
                isCardMoveActivate = false;
            }
            else
            {
                isCardMoveActivate = true;
            }

            //----------------------- 召唤条件规则2 -------------------
            {
                // When isIgnoreTech is set, the card counts as active regardless of both cost and
                // tech.
                if (GameStaticData.isIgnoreTech)
                {
                    isCardMoveActivate = true;
                }
            }
            {

                if (CombatManage.Self != null && CombatManage.Self.CanPromotion(CombatEum.PlayerType.self, cardData))
                {
                    // The shared promotion flag is only ever set to true here, never reset.
                    FightStaticData.isPromotion = true;
                    SetPromotionData(true);
                }
                else
                {
                    SetPromotionData(false);
                }
            }

            //---------------  他人操作不考验 --------------------
            if (FightStaticData.operateType == CombatEum.PlayerType.other)
            {

                EffKuangAnim(FightStaticData.color_KuangEff_Active, false);
                SetCardActivateAnim(true);
                return;
            }

            if (cardData.cardProperty.Type1 == "2")
            {
                List<EffectTargetData> _effTargetList = new List<EffectTargetData>();
                // Type1 "2" cards count as active only when the model finds a valid fight
                // activation. The target list is filled but not used here.
                if (!cardData.TestFightActivate(true, out _effTargetList))
                {
                    isCardMoveActivate = false;
                }
            }
            else
            {
                // Other card types outside move state sink at once and skip the remaining checks.
                if (!FightStaticData.IsMoveState())
                {
                    SetCardActivateAnim(false);
                    return;
                }
            }


            // Unit cards cannot be active while FightStaticData.CanCallCard() returns false.
            if (!FightStaticData.CanCallCard() && cardData.cardProperty.Type1 == "1")
            {
                isCardMoveActivate = false;
            }
            if (isCardMoveActivate || isPromotion)
            {
                // A card that is only promotable keeps the promote color SetPromotionData set and
                // just rises.
                if (!isPromotion)
                {
                    EffKuangAnim(FightStaticData.color_KuangEff_Active, true);
                }
                SetCardActivateAnim(true);
            }
            else
            {

                EffKuangAnim(FightStaticData.color_KuangEff_Active, false);
                SetCardActivateAnim(false);
            }
        }

        /// <summary>
        /// 卡牌 - 激活动画
        /// </summary>
        /// <param name="_isActivate"></param>
        /// <param name="_isAnim"></param>
        public virtual void SetCardActivateAnim(bool _isActivate, bool _isAnim = true)
        {
            if (this.gameObject == null)
            {
                return;
            }

            // Previous tweens are killed first, so a fast toggle does not leave two color tweens
            // on the same card.
            if (tweenAnim != null)
            {
                for (int i = 0; i < tweenAnim.Count; i++)
                {
                    tweenAnim[i].Kill();
                }
            }
            tweenAnim = new List<Tween>();

            if (tweenActivate != null)
            {
                tweenActivate.Kill();
                tweenActivate = null;
            }

            // Inactive objects or _isAnim false snap straight to the end pose, so the pose is
            // right even when tweens cannot run.
            if (!gameObject.activeInHierarchy || !_isAnim)
            {
                if (_isActivate)
                {
                    tran_cardData.localPosition = Vector3.zero;
                    CardDataTool.SetCardColor(transform, Color.white);
                }
                else
                {
                    tran_img_eff.gameObject.SetActive(_isActivate);

                    tran_cardData.localPosition = Vector3.up * -offsetPos;
                    CardDataTool.SetCardColor(transform, Color.gray);
                }
                return;
            }

            if (_isActivate)
            {

                // CardDataTool returns the color tweens as a new list. The move tween is added so
                // the next call can kill all of them together.
                tweenAnim = CardDataTool.SetCardColorAnim(transform, Color.white);
                tweenAnim.Add(tran_cardData.DOLocalMove(Vector3.zero, 0.4f));
            }
            else
            {

                SetPromotionTip(_isActivate);

                tran_img_eff.gameObject.SetActive(_isActivate);
                tweenAnim = CardDataTool.SetCardColorAnim(transform, Color.gray);
                tweenAnim.Add(tran_cardData.DOLocalMove(Vector3.up * -offsetPos, 0.4f));
            }
        }

        public bool IsTried()
        {
            // Only TriedState 2 counts as tried. IsTried returns false for every other value.
            if (cardData.fightCard.TriedState == 2)
            {
                return true;
            }
            return false;
        }
        public bool IsCanMove()
        {
            // Only cards with CardOnSite 0 or 1 are blocked by TriedState 2 or MoveState 2. After
            // that, GameState below 5 or move state allows moving.
            if (cardData.fightCard.CardOnSite == 0 || cardData.fightCard.CardOnSite == 1)
            {
                if (cardData.fightCard.TriedState == 2)
                {
                    return false;
                }
                if (cardData.fightCard.MoveState == 2)
                {
                    return false;
                }
            }
            if (FightStaticData.GameState < 5)
            {
                return true;
            }
            if (FightStaticData.IsMoveState())
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// 卡牌 - 目标检测
        ///     - 参数传出不参入
        /// </summary>
        /// <returns></returns>
        public bool IsCanAttack(CardEffect _cardEff, out List<CardData> targetList)
        {
            if (_cardEff == null)
            {
                // With no effect given, only the attack and tried states decide the result, and
                // targetList is returned as null.
                targetList = null;
                if (cardData.fightCard.AttackState == 2)
                {
                    return false;
                }
                if (cardData.fightCard.TriedState == 2)
                {
                    return false;
                }
                return true;
            }
            {
                List<CardData> _tList = null;
                // targetList holds only what the callback has stored by the time GetEffectTarget
                // returns. An empty or missing list gives false.
                cardData.GetEffectTarget(_cardEff, (List<CardData> _list) =>
                {
                    _tList = _list;
                });
                targetList = _tList;
            }

            if (targetList == null || targetList.Count == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 卡牌 - 是否可以发起攻击
        /// </summary>
        /// <returns></returns>
        public bool IsCanAttack()
        {
            if (cardData.fightCard.AttackState == 2)
            {
                return false;
            }
            if (cardData.fightCard.TriedState == 2)
            {

                return false;
            }
            return true;
        }

        /// <summary>
        /// 当前对象是否给 [ CardData ] 添加成为 添加陆战部队
        /// 1 - 是否可以组成部队
        /// 2 - 是否同阵营
        /// 3 - 部队判定是否可以自动部队
        ///     - 两个都存在 引起对方；自身；添加
        /// </summary>
        /// <param name="_cardDataItem"></param>
        /// <returns></returns>
        public virtual bool IsAddTroops(CardData _cardDataItem, bool _isNum = true)
        {
            // All three tests must pass: this card accepts forces, both cards share attType, and
            // they share a qualifying feature. _isNum is not read.
            if (!cardData.isAddForces())
            {
                return false;
            }
            if (cardData.attType != _cardDataItem.attType)
            {
                return false;
            }
            if (!IsCanToTroopsFeature(_cardDataItem.featureList))
            {
                return false;
            }
            return true;
        }

        public bool IsCanToTroopsFeature(List<string> _featureList)
        {
            if (_featureList == null)
            {
                return false;
            }
            // A null or empty feature list never qualifies.
            int _num = _featureList.Count;
            if (_num == 0)
            {
                return false;
            }
            for (int i = 0; i < _num; i++)
            {

                // A non-empty troopsFeature narrows the match to features the whole troop shares.
                // Otherwise the card's own features are used. For example, troopsFeature [A] and
                // candidate [B,A] match on A.
                if (troopsFeature != null && troopsFeature.Count > 0)
                {

                    if (troopsFeature.Contains(_featureList[i]))
                    {
                        return true;
                    }
                }
                else
                {
                    if (cardData.featureList.Contains(_featureList[i]))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 卡牌 部队特征
        /// </summary>
        public List<string> troopsFeature;
        public void SetTroopsFeature(CardData _cardData)
        {
            if (troopsFeature == null)
            {
                // Each added card intersects further. For example, own [A,B,C] with [B,C,D] gives
                // [B,C], and then [C] gives [C]. An empty result makes IsCanToTroopsFeature fall
                // back to the full feature list.
                troopsFeature = cardData.featureList.Intersect(_cardData.featureList).ToList();
            }
            else
            {
                troopsFeature = troopsFeature.Intersect(_cardData.featureList).ToList();
            }
        }
        #endregion

        /// <summary>
        /// 卡牌显示激活状态
        /// </summary>
        public void ShowActivate()
        {

            // Same active test as SetCardActivate. It also forces the img_eff highlight to match.
            if (isCardMoveActivate || isPromotion)
            {
                SetCardActivateAnim(true);

                if (tran_img_eff != null)
                {
                    tran_img_eff.gameObject.SetActive(true);
                }
            }
            else
            {
                SetCardActivateAnim(false);

                if (tran_img_eff != null)
                {
                    tran_img_eff.gameObject.SetActive(false);
                }
            }
        }

        public void setName(int _index, float _value)
        {
            // Names the object index, underscore, value. For example, 3 and 1.5 give "3_1.5".
            transform.name = _index + "_" + _value;
        }

        public bool isNewItem = true;

        #region 描述 ： 卡牌基本位置移动 ------

        /// <summary>
        /// 记录卡牌数据
        /// </summary>
        public virtual void RecordData()
        {
            // Marks the item as no longer new.
            isNewItem = false;
            mIndex = transform.GetSiblingIndex();
            oldParent = transform.parent;
            oldPos = transform.localPosition;
            oldAngle = transform.localEulerAngles;
            // Scale comes from itemSize rather than localScale, so a card that is scaled up during
            // a drag still returns to its normal size.
            oldScale = Vector3.one * itemSize;
        }
        /// <summary>
        /// 卡牌 - 赋值原始数据
        /// </summary>
        public virtual void SetOldPos()
        {
            // Parent is set first so that the local values are read in the old parent's space. The
            // sibling index is set last to restore the hand order.
            transform.SetParent(oldParent);
            transform.localPosition = oldPos;
            transform.localEulerAngles = oldAngle;
            transform.localScale = oldScale;
            transform.SetSiblingIndex(mIndex);
        }

        /// <summary>
        /// 手牌检测 - 放置位置检测
        /// </summary>
        /// <param name="_tran"></param>
        /// <param name="_pos"></param>
        public void SetHandCardPos(Transform _tran, Vector3 _pos, int toSite, CombatCardChild _combatCard)
        {
            // Without a hit transform the card follows the pointer. Type1 "2" cards always follow
            // the pointer, and so does any target whose parent name lacks "Self" or whose own name
            // lacks "pos". toSite is not read.
            if (_tran == null)
            {
                SetMousePos(_pos);
            }
            else
            {
                if (cardData.cardProperty.Type1 == "2")
                {
                    SetMousePos(_pos);
                    return;
                }
                if (_tran.parent == null || !_tran.parent.name.Contains("Self"))
                {
                    SetMousePos(_pos);
                    return;
                }

                if (_tran.name.Contains("pos"))
                {
                    if (_combatCard != null)
                    {
                        // An occupied slot first tries to form a troop. The current troop count is
                        // passed as the slot index, so a troop of 2 asks for position 2.
                        if (cardData.isCanForces()
                            && _combatCard.IsAddTroops(cardData))
                        {
                            int _num = _combatCard.troopsList.Count;

                            Transform _tran_new = null;
                            if (CombatManage.Self != null)
                            {
                                _tran_new = CombatManage.Self.combatDataManage.GetPosTransform_Troops(CombatEum.PlayerType.self, _combatCard.posIndex, _num);
                            }
                            else if (CombatManage_Novice.Self != null)
                            {
                                _tran_new = CombatManage_Novice.Self.combatDataManage.GetPosTransform_Troops(CombatEum.PlayerType.self, _combatCard.posIndex, _num);
                            }


                            SetPos(_tran_new);
                        }
                        else
                        {

                            // Failing that, a promotable card snaps onto the slot only when the
                            // occupant's ID matches an entry in promotionList. Otherwise it keeps
                            // following the pointer.
                            if (isPromotion && promotionList != null)
                            {
                                bool _isTransform = false;
                                foreach (PromotionData _promotionData in promotionList)
                                {
                                    if (_combatCard.cardData.ID == _promotionData.id)
                                    {
                                        _isTransform = true;
                                        break;
                                    }
                                }
                                if (_isTransform)
                                {
                                    SetPos(_tran);
                                }
                                else
                                {
                                    SetMousePos(_pos);
                                }
                            }
                            else
                            {
                                SetMousePos(_pos);
                            }
                        }
                    }
                    else
                    {
                        // An empty matching slot always snaps.
                        SetPos(_tran);
                    }
                }
                else
                {
                    SetMousePos(_pos);
                }
            }
        }

        public void SetPos(Transform _tran_target)
        {
            Vector3 _pos = Vector3.zero;
            // Uses whichever of the two combat managers exists. With neither, the position stays
            // at zero.
            if (CombatManage.Self != null)
            {

                _pos = CombatManage.Self.World2UI(_tran_target.position);
            }
            else if (CombatManage_Novice.Self != null)
            {
                _pos = CombatManage_Novice.Self.World2UI(_tran_target.position);
            }
            // Subtracting the parent's local y expresses the result relative to the parent. For
            // example, UI y 300 under a parent at y 100 gives local y 200.
            _pos.y -= rectTran.parent.localPosition.y;
            rectTran.localPosition = _pos;
        }

        public void SetMousePos(Vector3 _pos)
        {
            // Sets the world position, so the card follows the pointer wherever its parent is.
            rectTran.position = _pos;
        }
        public void SetTranData(Transform _parent, Vector3 _pos, Vector3 _angle, Vector3 _scale, int _index)
        {
            // Stores the current transform, not the _pos, _angle and _scale arguments. Only _index
            // is taken from the call.
            oldParent = transform.parent;
            oldPos = transform.localPosition;
            oldAngle = transform.localEulerAngles;
            oldScale = transform.localScale;
            mIndex = _index;
        }
        public void SetTranDataOld(Vector3 _pos, Vector3 _angle, Vector3 _scale)
        {
            // Replaces the rest pose but keeps oldParent and mIndex, so SetOldPos still restores
            // the same parent and order.
            oldPos = _pos;
            oldAngle = _angle;
            oldScale = _scale;
        }
        #endregion


        #region 描述：动画 -----

        /// <summary>
        /// Tweens registered here are killed and the list is cleared by CloseTween, which OnDisable
        /// calls.
        /// </summary>
        List<Tween> animTween = new List<Tween>();

        /// <summary>
        /// 添加动画
        /// </summary>
        /// <param name="_item"></param>
        public void AddTween(Tween _item)
        {
            animTween.Add(_item);
        }

        /// <summary>
        /// 关闭动画
        /// </summary>
        public void CloseTween()
        {
            if (animTween != null)
            {
                for (int i = 0; i < animTween.Count; i++)
                {
                    animTween[i].Kill();
                }
                animTween.Clear();
            }
        }
        #endregion

        #region 描述：扩展卡牌激活 光效

        /// <summary>
        /// 
        /// 设置卡牌颜色 ： 添加随时间变化颜色
        /// </summary>
        Tween tweenActivate;
        Tween tweenEffKuang;
        /// <summary>
        /// Shared duration of 0.4 s for setColor_kuang's alpha fade and SetColor_kuang's color
        /// tween.
        /// </summary>
        float colorAnimTime = 0.4f;
        /// <summary>
        /// Last color passed to EffKuangAnim. EffKuangAnimPlay restarts the pulse with it.
        /// </summary>
        Color colorEffKuang = Color.white;
        public virtual void EffKuangAnim(Color _color, bool _active)
        {
            if (uIShadow_effKuang == null)
            {
                return;
            }

            // Any running pulse is killed first, so each call leaves at most one pulse on the
            // frame.
            colorEffKuang = _color;
            if (tweenEffKuang != null)
            {
                tweenEffKuang.Kill();
                tweenEffKuang = null;
            }
            if (_active)
            {
                colorEffKuang = _color;

                float _time = 0.6f;
                // Active pulses alpha from 0.1 to 0.6 and back every second without end. Inactive
                // shows the color at its own alpha with no motion.
                tweenEffKuang = DOTween.To((float value) =>
                {
                    colorEffKuang.a = value;
                    uIShadow_effKuang.effectColor = colorEffKuang;

                }, 0.1f, _time, 1);

                tweenEffKuang.SetLoops(-1, LoopType.Yoyo);
            }
            else
            {
                colorEffKuang = _color;
                uIShadow_effKuang.effectColor = colorEffKuang;

            }
        }

        public void EffKuangAnimPlay()
        {
            if (tweenEffKuang != null)
            {
                tweenEffKuang.Kill();
                tweenEffKuang = null;
            }
            float _time = 0.6f;
            // Replays the pulse with colorEffKuang, keeping whatever hue EffKuangAnim last set.
            tweenEffKuang = DOTween.To((float value) =>
            {
                colorEffKuang.a = value;
                uIShadow_effKuang.effectColor = colorEffKuang;

            }, 0.1f, _time, 1);

            tweenEffKuang.SetLoops(-1, LoopType.Yoyo);

        }
        #endregion


        #region 描述 ： 卡牌 - 详情面板 -----------------
        /// <summary>
        /// 显示卡牌详细信息
        /// </summary>
        public virtual void ShowCardInfo()
        {
        }

        /// <summary>
        /// 关闭卡牌详细信息
        /// </summary>
        public virtual void CloseCardInfo(bool isAnimColor = true)
        {
        }

        /// <summary>
        /// 
        /// 关闭指定类型的卡牌显示状态
        /// 
        /// 用户正在查看卡牌，有用户使用卡牌效果弹出回调 * 关闭指定显示
        /// </summary>
        public virtual void CloseCardInfo_Type(InfoType _infoType, bool isAnimColor = true)
        {
        }

        /// <summary>
        /// 设置卡牌显示动画
        /// </summary>
        public virtual void SetCardShowAnim(bool _isShow, bool _isDes = false)
        {

        }
        #endregion

        #region 描述 ： UserShow - 使用效果显示

        /// <summary>
        /// 使用卡牌效果 - 显示
        /// </summary>
        /// <param name="_pos"></param>
        /// <param name="_animTime"></param>
        /// <param name="_event"></param>
        public virtual void PlayUserShowAnim(Vector3 _pos, float _animTime = 2f, Action _event = null)
        {

        }
        #endregion



        #region 闪动卡牌皮肤

        /// <summary>
        /// 闪动卡牌皮肤
        /// </summary>
        /// <param name="cid"></param>
        /// <param name="cardData"></param>
        /// <param name="iconName"></param>
        public virtual void SetCardItemDetailsRight(int cid, CardProperty cardData, string iconName)
        {
            // Both overlays are removed first, so switching skin types does not leave the other
            // one behind. cid is not read.
            if (obj_flashcard != null)
            {
                GameObject.Destroy(obj_flashcard);
            }
            if (obj_flashcard_d != null)
            {
                GameObject.Destroy(obj_flashcard_d);
            }
            Card _card = GameStaticData.GetCardBase(cardData.Id, iconName);
            // Type "1" instantiates the skin prefab named by Flashplatingicon under the art. A
            // Mask is added once so the skin is clipped to the art image.
            if (_card.Flashplatingtype == "1")
            {
                GameObject _count = ResMgr.Ins.Load<GameObject>("flashcard.ab", _card.Flashplatingicon);

                obj_flashcard = UnityEngine.Object.Instantiate(_count);
                obj_flashcard.transform.parent = tran_img_coin.transform;
                obj_flashcard.transform.localPosition = Vector3.zero;
                obj_flashcard.transform.localScale = Vector3.one;
                obj_flashcard.transform.localEulerAngles = Vector3.zero;
                if (tran_img_coin.GetComponent<Mask>() == null)
                {
                    tran_img_coin.gameObject.AddComponent<Mask>();
                }
            }
            else if (_card.Flashplatingtype == "2")
            {
                // Type "2" uses one fixed prefab and adds it only if the load returned an object.
                // Any other type adds nothing.
                GameObject _count = ResMgr.Ins.Load<GameObject>("flashcard.ab", "Card_Greatcardlight_UI.prefab");
                if (_count != null)
                {
                    obj_flashcard_d = UnityEngine.Object.Instantiate(_count);
                    obj_flashcard_d.transform.parent = tran_img_coin.transform;
                    obj_flashcard_d.transform.localPosition = Vector3.zero;
                    obj_flashcard_d.transform.localScale = Vector3.one;
                    obj_flashcard_d.transform.localEulerAngles = Vector3.zero;
                }
            }
        }
        public virtual void SetFlash(bool isflash)
        {
            if (isflash)
            {
                // Turning the flash on sets a shared material on the art image. Turning it off
                // with null brings back the default UI material.
                img_coin.material = ResMgr.Ins.Load<Material>("ui_art/resolvecard/flashcardeffect.ab", "GreatCard.mat");
            }
            else
            {
                img_coin.material = null;
            }
        }
        public void SetFlashAlpha(float _toAlpha)
        {
            if (obj_flashcard == null)
            {
                return;
            }
            var _ani = obj_flashcard.GetComponent<SkeletonGraphic>();
            if (_ani != null)
            {
                // Only alpha changes. The skin keeps its current tint, including the tried grey.
                Color _color = _ani.color;
                _color.a = _toAlpha;
                _ani.color = _color;
            }
        }

        public void SetFlashColor(Color _color)
        {
            if (obj_flashcard == null)
            {
                return;
            }
            var _ani = obj_flashcard.GetComponent<SkeletonGraphic>();
            if (_ani != null)
            {
                // SetTried and ResetTried call this so the skin greys and restores together with
                // the card.
                _ani.color = _color;
            }
        }
        #endregion

        /// <summary>
        /// 数值变化特效
        /// </summary>
        /// <param name="_value"></param>
        public void InsNumEff(Transform _tran, int _value)
        {
            if (obj_numEff == null)
            {
                // Loaded once, then reused for every stat change on this card.
                obj_numEff = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab/fx_xueliangtiaozheng.prefab");
            }
            var obj = GameObject.Instantiate(obj_numEff, transform.parent);
            obj.transform.position = _tran.position;
            obj.transform.localEulerAngles = Vector3.zero;
            obj.transform.localScale = Vector3.one;
            // Child 1 plays for gains and for zero, and child 2 for losses. The instance is
            // destroyed after 3 seconds.
            if (_value >= 0)
            {
                obj.transform.GetChild(1).gameObject.SetActive(true);
            }
            else
            {
                obj.transform.GetChild(2).gameObject.SetActive(true);
            }
            GameObject.Destroy(obj, 3);
        }

        #region ---------------------------------------------------------- 新手功能 ----------------

        /// <summary>
        /// 新手场 - 使用
        /// </summary>
        public Action event_noviceBegin;
        /// <summary>
        /// 新手场 - 完成
        /// </summary>
        public Action event_noviceEnd;

        /// <summary>
        /// Stored by both SetNoviceData overloads and cleared by ResetNoviceData.
        /// </summary>
        public Action<int> event_nexitEnevt;

        /// <summary>
        /// 目标点，发起攻击
        /// </summary>
        public Action<int> event_noviceAttack;

        /// <summary>
        /// Set by SetNoviceData. ResetNoviceData returns it to -1, together with noviceData.
        /// </summary>
        public int noviceIndex = -1;
        public NoviceData noviceData;

        /// <summary>
        /// 新手场 -- 单位移动
        /// </summary>
        /// <param name="_index"></param>
        /// <param name="_noviceData"></param>
        public void SetNoviceData(int _index, NoviceData _noviceData, Action<int> _nexitEnevt)
        {

            event_nexitEnevt = _nexitEnevt;
            noviceData = _noviceData;
            noviceIndex = _index;
            // Takes the first '|' segment of EventParame and splits it on '_', using element 1 as
            // the target. For example, "a_4_b|c" gives 4. A segment with fewer than two parts
            // throws.
            string[] _strList = _noviceData.EventParame.Split('|')[0].Split('_');

            toFightPos = int.Parse(_strList[1]);

            // Novice steps mark the card as active without running the normal cost and tech
            // checks.
            SetMoveActivate(true);
        }

        /// <summary>
        /// 新手场 单位攻击
        /// </summary>
        /// <param name="_index"></param>
        /// <param name="_noviceData"></param>
        /// <param name="_toSite"></param>
        public void SetNoviceData(int _index, NoviceData _noviceData, int _toSite, Action<int> _nexitEnevt)
        {
            event_nexitEnevt = _nexitEnevt;
            noviceData = _noviceData;
            noviceIndex = _index;

            // Takes the target site directly instead of parsing it from EventParame.
            toFightPos = _toSite;
            SetMoveActivate(true);
        }

        /// <summary>
        /// 新手场 - 卡牌数据重置
        /// </summary>
        public void ResetNoviceData()
        {
            // Returns the position fields to the same defaults as their initializers, -1 and -10.
            event_noviceAttack = null;
            event_noviceBegin = null;
            event_nexitEnevt = null;
            noviceData = null;
            noviceIndex = -1;

            toFightPos = -1;
            selectPos_novice = -10;

        }


        #endregion

        #region 描述 ： 公共功能 ------------

        /// <summary>
        /// 获得位置ID
        /// </summary>
        public int toFightPos = -1;
        public int selectPos_novice = -10;

        /// <summary>
        /// 卡牌 - 移动指定位置
        /// </summary>
        /// <param name="_str"></param>
        /// <param name="_pos">3 - 目标号位置 </param>
        /// <returns></returns>
        public int getPosID(string _str, int _pos)
        {
            // Splits on '_' and parses one part. For example, "a_b_7" with _pos 2 gives 7, while
            // _pos 3 gives -1. A part that is not a number throws.
            string[] _strList = _str.Split('_');

            if (_strList.Length > _pos)
            {
                return int.Parse(_strList[_pos]);
            }

            return -1;
        }

        /// <summary>
        /// 实例化对象
        /// </summary>
        /// <param name="_item"></param>
        /// <param name="_parent"></param>
        /// <param name="_size"></param>
        /// <returns></returns>
        public GameObject InsObj(GameObject _item, Transform _parent, Vector3 _size)
        {
            // Instantiate with a parent keeps the prefab's local values. They are then reset so
            // the clone sits at the parent's origin with the given scale.
            GameObject _insItem = UnityEngine.Object.Instantiate(_item, _parent);
            _insItem.transform.localEulerAngles = Vector3.zero;
            _insItem.transform.localPosition = Vector3.zero;
            _insItem.transform.localScale = _size;
            return _insItem;
        }

        #endregion

        /// <summary>
        /// 底牌
        /// </summary>
        protected CanvasGroup bdz;
        public void SetHandAlpha(float _value)
        {
            // Does nothing until InitData has found the CanvasGroup on tran_cardData.
            if (bdz != null)
            {
                bdz.alpha = _value;
            }
        }
    }
}
