using DG.Tweening;
using Lorlania;
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;
using Debug = UnityEngine.Debug;

namespace GalneDor
{
    /// <summary>
    /// 战斗 -- 卡牌详细信息
    /// </summary>
    public class CombatCardInfo : SectorItem_Base
    {
        #region --- 节点参数 ---
        /// <summary>
        /// 攻击 生命值信息
        /// </summary>
        private Transform tran_AttOrHealth;

        /// <summary>
        /// 晋升信息
        /// </summary>
        private Transform tran_PromotionInfo;

        /// <summary>
        /// 状态信息
        /// </summary>
        private Transform tran_State;

        /// <summary>
        /// 卡牌信息
        /// </summary>
        private Transform tran_CardInfo;

        /// <summary>
        /// 战场数据
        /// </summary>
        private Transform tran_FightInfo;

        /// <summary>
        /// 科技
        /// </summary>
        private Transform tran_TrickInfo;

        /// <summary>
        /// 游戏阶段信息
        /// </summary>
        private Transform tran_GameStage;

        /// <summary>
        /// 游戏阶段信息
        /// </summary>
        private Transform tran_FightStage;

        /// <summary>
        /// 数字
        /// </summary>
        private Transform tran_Num;

        /// <summary>
        /// 卡牌效果信息
        /// </summary>
        private Transform tran_EffectInfo;

        /// <summary>
        /// 战斗类型
        /// </summary>
        private Transform tran_AttackType;

        /// <summary>
        /// XDW
        /// </summary>
        private Transform tran_XDW;

        /// <summary>
        /// Side panel that lists the card's traits. ShowCardInfo with a CombatCardChild and
        /// ShowCardInfo_Hand turn it on. SetNodeShow turns it off, and so does CloseCardInfo_Type
        /// for Full or Hand.
        /// </summary>
        private Transform tran_CardTrait;
        #region AOH
        private Transform tran_AOH_img_back;

        private Transform tran_AOH_img_title;

        private Transform tran_AOH_text_allValue;

        /// <summary>
        /// Parent for the cloned tran_attOrHealthItem rows. The clones are kept in list_aohItem, so
        /// the next setAtkOrHealth call can destroy them before it builds new ones.
        /// </summary>
        private Transform tran_attOrHealthList;

        private Transform tran_attOrHealthItem;

        /// <summary>
        /// setAtkOrHealth resizes this background to 564 wide and grows its height with the row
        /// count, so the list never overflows it.
        /// </summary>
        private RectTransform rect_aoh_back;

        private Image img_aoh_ititle;

        private Text text_aoh_allValue;
        #endregion

        #region CI
        private Transform tran_Prom_text_promLevel;

        private Transform tran_Prom_text_promInfo;

        private TextMeshProUGUI text_prom_promLevel;

        private TextMeshProUGUI text_prom_promInfo;
        #endregion

        #region State
        private Transform tran_img_stateIconBack;

        /// <summary>
        /// setState sets this to 56 by 56 when it shows a card portrait and to 66 by 66 when it
        /// shows a trait icon.
        /// </summary>
        private RectTransform tran_img_stateIcon;

        private Transform tran_text_stateName;

        private Transform tran_text_stateTitle;

        private Transform tran_text_stateBout;

        private Transform tran_text_stateInfo;

        private Image img_stateIcon;

        private Image img_stateIconBack;

        private Text text_stateName;

        private Text text_stateTitle;

        private Text text_stateBout;

        private TextMeshProUGUI text_stateInfo;
        #endregion

        #region CardInfo
        private Transform tran_CI_img_cardType;

        private Transform tran_CI_text_cardName;

        private Transform tran_CI_text_cardTitle;

        private Transform tran_CI_text_cardFeature;

        /// <summary>
        /// Parent for the trait rows that setCardInfo clones from tran_CI_cardTraitItem. Those
        /// clones are tracked in list_traitItem.
        /// </summary>
        private Transform tran_CI_list_cardTrait;

        private Transform tran_CI_cardTraitItem;

        private Image img_CI_cardType;

        private Text text_CI_cardName;

        private Text text_CI_cardTitle;

        private Text text_CI_cardFeature;
        #endregion

        #region  战场数据
        private Transform tran_fightInfo_img_title;

        private Transform tran_fightInfo_text_info;

        private Transform tran_fightInfo_img_icon_1;

        private Transform tran_fightInfo_img_icon_2;

        private Image img_fightInfo_title;

        private TextMeshProUGUI text_fightInfo_info;

        private Image img_fightInfo_1;

        private Image img_fightInfo_2;
        #endregion

        #region Trick
        private Transform tran_img_trickBack;

        private Transform tran_img_trickIcon;

        private Transform tran_text_trick_info;

        private Transform tran_text_trick_tip;

        private Image img_trickBack;

        private Image img_trickIcon;

        private TextMeshProUGUI text_trick_info;

        private TextMeshProUGUI text_trick_tip;
        #endregion


        #region GameStage_Move
        private Transform tran_gameStage_img_back;

        private Transform tran_gameStage_text_tip;

        private Transform tran_gameStage_text_tipInfo;

        private Transform tran_gameStage_text_info;

        /// <summary>
        /// Row of action-stage slots for the local player. Each child is one slot, and its first
        /// child is the highlight marker that setGameStage_Move switches on or off.
        /// </summary>
        private Transform tran_gameStage_self;

        /// <summary>
        /// Same slot layout as tran_gameStage_self, used for the opponent.
        /// </summary>
        private Transform tran_gameStage_other;

        private Image img_gameStage_back;

        private TextMeshProUGUI text_gameStage_tip;

        private TextMeshProUGUI text_gameStage_tipInfo;

        private TextMeshProUGUI text_gameStage_info;

        private Transform[] tranList_bout_self;

        private Transform[] tranList_bout_other;
        #endregion

        #region GameStage_Fight
        private Transform tran_fightStage_img_back;

        private Transform tran_fightStage_text_tip;

        private Transform tran_fightStage_text_tipInfo;

        private Transform tran_fightStage_text_info;

        private Transform tran_fightStage_img_icon;

        private Image img_fightStage_back;

        private TextMeshProUGUI text_fightStage_tip;

        private TextMeshProUGUI text_fightStage_tipInfo;

        private TextMeshProUGUI text_fightStage_info;

        private Image img_fightStage_icon;
        #endregion

        #region Num
        private Transform tran_num_img_back;

        private Transform tran_num_img_icon;

        private Transform tran_num_text_info;

        private Transform tran_num_text_num;

        private Image img_num_back;

        private Image img_num_icon;

        private TextMeshProUGUI text_num_info;

        private TextMeshProUGUI text_num_num;
        #endregion

        #region EffInfo
        /// <summary>
        /// Template for one effect row. setEffectInfo clones it under tran_list_effectInfo for each
        /// effect piece it keeps.
        /// </summary>
        private Transform tran_effInfo_item;

        /// <summary>
        /// setEffectInfo reads the height of this text area to decide how tall the effect
        /// background must be.
        /// </summary>
        private Transform tran_effectInfo_info;

        private Transform tran_img_effectInfo_back;

        private Transform tran_img_effectInfo_icon;

        private Transform tran_text_effName;

        private Transform tran_text_effInfo;

        private Transform tran_text_effectInfo_Info;

        private Transform tran_list_effectInfo;

        /// <summary>
        /// Effect rows built by setEffectInfo. The list is destroyed and replaced each time that
        /// method runs.
        /// </summary>
        private List<GameObject> tran_effectList;

        private Image img_effectInfo_back;

        private Image img_effectInfo_icon;

        private TextMeshProUGUI text_effectInfo_info;

        private TextMeshProUGUI text_effName;

        private TextMeshProUGUI text_effInfo;
        #endregion

        #region AttackType
        private Transform tran_img_attackType_icon;

        private Image img_attackType_icon;
        #endregion

        #region XDW
        /// <summary>
        /// setXDW reads this by child index 0 to 6, one child per equipment slot A to G, so it
        /// needs at least seven children in that order.
        /// </summary>
        private Transform tran_XDW_list;

        /// <summary>
        /// Template for one SetXDW row. When it is null, InsObj_XDW returns null and the SetXDWData
        /// overloads skip that row.
        /// </summary>
        private Transform tran_traitItem;

        /// <summary>
        /// Parent that receives the SetXDW rows. Unity's SetParent appends each one as the last
        /// sibling, so rows appear in the order they are created.
        /// </summary>
        private Transform tran_list_cardtrait;

        /// <summary>
        /// Fades the whole SetXDW list. SetXDW tweens it to 1, and CloseCardInfo_Type resets it to
        /// 0 so the next build fades in again.
        /// </summary>
        private CanvasGroup canvasGroup_cardTtait;

        /// <summary>
        /// Handle for the running trait fade, kept so CloseCardInfo_Type can kill it when the full
        /// card view closes.
        /// </summary>
        private Tween tween_trait;
        #endregion
        #endregion

        #region --- 参数 ---
        /// <summary>
        /// Set to the instance in OnInit and cleared in OnDestroy, so other code can reach the
        /// panel while it exists.
        /// </summary>
        public static CombatCardInfo Self;

        /// <summary>
        /// Board card that is currently shown in full. ShowCardInfo compares it with the next card
        /// to decide whether the old full view must be closed first.
        /// </summary>
        private CombatCardChild combatCardChild;
        /// <summary>
        /// Effect passed to the most recent ShowCardInfo_Effect call.
        /// </summary>
        private CardPropertyEffect effectData;

        /// <summary>
        /// Invoked with false by CloseCardInfo, just before the field is cleared.
        /// </summary>
        private Action<bool> closeEvent;

        /// <summary>
        /// Invoked by the last step of each show sequence, once the fade or scale has finished.
        /// </summary>
        private Action beginEvent;

        /// <summary>
        /// CanvasGroup of whichever node the latest show call animates. Each show overwrites it.
        /// </summary>
        private CanvasGroup currCanvasGroup;

        /// <summary>
        /// Sequence for the card image's scale, move and fade. It is killed before a new one starts
        /// and when the panel closes.
        /// </summary>
        private Sequence quence;

        /// <summary>
        /// Sequence that fades in the small description node. Starting a new one kills the old one
        /// first.
        /// </summary>
        private Sequence quence_other;

        /// <summary>
        /// 关闭信息
        /// </summary>
        private bool isActivateExitEvent;

        /// <summary>
        /// Stored by every show call. ShowCardInfoAnim reads it to lift Hand cards, and
        /// setFightInfo reads it to choose its text and icons.
        /// </summary>
        private InfoType infoType;

        /// <summary>
        /// Seconds taken by the description node's fade in ShowCardInfo_Other and
        /// ShowCardInfo_Effect.
        /// </summary>
        private float animTime = 0.4f;
        /// <summary>
        /// Seconds taken by the card image's scale, move and fade in ShowCardInfoAnim.
        /// </summary>
        private float animTime_carddata = 0.1f;
        private float _animTime_info = 0.06f;

        /// <summary>
        /// Target scale of the card image in ShowCardInfoAnim. OnInit replaces this 2.7 with 4.4,
        /// and SetAnimSize can override it later.
        /// </summary>
        private Vector3 toDoScale = Vector3.one * 2.7f;

        /// <summary>
        /// Rows cloned by setAtkOrHealth. They are destroyed at the start of the next call.
        /// </summary>
        List<GameObject> list_aohItem = new List<GameObject>();
        /// <summary>
        /// Trait rows cloned by setCardInfo. CloseCardInfo destroys them.
        /// </summary>
        List<GameObject> list_traitItem = new List<GameObject>();
        #endregion

        #region Init 初始化 和 窗体销毁


        /// <summary>
        /// 初始化
        /// </summary>
        public static CombatCardInfo Init(Transform _parent, object data = null)
        {
            // Loads the CombatCardInfo prefab from the combat.ab bundle and builds the view under
            // _parent through ViewFactory, which passes data on to OnInit.
            var panel = ViewFactory.Create<CombatCardInfo>(ResMgr.Ins.Load<GameObject>("combat.ab", "CombatCardInfo.prefab"), _parent, data);

            // The panel starts hidden. Each show path calls SetActive(true) on it before
            // animating.
            panel.gameObject.SetActive(false);

            return panel;
        }

        /// <summary>
        /// Runs base.OnInit before InitData, so the node references InitData reads are in place
        /// first. It then publishes the instance through Self.
        /// </summary>
        protected override void OnInit(object data)
        {
            base.OnInit(data);

            InitData();

            Self = this;

            rectTran = GetComponent<RectTransform>();

            // Replaces the 2.7 default with 4.4 before any show runs. A later SetAnimSize(3) would
            // make the target (3, 3, 3).
            toDoScale = Vector3.one * 4.4f;
        }

        /// <summary>
        /// 实例化销毁
        /// </summary>
        protected override void OnDestroy()
        {
            // Clears Self so that code reading it after destruction sees null rather than a
            // destroyed component.
            base.OnDestroy();

            Self = null;
        }

        /// <summary>
        /// 设置卡牌大小
        /// </summary>
        public void SetAnimSize(float _toSize)
        {
            // Affects only the next ShowCardInfoAnim call, because a sequence that is already
            // running keeps the target it was built with.
            toDoScale = Vector3.one * _toSize;
        }

        /// <summary>
        /// 初始化节点参数
        /// </summary>
        protected override void InitData()
        {
            // Caches the components of the node references in every panel group. Each tran_ field
            // read here must already point at its node, or GetComponent is called on null and
            // throws.
            rectTran = GetComponent<RectTransform>();
            img_coin = tran_img_coin.GetComponent<Image>();
            img_quality = tran_img_quality.GetComponent<Image>();
            img_kuang = tran_img_kuang.GetComponent<Image>();

            img_att_type = tran_img_Att_Type.GetComponent<Image>();

            text_name = tran_text_name.GetComponent<TextMeshProUGUI>();
            text_title = tran_text_title.GetComponent<TextMeshProUGUI>();
            text_atk = tran_text_atk.GetComponent<TextMeshProUGUI>();
            text_hp = tran_text_hp.GetComponent<TextMeshProUGUI>();
            text_cost = tran_text_cost.GetComponent<TextMeshProUGUI>();

            #region AOH
            rect_aoh_back = tran_AOH_img_back.GetComponent<RectTransform>();
            img_aoh_ititle = tran_AOH_img_title.GetComponent<Image>();
            text_aoh_allValue = tran_AOH_text_allValue.GetComponent<Text>();
            #endregion

            #region CI
            text_promotionLevel = tran_text_promLevel.GetComponent<TextMeshProUGUI>();
            text_promotionInfo = tran_text_promInfo.GetComponent<TextMeshProUGUI>();

            // Caches the promotion panel's texts. setPromotion fetches the same components again
            // before it writes to them.
            text_prom_promLevel = tran_Prom_text_promLevel.GetComponent<TextMeshProUGUI>();
            text_prom_promInfo = tran_Prom_text_promInfo.GetComponent<TextMeshProUGUI>();
            #endregion

            #region State
            img_stateIcon = tran_img_stateIcon.GetComponent<Image>();
            img_stateIconBack = tran_img_stateIconBack.GetComponent<Image>();
            text_stateName = tran_text_stateName.GetComponent<Text>();
            text_stateTitle = tran_text_stateTitle.GetComponent<Text>();
            text_stateBout = tran_text_stateBout.GetComponent<Text>();
            text_stateInfo = tran_text_stateInfo.GetComponent<TextMeshProUGUI>();
            #endregion

            #region CardInfo
            img_CI_cardType = tran_CI_img_cardType.GetComponent<Image>();
            text_CI_cardName = tran_CI_text_cardName.GetComponent<Text>();
            text_CI_cardTitle = tran_CI_text_cardTitle.GetComponent<Text>();
            text_CI_cardFeature = tran_CI_text_cardFeature.GetComponent<Text>();
            #endregion

            #region FightInfo
            img_fightInfo_title = tran_fightInfo_img_title.GetComponent<Image>();
            text_fightInfo_info = tran_fightInfo_text_info.GetComponent<TextMeshProUGUI>();
            img_fightInfo_1 = tran_fightInfo_img_icon_1.GetComponent<Image>();
            img_fightInfo_2 = tran_fightInfo_img_icon_2.GetComponent<Image>();
            #endregion

            #region TrickInfo
            img_trickBack = tran_img_trickBack.GetComponent<Image>();
            img_trickIcon = tran_img_trickIcon.GetComponent<Image>();
            text_trick_info = tran_text_trick_info.GetComponent<TextMeshProUGUI>();
            text_trick_tip = tran_text_trick_tip.GetComponent<TextMeshProUGUI>();
            #endregion
            #region GameStage_Move
            img_gameStage_back = tran_gameStage_img_back.GetComponent<Image>();
            text_gameStage_tip = tran_gameStage_text_tip.GetComponent<TextMeshProUGUI>();
            text_gameStage_tipInfo = tran_gameStage_text_tipInfo.GetComponent<TextMeshProUGUI>();
            text_gameStage_info = tran_gameStage_text_info.GetComponent<TextMeshProUGUI>();
            #endregion

            #region FightStage
            img_fightStage_back = tran_fightStage_img_back.GetComponent<Image>();
            text_fightStage_tip = tran_fightStage_text_tip.GetComponent<TextMeshProUGUI>();
            text_fightStage_tipInfo = tran_fightStage_text_tipInfo.GetComponent<TextMeshProUGUI>();
            text_fightStage_info = tran_fightStage_text_info.GetComponent<TextMeshProUGUI>();
            img_fightStage_icon = tran_fightStage_img_icon.GetComponent<Image>();
            #endregion

            #region Num
            img_num_back = tran_num_img_back.GetComponent<Image>();
            img_num_icon = tran_num_img_icon.GetComponent<Image>();
            text_num_info = tran_num_text_info.GetComponent<TextMeshProUGUI>();
            text_num_num = tran_num_text_num.GetComponent<TextMeshProUGUI>();
            #endregion

            #region EffInfo
            img_effectInfo_back = tran_img_effectInfo_back.GetComponent<Image>();
            img_effectInfo_icon = tran_img_effectInfo_icon.GetComponent<Image>();
            text_effectInfo_info = tran_text_effectInfo_Info.GetComponent<TextMeshProUGUI>();
            text_effName = tran_text_effName.GetComponent<TextMeshProUGUI>();
            text_effInfo = tran_text_effInfo.GetComponent<TextMeshProUGUI>();
            #endregion

            #region attackType
            img_attackType_icon = tran_img_attackType_icon.GetComponent<Image>();
            #endregion

            #region XDW
            // The trait list may have no CanvasGroup. SetXDW checks for null before it fades one.
            canvasGroup_cardTtait = tran_list_cardtrait.GetComponent<CanvasGroup>();
            #endregion
        }
        #endregion

        #region 窗体的显示和隐藏

        /// <summary>
        /// Hides the card image, every description panel and the trait panel, then shows the single
        /// panel for infoType. Passing NULL or Turn leaves them all hidden, and CloseCardInfo
        /// relies on that.
        /// </summary>
        private void SetNodeShow(InfoType infoType)
        {
            tran_cardData.gameObject.SetActive(false);
            tran_AttOrHealth.gameObject.SetActive(false);
            tran_PromotionInfo.gameObject.SetActive(false);
            tran_State.gameObject.SetActive(false);
            tran_CardInfo.gameObject.SetActive(false);
            tran_FightInfo.gameObject.SetActive(false);
            tran_TrickInfo.gameObject.SetActive(false);
            tran_GameStage.gameObject.SetActive(false);
            tran_FightStage.gameObject.SetActive(false);
            tran_Num.gameObject.SetActive(false);
            tran_EffectInfo.gameObject.SetActive(false);
            tran_AttackType.gameObject.SetActive(false);
            tran_XDW.gameObject.SetActive(false);
            tran_CardTrait.gameObject.SetActive(false);

            // Full and Hand share the card image, Attack and Health share one panel, and Warp,
            // Cemetery and Group share the number panel. This matches GetNode.
            switch (infoType)
            {
                default:
                    break;
                case InfoType.Full:
                    tran_cardData.gameObject.SetActive(true);
                    break;
                case InfoType.Hand:
                    tran_cardData.gameObject.SetActive(true);
                    break;
                case InfoType.Attack:
                    tran_AttOrHealth.gameObject.SetActive(true);
                    break;
                case InfoType.Health:
                    tran_AttOrHealth.gameObject.SetActive(true);
                    break;
                case InfoType.Promotion:
                    tran_PromotionInfo.gameObject.SetActive(true);
                    break;
                case InfoType.State:
                    tran_State.gameObject.SetActive(true);
                    break;
                case InfoType.CardInfo:
                    tran_CardInfo.gameObject.SetActive(true);
                    break;
                case InfoType.Move:
                    tran_FightInfo.gameObject.SetActive(true);
                    break;
                case InfoType.FightPromotion:
                    tran_FightInfo.gameObject.SetActive(true);
                    break;
                case InfoType.Summon:
                    tran_FightInfo.gameObject.SetActive(true);
                    break;
                case InfoType.Trick:
                    tran_TrickInfo.gameObject.SetActive(true);
                    break;
                case InfoType.GameStage_Move:
                    tran_GameStage.gameObject.SetActive(true);
                    break;
                case InfoType.GameStage_Fight:
                    tran_FightStage.gameObject.SetActive(true);
                    break;
                case InfoType.Warp:
                    tran_Num.gameObject.SetActive(true);
                    break;
                case InfoType.Cemetery:
                    tran_Num.gameObject.SetActive(true);
                    break;
                case InfoType.Group:
                    tran_Num.gameObject.SetActive(true);
                    break;
                case InfoType.Effect:
                    tran_EffectInfo.gameObject.SetActive(true);
                    break;
                case InfoType.AttackType:
                    tran_AttackType.gameObject.SetActive(true);
                    break;
                case InfoType.XDW:
                    tran_XDW.gameObject.SetActive(true);
                    break;
                case InfoType.Turn:
                    break;
            }
        }
        /// <summary>
        /// Returns the panel for an InfoType, or null for Turn, NULL and any type without a case.
        /// The callers use the result at once, so they must pass a mapped type.
        /// </summary>
        private Transform GetNode(InfoType infoType)
        {
            switch (infoType)
            {
                case InfoType.Full: return tran_cardData;
                case InfoType.Hand: return tran_cardData;
                case InfoType.Attack: return tran_AttOrHealth;
                case InfoType.Health: return tran_AttOrHealth;
                case InfoType.Promotion: return tran_PromotionInfo;
                case InfoType.State: return tran_State;
                case InfoType.CardInfo: return tran_CardInfo;
                case InfoType.Move: return tran_FightInfo;
                case InfoType.FightPromotion: return tran_FightInfo;
                case InfoType.Summon: return tran_FightInfo;
                case InfoType.Trick: return tran_TrickInfo;
                case InfoType.GameStage_Move: return tran_GameStage;
                case InfoType.GameStage_Fight: return tran_FightStage;
                case InfoType.Warp: return tran_Num;
                case InfoType.Cemetery: return tran_Num;
                case InfoType.Group: return tran_Num;
                case InfoType.Effect: return tran_EffectInfo;
                case InfoType.AttackType: return tran_AttackType;
                case InfoType.XDW: return tran_XDW;
                default: return null;
            }
        }

        #endregion

        #region XDW
        /// <summary>
        /// Builds the trait rows beside a full card view. It adds one row per matching property, in
        /// the order of the checks below: type, number limit, second type, Forces, promotion
        /// requirement, Armor, Sundry, then each listed trait. Afterwards it fades the list in.
        /// </summary>
        public override void SetXDW(CardData _cardData)
        {
            // In Hand mode the base class builds the rows, and none of the checks below run.
            if (infoType == InfoType.Hand)
            {
                base.SetXDW(_cardData);
                return;
            }

            ClearListXDW();

            // Reused by each check below to hold the SpecialAbility looked up by tag number, whose
            // text SetXDWData then writes into the row.
            SpecialAbility specialAbility = null;

            //#66898F 蓝
            if (cardData.cardProperty.Type1.Equals("1"))
            {
                var obj = InsObj_XDW();
                // A Type2 of "1" or "2" picks tag 13 and icon 01_01. Any other Type2 under Type1
                // "1" picks tag 14 and icon 01_02.
                if (cardData.cardProperty.Type2.Equals("1") || cardData.cardProperty.Type2.Equals("2"))
                {
                    specialAbility = GameStaticData.GetSpecialAbility_Tag(13);
                    SetXDWData(obj, "img_cardrightprop01_01.png", specialAbility);
                }
                else
                {
                    specialAbility = GameStaticData.GetSpecialAbility_Tag(14);
                    SetXDWData(obj, "img_cardrightprop01_02.png", specialAbility);
                }
            }
            //#96734f 黄
            else if (cardData.cardProperty.Type1.Equals("2"))
            {
                var obj = InsObj_XDW();
                specialAbility = GameStaticData.GetSpecialAbility_Tag(15);
                SetXDWData(obj, "img_cardrightprop01_03.png", specialAbility);
            }

            // Adds a row when NumLimit is positive but not 3. The limit replaces "X" in the
            // ability text and is also drawn in a separate number label.
            if (cardData.cardProperty.NumLimit > 0 && cardData.cardProperty.NumLimit != 3)
            {
                //#72786e 灰
                var obj = InsObj_XDW();
                specialAbility = GameStaticData.GetSpecialAbility_Tag(21);
                SetXDWData(obj, "img_cardrightprop06.png", specialAbility, cardData.cardProperty.NumLimit);

                // Finds the number label by child name rather than by index, then shows it with
                // the limit. For example, NumLimit 2 shows "2".
                var text_num_3 = obj.transform.Find("tran_text_num").GetComponent<TextMeshProUGUI>();
                text_num_3.text = cardData.cardProperty.NumLimit.ToString();
                text_num_3.gameObject.SetActive(true);
            }

            // Re-tests the type after the limit row, so the extra Type2 "1" row comes after it.
            // Type2 "2" adds nothing here.
            if (cardData.cardProperty.Type1.Equals("1"))
            {
                if (cardData.cardProperty.Type2.Equals("1") || cardData.cardProperty.Type2.Equals("2"))
                {
                    if (cardData.cardProperty.Type2.Equals("1"))
                    {
                        //无重伤 类型
                        var obj = InsObj_XDW();
                        specialAbility = GameStaticData.GetSpecialAbility_Tag(16);
                        SetXDWData(obj, "img_cardrightprop02_01.png", specialAbility);
                    }
                }
            }

            //战力
            if (cardData.cardProperty.Forces > 0)
            {
                // A positive Forces adds a row whose "X" placeholder becomes the Forces value. The
                // child named tran_img_num also shows a matching number sprite.
                var obj = InsObj_XDW();
                specialAbility = GameStaticData.GetSpecialAbility_Tag(17);
                SetXDWData(obj, "img_cardrightprop04_01.png", specialAbility, cardData.cardProperty.Forces);
                //显示战力数值
                var text_0 = obj.transform.Find("tran_img_num").GetComponent<Image>();
                // The sprite name is built from the value. For example, Forces 2 gives
                // "img_cardrightpropnum02.png", loaded from newcard/trait.ab.
                string iconName = "img_cardrightpropnum0" + cardData.cardProperty.Forces + ".png";
                text_0.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", iconName);
                text_0.gameObject.SetActive(true);
            }

            //晋升条件
            if (!string.IsNullOrEmpty(cardData.cardProperty.PromotionRequire))
            {
                // A non-empty PromotionRequire adds a row with tag 20. Its detail text is then
                // replaced by the promotion string from CardDataTool.
                specialAbility = GameStaticData.GetSpecialAbility_Tag(20);
                var obj = InsObj_XDW();
                SetXDWData(obj, "img_cardrightprop05.png", specialAbility);

                //拼接 晋升条件
                string str = CardDataTool.GetPromotionStr(cardData);

                // Overwrites the info text that SetXDWData just put in child 3 with the joined
                // promotion condition.
                obj.transform.GetChild(3).GetComponent<TextMeshProUGUI>().text = str;
            }

            //无防御 类型
            if (!string.IsNullOrEmpty(cardData.cardProperty.Armor) && int.Parse(cardData.cardProperty.Armor) > 0)
            {
                // Armor must be numeric when it is not empty. int.Parse throws a FormatException
                // otherwise, and only a positive value adds the row.
                var obj = InsObj_XDW();
                specialAbility = GameStaticData.GetSpecialAbility_Tag(18);
                SetXDWData(obj, "img_cardrightprop02_03.png", specialAbility);
            }

            //无附术 类型
            if (!string.IsNullOrEmpty(cardData.cardProperty.Sundry) && int.Parse(cardData.cardProperty.Sundry) > 0)
            {
                // Sundry follows the same rule as Armor: a non-empty value must parse as an
                // integer, and only a positive value adds the row.
                var obj = InsObj_XDW();
                specialAbility = GameStaticData.GetSpecialAbility_Tag(19);
                SetXDWData(obj, "img_cardrightprop02_04.png", specialAbility);
            }

            //计算有限制的龙骑士能力
            if (!string.IsNullOrEmpty(cardData.cardProperty.Trait))
            {
                // Trait and TraitNum are '|' lists. Position i in the split trait string is read
                // together with position i of traitList and traitNumList.
                var split_trait = cardData.cardProperty.Trait.Split('|');
                var split_traitNum = cardData.cardProperty.TraitNum.Split('|');

                // Skips pieces that are "0" or 11, or whose matching traitList entry is empty. A
                // non-numeric piece makes int.Parse throw.
                for (int i = 0; i < split_trait.Length; i++)
                {
                    //属性为 未知 时 不显示
                    if (split_trait[i] == "0" || int.Parse(split_trait[i]) == 11 || string.IsNullOrEmpty(_cardData.traitList[i])) continue;

                    // The trait kind comes from traitList, while the icon and ability tag use the
                    // raw split piece at the same position.
                    int iType = int.Parse(cardData.traitList[i]);
                    // For example, a piece "4" gives the icon "img_cardrightprop03_4.png".
                    string iconName = "img_cardrightprop03_" + split_trait[i] + ".png";

                    // -1 tells SetXDWData to leave "X" unreplaced. Counter and Former traits
                    // instead take their count from traitNumList.
                    int num = -1;
                    // For a Counter trait whose traitNumList entry is "2", num becomes 2 and the
                    // row's text shows 2 where it had "X".
                    if (iType == (int)CombatEum.CardTrait.Counter || iType == (int)CombatEum.CardTrait.Former)
                    {
                        num = int.Parse(_cardData.traitNumList[i]);
                    }

                    var obj = InsObj_XDW();
                    specialAbility = GameStaticData.GetSpecialAbility_Tag(int.Parse(split_trait[i]));
                    SetXDWData(obj, iconName, specialAbility, num);
                }
            }

            #region 动画
            if (canvasGroup_cardTtait != null)
            {
                // Kills any fade still pending on the list, so repeated SetXDW calls do not stack
                // tweens.
                canvasGroup_cardTtait.DOKill();
                // Fades the list to full opacity over 0.6 seconds after a 0.3 second delay,
                // starting from whatever alpha it has. CloseCardInfo_Type resets that alpha to 0.
                // The tween is kept so it can be killed.
                tween_trait = canvasGroup_cardTtait.DOFade(1f, 0.6f).SetDelay(0.3f);
            }
            #endregion
        }

        /// <summary>
        /// 生成图标 能力
        /// </summary>
        private GameObject InsObj_XDW()
        {
            // With no template there is nothing to clone. Callers receive null, and the SetXDWData
            // overloads return early on it.
            if (tran_traitItem == null) return null;

            // SetParent keeps the clone's world transform by default. Resetting the local position
            // and scale afterwards lines the row up with its parent.
            GameObject obj = GameObject.Instantiate(tran_traitItem.gameObject);
            obj.transform.SetParent(tran_list_cardtrait);
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = Vector3.one;
            obj.SetActive(true);

            // Records the row in list_xdw together with the other rows SetXDW creates.
            list_xdw.Add(obj); ;

            return obj;
        }

        /// <summary>
        /// 定义图标 效果
        /// </summary>
        public void SetXDWData(GameObject _obj, string _icon, GameStaticData.TraitExp _data)
        {
            // Row layout used by this overload: child 1 is the icon, child 2 the title and child 3
            // the content, all taken from the TraitExp.
            if (_obj == null) return;

            if (!string.IsNullOrEmpty(_icon))
            {
                var img = _obj.transform.GetChild(1).GetComponent<Image>();
                img.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", _icon);
                // SetNativeSize makes each icon use its sprite's own pixel size, since the trait
                // icons differ in size.
                img.SetNativeSize();
            }


            _obj.transform.GetChild(2).GetComponent<TextMeshProUGUI>().text = _data.title;
            _obj.transform.GetChild(3).GetComponent<TextMeshProUGUI>().text = _data.content;
        }

        /// <summary>
        /// 设置 XDW数据
        /// </summary>
        /// <param name="_icon">图标</param>
        /// <param name="_num">数字 显示  -1 不显示</param>
        public void SetXDWData(GameObject _obj, string _icon, SpecialAbility _data, int _num = -1)
        {
            // Same child layout as the TraitExp overload. This one picks the Chinese or English
            // ability text and fills in a count.
            if (_obj == null) return;

            if (!string.IsNullOrEmpty(_icon))
            {
                var img = _obj.transform.GetChild(1).GetComponent<Image>();
                img.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", _icon);
                img.SetNativeSize();
            }

            string str_name = "";
            string str_info = "";

            var text_name = _obj.transform.GetChild(2).GetComponent<TextMeshProUGUI>();
            var text_info = _obj.transform.GetChild(3).GetComponent<TextMeshProUGUI>();

            // LanguageENUM.CH uses Name and Detail. Every other language uses Nameen and Detailen.
            if (GameStaticData.language == LanguageENUM.CH)
            {
                str_name = _data.Name;
                str_info = _data.Detail;
            }
            else
            {
                str_name = _data.Nameen;
                str_info = _data.Detailen;
            }

            // Any _num of 0 or more replaces each uppercase "X" in both texts. For example, _num 3
            // turns "X" into "3", and 0 is substituted as well. Only -1 or less leaves "X" in
            // place.
            if (_num > -1)
            {
                str_name = str_name.Replace("X", _num.ToString());
                str_info = str_info.Replace("X", _num.ToString());
            }

            text_name.text = str_name;
            text_info.text = str_info;
        }
        /// <summary>
        /// 定义图标 效果
        /// </summary>
        public void SetXDWData(GameObject _obj, string _icon, string _name, string _info)
        {
            // This overload writes to children 2, 3 and 4 and puts the icon on child 2. An empty
            // argument leaves that child's current sprite or text untouched.
            if (_obj == null) return;

            if (!string.IsNullOrEmpty(_icon))
            {
                _obj.transform.GetChild(2).GetComponent<Image>().sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", _icon);
            }

            if (!string.IsNullOrEmpty(_name))
            {
                _obj.transform.GetChild(3).GetComponent<TextMeshProUGUI>().text = _name;
            }
            if (!string.IsNullOrEmpty(_info))
            {
                _obj.transform.GetChild(4).GetComponent<TextMeshProUGUI>().text = _info;
            }
        }
        #endregion

        #region AOH
        /// <summary>
        /// 攻击力  生命值
        /// </summary>
        private void setAtkOrHealth(CardData _cardData, InfoType _infoType)
        {
            // Destroys the rows from the previous call, so switching between Attack and Health
            // does not stack their rows.
            if (list_aohItem != null)
            {
                for (int i = 0; i < list_aohItem.Count; i++)
                {
                    GameObject.Destroy(list_aohItem[i]);
                }
                list_aohItem.Clear();
            }

            // Attack view: the header shows the card's current Attack. The rows list the stacked
            // army cards, the card's own base attack and the summed modifiers that make up that
            // total.
            if (_infoType == InfoType.Attack)
            {
                img_aoh_ititle.sprite = ResMgr.Ins.Load<Sprite>("combat/art/hint.ab", "tag_list_top_left.png");
                text_aoh_allValue.text = _cardData.Attack.ToString();

                // For each card in ArmyCids, adds a row with its name and base attack, followed by
                // a "修正" row when its AttackState is not zero.
                for (int i = 0; i < _cardData.fightCard.ArmyCids.Count; i++)
                {
                    var card = FightStaticData.GetAllFightCard(_cardData.fightCard.ArmyCids[i]);
                    GameObject item = insAktOrHealthObj("", card.cardProperty.Name, card.cardProperty.Attack.ToString());
                    list_aohItem.Add(item);

                    if (card.AttackState != 0)
                    {
                        GameObject item1 = insAktOrHealthObj("修正", "", card.AttackState.ToString());
                        list_aohItem.Add(item1);
                    }
                }

                GameObject item_2 = insAktOrHealthObj("", _cardData.cardProperty.Name, _cardData.cardProperty.Attack.ToString());
                list_aohItem.Add(item_2);

                //卡牌当前回合的攻击力 状态数值
                int attackState_c = 0;
                // Adds up each state's Num1 times its Count. For example, states (Num1 2, Count 1)
                // and (Num1 1, Count 3) give 5.
                for (int i = 0; i < _cardData.stateDataList.Count; i++)
                {
                    FightDebug.Log(" setAtkOrHealth --------- _cardData.stateDataList.Count = " + _cardData.stateDataList[i].Num1);

                    attackState_c += _cardData.stateDataList[i].Num1 * _cardData.stateDataList[i].Count;
                }

                // Adds the temporary attack bonus. Continuing the example, an attack_temp of -1
                // makes the total 4, shown as "修正 4".
                attackState_c += _cardData.attack_temp;

                // A total of zero adds no modifier row.
                if (attackState_c != 0)
                {
                    GameObject item_3 = insAktOrHealthObj("修正", "", attackState_c.ToString());
                    list_aohItem.Add(item_3);
                }
            }
            else if (_infoType == InfoType.Health)
            {
                // Health view: the same layout as the attack view, using base health and
                // HealthState. It also adds "伤害" rows for damage.
                img_aoh_ititle.sprite = ResMgr.Ins.Load<Sprite>("combat/art/hint.ab", "tag_list_top_right.png");
                text_aoh_allValue.text = _cardData.Health.ToString();

                for (int i = 0; i < _cardData.fightCard.ArmyCids.Count; i++)
                {
                    var card = FightStaticData.GetAllFightCard(_cardData.fightCard.ArmyCids[i]);
                    GameObject item = insAktOrHealthObj("", card.cardProperty.Name, card.cardProperty.Health.ToString());
                    list_aohItem.Add(item);

                    if (card.HealthState != 0)
                    {
                        GameObject item1 = insAktOrHealthObj("修正", "", card.HealthState.ToString());
                        list_aohItem.Add(item1);
                    }


                    // A non-zero Hurt on an army card adds a damage row directly after that card's
                    // rows.
                    if (card.fightCard.Hurt != 0)
                    {
                        GameObject item2 = insAktOrHealthObj("伤害", "", card.fightCard.Hurt.ToString());
                        list_aohItem.Add(item2);
                    }
                }

                GameObject item_2 = insAktOrHealthObj("", _cardData.cardProperty.Name, _cardData.cardProperty.Health.ToString());
                list_aohItem.Add(item_2);

                //卡牌当前回合的生命值 状态数值
                int health_c = 0;
                for (int i = 0; i < _cardData.stateDataList.Count; i++)
                {
                    FightDebug.Log(" setAtkOrHealth --------- _cardData.stateDataList.Count = " + _cardData.stateDataList[i].Num2);
                    // Adds up Num2 times Count, the health part of each state.
                    health_c += _cardData.stateDataList[i].Num2 * _cardData.stateDataList[i].Count;
                }

                health_c += _cardData.health_temp;


                if (health_c != 0)
                {
                    GameObject item_3 = insAktOrHealthObj("修正", "", health_c.ToString());
                    list_aohItem.Add(item_3);
                }

                // A damage row for the card itself comes last, after its modifier row.
                if (_cardData.fightCard.Hurt != 0)
                {
                    GameObject item_4 = insAktOrHealthObj("伤害", "", _cardData.fightCard.Hurt.ToString());
                    list_aohItem.Add(item_4);
                }
            }

            // Each row adds 100 to a base of 210. For example, three rows give a background of 564
            // by 510.
            float height = 210 + 100 * list_aohItem.Count;

            rect_aoh_back.sizeDelta = new Vector2(564, height);
        }

        /// <summary>
        /// 生成 攻击/生命值 Item组件
        /// </summary>
        private GameObject insAktOrHealthObj(string _title, string _name, string _value)
        {
            // Clones the row template under the list. The three Text children hold the title, the
            // name and the value, and a blank string leaves that column empty.
            GameObject obj = InsObj(tran_attOrHealthItem.gameObject, tran_attOrHealthList, Vector3.one);

            obj.SetActive(true);

            obj.transform.GetChild(0).GetComponent<Text>().text = _title;
            obj.transform.GetChild(1).GetComponent<Text>().text = _name;
            obj.transform.GetChild(2).GetComponent<Text>().text = _value;

            obj.SetActive(true);

            return obj;
        }
        #endregion

        #region  Promotion
        private void setPromotion(CardData _cardData)
        {
            // Reads the cardData field. ShowCardInfo stores the same card there before calling, so
            // this matches _cardData. A level of 0 or less hides the panel.
            if (cardData.cardPromotionLevel <= 0)
            {
                tran_PromotionInfo.gameObject.SetActive(false);

                return;
            }

            text_prom_promLevel = tran_Prom_text_promLevel.GetComponent<TextMeshProUGUI>();
            text_prom_promInfo = tran_Prom_text_promInfo.GetComponent<TextMeshProUGUI>();

            // The level label comes from CardDataTool and is shown whenever the level is positive.
            text_prom_promLevel.text = CardDataTool.GetLevelProm(_cardData.cardPromotionLevel);
            text_prom_promLevel.gameObject.SetActive(true);

            // The promotion detail is shown only when promotionType is positive. Otherwise it is
            // hidden, so no text from an earlier card stays visible.
            if (cardData.promotionType > 0)
            {
                text_prom_promInfo.text = _cardData.GetPromotionInfo();
                text_prom_promInfo.gameObject.SetActive(true);
            }
            else
            {
                text_prom_promInfo.gameObject.SetActive(false);
            }
        }
        #endregion

        #region State

        private void setState(CardStatusShow _cardStatus)
        {
            // Looks up the activation by the status's Aid and splits its TargetParameter on
            // commas. The first field is the ability tag used for the icon, the name and the
            // detail.
            TargetActivation activation = GameStaticData.GetTargetActivation(_cardStatus.Aid);
            string[] ss = activation.TargetParameter.Split(',');

            FightDebug.Log(" ------------  状态 statParams = " + activation.TargetParameter);

            // ss[0] must be an integer, since int.Parse runs on it here and in each later
            // comparison.
            SpecialAbility specialAbility = GameStaticData.GetSpecialAbility_Tag(int.Parse(ss[0]));

            // Tags listed in FightStaticData.handIconList show a portrait of the card with the
            // status's Cid instead of a trait icon.
            if (Array.IndexOf(FightStaticData.handIconList, int.Parse(ss[0])) >= 0)
            {
                FightDebug.Log(" --- 头像显示 状态 *** " + _cardStatus.ToString());

                var card = FightStaticData.GetAllFightCard(_cardStatus.Cid);
                img_stateIcon.sprite = CardDataTool.GetCardIcon<Sprite>(card.cardBase.Cversion, card.cardBase.Icon, 1);
                tran_img_stateIcon.sizeDelta = Vector2.one * 56;
            }
            else
            {
                // Other tags load a trait sprite whose asset name is the tag text, shown at 66 by
                // 66.
                img_stateIcon.sprite = ResMgr.Ins.Load<Sprite>("card/trait.ab", ss[0]);
                tran_img_stateIcon.sizeDelta = Vector2.one * 66;
            }
            // When no ability matches the tag, the name and detail texts are left as they were.
            // Because CloseCardInfo clears them, they show blank after a close.
            if (specialAbility != null)
            {
                int _num = _cardStatus.Count;

                // CardTriggerStatus names replace a lowercase "x" with the status Count, and the
                // detail below uses that same Count.
                if (int.Parse(ss[0]) == (int)CombatEum.CardStatusEnum.CardTriggerStatus)
                {
                    text_stateName.text = specialAbility.Name.Replace("x", _num.ToString());
                }
                else if (int.Parse(ss[0]) == (int)CombatEum.CardStatusEnum.DeckTopCard)
                {
                    // DeckTopCard multiplies both numbers by Count and adds a sign prefix. For
                    // example, Num1 2, Num2 1 and Count 3 give "+6/+3".
                    string addNum1 = (_cardStatus.Num1 * _cardStatus.Count).ToString();
                    string addNum2 = (_cardStatus.Num2 * _cardStatus.Count).ToString();

                    if (_cardStatus.Num1 < 0) addNum1 = "-" + addNum1;
                    else addNum1 = "+" + addNum1;
                    if (_cardStatus.Num2 < 0) addNum2 = "-" + addNum2;
                    else addNum2 = "+" + addNum2;

                    // The name is shown unchanged for DeckTopCard. Its gain line is written
                    // straight into the detail text.
                    text_stateName.text = specialAbility.Name;

                    text_stateInfo.text = "该卡牌获得 " + addNum1 + "/" + addNum2;

                }
                else
                {
                    // For the remaining statuses, the shown number is Count times Num1. For
                    // example, Count 2 and Num1 3 give 6.
                    _num = _cardStatus.Count * _cardStatus.Num1;

                    // The temporary attack and health bonuses put that product into the name where
                    // it has "x". Other statuses show the plain name.
                    if (int.Parse(ss[0]) == (int)CombatEum.CardStatusEnum.AttackAddition_Temp ||
                        int.Parse(ss[0]) == (int)CombatEum.CardStatusEnum.HealthAddition_Temp)
                    {
                        text_stateName.text += "(" + _num + ")";
                        text_stateName.text = specialAbility.Name.Replace("x", _num.ToString());
                    }
                    else
                    {
                        text_stateName.text = specialAbility.Name;
                    }
                }

                // A non-empty Detail replaces the detail text, with "x" set to _num. For
                // DeckTopCard this overwrites the gain line written above.
                if (!string.IsNullOrEmpty(specialAbility.Detail))
                {
                    text_stateInfo.text = specialAbility.Detail.Replace("x", _num.ToString());
                }
            }
            else
            {
                FightDebug.Log(" -------------------- ********** specialAbility = 空 ");
            }
        }

        #endregion

        #region CardInfo
        /// <summary>
        /// Fills the card summary panel with the name, title and features, a type icon, and one
        /// small row per trait in the card's traitList.
        /// </summary>
        private void setCardInfo(CardData _cardData)
        {
            FightDebug.Log(" --- ***********  _cardData.cardProperty.Feature = " + _cardData.cardProperty.Feature);

            text_CI_cardName.text = _cardData.cardProperty.Name;
            text_CI_cardTitle.text = _cardData.cardProperty.Title;
            // Feature pieces are separated by '|' and shown with two spaces between them. For
            // example, "A|B" becomes "A  B".
            text_CI_cardFeature.text = _cardData.cardProperty.Feature.Replace("|", "  ");

            //设置卡牌属性
            int fsType2 = int.Parse(_cardData.cardProperty.Type2);
            // The type icon number is 13 plus Type2. For example, Type2 "2" gives "15.png" from
            // card/trait.ab. A non-numeric Type2 makes int.Parse throw.
            string strIcon = (13 + fsType2) + ".png";
            img_CI_cardType.sprite = ResMgr.Ins.Load<Sprite>("card/trait.ab", strIcon);

            //显示卡牌自带的能力
            FightDebug.Log(" ------ cardProperty.Trait = " + cardData.cardProperty.Trait);
            FightDebug.Log(" ------ _cardData.traitList.Length  = " + _cardData.traitList.Length);
            // A card with no traits keeps the name, title, features and type icon set above and
            // adds no rows.
            if (_cardData.traitList.Length == 0) return;

            for (int i = 0; i < _cardData.traitList.Length; i++)
            {
                FightDebug.Log(" ------ _cardData.traitList[i] = " + _cardData.traitList[i]);
                // Empty slots are skipped. Every other entry must be numeric, because it is parsed
                // and also used as the icon name.
                if (string.IsNullOrEmpty(_cardData.traitList[i])) continue;

                int traitIndex = int.Parse(cardData.traitList[i]);
                string traitStr = CardDataTool.GetTraitStr(cardData.traitList[i]);
                // Counter and Former traits add their count in brackets. For example, a count "2"
                // turns the label into label + "(2)".
                if (traitIndex == (int)CombatEum.CardTrait.Counter || traitIndex == (int)CombatEum.CardTrait.Former)
                {
                    traitStr = traitStr + "(" + _cardData.traitNumList[i] + ")";
                }

                string effName = CardDataTool.GetEffName(cardData.traitList[i]);
                Sprite iconSprite = ResMgr.Ins.Load<Sprite>("card/trait.ab", traitIndex.ToString() + ".png");
                // Each row is a clone shrunk to 0.4 scale and tracked in list_traitItem, so
                // CloseCardInfo can destroy it.
                GameObject item = InsObj(tran_CI_cardTraitItem.gameObject, tran_CI_list_cardTrait, Vector3.one);
                item.transform.localScale = Vector3.one * 0.4f;
                item.transform.GetChild(1).GetComponent<Image>().sprite = iconSprite;
                item.transform.GetChild(2).GetComponent<TextMeshProUGUI>().text = traitStr;
                item.SetActive(true);
                list_traitItem.Add(item);
            }
        }
        #endregion

        #region FightInfo
        /// <summary>
        /// Reads the infoType field that the ShowCardInfo overload stored before calling. Only
        /// Move, FightPromotion and Summon change the panel. For any other type nothing here has an
        /// effect.
        /// </summary>
        private void setFightInfo(InfoType _infoType)
        {
            /*
             1 - 行动
             2 - 晋升
             3 - 召唤
             */

            string str = "";
            // Chooses the explanation sentence. The Summon sentence keeps an "x" placeholder that
            // is filled in further down.
            switch (infoType)
            {
                case InfoType.Move:
                    str = "第一个行动阶段中，场上的生物可以进行移动。";
                    break;
                case InfoType.FightPromotion:
                    str = "场上目前存在可以从手牌晋升的生物。";
                    break;
                case InfoType.Summon:
                    str = "当前阶段玩家还可以召唤x张生物。";
                    break;
            }

            switch (infoType)
            {
                default:
                    break;
                case InfoType.Move:

                    img_fightInfo_title.sprite = ResMgr.Ins.Load<Sprite>("combat/art/hint.ab", "tag_list_top_move.png");
                    // The move check mark appears only when GameState is 2 and the local player is
                    // operating. Any other combination shows the fork icon.
                    if (FightStaticData.GameState == 2 && FightStaticData.operateType == CombatEum.PlayerType.self)
                    {
                        img_fightInfo_1.sprite = ResMgr.Ins.Load<Sprite>("combat/art.ab", "img_action_move.png");
                        img_fightInfo_2.sprite = ResMgr.Ins.Load<Sprite>("combat/art/hint.ab", "img_check.png");
                    }
                    else
                    {
                        img_fightInfo_1.sprite = ResMgr.Ins.Load<Sprite>("combat/art.ab", "img_action_move.png");
                        img_fightInfo_2.sprite = ResMgr.Ins.Load<Sprite>("combat/art/hint.ab", "img_fork.png");
                    }

                    text_fightInfo_info.text = str;

                    break;
                case InfoType.FightPromotion:

                    img_fightInfo_title.sprite = ResMgr.Ins.Load<Sprite>("combat/art/hint.ab", "tag_list_top_Promote.png");
                    // The promotion check mark follows FightStaticData.isPromotion.
                    if (FightStaticData.isPromotion)
                    {
                        img_fightInfo_1.sprite = ResMgr.Ins.Load<Sprite>("combat/art.ab", "img_action_lvup.png");
                        img_fightInfo_2.sprite = ResMgr.Ins.Load<Sprite>("combat/art/hint.ab", "img_check.png");
                    }
                    else
                    {
                        img_fightInfo_1.sprite = ResMgr.Ins.Load<Sprite>("combat/art.ab", "img_action_lvup.png");
                        img_fightInfo_2.sprite = ResMgr.Ins.Load<Sprite>("combat/art/hint.ab", "img_fork.png");
                    }

                    text_fightInfo_info.text = str;

                    break;
                case InfoType.Summon:

                    img_fightInfo_title.sprite = ResMgr.Ins.Load<Sprite>("combat/art/hint.ab", "tag_list_top_right_call.png");
                    // The two summon icons turn to the low variant as calls are used: 0 calls
                    // shows both normal, 1 call shows one low, and 2 or more shows both low.
                    if (FightStaticData.currBoutCallNum == 0)
                    {
                        img_fightInfo_1.sprite = ResMgr.Ins.Load<Sprite>("combat/art.ab", "img_action_normal.png");
                        img_fightInfo_2.sprite = ResMgr.Ins.Load<Sprite>("combat/art.ab", "img_action_normal.png");
                    }
                    else if (FightStaticData.currBoutCallNum == 1)
                    {
                        img_fightInfo_1.sprite = ResMgr.Ins.Load<Sprite>("combat/art.ab", "img_action_normal_low.png");
                        img_fightInfo_2.sprite = ResMgr.Ins.Load<Sprite>("combat/art.ab", "img_action_normal.png");
                    }
                    else
                    {
                        img_fightInfo_1.sprite = ResMgr.Ins.Load<Sprite>("combat/art.ab", "img_action_normal_low.png");
                        img_fightInfo_2.sprite = ResMgr.Ins.Load<Sprite>("combat/art.ab", "img_action_normal_low.png");
                    }

                    // Remaining summons are 3 minus the calls made, never less than 0. For
                    // example, 1 call gives "2", and 4 calls give "0".
                    int _val = (3 - FightStaticData.currBoutCallNum);
                    if (_val < 0)
                    {
                        _val = 0;
                    }
                    str = str.Replace("x", _val.ToString());
                    text_fightInfo_info.text = str;


                    break;
            }
        }
        #endregion

        #region Trick
        private void setTrick(string _trick)
        {
            FightDebug.Log(" --------- 科技说明 ---------- _trick = " + _trick);

            // ToUpper and ignoreCase both accept either case. A string that is not a TechType
            // member makes Enum.Parse throw an ArgumentException.
            TechType techType = (TechType)Enum.Parse(typeof(TechType), _trick.ToUpper(), true);

            string imgName_back = "";
            string imgName_Icon = "";

            string tech_name = "";

            // Each listed member picks a background, an icon and a label. A member with no case
            // leaves all three as empty strings.
            switch (techType)
            {
                case TechType.O:
                    imgName_back = "img_trick_back_1.png";
                    imgName_Icon = "img_tech_O.png";
                    tech_name = "秩序";
                    break;
                case TechType.F:
                    imgName_back = "chixu_bgd.png";
                    imgName_Icon = "img_tech_F.png";
                    tech_name = "自由";
                    break;
                case TechType.E:
                    imgName_back = "chufa_bgd.png";
                    imgName_Icon = "img_tech_E.png";
                    tech_name = "荒邪";
                    break;
                case TechType.H:
                    imgName_back = "img_trick_back_4.png";
                    imgName_Icon = "img_tech_H.png";
                    tech_name = "荣耀";
                    break;
                case TechType.M:
                    imgName_back = "img_trick_back_3.png";
                    imgName_Icon = "img_tech_M.png";
                    tech_name = "魔法";
                    break;
                case TechType.B:
                    imgName_back = "img_trick_back_2.png";
                    imgName_Icon = "img_tech_B.png";
                    tech_name = "信仰";
                    break;
            }

            text_trick_tip.text = tech_name;

            // The label appears both as the tip and inside the sentence "提供一点…科技。".
            text_trick_info.text = ("提供一点" + tech_name + "科技。").ToString();

            // The background comes from card/efficon.ab and the icon from combat/art/tech.ab.
            img_trickBack.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", imgName_back);
            img_trickIcon.sprite = ResMgr.Ins.Load<Sprite>("combat/art/tech.ab", imgName_Icon);
        }
        #endregion

        #region GameStage_Move
        private void setGameStage_Move()
        {
            // The stage number is GameState minus 1. For example, GameState 3 gives stage 2, which
            // highlights slot index 1 and shows the text "…行动阶段2".
            int num = FightStaticData.GameState - 1;

            #region 构建节点列表
            // Clears the markers in both rows first, so only the current stage's slot ends up lit.
            for (var i = 0; i < tran_gameStage_self.childCount; i++)
            {
                tran_gameStage_self.GetChild(i).GetChild(0).gameObject.SetActive(false);
            }

            for (var i = 0; i < tran_gameStage_other.childCount; i++)
            {
                tran_gameStage_other.GetChild(i).GetChild(0).gameObject.SetActive(false);
            }
            #endregion
            if (FightStaticData.operateType == CombatEum.PlayerType.self)
            {
                //玩家
                text_gameStage_tipInfo.text = "我方玩家 行动阶段" + num;

                // A stage below 1, or above the row's child count, lights no slot but still shows
                // the text.
                if (num >= 1 && tran_gameStage_self.childCount >= num)
                {
                    tran_gameStage_self.GetChild(num - 1).GetChild(0).gameObject.SetActive(true);
                }
            }
            else
            {
                //敌人
                text_gameStage_tipInfo.text = "对方玩家 行动阶段" + num;
                if (num >= 1 && tran_gameStage_other.childCount >= num)
                {
                    tran_gameStage_other.GetChild(num - 1).GetChild(0).gameObject.SetActive(true);
                }
            }

            // The side named by currBoutSenteType is placed at x -200 and the other side at x
            // -180, which offsets the two rows horizontally.
            if (FightStaticData.currBoutSenteType == CombatEum.PlayerType.self)
            {
                tran_gameStage_self.localPosition = new Vector3(-200, -44, 0);
                tran_gameStage_other.localPosition = new Vector3(-180, -4, 60);
            }
            else
            {
                tran_gameStage_self.localPosition = new Vector3(-180, -44, 0);
                tran_gameStage_other.localPosition = new Vector3(-200, -4, 0);
            }
        }
        #endregion

        #region GameStage_Fight
        /// <summary>
        /// Fills the battle-stage panel for whoever is operating. The local player gets the "on"
        /// battle icon, and the opponent gets the "off" one.
        /// </summary>
        private void setGameStage_Fight()
        {
            if (FightStaticData.operateType == CombatEum.PlayerType.self)
            {
                //玩家
                text_fightStage_tipInfo.text = "我方玩家 战斗阶段";
                img_fightStage_icon.sprite = ResMgr.Ins.Load<Sprite>("combat/art.ab", "img_battle_on.png");
            }
            else
            {
                //对手
                text_fightStage_tipInfo.text = "对方玩家 战斗阶段";
                img_fightStage_icon.sprite = ResMgr.Ins.Load<Sprite>("combat/art.ab", "img_battle_off.png");
            }
        }
        #endregion

        #region Num
        /// <summary>
        /// Warp, Cemetery and Group each pick a label and an icon. The count is written for any
        /// type.
        /// </summary>
        private void setNum(InfoType _infoType, int _value)
        {
            switch (_infoType)
            {
                case InfoType.Group:
                    text_num_info.text = "剩余";
                    img_num_icon.sprite = ResMgr.Ins.Load<Sprite>("combat/art.ab", "icon_deck.png");
                    break;
                case InfoType.Warp:
                    text_num_info.text = "存在";
                    img_num_icon.sprite = ResMgr.Ins.Load<Sprite>("combat/art.ab", "icon_yiciyuan.png");
                    break;
                case InfoType.Cemetery:
                    text_num_info.text = "存在";
                    img_num_icon.sprite = ResMgr.Ins.Load<Sprite>("combat/art.ab", "icon_mubei.png");
                    break;
            }

            // For example, a value of 12 shows "12张".
            text_num_num.text = _value + "张";

        }
        #endregion

        #region EffInfo
        /// <summary>
        /// 卡牌效果值界面
        /// </summary>
        private void setEffectInfo(CardPropertyEffect effect)
        {
            // Builds the effect detail panel. The first '|' piece of EffectFeature sets the
            // category background, icon and colours. The other pieces become tinted rows, and the
            // background then grows to fit the text.
            FightDebug.Log(" ------------- effect.EffectFeature = " + effect.EffectFeature);

            string[] split_EffectFeature = effect.EffectFeature.Split('|');


            int effNameIndex = -1;
            Color effNameColor  = Color.white;
            Color effIconColor = Color.white;
            // The tag of the first piece chooses the category. An empty EffectFeature still yields
            // one empty piece, so index 0 exists.
            string effNameTag = CardDataTool.GetEffName(split_EffectFeature[0]);
            // Tags 13 to 17 share one category. Tags 8, 9 and 7 each have their own, with a
            // category index of 2, 3 or 4 and matching colours.
            if (effNameTag == "13" || effNameTag == "14" || effNameTag == "15" || effNameTag == "16" || effNameTag == "17")
            {
                img_effectInfo_back.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "tag_eff_qidong.png");
                img_effectInfo_icon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "tag_efficon_qidong.png");
                img_effectInfo_icon.gameObject.SetActive(true);

                effNameIndex = 1;
                effNameColor = FightStaticData.color_effect_qidong_text;
                effIconColor = FightStaticData.color_effect_qidong_icon;
            }
            else if (effNameTag == "8")
            {
                img_effectInfo_back.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "tag_eff_chixu.png");
                img_effectInfo_icon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "tag_efficon_chixu.png");
                img_effectInfo_icon.gameObject.SetActive(true);

                effNameIndex = 2;
                effNameColor = FightStaticData.color_effect_chixu_text;
                effIconColor = FightStaticData.color_effect_chixu_icon;
            }
            else if (effNameTag == "9")
            {
                img_effectInfo_back.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "tag_eff_chufa.png");
                img_effectInfo_icon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "tag_efficon_chufa.png");
                img_effectInfo_icon.gameObject.SetActive(true);

                effNameIndex = 3;
                effNameColor = FightStaticData.color_effect_chufa_text;
                effIconColor = FightStaticData.color_effect_chufa_icon;
            }
            else if (effNameTag == "7")
            {
                img_effectInfo_back.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "tag_eff_guanhuan.png");
                img_effectInfo_icon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "tag_efficon_ganghuan.png");
                img_effectInfo_icon.gameObject.SetActive(true);

                effNameIndex = 4;
                effNameColor = FightStaticData.color_effect_guanghuan_text;
                effIconColor = FightStaticData.color_effect_guanghuan_icon;
            }
            else if (effNameTag == "10")
            {
                // Tags 10 and 12 change only the background and hide the icon. The index stays -1,
                // so the colours stay white and the category texts keep their previous values.
                img_effectInfo_back.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "qidong_bgd.png");
                img_effectInfo_icon.gameObject.SetActive(false);
            }
            else if (effNameTag == "12")
            {
                img_effectInfo_back.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "guanghuan_bgd.png");
                img_effectInfo_icon.gameObject.SetActive(false);
            }

            #region 效果类型色块
            // Native size first, then the icon is scaled to 2.4 so it matches the background art.
            img_effectInfo_back.SetNativeSize();
            img_effectInfo_icon.SetNativeSize();
            img_effectInfo_icon.transform.localScale = Vector3.one * 2.4f;

            if (effNameIndex == 1)
            {
                text_effInfo.text = "起动类效果属于主动效果，主动使用后会生效。";
                text_effName.text = "起动类效果";
            }
            else if (effNameIndex == 2)
            {
                text_effInfo.text = "持续类效果属于静态效果，会持续生效。";
                text_effName.text = "持续类效果";
            }
            else if (effNameIndex == 3)
            {
                text_effInfo.text = "触发类效果属于静态效果，符合条件时会生效。";
                text_effName.text = "触发类效果";
            }
            else if (effNameIndex == 4)
            {
                text_effInfo.text = "光环类效果属于静态效果，在场上时会持续生效。";
                text_effName.text = "光环类效果";
            }


            // Destroys the rows from the previous call before a new list is started.
            if (tran_effectList != null)
            {
                for (int i = 0; i < tran_effectList.Count; i++)
                {
                    GameObject.Destroy(tran_effectList[i]);
                }
                tran_effectList.Clear();
            }
            #endregion

            tran_effectList = new List<GameObject>();
            #region 效果列表
            for (int i = 0; i < split_EffectFeature.Length; i++)
            {
                Debug.Log(" ---------------------- effInfoList[i] = " + split_EffectFeature[i]);

                // Pieces that name a category (触发, 持续, 光环, 起动) are skipped, because the header
                // already shows the category.
                if (split_EffectFeature[i].Contains("触发") || split_EffectFeature[i].Contains("持续") || split_EffectFeature[i].Contains("光环") || split_EffectFeature[i].Contains("起动")) continue;


                // Each remaining piece gets an icon from combat/art/effecttag.ab, named after its
                // effect tag.
                string effTag = CardDataTool.GetEffectTag(split_EffectFeature[i]);

                var effIcon = ResMgr.Ins.Load<Sprite>("combat/art/effecttag.ab", effTag + ".png");

                GameObject obj = InsObj(tran_effInfo_item.gameObject, tran_list_effectInfo, Vector3.one);
                var obj_icon = obj.transform.GetChild(1).GetComponent<Image>();
                var obj_text = obj.transform.GetChild(2).GetComponent<TextMeshProUGUI>();
                #region icon
                // The row icon and text use the category colours. They stay white when no category
                // matched.
                obj_icon.color = effIconColor;
                obj_icon.sprite = effIcon;
                obj_icon.SetNativeSize();
                #endregion

                #region text
                obj_text.text = split_EffectFeature[i];
                obj_text.color = effNameColor;
                #endregion

                obj.SetActive(true);
                tran_effectList.Add(obj);
            }
            #endregion


            // The full effect text uses the category colour, as do the header's name and
            // explanation.
            text_effectInfo_info.color = effNameColor;
            text_effectInfo_info.text = effect.Effect;

            text_effName.color = effNameColor;
            text_effInfo.color = effNameColor;


            #region 设置背景

            RectTransform tran_text_effectInfo_Info = this.tran_effectInfo_info.GetComponent<RectTransform>();
            RectTransform imgEffInfoBack = this.tran_img_effectInfo_back.GetComponent<RectTransform>();
            Vector2 imgInfoBackSize = new Vector2(440, 260);

            // Only text taller than 130 grows the background, by half of the extra height. For
            // example, a height of 190 gives 260 + 30 = 290.
            float num = tran_text_effectInfo_Info.sizeDelta.y - 130f;
            if (num > 0)
            {
                imgInfoBackSize.y += num * 0.5f;
            }
            imgEffInfoBack.sizeDelta = imgInfoBackSize;

            #endregion
        }
        #endregion

        #region AttackType
        /// <summary>
        /// A null card hides the icon. Type3 "1" shows the shield sprite and "2" the arrow sprite.
        /// Any other value keeps the sprite from the previous call.
        /// </summary>
        private void setAttackType(CardData _cardData)
        {
            if (_cardData == null)
            {
                tran_img_attackType_icon.gameObject.SetActive(false);
                return;
            }
            if (_cardData.cardProperty.Type3 == "1")
            {
                //盾类
                img_attackType_icon.sprite = ResMgr.Ins.Load<Sprite>("card/card_l.ab", "img_type_shield.png");
            }
            else if (_cardData.cardProperty.Type3 == "2")
            {
                //率射 枪类
                img_attackType_icon.sprite = ResMgr.Ins.Load<Sprite>("card/card_l.ab", "img_type_arrow.png");
            }
        }
        #endregion

        #region XDW
        /// <summary>
        /// 设置 效果
        /// </summary>
        private void setXDW(CardData _cardData)
        {
            // A null card hides the whole equipment panel and stops.
            if (_cardData == null) { tran_XDW.gameObject.SetActive(false); return; }
            // The letters map slot indices 0 to 6 to sprite names such as "equ_C_on.png".
            string[] strs_equName = { "A", "B", "C", "D", "E", "F", "G" };

            for (int i = 0; i < strs_equName.Length; i++)
            {
                Transform tran = tran_XDW_list.GetChild(i);
                string iconName = "equ_A_on";

                string name = "0";
                // Slot 0 reads the Forces number and slots 1 to 6 read the equipment strings, in
                // the same order as the letters.
                switch (i)
                {
                    case 0:
                        name = cardData.cardProperty.Forces.ToString();
                        break;
                    case 1:
                        name = cardData.cardProperty.Helmet;
                        break;
                    case 2:
                        name = cardData.cardProperty.Armor;
                        break;
                    case 3:
                        name = cardData.cardProperty.Weapons;
                        break;
                    case 4:
                        name = cardData.cardProperty.Shield;
                        break;
                    case 5:
                        name = cardData.cardProperty.Sundry;
                        break;
                    case 6:
                        name = cardData.cardProperty.Mount;
                        break;
                }
                // An empty value or "0" hides the slot, although its off sprite is still assigned.
                // For example, Armor "2" shows slot C with "equ_C_on.png".
                if (string.IsNullOrEmpty(name) || name == "0")
                {
                    //没有
                    iconName = "equ_" + strs_equName[i] + "_off.png";
                    tran.gameObject.SetActive(false);
                }
                else
                {
                    //有
                    iconName = "equ_" + strs_equName[i] + "_on.png";
                    tran.gameObject.SetActive(true);
                }
                Sprite tranSp = ResMgr.Ins.Load<Sprite>("card/card_r.ab", iconName);
                tran.GetComponent<Image>().sprite = tranSp;
            }
        }
        #endregion

        #region 显示描述信息区域 显示当在卡牌上 攻击力 生命值 晋升状态 字眼信息

        #region Show CardInfo
        /// <summary>
        /// 设置描述信息
        /// </summary>
        public void ShowCardInfo(InfoType _infoType, Vector3 _pos, Action _beginEvent = null, Action<bool> _closeEvent = null)
        {
            // Used for stage and field-action tips that need no card. The matching setup runs
            // first, then ShowCardInfo_Other places and fades the node.
            this.infoType = _infoType;

            this.beginEvent = _beginEvent;
            this.closeEvent = _closeEvent;

            if (infoType == InfoType.GameStage_Move)
            {
                setGameStage_Move();
            }
            else if (infoType == InfoType.GameStage_Fight)
            {
                setGameStage_Fight();
            }
            else
            {
                setFightInfo(infoType);
            }

            ShowCardInfo_Other(infoType, _pos);
        }

        /// <summary>
        /// 设置描述信息
        /// </summary>
        public void ShowCardInfo(InfoType _infoType, Vector3 _pos, CardStatusShow _cardStatus, Action _beginEvent = null, Action<bool> _closeEvent = null)
        {
            // Only the State type fills the panel here. Any other type is just placed and faded
            // with its current contents.
            this.infoType = _infoType;

            this.beginEvent = _beginEvent;
            this.closeEvent = _closeEvent;

            if (infoType == InfoType.State)
            {
                setState(_cardStatus);
            }

            ShowCardInfo_Other(_infoType, _pos);
        }

        /// <summary>
        /// 设置描述信息
        /// </summary>
        public void ShowCardInfo(InfoType _infoType, Vector3 _pos, CardData _cardData, Action _beginEvent = null, Action<bool> _closeEvent = null)
        {
            // Stores the card before filling the panel, because the set methods and
            // ShowCardInfo_Other read the cardData field.
            this.infoType = _infoType;
            this.cardData = _cardData;

            this.beginEvent = _beginEvent;
            this.closeEvent = _closeEvent;

            // GetNode returns null for types without a panel, and the next line would then throw,
            // so only mapped types may be passed.
            Transform tranNode = GetNode(infoType);
            // This first placement is replaced by ShowCardInfo_Other, which moves the node to its
            // final, offset position.
            tranNode.localPosition = _pos;
            tranNode.gameObject.SetActive(true);
            switch (infoType)
            {
                case InfoType.Attack:
                    {
                        setAtkOrHealth(cardData, this.infoType);
                    }
                    break;
                case InfoType.Health:
                    {
                        setAtkOrHealth(cardData, this.infoType);
                    }
                    break;
                case InfoType.Promotion:
                    {
                        setPromotion(cardData);
                    }
                    break;
                case InfoType.CardInfo:
                    {
                        setCardInfo(cardData);
                    }
                    break;
                case InfoType.AttackType:
                    {
                        setAttackType(cardData);
                    }
                    break;
                case InfoType.XDW:
                    {
                        setXDW(cardData);
                    }
                    break;
                // Full fills nothing here. Full card views go through the other ShowCardInfo paths
                // that call ShowCardInfoAnim.
                case InfoType.Full:
                    break;
            }

            ShowCardInfo_Other(_infoType, _pos);
        }

        /// <summary>
        /// 设置描述信息
        /// </summary>
        public void ShowCardInfo(InfoType _infoType, Vector3 _pos, int _value, Action _beginEvent = null, Action<bool> _closeEvent = null)
        {
            this.infoType = _infoType;
            // With no card stored, ShowCardInfo_Other applies its default offset to the right.
            // Group, Warp and Cemetery then reset the position to _pos anyway.
            this.cardData = null;

            this.beginEvent = _beginEvent;
            this.closeEvent = _closeEvent;

            FightDebug.Log(" ----------- _value = " + _value);
            FightDebug.Log(" ----------- _pos = " + _pos);
            // Forgetting the board card means the next ShowCardInfo with a CombatCardChild does
            // not close a previous full view first.
            this.combatCardChild = null;
            setNum(_infoType, _value);

            ShowCardInfo_Other(_infoType, _pos);
        }

        /// <summary>
        /// 科技描述信息
        /// </summary>
        public void ShowCardInfo_Trick(InfoType _infoType, Vector3 _pos, string _trick, Action _beginEvent = null, Action<bool> _closeEvent = null)
        {
            // With cardData cleared, the Trick node lands 180 right and then 80 left of _pos. For
            // example, _pos (0, 0) ends at (100, 0).
            this.infoType = _infoType;
            this.cardData = null;

            this.beginEvent = _beginEvent;
            this.closeEvent = _closeEvent;

            FightDebug.Log(" ----------- _trick = " + _trick);
            FightDebug.Log(" ----------- _pos = " + _pos);
            this.combatCardChild = null;
            setTrick(_trick);

            ShowCardInfo_Other(_infoType, _pos);
        }

        public void ShowCardInfo_Effect(InfoType _infoType, Vector3 _pos, CardPropertyEffect _effect, Action _beginEvent = null, Action<bool> _closeEvent = null)
        {
            this.infoType = _infoType;

            this.beginEvent = _beginEvent;
            this.closeEvent = _closeEvent;

            // Stores the effect, fills the effect panel, then places it through the position-only
            // ShowCardInfo_Effect overload at full scale.
            this.effectData = _effect;

            FightDebug.Log(" ----------- _pos = " + _pos);

            this.combatCardChild = null;

            setEffectInfo(_effect);

            ShowCardInfo_Effect(_infoType, _pos);
        }

        /// <summary>
        /// Shows a board card in full at x -680, with the trait panel centred.
        /// </summary>
        public void ShowCardInfo(Vector3 _pos, CombatCardChild _combatCardData, Action _beginEvent = null, Action<bool> _closeEvent = null)
        {
            // Switching to a different board card first closes the old full view, which hides the
            // trait panel and kills its fade.
            if (combatCardChild != null && combatCardChild != _combatCardData)
            {
                combatCardChild = null;
                CloseCardInfo_Type(InfoType.Full);
            }
            tran_CardTrait.gameObject.SetActive(true);
            tran_CardTrait.localPosition = Vector3.zero;
            // Re-centres the whole panel, so the -680 offset below is measured from the panel's
            // centre.
            this.rectTran.localPosition = Vector3.zero;

            this.infoType = InfoType.Full;

            this.beginEvent = _beginEvent;
            this.closeEvent = _closeEvent;

            combatCardChild = _combatCardData;

            SetCardBaseData(_combatCardData.cardData);

            SetCardShow(_combatCardData.cardData);

            SetEffData(combatCardChild.cardData);

            Vector3 toDoPos = Vector3.right * -680;

            ShowCardInfoAnim(toDoPos);

            // ClearEvent runs after the animation is built, as the last step of each full card
            // view.
            ClearEvent();
        }

        /// <summary>
        /// 在起动发动效果中查看卡牌
        /// </summary>
        public void ShowCardInfo_Effect(CardData _carddata, Action _beginEvent = null, Action<bool> _closeEvent = null)
        {
            // Used while an activated effect is being chosen. It shows the card in full at x +680
            // and leaves combatCardChild and the trait panel untouched.
            this.rectTran.localPosition = Vector3.zero;

            this.infoType = InfoType.Full;

            this.beginEvent = _beginEvent;
            this.closeEvent = _closeEvent;

            SetCardBaseData(_carddata);

            SetCardShow(_carddata);

            SetEffData(_carddata);

            Vector3 pos = Vector3.right * 680;

            ShowCardInfoAnim(pos);

            ClearEvent();
        }

        /// <summary>
        /// 在手牌查看卡牌
        /// </summary>
        public void ShowCardInfo_Hand(Vector3 _pos, CardData _cardData, Action _beginEvent = null, Action<bool> _closeEvent = null)
        {
            // Shows a hand card in full next to where it was picked. The x position is clamped to
            // the screen and the trait panel is placed beside the card.
            UnityEngine.Debug.Log(" -------------  显示卡牌详细信息  入口 --- _pos = " + _pos);

            // Moves the panel to the end of its siblings, so it draws over them.
            this.transform.SetAsLastSibling();

            this.tran_img_click.gameObject.SetActive(false);

            this.rectTran.localPosition = Vector3.zero;

            this.tran_CardTrait.gameObject.SetActive(true);

            this.infoType = InfoType.Full;

            this.beginEvent = _beginEvent;
            this.closeEvent = _closeEvent;
            this.combatCardChild = null;

            // Height is fixed at 0, and x is kept between -0.36 and 0.1 of the screen width. At
            // 1920 wide that range is -691.2 to 192.
            _pos.y = 0;
            if (_pos.x > Screen.width * 0.1f)
            {
                _pos.x = Screen.width * 0.1f;
            }
            else if (_pos.x < -Screen.width * 0.36f)
            {
                _pos.x = -Screen.width * 0.36f;
            }

            SetCardBaseData(_cardData);

            SetCardShow(_cardData);

            SetEffData(_cardData);

            // SetNodeShow(Full) hides every other panel, the trait panel included, and shows the
            // card image. The trait panel is switched back on after the animation starts.
            SetNodeShow(infoType);

            ShowCardInfoAnim(_pos);

            //特性
            tran_CardTrait.localPosition = _pos + Vector3.right * 700;
            // The trait panel sits 700 units to the right of the clamped card position.
            tran_CardTrait.gameObject.SetActive(true);

            ClearEvent();
        }

        #endregion

        #region 显示详细信息
        /// <summary>
        /// Starts the card image at _pos with scale 2.4 and transparent. It then scales, moves and
        /// fades the image in over 0.1 seconds, and shrinks the effect info to 0.1 scale so it can
        /// animate separately.
        /// </summary>
        public void ShowCardInfoAnim(Vector3 _pos)
        {
            this.gameObject.SetActive(true);

            tran_CardEffInfo.localPosition = Vector3.right * 170;
            var canvasGroup = tran_CardEffInfo.GetComponent<CanvasGroup>();

            currCanvasGroup = tran_cardData.GetComponent<CanvasGroup>();
            tran_cardData.localPosition = _pos;
            tran_cardData.localScale = Vector3.one * 2.4f;
            tran_cardData.gameObject.SetActive(true);

            // This second placement of the effect info replaces the one made a few lines above.
            tran_CardEffInfo.localPosition = Vector3.down * 30;
            tran_CardEffInfo.localScale = Vector3.one * 0.1f;
            tran_CardEffInfo.gameObject.SetActive(true);

            Vector3 _toPos = _pos;
            // For Hand the card's target is 100 units above _pos, so it rises while it scales.
            if (infoType == InfoType.Hand)
            {
                _toPos.y += 100;
            }

            // Stops earlier tweens and the previous card sequence, so a quick re-show does not
            // fight a running animation.
            CloseTween();
            if (quence != null) quence.Kill();
            quence = DOTween.Sequence();
            // Join runs the scale, the move and the fade together. The callback is appended, so it
            // fires when all three end.
            quence.Join(tran_cardData.DOScale(toDoScale, animTime_carddata));
            quence.Join(tran_cardData.DOLocalMove(_toPos, animTime_carddata, false));
            if (currCanvasGroup != null)
            {
                currCanvasGroup.alpha = 0;
                quence.Join(currCanvasGroup.DOFade(1, animTime_carddata));
            }
            // Raises beginEvent and sets isActivateExitEvent once the card is fully shown.
            // CloseCardInfo resets the flag to false.
            quence.AppendCallback(() =>
            {
                if (beginEvent != null) beginEvent();

                isActivateExitEvent = true;
            });

            AddTween(quence);

            // Each effect item starts its own animation with 0.1 passed to AnimPlay.
            if (effInfoList != null)
            {
                foreach (KeyValuePair<int, UI_EffItem> keyValue in effInfoList)
                {
                    keyValue.Value.AnimPlay(0.1f);
                }
            }
        }

        /// <summary>
        /// 显示描述信息
        /// </summary>
        public void ShowCardInfo_Other(InfoType _infoType, Vector3 _pos)
        {
            // Places a small description node next to the hovered element at 0.6 scale and fades
            // it in over 0.4 seconds, then raises beginEvent.
            this.gameObject.SetActive(true);

            Vector3 toPos = _pos;
            Vector3 toPos_back = Vector3.right * 180;

            // A stored card at fightSite 5 or 10 puts the node 180 to the left. Any other site, or
            // no card, puts it 180 to the right. For example, _pos (100, 0) at site 5 gives (-80,
            // 0).
            if (cardData != null)
            {
                if (cardData.fightSite == 5 || cardData.fightSite == 10)
                {
                    toPos -= toPos_back;
                }
                else
                {
                    toPos += toPos_back;
                }
            }
            else
            {
                toPos += toPos_back;
            }

            // Single-value tips sit exactly at _pos with no side offset.
            if (_infoType == InfoType.AttackType ||
                _infoType == InfoType.Warp ||
                _infoType == InfoType.Cemetery ||
                _infoType == InfoType.Group ||
                _infoType == InfoType.XDW
             )
            {
                //单个数据  或者 没有 数据
                toPos = _pos;
            }
            else
            {
                // Trick keeps the side offset and moves 80 further left.
                if (_infoType == InfoType.Trick)
                {
                    toPos += Vector3.right * -80;
                }
                else if (_infoType == InfoType.GameStage_Move ||
                    _infoType == InfoType.GameStage_Fight ||
                    _infoType == InfoType.Move ||
                   _infoType == InfoType.FightPromotion ||
                   _infoType == InfoType.Summon
                 )
                {
                    // Stage and field-action tips drop the side offset and sit 100 units above
                    // _pos.
                    toPos = _pos;
                    toPos += Vector3.up * 100;
                }
                else if (_infoType == InfoType.Effect)
                {
                    _pos = new Vector3(220, -10, 0);
                }
            }

            Vector3 scale_toObj = Vector3.one * 0.6f;


            // GetNode returns null for unmapped types, and using the result would then throw, so
            // callers pass a type with a panel.
            var toObj = GetNode(_infoType);

            currCanvasGroup = toObj.GetComponent<CanvasGroup>();
            toObj.gameObject.SetActive(true);
            toObj.localPosition = toPos;
            toObj.localScale = scale_toObj;


            // Kills the previous fade, so its callback cannot fire beginEvent for the new content.
            if (quence_other != null)
            {
                quence_other.Kill();
                quence_other = null;
            }
            quence_other = DOTween.Sequence();

            // A node without a CanvasGroup is shown at once. The callback still runs as the
            // sequence's only step.
            if (currCanvasGroup != null)
            {
                currCanvasGroup.alpha = 0;
                quence_other.Join(currCanvasGroup.DOFade(1, animTime));
            }

            quence_other.AppendCallback(() =>
            {
                if (beginEvent != null) beginEvent();

                isActivateExitEvent = true;
            });
        }

        public void ShowCardInfo_Effect(InfoType _infoType, Vector3 _pos)
        {
            this.gameObject.SetActive(true);
            // The effect node sits at _pos plus (170, -80) at full scale. For example, (0, 0)
            // becomes (170, -80).
            _pos += new Vector3(170, -80, 0);
            Vector3 scale_toObj = Vector3.one * 1.0f;


            var toObj = GetNode(_infoType);
            toObj.gameObject.SetActive(true);
            currCanvasGroup = toObj.GetComponent<CanvasGroup>();
            toObj.localPosition = _pos;
            toObj.localScale = scale_toObj;


            if (quence_other != null)
            {
                quence_other.Kill();
            }
            quence_other = DOTween.Sequence();

            if (currCanvasGroup != null)
            {
                currCanvasGroup.alpha = 0;
                quence_other.Join(currCanvasGroup.DOFade(1, animTime));
            }

            quence_other.AppendCallback(() =>
            {
                if (beginEvent != null) beginEvent();

                isActivateExitEvent = true;
            });
        }
        #endregion

        #region Close 关闭
        /// <summary>
        /// 关闭信息
        /// </summary>
        public override void CloseCardInfo(bool isAnimColor = true)
        {
            // Stops the card animation, hides the panel and every node, and resets the panel
            // scale. It then reports the close and clears the generated rows, the state texts, the
            // callbacks and the stored card.
            if (quence != null)
            {
                quence.Kill();
                quence = null;
            }

            this.tran_img_click.gameObject.SetActive(false);

            this.gameObject.SetActive(false);
            this.rectTran.localScale = Vector3.one;
            // NULL matches no case in SetNodeShow, so every panel and the trait panel end up
            // hidden.
            SetNodeShow(InfoType.NULL);

            isActivateExitEvent = false;

            // The close callback receives false and runs before the callbacks are cleared below.
            if (closeEvent != null) closeEvent(false);

            // Destroys the trait rows from setCardInfo, so the next card starts with an empty
            // list.
            if (list_traitItem != null)
            {
                for (int i = 0; i < list_traitItem.Count; i++)
                {
                    GameObject.Destroy(list_traitItem[i]);
                }
                list_traitItem.Clear();
            }

            ClearEffList();

            // Clears the state texts, so a later setState whose ability is not found shows blank
            // text rather than the previous status.
            text_stateName.text = "";
            text_stateBout.text = "";
            text_stateInfo.text = "";

            beginEvent = null;
            closeEvent = null;

            cardData = null;
        }

        /// <summary>
        /// Hides a single node and leaves the rest of the panel visible. GetNode returns null for
        /// unmapped types, and this would then throw.
        /// </summary>
        public override void CloseCardInfo_Type(InfoType _infoType, bool isAnimColor = true)
        {
            var toObj = GetNode(_infoType);
            toObj.gameObject.SetActive(false);

            // Full and Hand also clear the effect list, hide the trait panel and kill its fade.
            if (_infoType == InfoType.Full || _infoType == InfoType.Hand)
            {
                ClearEffList();

                if (tran_CardTrait != null)
                {
                    tran_CardTrait.gameObject.SetActive(false);
                }
                if (tween_trait != null)
                {
                    tween_trait.Kill();
                    tween_trait = null;
                }
                if (canvasGroup_cardTtait != null)
                {
                    // Resetting the alpha to 0 makes the next SetXDW fade the trait list in from
                    // transparent.
                    canvasGroup_cardTtait.alpha = 0;
                }
            }
        }
        #endregion

        #endregion
    }
}
