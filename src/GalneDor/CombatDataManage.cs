/*
 * Drives the battlefield layer of a two-player card battle. It keeps, for each side, maps from
 * board position to card view and turns server replies for card entry, troop joins, break-ranks
 * and promotions into placed, moved or replaced card objects. It also draws the short-lived
 * visuals: slot highlights, attack links, hit and summon effects, cost pips, stage markers and
 * tired hints. Positions run 1 to 10 per side, with 1 to 5 as one row and 6 to 10 as the other,
 * and subtracting 5 folds a position to its lane 1..5. Most Send_ methods lock
 * FightStaticData.CanOperation until their reply handler, so one request is pending at a time.
 * OnInit must run first, because it builds the slot arrays and position items that every lookup
 * indexes.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Zero;
using BrinoVex;
using Lorlania;
using System.IO;
using System.Text.RegularExpressions;
using Sirenix.OdinInspector;

namespace GalneDor
{
    /// <summary>
    /// One scene-wide instance is reached through the static Self, which OnInit sets, while the
    /// static prefab and cost fields are shared by every instance. The curr* fields carry one
    /// player action between its send step and its reply handler, so only one such action is
    /// tracked at a time and a second one overwrites the first.
    /// </summary>
    public class CombatDataManage : AView
    {
        /// <summary>
        /// Prefab cache for Init. It is loaded from the combat bundle on the first call and reused
        /// by every later Init, even after the view that loaded it is destroyed.
        /// </summary>
        private static GameObject mgeObj;
        /// <summary>
        /// Set in OnInit to the newest instance. CombatManage and the rest of this class reach the
        /// board through it.
        /// </summary>
        public static CombatDataManage Self;
        /// <summary>
        /// Number of board positions per side. Positions are numbered 1..posNumber, and the
        /// lane-folding code throughout assumes two rows of five.
        /// </summary>
        public const int posNumber = 10;
        public CombatManage combatManage;
        private FightUser fightUser_self;
        private FightUser fightUser_other;
        /// <summary>
        /// Written by PlayerDataInit. Because the fields are static, they hold the last player data
        /// passed in even across view instances.
        /// </summary>
        public static int costNum_self;
        public static int costNum_other;
        public Transform cardList_Temp;
        public Transform[] posList_self;
        public Transform[] posList_other;
        public Transform[] posList_big_self;
        public Transform[] posList_big_other;
        public Transform[] blockPos_self;
        public Transform[] blockPos_other;
        public Transform PosPlayer_Self;
        public Transform PosPlayer_Other;
        public Transform[] playerSite_self;
        public Transform[] playerSite_other;
        /// <summary>
        /// currCombatCard and currHandCard are the field card and hand card of the action that is
        /// waiting for a server reply. ResetCurrCard and the reply handlers clear them. The Darg
        /// variants hold the card being dragged.
        /// </summary>
        public CombatCardChild currCombatCard;
        public CombatCardChild currDargCombatCard;
        public HandCardItem currHandCard;
        public HandCardItem currDargHandCard;
        /// <summary>
        /// Troop slot chosen by isCanTroops and read by Call_JoinArmyHandler when the join reply
        /// arrives. ResetList sets it to -1, which means no slot was picked.
        /// </summary>
        private int currTroopsId;
        private CardData currCardData;
        /// <summary>
        /// Target position saved by isToBattle. It is read only when the call-effect callback
        /// fires, not when it is saved.
        /// </summary>
        private int currToPos;
        private Image currImgBout;
        private Transform tran_AttackRangeManage;
        private AttackRangeManage attackRangeManage;
        private Transform tran_backClick;
        public Transform tran_handShowList;
        private CombatCardChild selectCombatCard;
        private CombatCardChild selectCombatCard_Troops;
        public Transform tran_btn_make;
        public Transform tran_btn_warp;
        public Transform tran_btn_cemetery_self;
        public Transform tran_btn_cemetery_other;
        public Transform tran_btn_group_self;
        public Transform tran_btn_group_other;
        private Transform tran_tech_self;
        private Transform tran_tech_other;
        private Transform tran_bout_self;
        private Transform tran_bout_other;
        private Transform tran_img_conbat;
        private Transform tran_img_font;
        private Transform tran_action_common;
        private Transform tran_atkaim;
        private Transform tran_text_cost_self;
        private Transform tran_text_cost_other;
        public Transform tran_costSelf;
        public Transform tran_costOther;
        private Image img_conbat;
        private Image img_font;
        private Text text_cost_self;
        private Text text_cost_other;
        private Image[] imgTechList_self;
        private Image[] imgTechList_other;
        private Button btn_make;
        private Material mat_costCurr;
        /// <summary>
        /// One fade sequence shared by every SetCardTroopsShow call across all slots. A new show
        /// kills whatever sequence is stored here.
        /// </summary>
        private Sequence tweenTroops;
        private GameObject obj_playerHit;
        private GameObject eff_Injured;
        public GameObject cardObj;
        private GameObject _effSummonEff;
        private GameObject _effSummonEff_0;
        /// <summary>
        /// Static prefab cache used by the static InsObj_JinSheng, so it lives outside any single
        /// view.
        /// </summary>
        private static GameObject obj_jinsheng;
        /// <summary>
        /// When set, SetOnClickItem passes clicks on field cards to this callback instead of
        /// opening card info, and the troop-member check is skipped too.
        /// </summary>
        public Action<CombatCardChild> clickItemEvent;
        private GameObject effobj_Promotion;
        private GameObject effobj_Add;
        private GameObject effobj_Die;
        private GameObject effobj_Die_E;
        private Tween atkTween;
        private Transform atkTran;
        /// <summary>
        /// Created on first use by SetAttackIcon_Atk and reset for each new target. CloseAtkIcon
        /// and RemoveAtkIcon close its damage preview.
        /// </summary>
        private CombatHurtManage hurtManage;

        /// <summary>
        /// Loads the view prefab on first use only, then creates a new view under _parent on every
        /// call. OnInit reads data with an 'as' cast to CombatManage, so callers pass the
        /// CombatManage there; anything else leaves combatManage null.
        /// </summary>
        public static CombatDataManage Init(Transform _parent, object data = null)
        {
            if (mgeObj == null)
            {
                mgeObj = Zero.ResMgr.Ins.Load<GameObject>("combat.ab", "CombatDataManage.prefab");
            }
            return ViewFactory.Create<CombatDataManage>(mgeObj, _parent, data);
        }
        /// <summary>
        /// Destroys every card view listed in both regular maps, replaces all maps and the block
        /// list with fresh empty ones, then clears the current-card references. SetCardToBattle
        /// also puts big cards in the regular maps, so the big maps are only replaced, not walked.
        /// Slots that hold a null value cause no Destroy call.
        /// </summary>
        public void ResetList()
        {
            if (cardList_self != null)
            {
                foreach (var item in cardList_self)
                {
                    if (item.Value != null)
                    {
                        item.Value.Destroy();
                    }
                }
            }
            if (cardList_other != null)
            {
                foreach (var item in cardList_other)
                {
                    if (item.Value != null)
                    {
                        item.Value.Destroy();
                    }
                }
            }
            // New dictionaries rather than Clear(), so any outside holder of the old dictionary
            // still sees its old contents.
            cardList_big_self = new Dictionary<int, CombatCardChild>();
            cardList_big_other = new Dictionary<int, CombatCardChild>();

            cardList_self = new Dictionary<int, CombatCardChild>();
            cardList_other = new Dictionary<int, CombatCardChild>();
            list_blockCard = new List<CombatCardChild>();

            // -1 marks that no troop slot is pending for Call_JoinArmyHandler.
            currDargHandCard = null;
            currHandCard = null;
            currCombatCard = null;
            currDargCombatCard = null;
            currTroopsId = -1;
        }
        /// <summary>
        /// Puts the pending hand card back. When the config flag isPhoneShow is off, the card is
        /// first re-added to the self hand manager. It then leaves CombatManage's pending hand-card
        /// list and returns to its old position with both arguments passed straight to SetOldPos.
        /// Does nothing when no hand card is pending.
        /// </summary>
        public void ResetCurrCard(bool isinsert, bool _isIgnoreUser = false)
        {
            if (currHandCard != null)
            {
                if (!GameStaticData.configvo.isPhoneShow)
                {
                    CombatManage.Self.handCardManage_self.AddItem(currHandCard, false);
                }
                CombatManage.Self.RemoveHandCardList(currHandCard);
                currHandCard.SetOldPos(isinsert, _isIgnoreUser);
                currHandCard = null;
            }
        }
        /// <summary>
        /// Caches the Image and Text components from the transform fields. It must run before
        /// SetStage, setBout, SetStageNormal or SetCost, which use img_conbat, img_font and the
        /// cost texts without checking them.
        /// </summary>
        private void DataInit()
        {
            img_font = tran_img_font.GetComponent<Image>();
            img_conbat = tran_img_conbat.GetComponent<Image>();
            text_cost_self = tran_text_cost_self.GetComponent<Text>();
            text_cost_other = tran_text_cost_other.GetComponent<Text>();

            // GetComponentsInChildren also returns an Image on the root tech transform itself, so
            // each array may hold one entry more than the number of child icons.
            imgTechList_self = tran_tech_self.GetComponentsInChildren<Image>();
            imgTechList_other = tran_tech_other.GetComponentsInChildren<Image>();
        }
        /// <summary>
        /// Shows the tech info for a hovered tech icon. The guards skip it when no CombatManage
        /// exists, while scrolling or dragging, or when no object is hovered.
        /// </summary>
        public void OnPointerEnter_Trick(PointerEventData eventData)
        {
            FightDebug.Log(" --------------- 鼠标进入时响应  --------- 科技 clickTime = " + eventData.clickTime);
            FightDebug.Log(" --------------- 鼠标进入时响应  --------- 科技 pointerPress = " + eventData.pointerEnter);

            if (CombatManage.Self == null)
            {
                return;
            }
            if (CombatManage.isScroll)
            {
                return;
            }
            if (FightStaticData.isDrag)
            {
                return;
            }
            if (eventData.pointerEnter == null)
            {
                return;
            }
            // The tech letter is the first character of the last underscore-separated part of the
            // hovered object's name. For an instance named Eff_tech_B(Clone), as InsTechObj
            // creates, the last part is B(Clone) and the letter passed on is B.
            string[] _strList = eventData.pointerEnter.name.Split('_');
            string str = _strList[_strList.Length - 1].Substring(0, 1);

            CombatManage.Self.ShowCardInfo_Trick(InfoType.Trick, eventData.pointerEnter.transform, str);
        }
        /// <summary>
        /// Tooltip for the stage indicator. The move state gets the move text, GameState values 6,
        /// 7 or 8 get the fight text, and any other state shows nothing.
        /// </summary>
        public void OnPointerEnter_GameStage(PointerEventData eventData)
        {
            if (CombatManage.Self == null)
            {
                return;
            }
            if (CombatManage.isScroll)
            {
                return;
            }
            if (FightStaticData.isDrag)
            {
                return;
            }
            if (FightStaticData.IsMoveState())
            {
                CombatManage.Self.ShowCardInfo_Fight(InfoType.GameStage_Move, tran_img_font);
            }
            else if (FightStaticData.GameState == 6 || FightStaticData.GameState == 7 || FightStaticData.GameState == 8)
            {
                CombatManage.Self.ShowCardInfo_Fight(InfoType.GameStage_Fight, tran_img_font);
            }
        }
        /// <summary>
        /// Deck tooltips pass the count of the side's CgCids. Unlike the tech and stage handlers,
        /// they do not check CombatManage.Self for null first.
        /// </summary>
        public void OnPointerEnter_Group_Self(PointerEventData eventData)
        {
            if (CombatManage.isScroll)
            {
                return;
            }
            if (FightStaticData.isDrag)
            {
                return;
            }
            FightUser fightUser = FightStaticData.GetFightUser(CombatEum.PlayerType.self);
            CombatManage.Self.ShowCardInfo(InfoType.Group, tran_btn_group_self, fightUser.CgCids.Count);
        }
        public void OnPointerEnter_Group_Other(PointerEventData eventData)
        {
            if (CombatManage.isScroll)
            {
                return;
            }
            if (FightStaticData.isDrag)
            {
                return;
            }
            FightUser fightUser = FightStaticData.GetFightUser(CombatEum.PlayerType.other);
            CombatManage.Self.ShowCardInfo(InfoType.Group, tran_btn_group_other, fightUser.CgCids.Count);
        }
        public void OnPointerEnter_Cemetery_Self(PointerEventData eventData)
        {
            if (CombatManage.isScroll)
            {
                return;
            }
            if (FightStaticData.isDrag)
            {
                return;
            }
            FightUser fightUser = FightStaticData.GetFightUser(CombatEum.PlayerType.self);
            CombatManage.Self.ShowCardInfo(InfoType.Cemetery, tran_btn_cemetery_self, fightUser.CemeteryCids.Count);
        }
        public void OnPointerEnter_Cemetery_Other(PointerEventData eventData)
        {
            if (CombatManage.isScroll)
            {
                return;
            }
            if (FightStaticData.isDrag)
            {
                return;
            }
            FightUser fightUser = FightStaticData.GetFightUser(CombatEum.PlayerType.other);
            CombatManage.Self.ShowCardInfo(InfoType.Cemetery, tran_btn_cemetery_other, fightUser.CemeteryCids.Count);
        }
        /// <summary>
        /// The hover sound plays before the scroll and drag guards, so it sounds even when the
        /// tooltip itself is suppressed.
        /// </summary>
        public void OnPointerEnter_Warp(PointerEventData eventData)
        {
            AudioDeviceData.PalyAudioEffect("34", "3");

            if (CombatManage.isScroll)
            {
                return;
            }
            if (FightStaticData.isDrag)
            {
                return;
            }
            // The count shown adds both players' OtherCids, as merged by GetWarpNum.
            List<string> warpList = GetWarpNum();
            CombatManage.Self.ShowCardInfo(InfoType.Warp, tran_btn_warp, warpList.Count);
        }
        /// <summary>
        /// Shared exit handler for every tooltip above. It closes whatever info is open, except
        /// while scrolling or dragging.
        /// </summary>
        public void OnPointerExit_Info(PointerEventData eventData)
        {
            if (CombatManage.isScroll)
            {
                return;
            }
            if (FightStaticData.isDrag)
            {
                return;
            }
            CombatManage.Self.CloseCardInfo();
        }
        /// <summary>
        /// Opens the self deck list. Like the other click handlers, it returns early while
        /// FightStaticData.isOpenSelectWin is true.
        /// </summary>
        private void OnClick_GroupSelf()
        {
            if (FightStaticData.isOpenSelectWin)
            {
                return;
            }
            FightUser fightUser = FightStaticData.GetFightUser(CombatEum.PlayerType.self);
            var win = combatManage.OpenSelectCard_Alone(fightUser.CgCids);
            win.SetTitle(GameStaticData.GetWordValue(621));
            win.WinAnim();
        }
        /// <summary>
        /// The title for the opponent's deck is a literal string; the other titles come from
        /// GetWordValue.
        /// </summary>
        private void OnClick_GroupOther()
        {
            if (FightStaticData.isOpenSelectWin)
            {
                return;
            }
            FightUser fightUser = FightStaticData.GetFightUser(CombatEum.PlayerType.other);
            var win = combatManage.OpenSelectCard_Alone(fightUser.CgCids);
            win.SetTitle("对方卡组");
            win.WinAnim();
        }
        /// <summary>
        /// Cemetery and warp windows start their animation before setting the title; the deck
        /// windows set the title first.
        /// </summary>
        private void OnClick_CemeterySelf()
        {
            if (FightStaticData.isOpenSelectWin)
            {
                return;
            }
            FightUser fightUser = FightStaticData.GetFightUser(CombatEum.PlayerType.self);
            var win = combatManage.OpenSelectCard_Alone(fightUser.CemeteryCids);
            win.WinAnim();
            win.SetTitle(GameStaticData.GetWordValue(622));
        }
        private void OnClick_CemeteryOther()
        {
            if (FightStaticData.isOpenSelectWin)
            {
                return;
            }
            FightUser fightUser = FightStaticData.GetFightUser(CombatEum.PlayerType.other);
            var win = combatManage.OpenSelectCard_Alone(fightUser.CemeteryCids);
            win.WinAnim();
            win.SetTitle(GameStaticData.GetWordValue(623));
        }
        private void OnClick_Warp()
        {
            if (FightStaticData.isOpenSelectWin)
            {
                return;
            }
            List<string> warpList = GetWarpNum();
            var win = combatManage.OpenSelectCard_Alone(warpList);
            win.WinAnim();
            win.SetTitle(GameStaticData.GetWordValue(624));
        }
        /// <summary>
        /// Builds a new list with the self player's OtherCids followed by the opponent's, so
        /// neither source collection changes. Entries that appear for both players are kept twice.
        /// </summary>
        private List<string> GetWarpNum()
        {
            FightUser fightUser = FightStaticData.GetFightUser(CombatEum.PlayerType.self);
            FightUser fightUser_Other = FightStaticData.GetFightUser(CombatEum.PlayerType.other);
            List<string> warpList = new List<string>(fightUser.OtherCids);
            warpList.AddRange(fightUser_Other.OtherCids);
            return warpList;
        }
        /// <summary>
        /// Picks uniformly among self cards that are not in the Tried state. Random.Range with int
        /// bounds excludes the upper bound, so the index is 0..total-1. Returns null when there is
        /// no such card.
        /// </summary>
        public CombatCardChild GetRandCard()
        {
            List<CombatCardChild> list = GetFightCard_NotTired(CombatEum.PlayerType.self);
            if (list == null || list.Count == 0)
            {
                return null;
            }
            int total = list.Count;
            int rand = UnityEngine.Random.Range(0, total);
            if (rand >= total)
            {
                return list[0];
            }
            return list[rand];
        }
        /// <summary>
        /// Builds the board from fixed child indices of the view. Children 1 and 2 hold the ten
        /// regular slots per side, 3 and 4 the five big slots, and 5 and 6 the block arrows. Each
        /// slot's child 0 becomes a CombatPosItem keyed from 1. The position-item dictionaries are
        /// filled with Add, so OnInit must run once per instance or a duplicate key throws.
        /// </summary>
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            combatManage = data as CombatManage;
            Self = this;
            // ResetList runs first so the card maps are fresh. The position arrays are then
            // replaced with fixed-size empty arrays and filled below.
            ResetList();
            posList_self = new Transform[posNumber];
            posList_other = new Transform[posNumber];
            posList_big_self = new Transform[5];
            posList_big_other = new Transform[5];
            this.blockPos_self = new Transform[posNumber];
            blockPos_other = new Transform[posNumber];

            for (int i = 0; i < posNumber; i++)
            {
                posList_self[i] = GetChild(1).GetChild(i);
                posList_other[i] = GetChild(2).GetChild(i);

                posItem_self.Add(i + 1, CreateChildView<CombatPosItem>(posList_self[i].GetChild(0).gameObject, this));
                posItem_other.Add(i + 1, CreateChildView<CombatPosItem>(posList_other[i].GetChild(0).gameObject, this));

                blockPos_self[i] = GetChild(5).GetChild(i);
                blockPos_other[i] = GetChild(6).GetChild(i);

                // Block arrows start hidden; SetPosArrowShow fades them in later.
                blockPos_self[i].gameObject.SetActive(false);
                blockPos_other[i].gameObject.SetActive(false);

                // Hides every troop marker and sign at the start. With _isShow false the method
                // only deactivates objects and starts no tween.
                SetCardTroopsShow(CombatEum.PlayerType.self, i + 1, false, 5);
                SetCardTroopsShow(CombatEum.PlayerType.other, i + 1, false, 5);
            }
            for (int i = 0; i < 5; i++)
            {
                posList_big_self[i] = GetChild(3).GetChild(i);
                posList_big_other[i] = GetChild(4).GetChild(i);

                // Child 1 of a big slot is its highlight. It stays hidden until OpenEff,
                // mSetBoxEff_Big or SetCardToBattle turns it on.
                posList_big_self[i].GetChild(1).gameObject.SetActive(false);
                posList_big_other[i].GetChild(1).gameObject.SetActive(false);

                posItem_self_big.Add(i + 1, CreateChildView<CombatPosItem>(posList_big_self[i].GetChild(0).gameObject, this));
                posItem_other_big.Add(i + 1, CreateChildView<CombatPosItem>(posList_big_other[i].GetChild(0).gameObject, this));
            }

            // Runs after both big dictionaries are filled, since it indexes keys 1..5 directly.
            for (int i = 0; i < 5; i++)
            {
                posItem_self_big[i + 1].SetBig(true);
                posItem_other_big[i + 1].SetBig(true);
            }
            attackRangeManage = CreateChildView<AttackRangeManage>(tran_AttackRangeManage.gameObject, this);

            // A click on the background clears card and troop selection and collapses the hand.
            // When no CombatManage exists, the novice manager is used instead, unless its
            // mShieleAnim flag is set.
            AEventListener<PointerClickEventListener>.Get(tran_backClick.gameObject).onEvent += (PointerEventData x) =>
            {
                ClearSelectCard();
                if (CombatManage.Self != null)
                {
                    CombatManage.Self.handCardManage_self.HandListAnim(false);
                }
                else
                {
                    if (CombatManage_Novice.Self != null)
                    {
                        if (!CombatManage_Novice.Self.handCardManage_self.mShieleAnim)
                        {
                            CombatManage_Novice.Self.handCardManage_self.HandListAnim(false);
                        }
                    }
                }
            };
        }
        /// <summary>
        /// Clears the novice manager's static reference; CombatDataManage.Self is left as it is.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            CombatManage_Novice.Self = null;
        }
        /// <summary>
        /// 设置部队显示
        /// </summary>
        /// <param name="_playerType">玩家类型</param>
        /// <param name="_pos">玩家位置</param>
        /// <param name="_isShow">展示开关</param>
        /// <param name="_troopsNum">部队个数</param>
        public void SetCardTroopsShow(CombatEum.PlayerType _playerType, int _pos, bool _isShow, int _troopsNum)
        {
            // Shows or hides a slot's troop markers (child 1) and its sign (child 2). Hiding
            // happens at once and covers every marker whatever _troopsNum is. Showing turns on the
            // first _troopsNum markers and the sign, then fades _CardAlpha and the marker alpha
            // from 0 to 1 over 0.4 seconds. Positions that GetPosTransform cannot resolve are
            // ignored.
            Transform _tran = GetPosTransform(_playerType, _pos, false);
            if (_tran == null)
            {
                return;
            }
            Transform _sign = _tran.GetChild(2);
            Transform _troops = _tran.GetChild(1);
            int _num = 0;
            if (_troops != null)
            {
                _num = _troops.childCount;
            }
            // Inside this branch _isShow is false, so the break test never fires and every marker
            // is hidden.
            if (!_isShow)
            {
                if (_sign != null)
                {
                    _sign.gameObject.SetActive(_isShow);
                }
                if (_troops != null)
                {
                    for (int i = 0; i < _num; i++)
                    {
                        if (_isShow && _troopsNum - 1 < i)
                        {
                            break;
                        }
                        _troops.GetChild(i).GetChild(0).gameObject.SetActive(_isShow);
                    }
                }
                return;
            }
            // The field holds one sequence for all slots, so starting a new show stops any fade
            // still running from an earlier call.
            if (tweenTroops != null)
            {
                tweenTroops.Kill();
                tweenTroops = null;
            }
            Color color = Color.white;
            color.a = 0.0f;
            // Renderer.material gives this renderer its own material instance, so the alpha change
            // affects only this sign.
            Material _mat = _sign.gameObject.GetComponent<MeshRenderer>().material;
            float _toValue = 1f;
            float currNum = 0;
            if (_mat != null)
            {
                _mat.SetFloat("_CardAlpha", currNum);
            }
            if (_sign != null)
            {
                _sign.gameObject.SetActive(_isShow);
            }
            // With _troopsNum 3 and five markers, indices 0..2 are set transparent and shown, and
            // the loop stops at index 3. The other markers keep their previous active state.
            for (int i = 0; i < _num; i++)
            {
                if (_isShow && _troopsNum - 1 < i)
                {
                    break;
                }
                _troops.GetChild(i).GetChild(0).GetComponent<SpriteRenderer>().color = color;
                _troops.GetChild(i).GetChild(0).gameObject.SetActive(_isShow);
            }
            tweenTroops = DOTween.Sequence();
            tweenTroops.Append(DOTween.To(
                value =>
                {
                    _mat.SetFloat("_CardAlpha", value);
                    color.a = value;

                    for (int i = 0; i < _num; i++)
                    {
                        if (_isShow && _troopsNum - 1 < i)
                        {
                            break;
                        }
                        _troops.GetChild(i).GetChild(0).GetComponent<SpriteRenderer>().color = color;
                    }
                    currNum = value;
                }, currNum, _toValue, 0.4f));
            // When the fade ends, alpha is pinned to exactly 1 and the slot root is set active
            // along with the markers' colour.
            tweenTroops.onComplete = delegate ()
            {
                _mat.SetFloat("_CardAlpha", _toValue);
                currNum = _toValue;
                _tran.gameObject.SetActive(_isShow);
                color.a = _toValue;
                for (int i = 0; i < _num; i++)
                {
                    if (_isShow && _troopsNum - 1 < i)
                    {
                        break;
                    }
                    _troops.GetChild(i).GetChild(0).GetComponent<SpriteRenderer>().color = color;
                }
            };
        }
        /// <summary>
        /// Tints each cemetery button white when its count is positive and with lucencyColor when
        /// the count is zero or negative. arg1 is the self side and arg2 the opponent.
        /// </summary>
        private void EffectHintShow(int arg1, int arg2)
        {
            if (arg1 > 0)
            {
                tran_btn_cemetery_self.GetComponent<Image>().color = Color.white;
            }
            else
            {
                tran_btn_cemetery_self.GetComponent<Image>().color = FightStaticData.lucencyColor;
            }

            if (arg2 > 0)
            {
                tran_btn_cemetery_other.GetComponent<Image>().color = Color.white;
            }
            else
            {
                tran_btn_cemetery_other.GetComponent<Image>().color = FightStaticData.lucencyColor;
            }
        }
        /// <summary>
        /// Maps a position to its slot transform. The position first goes through
        /// CardDataTool.GetFightSite for the side. A result of 0 or less, or one past the array,
        /// gives null. For big slots the position is folded to a lane, so 8 and 3 both return the
        /// third big slot.
        /// </summary>
        public Transform GetPosTransform(CombatEum.PlayerType _playerType, int _pos, bool _isBig = false)
        {
            _pos = CardDataTool.GetFightSite(_pos, _playerType);
            if (_pos <= 0)
            {
                return null;
            }
            if (_playerType == CombatEum.PlayerType.self)
            {
                if (_isBig)
                {
                    int road = _pos;
                    if (road > 5)
                    {
                        road -= 5;
                    }
                    if (road > posList_big_self.Length)
                    {
                        return null;
                    }
                    return posList_big_self[road - 1];
                }
                else
                {
                    if (_pos > posList_self.Length)
                    {
                        return null;
                    }
                    return posList_self[_pos - 1];
                }
            }
            else
            {
                if (_isBig)
                {
                    int road = _pos;
                    if (road > 5)
                    {
                        road -= 5;
                    }
                    if (road > posList_big_other.Length)
                    {
                        return null;
                    }
                    return posList_big_other[road - 1];
                }
                else
                {
                    if (_pos > posList_other.Length)
                    {
                        return null;
                    }
                    return posList_other[_pos - 1];
                }
            }
        }   
        /// <summary>
        /// 获得玩家的卡槽
        /// </summary>
        /// <param name="_playerType"></param>
        /// <param name="_site"></param>
        /// <returns></returns>
        public Transform GetCombatPlayerSite(CombatEum.PlayerType _playerType, int _site)
        {
            // Chooses a child of the side's player-site root. Any even site is replaced by 3. The
            // value is then taken modulo 100, halved with integer division and reduced by 5 when
            // above 5. Examples: 1 gives child 0, 3 gives child 1, 5 gives child 2, 2 becomes 3
            // and gives child 1, and 105 gives child 2. An index at or past the child count
            // returns null.
            if (_site % 2 == 0)
            {
                _site = 3;
            }
            _site = _site % 100;
            int num = _site / 2;
            if(num > 5)
            {
                num -= 5;
            }
            if (_playerType == CombatEum.PlayerType.self)
            {
                if(num >= PosPlayer_Self.childCount)
                {
                    return null;
                }
                return PosPlayer_Self.GetChild(num);
            }
            if (num >= PosPlayer_Other.childCount)
            {
                return null;
            }
            return PosPlayer_Other.GetChild(num);
        }
        /// <summary>
        /// Toggles child 1 (the attack icon) of a player site and returns it, or null when the site
        /// does not resolve. Sites above 5 are folded first, so 8 becomes 3 and then child 1.
        /// </summary>
        public GameObject SetPlayerAtkIcon(CombatEum.PlayerType _playerType, int _site, bool _isShow = true)
        {
            Debug.Log(" 888888888 -------------- ***************************** ----------------  _site = " + _site);
            if (_site > 5)
            {
                _site -= 5;
            }
            Transform _tran = GetCombatPlayerSite(_playerType, _site);
            if (_tran == null)
            {
                return null;
            }
            GameObject atkIcon = _tran.GetChild(1).gameObject;
            atkIcon.SetActive(_isShow);
            return atkIcon;
        }   
        /// <summary>
        /// Turns off the attack icons of the three odd player sites 1, 3 and 5, which
        /// GetCombatPlayerSite maps to children 0, 1 and 2. All three children must exist, because
        /// the lookups are used without a null test.
        /// </summary>
        public void ClosePlayerAtkIcon(CombatEum.PlayerType _playerType)
        {
            Transform _tran = GetCombatPlayerSite(_playerType, 1);
            Transform _battleIcon = _tran.GetChild(0);
            SetPlayerAttackIcon(_battleIcon, -1);

            _tran.GetChild(1).gameObject.SetActive(false);

            _tran = GetCombatPlayerSite(_playerType, 3);
            _battleIcon = _tran.GetChild(0);
            SetPlayerAttackIcon(_battleIcon, -1);

            _tran.GetChild(1).gameObject.SetActive(false);

            _tran = GetCombatPlayerSite(_playerType, 5);
            _battleIcon = _tran.GetChild(0);
            SetPlayerAttackIcon(_battleIcon, -1);

            _tran.GetChild(1).gameObject.SetActive(false);
        }
        public void SetPlayerAttackIcon(Transform _tran,int _type)
        {
        }
        /// <summary>
        /// Returns troop marker _troopsPos under child 1 of a regular slot. An index of 5 or more
        /// gives null, a negative index is clamped to 0, and a missing slot gives null.
        /// </summary>
        public Transform GetPosTransform_Troops(CombatEum.PlayerType _playerType, int _pos, int _troopsPos)
        {
            Transform _tran = GetPosTransform(_playerType, _pos);
            if (_tran == null)
            {
                return null;
            }
            if (_troopsPos >= 5)
            {
                return null;
            }
            if (_troopsPos < 0)
            {
                _troopsPos = 0;
            }
            return _tran.GetChild(1).GetChild(_troopsPos);
        }

        /// <summary>
        /// True when every non-null card on the side is in the Tried state. An empty or null map
        /// also counts as all tired. The first card found not Tried returns false at once.
        /// </summary>
        public bool FightCardAllTired(CombatEum.PlayerType _playerType)
        {
            if (_playerType == CombatEum.PlayerType.self)
            {
                if (cardList_self == null)
                {
                    return true;
                }
                foreach (KeyValuePair<int, CombatCardChild> item in cardList_self)
                {
                    if (item.Value != null)
                    {
                        if (item.Value.cardData.tiredState != (int)CardInFightTipedState.Tried)
                        {
                            return false;
                        }
                    }
                }
            }
            else
            {
                if (cardList_other == null)
                {
                    return true;
                }
                foreach (KeyValuePair<int, CombatCardChild> item in cardList_other)
                {
                    if (item.Value != null)
                    {
                        if (item.Value.cardData.tiredState != (int)CardInFightTipedState.Tried)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Same test as FightCardAllTired, using the novice flag noviceTried instead of the server
        /// tired state. The opponent branch logs each card before testing it.
        /// </summary>
        public bool FightCardAllTired_Novice(CombatEum.PlayerType _playerType)
        {
            if (_playerType == CombatEum.PlayerType.self)
            {
                if (cardList_self == null)
                {
                    return true;
                }
                foreach (KeyValuePair<int, CombatCardChild> item in cardList_self)
                {
                    if (item.Value != null)
                    {
                        if (!item.Value.noviceTried)
                        {
                            return false;
                        }
                    }
                }
            }
            else
            {
                if (cardList_other == null)
                {
                    return true;
                }
                foreach (KeyValuePair<int, CombatCardChild> item in cardList_other)
                {
                    if (item.Value != null)
                    {
                        Debug.Log(" --- item.Value.Name = " + item.Value.cardData.Name);
                        Debug.Log(" --- item.Value.fightSite = " + item.Value.cardData.fightSite);
                        Debug.Log(" --- item.Value.noviceTried = " + item.Value.noviceTried.ToString());
                    }
                    if (item.Value != null)
                    {
                        if (!item.Value.noviceTried)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Collects the side's non-null cards that are not Tried, in dictionary enumeration order.
        /// Returns an empty list, never null.
        /// </summary>
        public List<CombatCardChild> GetFightCard_NotTired(CombatEum.PlayerType _playerType)
        {
            List<CombatCardChild> list = new List<CombatCardChild>();
            if (_playerType == CombatEum.PlayerType.self)
            {
                if (cardList_self == null)
                {
                    return list;
                }
                foreach (KeyValuePair<int, CombatCardChild> item in cardList_self)
                {
                    if (item.Value != null)
                    {
                        if (item.Value.cardData.tiredState != (int)CardInFightTipedState.Tried)
                        {
                            list.Add(item.Value);
                        }
                    }
                }
            }
            else
            {
                if (cardList_other == null)
                {
                    return list;
                }
                foreach (KeyValuePair<int, CombatCardChild> item in cardList_other)
                {
                    if (item.Value != null)
                    {
                        if (item.Value.cardData.tiredState != (int)CardInFightTipedState.Tried)
                        {
                            list.Add(item.Value);
                        }
                    }
                }
            }
            return list;
        }
        /// <summary>
        /// 判断卡牌是否可以攻击玩家
        /// </summary>
        /// <param name="_formCard">发起攻击者</param>
        /// <param name="_atkType"></param>
        /// <param name="_playerPos"></param>
        /// <param name="_playerType"></param>
        /// <returns></returns>
        public bool CanAtkPlayer(CombatCardChild _formCard, string _atkType, int _playerPos, CombatEum.PlayerType _playerType)
        {
            // Checks the normal rule first, with the card's own posIndex and attack type. If that
            // fails, a card with an ATK_COPY status is checked again using the conferring card's
            // site, attack type and side. For the self side only, a card with the Fly trait in an
            // odd lane can also reach the player when either slot of the mirror lane on the
            // opponent side is empty.
            bool isCan = mCanAtkPlayer(_formCard.posIndex, _atkType, _playerPos, _playerType);
            if (!isCan)
            {
                Lorlania.CardStatusShow conferCardData = _formCard.cardData.GetStatusData((int)StateTypeBean.ATK_COPY);
                if (conferCardData != null)
                {
                    CardData conferCard = FightStaticData.GetAllFightCard(conferCardData.Cid);
                    isCan = mCanAtkPlayer(conferCard.fightSite, conferCard.attType, _playerPos, conferCard.playerType);
                }
                if (_playerType == CombatEum.PlayerType.self)
                {
                    Debug.Log(" ----- 特质检测 ---- ");
                    if (_formCard.cardData.isContainTrait("" + (int)TraitBaen.Fly))
                    {
                        int _road = CardDataTool.GetFightSite(_formCard.cardData.fightSite, _formCard.cardData.playerType);

                        if (_road > 5)
                        {
                            _road -= 5;
                        }
                        Debug.Log(" ----- 特质检测 ----   包含飞翔 ------ _road = " + _road);
                        // The Fly check uses the card's fightSite after GetFightSite, folded to a
                        // lane. An even lane such as 2 gets nothing. Lane 1 mirrors to 5, so the
                        // opponent's positions 5 and 10 are checked.
                        if (_road % 2 != 0)
                        {
                            Debug.Log(" ----- 特质检测 ----   包含飞翔 ------ 是主路 --- ");
                            int _fangLu = 6 - _road;

                            CombatCardChild cc_1 = GetCardChild(CombatEum.PlayerType.other, _fangLu);
                            if (cc_1 == null)
                            {
                                isCan = true;
                            }
                            else
                            {
                                CombatCardChild cc_2 = GetCardChild(CombatEum.PlayerType.other, _fangLu + 5);
                                if (cc_2 == null)
                                {
                                    isCan = true;
                                }
                            }
                        }
                    }
                }
            }
            Debug.Log(" -------------------  _isCan = " + isCan.ToString());
            return isCan;
        }

        /// <summary>
        /// 判断卡牌是否可以攻击玩家
        /// </summary>
        /// <param name="_pos"></param>
        /// <param name="_atkType"></param>
        /// <param name="_playerPos"></param>
        /// <param name="_playerType"></param>
        /// <returns></returns>
        public bool mCanAtkPlayer(int _pos, string _atkType, int _playerPos, CombatEum.PlayerType _playerType)
        {
            Debug.Log(" ---------  判断是否可以攻击玩家 ---  ***************  _playerPos = " + _playerPos);
            // Decides if a card at _pos can reach the enemy player. The attacker's lane is folded
            // and mirrored with 6 - lane, so lane 1 faces lane 5 and lane 3 faces itself. A lane
            // is open when neither its front slot nor its back slot (lane + 5) holds a living
            // card; a null value or a dead card does not block.
            Dictionary<int, CombatCardChild> _dic = null;
            if (_playerType == CombatEum.PlayerType.self)
            {
                _dic = cardList_other;
            }
            else
            {
                // Self attacks check the opponent's regular map, and the other side checks self's
                // regular map, so both directions use the same blocker set.
                _dic = cardList_self;
            }
            int _road = _pos;
            if (_road > 5)
            {
                _road -= 5;
            }
            int _fangLu = 6 - _road;
            // Attack type "2" must stand in the back row and may only face an odd mirror lane.
            // That lane must be open and the requested player position within 1 of it. Example:
            // _pos 9 folds to 4 and mirrors to 2, which is even, so the result is false.
            if (_atkType == "2")
            {
                if (_pos <= 5)
                {
                    return false;
                }
                if (_fangLu % 2 == 0)
                {
                    return false;
                }
                if (_dic.ContainsKey(_fangLu))
                {
                    if (_dic[_fangLu] != null && !_dic[_fangLu].cardData.IsDie())
                    {
                        return false;
                    }
                }
                if (_dic.ContainsKey(_fangLu + 5))
                {
                    if (_dic[_fangLu + 5] != null && !_dic[_fangLu + 5].cardData.IsDie())
                    {
                        return false;
                    }
                }
                if (Math.Abs(_fangLu - _playerPos) > 1)
                {
                    return false;
                }
                return true;
            }
            else
            {
                // Every other attack type must stand in the front row.
                if (_pos > 5)
                {
                    return false;
                }
                // With no player position (-1), any odd lane within 1 of the mirror lane that is
                // open is enough. Example: _pos 2 mirrors to 4, so lanes 3 and 5 are tried in that
                // order and the first open one returns true.
                if (_playerPos == -1)
                {
                    for (int i = 1; i <= 5; i++)
                    {
                        if (Math.Abs(_fangLu - i) <= 1 && i % 2 != 0)
                        {
                            if (_dic.ContainsKey(i))
                            {
                                if (_dic[i] != null && !_dic[i].cardData.IsDie())
                                {
                                    continue;
                                }
                            }
                            if (_dic.ContainsKey(i + 5))
                            {
                                if (_dic[i + 5] != null && !_dic[i + 5].cardData.IsDie())
                                {
                                    continue;
                                }
                            }
                            return true;
                        }
                    }
                }
                else
                {
                    // A given player position is folded to a lane that must be within 1 of the
                    // mirror lane and must be open. Unlike the -1 case, even lanes are accepted
                    // here.
                    int road = _playerPos;
                    if (road > 5)
                    {
                        road = _playerPos - 5;
                    }
                    if (Math.Abs(_fangLu - road) > 1)
                    {
                        return false;
                    }
                    if (_dic.ContainsKey(road))
                    {
                        if (_dic[road] != null && !_dic[road].cardData.IsDie())
                        {
                            return false;
                        }
                    }
                    if (_dic.ContainsKey(road + 5))
                    {
                        if (_dic[road + 5] != null && !_dic[road + 5].cardData.IsDie())
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
            // Reached only in the -1 case, when no odd lane near the mirror lane is open.
            return false;
        }
        /// <summary>
        /// 当前位置存在指定玩级别的生物
        /// </summary>
        /// <param name="_targetPos">目标位置</param>
        /// <param name="_playerType">玩家级别</param>
        /// <returns></returns>
        public bool PosHaveCard_Target(int _targetPos, CombatEum.PlayerType _playerType)
        {
            // Checks both rows of the folded lane of _targetPos on the given side. Any non-null
            // entry counts, whether or not that card is dead. A null map answers true.
            int mPos = _targetPos;
            if (_targetPos > 5)
            {
                mPos -= 5;
            }
            Dictionary<int, CombatCardChild> _dic = null;
            if (_playerType == CombatEum.PlayerType.self)
            {
                _dic = cardList_self;
            }
            else
            {
                _dic = cardList_other;
            }
            if (_dic == null)
            {
                return true;
            }
            if (_dic.ContainsKey(mPos))
            {
                if (_dic[mPos] != null)
                {
                    return true;
                }
            }
            if (_dic.ContainsKey(mPos + 5))
            {
                if (_dic[mPos + 5] != null)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 回合阶段显示
        /// </summary>
        public void BoutInif()
        {
            // Swaps the x positions 453 and 493 between the two bout markers, depending on which
            // side moves first. The y and z coordinates of each marker stay fixed.
            FightDebug.Log(string.Format(" -----  回合显示位置 ------  FightStaticData.currBoutSenteType = {0}", FightStaticData.currBoutSenteType));
            if (FightStaticData.currBoutSenteType == CombatEum.PlayerType.self)
            {
                tran_bout_self.localPosition = new Vector3(453f, -29, 14f);
                tran_bout_other.localPosition = new Vector3(493f, -29, 60f);
            }
            else
            {
                tran_bout_self.localPosition = new Vector3(493f, -29, 14f);
                tran_bout_other.localPosition = new Vector3(453f, -29, 60f);
            }
        }
        /// <summary>
        /// 玩家数据初始化
        /// </summary>
        /// <param name="_fightUserList">数据</param>
        public void PlayerDataInit(List<FightUser> _fightUserList, bool _isAllTech = false)
        {
            // A user whose base Id equals the local player id becomes the self side, and every
            // other user becomes the opponent; with several non-matching users the last one wins.
            // Each side's cost is stored in the static fields and drawn with SetCost, so DataInit
            // must have run.
            for (int i = 0; i < _fightUserList.Count; i++)
            {
                FightUser fightUser = _fightUserList[i];
                if (fightUser.FightUserBase.Id == GameStaticData.PlayerID)
                {
                    fightUser_self = fightUser;
                    costNum_self = fightUser.FightUserBase.Cost;
                    SetCost(CombatEum.PlayerType.self, fightUser.FightUserBase.Cost);
                }
                else
                {
                    fightUser_other = fightUser;
                    costNum_other = fightUser.FightUserBase.Cost;
                    SetCost(CombatEum.PlayerType.other, fightUser.FightUserBase.Cost);
                }
            }
        }
        /// <summary>
        /// Undoes every pending selection. The field card, the pending hand card and the dragged
        /// hand card return to their old positions and leave CombatManage's lists. The self hand is
        /// then laid out again, all slot effects close through CombatManage's combatDataManage
        /// reference, and the target selection is cleared. CombatManage.Self is used without a
        /// check, so it must exist.
        /// </summary>
        public void ResetCurrCard(bool _setOldPos = true)
        {
            if (currCombatCard != null)
            {
                CombatManage.Self.RemoveCombatCardList(currCombatCard);
                currCombatCard.SetOldPos();
                currCombatCard = null;
            }
            if (currHandCard != null)
            {
                currHandCard.SetOldPos(true, true);
                CombatManage.Self.RemoveHandCardList(currHandCard);
                currHandCard = null;
            }
            if (currDargHandCard != null)
            {
                currDargHandCard.SetOldPos(true, true);
                CombatManage.Self.RemoveHandCardList(currDargHandCard);
                currDargHandCard = null;
            }
            CombatManage.Self.handCardManage_self.SetPosiztionManage(true, true);
            CombatManage.Self.combatDataManage.CloseEff();
            CombatSelectTarget.ClearCurrSelect();
        }
        /// <summary>
        /// 同步卡牌信息
        /// </summary>
        /// <param name="playerType"></param>
        /// <param name="_fightCards"></param>
        public void AyncCardData(CombatEum.PlayerType playerType, IList<FightCard> _fightCards)
        {
            // Refreshes each stored CardData from the server FightCard with the same Id. Every Id
            // is expected to have a stored card, because the lookup result is used directly.
            for (int i = 0; i < _fightCards.Count; i++)
            {
                CardData newCardData = FightStaticData.GetAllFightCard(_fightCards[i].Id);
                newCardData.CardDataUpdate(_fightCards[i]);
            }
        }
        /// <summary>
        /// <para>
        /// 显示攻击
        /// </para>
        /// </summary>
        /// <param name="_attackSite">攻击者位置</param>
        /// <param name="_targetSite">目标位置</param>
        /// <param name="_hurtList">伤害结果</param>
        public void SetCardHurt(int _attackSite, int _targetSite, IList<Hurt> _hurtList, int _playerSite = -1)
        {
            // Applies one attack's hurt list to the board. Each entry goes to a player, a field
            // card, or a troop member under its parent card. Hit cards are collected in
            // dictionaries so each computes its hurt once. The attacker is the card at the first
            // entry whose AttackSite equals _attackSite. Hurt numbers are computed only when the
            // attacker's animation calls back, and nothing animates when no attacker card is
            // found.
            CombatCardChild attackCardChild = null;
            Dictionary<int, CombatCardChild> _cardList = new Dictionary<int, CombatCardChild>();
            Dictionary<string, CombatCardChild> _cardList_troops = new Dictionary<string, CombatCardChild>();
            for (int i = 0; i < _hurtList.Count; i++)
            {
                FightDebug.Log(" ---- _hurtList[i] = " + _hurtList[i].ToString());
                int defenSite = _hurtList[i].DefenSite;
                string defeatCid = _hurtList[i].DefenCid;
                CardData cardData = FightStaticData.GetAllFightCard(defeatCid);
                CombatEum.PlayerType playerType = CardDataTool.GetPlayerTypeFromPosID(defenSite);
                FightDebug.Log(" ------- playerType = " + playerType);
                // Once attackCardChild is set, later entries are not used to look the attacker up
                // again.
                if (_attackSite == _hurtList[i].AttackSite && attackCardChild == null)
                {
                    CombatEum.PlayerType _fromType = CardDataTool.GetPlayerTypeFromPosID(_attackSite);
                    //卡牌在战场上
                    attackCardChild = GetCardChild(_fromType, _attackSite);
                    Hurt item = _hurtList[i];
                    if (attackCardChild != null)
                    {
                        attackCardChild.isAttackCard = true;
                    }
                }
                // 玩家
                if (defenSite == 100 || defenSite == 200)
                {
                    // Defender sites 100 and 200 stand for the two players rather than board
                    // cards. The player hit effect is delayed 0.8 seconds so it lands after the
                    // attack starts.
                    float posHit_time = 0.8f;
                    if (_playerSite > 0)
                    {
                        if (attackCardChild != null)
                        {
                            attackCardChild.InsEff_AttackPlayer(AttackEffType.SHIELD, _playerSite);
                        }
                        InsPlayerHit(playerType, _playerSite, attackCardChild != null ? attackCardChild.cardData.attType : null, posHit_time);
                    }
                    else
                    {
                        // Without a player site, the attack effect's target comes from
                        // _targetSite. Example: 107 gives 7 after the modulo, then 2 after
                        // folding.
                        int target = _targetSite % 100;
                        if (target > 5)
                        {
                            target -= 5;
                        }
                        if (attackCardChild != null)
                        {
                            attackCardChild.InsEff_AttackPlayer(AttackEffType.SHIELD, target);
                        }
                        InsPlayerHit(playerType, _playerSite, attackCardChild != null ? attackCardChild.cardData.attType : null, posHit_time);
                    }
                    combatManage.SetPlyerHurt(playerType, _hurtList[i]);
                }
                else if (cardData != null)
                {
                    // Regular cards are collected by site and troop members by card ID. Both
                    // dictionaries ignore repeats, while every hurt entry is still added to its
                    // card with SetHurtList.
                    CombatCardChild _cardChild_pos = GetCardChild(cardData.playerType, defenSite);

                    if (cardData.fightCard.CardOnSite == (int)UnitType.CARD)
                    {
                        if (!_cardList.ContainsKey(defenSite))
                        {
                            _cardList.Add(defenSite, _cardChild_pos);
                        }
                        if (_cardChild_pos != null)
                        {
                            _cardChild_pos.SetHurtList(_hurtList[i]);
                        }
                        else
                        {
                            Debug.Log(" ------------- _cardChild_pos == null   ");
                        }
                    }
                    else if (cardData.fightCard.CardOnSite == (int)UnitType.FORCES)
                    {
                        // For a troop member, the site holds its parent card. The member is found
                        // in the parent's troops by the defender cid.
                        CombatCardChild cardChild = _cardChild_pos.GetTroopsItem(defeatCid);
                        if (cardChild != null)
                        {
                            if (_cardList_troops != null)
                            {
                                if (!_cardList_troops.ContainsKey(cardChild.cardData.ID))
                                {
                                    _cardList_troops.Add(cardChild.cardData.ID, cardChild);
                                }
                            }
                            cardChild.SetHurtList(_hurtList[i]);
                        }
                    }
                    else
                    {
                        FightDebug.Log(" -------- 发起攻击者没有找到 ------- ");
                    }
                }
            }
            if (attackCardChild == null)
            {
                FightDebug.Log(" -------- 发起攻击者没有找到 ------- ");
                return;
            }
            // The attack sound depends on the attacker's attack type: "1" plays one effect and
            // every other type plays another.
            if (attackCardChild.cardData.attType == "1")
            {
                AudioDeviceData.PalyAudioEffect("29", "3");
            }
            else
            {
                AudioDeviceData.PalyAudioEffect("28", "3");
            }
            // 攻击者播放攻击动画
            attackCardChild.AttackAnim(_targetSite, _cardList, _cardList_troops,
                () =>
                {
                    // Runs when the attack animation calls back: first the desktop, then each
                    // collected card and troop member, each with false passed to HurtCompute.
                    combatManage.combatDesktop.HurtCompute();
                    foreach (KeyValuePair<int, CombatCardChild> item in _cardList)
                    {
                        item.Value.HurtCompute(false);
                    }
                    foreach (KeyValuePair<string, CombatCardChild> item in _cardList_troops)
                    {
                        item.Value.HurtCompute(false);
                    }
                });
            // The fly-over sound check runs right after the animation starts, not inside its
            // callback.
            PalyAudioEffect(attackCardChild, _playerSite);
        }
        /// <summary>
        /// 实例玩家头像受击显示
        /// </summary>
        /// <param name="_playerType">玩家类型</param>
        /// <param name="_site">槽位</param>
        /// <param name="_type">攻击类型</param>
        /// <param name="_time">延迟时间</param>
        public void InsPlayerHit(CombatEum.PlayerType _playerType, int _site, string _type, float _time = 0f)
        {
            // Plays the player hit effect on the player site for _site after _time seconds. The
            // prefab is loaded once and cached. The site transform is resolved now, before the
            // delay.
            Transform _tran = GetCombatPlayerSite(_playerType, _site);
            if (obj_playerHit == null)
            {
                obj_playerHit = Zero.ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "fx_zhubaoshouji.prefab");
            }
            DOVirtual.DelayedCall(_time, delegate ()
            {
                GameObject _go = GameObject.Instantiate(obj_playerHit);
                _go.transform.parent = _tran;
                // Both sides use the same offset; the opponent's copy is turned 180 degrees about
                // y so it faces the other way.
                if (_playerType == CombatEum.PlayerType.self)
                {
                    _go.transform.localPosition = Vector3.up * 6;
                    _go.transform.localEulerAngles = Vector3.zero;
                }
                else
                {
                    _go.transform.localPosition = Vector3.up * 6;
                    _go.transform.localEulerAngles = Vector3.up * 180;
                }
                // The instance is destroyed after 4 seconds, and the hit effect for the attack
                // type is spawned in the same delayed callback.
                GameObject.Destroy(_go, 4);
                InsCardHitEff(_playerType, _tran, _type);
            });
        }
        /// <summary>
        /// 受到攻击击中特效显示
        /// </summary>
        /// <param name="_tran"></param>
        /// <param name="_type"></param>
        public void InsCardHitEff(CombatEum.PlayerType _playerType, Transform _tran, string _type)
        {
            // Spawns the hit effect for an attack type under _tran. The default prefab is scaled
            // by 500 and turned -90 on x, and for the opponent the scale is mirrored on x and z.
            // Types "2" and "3" use other prefabs at unit scale. Each instance is destroyed after
            // 3 seconds, and the camera shakes when CombatManage exists.
            Transform parentTran = _tran;
            Vector3 _scale = Vector3.one * 500;
            Vector3 _local = Vector3.right * -90;
            Vector3 _pos = new Vector3(0, 0, -3f);
            if (_playerType != CombatEum.PlayerType.self)
            {
                _scale = new Vector3(-500, 500, -500);
            }
            string _uiName = "combat/model/epic_items/EffHit_jian.prefab";
            if (_type == "2")
            {
                _uiName = "combat/model/epic_items/EffHit_gongjian.prefab";
                _scale = Vector3.one;
                _local = Vector3.zero;
                _pos = new Vector3(0, -6, -14);
            }
            else if (_type == "3")
            {
                _uiName = "combat/model/epic_items/EffHit_chui.prefab";
                _scale = Vector3.one;
                if (_playerType == CombatEum.PlayerType.self)
                {
                    _local = Vector3.up * 180;
                }
                else
                {
                    _local = Vector3.zero;
                }
            }
            // The prefab is loaded by full path rather than by bundle and name. A null result
            // skips the effect but still shakes the camera.
            GameObject _injuredEff = Zero.ResMgr.Ins.Load<GameObject>(_uiName);
            if (_injuredEff != null)
            {
                // eff_Injured keeps only the newest instance; earlier ones still expire on their
                // own timers.
                eff_Injured = GameObject.Instantiate(_injuredEff, parentTran);
                eff_Injured.transform.localPosition = new Vector3(0, 0, -3);
                eff_Injured.transform.localScale = _scale;
                eff_Injured.transform.localEulerAngles = _local;
                eff_Injured.SetActive(true);
                GameObject.Destroy(eff_Injured, 3f);
            }

            if (CombatManage.Self != null)
            {
                CombatManage.Self.CamShake();
            }
        }
        /// <summary>
        /// Plays an extra sound when a card with the Fly trait attacks a player position and
        /// exactly one of the two opposite slots in that lane (the position and the position + 5)
        /// is occupied. No position (-1), no card or no Fly trait means no sound. Both slots
        /// occupied, or both empty, also stays silent.
        /// </summary>
        public void PalyAudioEffect(CombatCardChild _combatChild, int _playerPos)
        {
            if (_playerPos == -1)
            {
                return;
            }
            if (_combatChild == null)
            {
                return;
            }
            if (!_combatChild.cardData.isContainTrait("" + (int)TraitBaen.Fly))
            {
                return;
            }
            CombatEum.PlayerType _match = CombatEum.PlayerType.self;
            if (_combatChild.playerType == CombatEum.PlayerType.self)
            {
                _match = CombatEum.PlayerType.other;
            }
            CombatCardChild _combatChild1 = GetCardChild(_match, _playerPos);
            CombatCardChild _combatChild2 = GetCardChild(_match, _playerPos + 5);
            if (_combatChild1 != null && _combatChild2 == null)
            {
                AudioDeviceData.PalyAudioEffect("61", "4");
            }
            else if (_combatChild1 == null && _combatChild2 != null)
            {
                AudioDeviceData.PalyAudioEffect("61", "4");
            }
        }
        /// <summary>
        /// Removes a dead card from the board data before destroying its own data. The order is:
        /// big-map entries first, then each troop member's data, then the position-map entry, and
        /// last the card's own data.
        /// </summary>
        public void CardDie(CombatCardChild combatCard)
        {
            if (combatCard == null)
            {
                FightDebug.Log("  卡牌死亡 combatCard = null ");
                return;
            }
            AudioDeviceData.PalyAudioEffect("32", "3");

            if (combatCard.cardData.isBig) // 是庞大的
            {
                Dictionary<int, CombatCardChild> _dic;
                if (combatCard.playerType == CombatEum.PlayerType.self)
                {
                    _dic = cardList_big_self;
                }
                else
                {
                    _dic = cardList_big_other;
                }
                int road = combatCard.cardData.fightSite;
                if (road > 5)
                {
                    road -= 5;
                }
                // Both rows of the lane are removed only when the big map holds both the card's
                // posIndex and the folded lane. For a self card at 7, that needs keys 7 and 2.
                if (_dic.ContainsKey(combatCard.posIndex) && _dic.ContainsKey(road))
                {
                    _dic.Remove(road);
                    _dic.Remove(road + 5);
                }
            }
            if (combatCard.troopsList != null)
            {
                for (int i = 0; i < combatCard.troopsList.Count; i++)
                {
                    combatCard.troopsList[i].CardDataDestroy(combatCard.troopsList[i].cardData);
                }
            }
            // Only CARD and HERO units leave the position map; other unit types have their data
            // destroyed without touching it.
            if (combatCard.cardData.fightCard.CardOnSite == (int)UnitType.CARD ||
                combatCard.cardData.fightCard.CardOnSite == (int)UnitType.HERO)
            {
                SetPosCardChild(combatCard.playerType, combatCard.posIndex, null);
            }
            combatCard.CardDataDestroy(combatCard.cardData);
        }
        /// <summary>
        /// Sets effect 3 on each self card whose IsCanMove returns true. Other self cards and the
        /// opponent side are left as they are.
        /// </summary>
        public void UpdateMoveEff()
        {
            FightDebug.Log(" ------------ 更新光圈可以移动状态显示 ");
            if (cardList_self != null)
            {
                foreach (var item in cardList_self)
                {
                    if (item.Value.IsCanMove())
                    {
                        item.Value.SetEffShow(3);
                    }
                }
            }
        }
        /// <summary>
        /// Returns true as soon as one self card, or one troop member of a self card that can still
        /// take the hand card as a troop, passes GetCanPromotion with the self cost. Costs come
        /// from FightStaticData.fightUser_*, not from costNum_self or costNum_other.
        /// </summary>
        public bool CanPromotion(CombatEum.PlayerType _playerType, CardData _handCardData)
        {
            int _type = -1;
            if (_playerType == CombatEum.PlayerType.self)
            {
                foreach (var item in cardList_self)
                {
                    if (item.Value != null)
                    {
                        if (item.Value.GetCanPromotion(FightStaticData.fightUser_self.FightUserBase.Cost, _handCardData, out _type))
                        {
                            return true;
                        }
                        // Troop members are tried only when the card has members, its Forces value
                        // is at least the member count, the hand card can serve as a troop, and
                        // the card accepts the hand card's features.
                        if (item.Value.troopsList != null && item.Value.troopsList.Count > 0
                            && item.Value.cardData.cardProperty.Forces >= item.Value.troopsList.Count
                            && _handCardData.isCanForces()
                             && item.Value.IsCanToTroopsFeature(_handCardData.featureList)
                            )
                        {
                            for (int i = 0; i < item.Value.troopsList.Count; i++)
                            {
                                if (item.Value.troopsList[i].GetCanPromotion(FightStaticData.fightUser_self.FightUserBase.Cost, _handCardData, out _type))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // For the opponent, only top-level cards are tried; troop members are not.
                foreach (var item in cardList_other)
                {
                    if (item.Value != null && item.Value.GetCanPromotion(FightStaticData.fightUser_other.FightUserBase.Cost, _handCardData, out _type))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 获取英雄可以晋升的列表
        /// </summary>
        /// <param name="_playerType"></param>
        /// <returns></returns>
        public List<PromotionData> GetPromotionList(CombatEum.PlayerType _playerType, CardData _handCardData)
        {
            // Returns every promotion option for the side, or null for a side that is neither self
            // nor other.
            if (_playerType == CombatEum.PlayerType.self)
            {
                return getPromotionList(FightStaticData.fightUser_self.FightUserBase.Cost, _handCardData, cardList_self);
            }
            else if (_playerType == CombatEum.PlayerType.other)
            {
                return getPromotionList(FightStaticData.fightUser_other.FightUserBase.Cost, _handCardData, cardList_other);
            }
            return null;
        }
        /// <summary>
        /// Builds one PromotionData for each card that passes and for each troop member that
        /// passes, with _type taken from GetCanPromotion's out value. Both kinds are tagged
        /// PromoteType.TROOPS and PosType.Fight. Troop entries take their position from the
        /// parent's posIndex_troops. Map values are used without a null test, so empty slots must
        /// have been removed rather than set to null.
        /// </summary>
        private List<PromotionData> getPromotionList(int _cost, CardData _handCardData, Dictionary<int, CombatCardChild> cardList)
        {
            List<PromotionData> list = new List<PromotionData>();
            foreach (var item in cardList)
            {
                int _type = -1;
                // 验证支线
                if (item.Value.GetCanPromotion(_cost, _handCardData, out _type))
                {
                    PromotionData _data = new PromotionData();

                    _data.cardChild = item.Value;
                    _data.id = item.Value.cardData.ID;

                    _data.pos = item.Value.posIndex;
                    _data.posType = PosType.Fight;
                    _data.type = _type;
                    _data.promoteType = (int)PromoteType.TROOPS;
                    list.Add(_data);
                }


                // 验证部队
                if (item.Value.troopsList != null && item.Value.troopsList.Count > 0
                    && item.Value.cardData.cardProperty.Forces >= item.Value.troopsList.Count
                    && _handCardData.isCanForces() && item.Value.IsCanToTroopsFeature(_handCardData.featureList))
                {
                    // Same troop-member conditions as in CanPromotion.
                    for (int i = 0; i < item.Value.troopsList.Count; i++)
                    {
                        if (item.Value.troopsList[i].GetCanPromotion(_cost, _handCardData, out _type))
                        {
                            PromotionData _data = new PromotionData();
                            _data.cardChild = item.Value.troopsList[i];
                            _data.id = item.Value.troopsList[i].cardData.ID;
                            _data.pos = item.Value.posIndex_troops;
                            _data.posType = PosType.Fight;
                            _data.type = _type;
                            _data.promoteType = (int)PromoteType.TROOPS;
                            list.Add(_data);
                        }
                    }
                }
            }
            return list;
        }
        /// <summary>
        /// Collects card data near a card. A type of around looks at the card's own side, and any
        /// other type looks at the opposite side. around_other works only for front-row cards and
        /// keeps front-row positions whose mirror 6 - i is within 1 of the card's site. Every other
        /// type keeps both rows of each lane within 1 of the card's folded lane.
        /// </summary>
        public List<CardData> GetCardDataList_Around(CardData _carddata, string _type)
        {
            Debug.Log(" -------------   获取指定位置  --- 周围单位 --- ");
            List<CardData> list = new List<CardData>();
            CombatEum.PlayerType _playerType = _carddata.playerType;
            int road = _carddata.fightSite;
            Debug.Log(" -------------   获取指定位置  --- 周围单位 --- " + road);
            Debug.Log(" -------------   获取指定位置  --- 周围单位 --- " + obj_playerHit);
            if (_carddata.playerType == CombatEum.PlayerType.self)
            {
                if (_type == OrienType.around.ToString())
                {
                    _playerType = CombatEum.PlayerType.self;
                }
                else
                {
                    _playerType = CombatEum.PlayerType.other;
                }
            }
            else
            {
                if (_type == OrienType.around.ToString())
                {
                    _playerType = CombatEum.PlayerType.other;
                }
                else
                {
                    _playerType = CombatEum.PlayerType.self;
                }
            }
            for (int i = 1; i <= posNumber; i++)
            {
                int _pos = i;
                if (_type == OrienType.around_other.ToString())
                {
                    if (road > 5 || i > 5)
                    {
                        continue;
                    }
                    // Example for around_other with road 2: i = 3, 4 and 5 mirror to 3, 2 and 1,
                    // all within 1, so positions 3, 4 and 5 are read.
                    if (Mathf.Abs(road - (6 - i)) <= 1)
                    {

                    }
                    else
                    {
                        continue;
                    }
                }
                else
                {
                    int _lane = i;
                    if (_lane > 5)
                    {
                        _lane -= 5;
                    }
                    // road is folded inside the loop; the first fold sticks, so every iteration
                    // sees the same lane. Example: site 7 folds to 2 and keeps lanes 1, 2 and 3,
                    // which are positions 1, 2, 3, 6, 7 and 8.
                    if (road > 5)
                    {
                        road -= 5;
                    }

                    if (Mathf.Abs(road - _lane) > 1)
                    {
                        continue;
                    }
                }
                // Each position goes through GetCardChild, which applies GetFightSite to it before
                // the lookup.
                CombatCardChild _cardItem = GetCardChild(_playerType, _pos);
                if (_cardItem != null)
                {
                    list.Add(_cardItem.cardData);
                }
            }
            Debug.Log(" -------------   获取指定位置  --- 周围单位 --- cardList = " + list.Count);
            return list;
        }
        /// <summary>
        /// 获得卡牌节点
        /// </summary>
        /// <param name="_pos"></param>
        /// <returns></returns>
        public CombatCardChild GetCardChild(CombatEum.PlayerType _playerType, int _pos)
        {
            // Normalises the position with CardDataTool.GetFightSite before the lookup.
            // GetCardFormPos skips that step, so the two methods can return different cards for
            // the same number.
            _pos = CardDataTool.GetFightSite(_pos, _playerType);
            if (_playerType == CombatEum.PlayerType.self)
            {
                if (cardList_self.ContainsKey(_pos))
                {
                    return cardList_self[_pos];
                }
            }
            else
            {
                if (cardList_other.ContainsKey(_pos))
                {
                    return cardList_other[_pos];
                }
            }
            return null;
        }
        /// <summary>
        /// Searches the side's top-level cards in enumeration order and, for each card that does
        /// not match, its troop members. The first match wins, null values are skipped, and null is
        /// returned when nothing matches.
        /// </summary>
        public CombatCardChild GetCardChild(CombatEum.PlayerType _playerType, string _cid)
        {
            CombatCardChild _child = null;
            Dictionary<int, CombatCardChild> _dic;
            if (_playerType == CombatEum.PlayerType.self)
            {
                _dic = cardList_self;
            }
            else
            {
                _dic = cardList_other;
            }
            foreach (var item in _dic)
            {
                if (item.Value != null)
                {
                    if (item.Value.cardData.ID == _cid)
                    {
                        _child = item.Value;
                        return _child;
                    }
                    else
                    {
                        _child = item.Value.GetTroopsItem(_cid);
                        if (_child != null)
                        {
                            return _child;
                        }
                    }
                }
            }
            return _child;
        }
        /// <summary>
        /// 获得指定卡牌的部队成员
        /// </summary>
        /// <param name="_playerType"></param>
        /// <param name="_posParent"></param>
        /// <param name="cid"></param>
        /// <returns></returns>
        public CombatCardChild GetCardChildFromTroops(CombatEum.PlayerType _playerType, int _posParent, string cid)
        {
            // Returns the troop member with the cid under the card at _posParent, or null when no
            // card is there.
            FightDebug.Log(" +++++++++++++++++++++++++ cid = " + cid);
            _posParent = CardDataTool.GetFightSite(_posParent, _playerType);
            CombatCardChild childParent = GetCardChild(_playerType, _posParent);
            FightDebug.Log(" +++++++++++++++++++++++++ _posParent = " + _posParent);
            FightDebug.Log(" +++++++++++++++++++++++++ combatCard = " + childParent);
            if (childParent != null)
            {
                return childParent.GetTroopsItem(cid);
            }
            return null;
        }
        /// <summary>
        /// 召唤牌执行设置部队
        /// </summary>
        /// <param name="_playerType"></param>
        /// <param name="_cardData"></param>
        /// <param name="_pos"></param>
        /// <param name="_troopsID"></param>
        public CombatCardChild SetTroopsList_HandCall(CombatEum.PlayerType _playerType, CardData _cardData, int _pos, int _troopsID = -1)
        {
            // Attaches a card as a troop member of the card at _pos after a successful join. A
            // member with the same ID is reused; otherwise a new view is made under the parent's
            // troop list and added at _troopsID. The member then flies from the parent to the
            // troop item for the current army size, and the parent's troop display refreshes when
            // it lands. Returns the parent, or null when no card is at _pos.
            Debug.Log(" ******************  设置部队位置  实际执行 ");
            CombatCardChild _cardChildParent = GetCardChild(_playerType, _pos);
            if (_cardChildParent != null)
            {
                CombatCardChild _cardChild = null;
                _cardChild = _cardChildParent.GetTroopsItem(_cardData.ID);
                if (_cardChild == null)
                {
                    _cardChild = InsCombatCardObj(_playerType, _cardChildParent.tran_TroopsList, _cardData);
                    _cardChildParent.SetTroops(_troopsID, _cardChild);
                }
                // The army size comes from the newest FightCard for the joined card's ID. It picks
                // the troop item transform the fly effect ends at.
                Lorlania.FightCard fightCard = FightStaticData.GetNewFightCard(_cardData.ID);
                int _num = fightCard.ArmyCids.Count;
                Transform itemTran = _cardChild.cardTroopsManage.GetItemTran(_cardChildParent.cardData.cardProperty.Forces, _num);

                _cardChild.ToTroopsEffShow(_cardChildParent.transform.position, itemTran.position, () =>
                {
                    _cardChildParent.cardTroopsManage.SetEffShow(_cardChildParent.cardData.cardProperty.Forces, _num, 0);
                });
                return _cardChildParent;
            }
            return null;
        }
        /// <summary>
        /// Moves a field card into the troops of the card at _pos and reports it to the server. A
        /// card that already had a parent sends a break-rank from the old parent to the new one. A
        /// free card sends a join with its old and new positions and the new parent's troop list.
        /// Nothing happens when no card is at _pos.
        /// </summary>
        public void SetTroops(int _pos, int _troopsID, CombatCardChild _cardChild)
        {
            int _posOld = _cardChild.posIndex;
            CombatCardChild _cardChildParent = _cardChild.ParentCardChild;
            CombatCardChild _cardChildParentNew = GetCardChild(_cardChild.playerType, _pos);
            if (_cardChildParentNew != null)
            {
                // Only the self map is cleared here, whichever side the card belongs to.
                if (cardList_self.ContainsKey(_cardChild.posIndex))
                {
                    cardList_self[_cardChild.posIndex] = null;
                    cardList_self.Remove(_cardChild.posIndex);
                }
                _cardChildParentNew.SetTroops(_troopsID, _cardChild);

                if (_cardChildParent != null)
                {
                    // This is CombatManage's four-argument send, which also carries the target
                    // position, not the three-argument one in this class.
                    CombatManage.Self.Send_BreakRankArmyHandler(_cardChildParent, _cardChildParentNew, _pos, _cardChild.cardData.ID);
                }
                else
                {
                    FightDebug.Log(" ---------------- _cardChild.posIndex = " + _cardChild.posIndex);
                    CardData _cardData = _cardChild.cardData;
                    CombatManage.Self.Send_JoinArmyHandler(
                    _cardData.ID,
                    _posOld, _pos,
                    UnitType.FORCES,
                    _cardChildParentNew.GetTroopsList(-1, _cardData.ID));
                }
            }
        }
        /// <summary>
        /// On success the hand card becomes the pending hand card, the troop slot is saved for
        /// Call_JoinArmyHandler, and the card joins CombatManage's pending list. Returns false when
        /// no card is at _pos or that card refuses the hand card.
        /// </summary>
        public bool isCanTroops(HandCardItem handCardData, int _pos, int _troopsID)
        {
            // 获得被召唤位置
            CombatCardChild _cardItem = GetCardChild(handCardData.playerType, _pos);
            if (_cardItem != null)
            {
                if (_cardItem.IsAddTroops(handCardData.cardData, true))
                {
                    currHandCard = handCardData;
                    currTroopsId = _troopsID;
                    CombatManage.Self.AddHandCardList(handCardData);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Field-card variant: on success only the troop slot is saved, and no pending card is
        /// recorded.
        /// </summary>
        public bool isCanTroops(CombatCardChild _combatCardChild, int _pos, int _troopsID = -1)
        {
            // 获得被召唤位置
            CombatCardChild _cardItem = GetCardChild(_combatCardChild.playerType, _pos);
            if (_cardItem != null)
            {
                if (_cardItem.IsAddTroops(_combatCardChild.cardData, true))
                {
                    Debug.Log(" -----------------  _troopsID = " + _troopsID);
                    currTroopsId = _troopsID;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 验证是否可以进场
        /// </summary>
        /// <param name="handCardData"></param>
        /// <param name="_playerType"></param>
        /// <param name="_toPos"></param>
        /// <returns></returns>
        public bool isToBattle(HandCardItem handCardData, CombatEum.PlayerType _playerType, int _toPos)
        {
            // Handles dropping a hand card on an empty position, checking cardList_self whatever
            // side is passed. It refuses with a hint when the bout's call limit is reached or the
            // same hero is already on the field. Otherwise it records the pending card and
            // position, plays the call effect, and sends the enter request when the effect ends.
            // An occupied position returns false with no hint.
            if (!cardList_self.ContainsKey(_toPos) || cardList_self[_toPos] == null)
            {
                if (!FightStaticData.CanCallCard())
                {
                    CombatManage.Self.OpenHint(GameStaticData.GetWordValue(695) /*达到当回合召唤上限*/);
                    FightDebug.Log(" ----------- ********* 达到当回合召唤上限 ------------ ");
                    return false;
                }
                if (isHaveHeroCard(handCardData.cardData))
                {
                    CombatManage.Self.OpenHint(GameStaticData.GetWordValue(696)/*同一英雄卡牌只能上场一个*/);
                    FightDebug.Log(" ----------- ********* 同一英雄卡牌只能上场一个 ------------ ");
                    return false;
                }
                FightStaticData.isClickExchange = false;
                currCardData = handCardData.cardData;
                currHandCard = handCardData;
                currToPos = _toPos;
                CombatManage.Self.AddHandCardList(handCardData);
                // currToPos is read when the effect callback runs, so a later call that changes it
                // before then also changes the position sent.
                combatManage.CallCardEffect(handCardData.cardData, () =>
                {
                    Send_DealHandler(handCardData.cardData.ID, currToPos, 0);
                });
                return true;
            }
            return false;
        }
        /// <summary>
        /// Non-hero cards return false. A hero matches any card on its own side with the same cID.
        /// </summary>
        public bool isHaveHeroCard(CardData _carddata)
        {
            if (!_carddata.isHero())
            {
                return false;
            }
            if (_carddata.playerType == CombatEum.PlayerType.self)
            {
                foreach (var item in cardList_self)
                {
                    if (_carddata.cID == item.Value.cardData.cID)
                    {
                        return true;
                    }
                }
            }
            else
            {
                foreach (var item in cardList_other)
                {
                    if (_carddata.cID == item.Value.cardData.cID)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Effect-driven placement that sends no server request. An empty position gets the card at
        /// once with the summon animation and effect; _card is set and true is returned even if
        /// placement gave null. An occupied position takes the card only when the occupant can
        /// become its troop. The new card then stands on the slot and the old one joins its troops.
        /// </summary>
        public bool isToBattle_Eff(SectorItem_Base _cardHand, CombatEum.PlayerType _playerType, int _toPos, ref CombatCardChild _card)
        {
            _card = null;
            if (!cardList_self.ContainsKey(_toPos) || cardList_self[_toPos] == null)
            {
                CombatCardChild _cc = SetCardToBattle(_playerType, _toPos, _cardHand.cardData);
                if (_cc != null)
                {
                    _cc.PlayAnim(CardAnimeName.CardSummon);
                    InsCardSummonEff(_cc.tran_cardData, _cc.transform.parent, 0.3f);
                }
                _card = _cc;
                return true;
            }
            CombatCardChild _cardChild = cardList_self[_toPos];
            if (_cardHand.IsAddTroops(_cardChild.cardData, true) && _cardChild.cardData.isCanForces())
            {
                // The slot entry is removed first so that SetCardToBattle registers the new card
                // instead of keeping the occupant.
                SetPosCardChild(_playerType, _toPos, null);
                CombatCardChild _cardChild_new = SetCardToBattle(_playerType, _toPos, _cardHand.cardData);
                _cardChild_new.SetTroops(-1, _cardChild);
                // Here _card is the absorbed occupant, not the new card on the slot.
                _card = _cardChild;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Effect-driven troop join. It creates the member under the card at _pos only when it is
        /// not already there, plays its summon animation and returns it in _card. Unlike
        /// SetTroopsList_HandCall it plays no fly effect, and _card stays null when the member
        /// already existed.
        /// </summary>
        public CombatCardChild SetTroopsList_Eff(CombatEum.PlayerType _playerType, CardData _cardData, int _pos, int _troopsID, ref CombatCardChild _card)
        {
            FightDebug.Log(" ******************  设置部队位置  实际执行 ");
            _card = null;

            CombatCardChild _cardChildParent = GetCardChild(_playerType, _pos);
            if (_cardChildParent != null)
            {
                CombatCardChild _cardChild = null;
                _cardChild = _cardChildParent.GetTroopsItem(_cardData.ID);
                if (_cardChild == null)
                {
                    _cardChild = InsCombatCardObj(_playerType, _cardChildParent.tran_TroopsList, _cardData);
                    _cardChildParent.SetTroops(_troopsID, _cardChild);
                    _cardChild.PlayAnim(CardAnimeName.CardSummon);
                    _card = _cardChild;
                }
                return _cardChildParent;
            }
            return null;
        }
        /// <summary>
        /// Creates a card view in a slot and registers it. The position goes through GetFightSite
        /// first. Big cards use the big slot at index _toPos - 1 and switch its highlight on, so
        /// they expect a front-row position. A key that already holds a non-null card keeps it, and
        /// the new view is not registered there.
        /// </summary>
        public CombatCardChild SetCardToBattle(CombatEum.PlayerType _playerType, int _toPos, CardData cardData)
        {
            _toPos = CardDataTool.GetFightSite(_toPos, _playerType);
            CombatCardChild _cardChild;
            Transform _tran;
            if (_playerType == CombatEum.PlayerType.self)
            {
                if (cardData.isBig)
                {
                    _tran = posList_big_self[_toPos - 1];
                    _tran.GetChild(1).gameObject.SetActive(true);
                }
                else
                {
                    _tran = posList_self[_toPos - 1];
                }
                _cardChild = InsCombatCardObj(_playerType, _tran, cardData);
                _cardChild.SetPosIndex(_toPos);
                _cardChild.ParentCardChild = null;

                if (!cardList_self.ContainsKey(_toPos))
                {
                    cardList_self.Add(_toPos, _cardChild);
                }
                else if (cardList_self[_toPos] == null)
                {
                    cardList_self[_toPos] = _cardChild;
                }
                if (!cardList_self.ContainsKey(_toPos))
                {
                    FightDebug.Log(" ------------  不存在 cardList_self.ContainsKey(_toPos) ");
                }
                // A big self card is registered under its folded lane and lane + 5, both pointing
                // at the same view, unless the lane key already exists.
                if (cardData.isBig)
                {
                    int road = _toPos;
                    if (road > 5)
                    {
                        road -= 5;
                    }
                    if (!cardList_big_self.ContainsKey(road))
                    {
                        cardList_big_self.Add(road, _cardChild);
                        cardList_big_self.Add(road + 5, _cardChild);
                    }
                }
            }
            else
            {
                if (cardData.isBig)
                {
                    _tran = posList_big_other[_toPos - 1];
                    _tran.GetChild(1).gameObject.SetActive(true);
                }
                else
                {
                    _tran = posList_other[_toPos - 1];
                }
                _cardChild = InsCombatCardObj(_playerType, _tran, cardData);
                _cardChild.SetPosIndex(_toPos);
                _cardChild.ParentCardChild = null;
                if (!cardList_other.ContainsKey(_toPos))
                {
                    cardList_other.Add(_toPos, _cardChild);
                }
                else if (cardList_other[_toPos] == null)
                {
                    cardList_other[_toPos] = _cardChild;
                }
                {
                    // On the opponent side the big keys are _toPos and _toPos + 5 as given, rather
                    // than the folded lane.
                    if (cardData.isBig && !cardList_big_other.ContainsKey(_toPos))
                    {
                        cardList_big_other.Add(_toPos, _cardChild);
                        // 填充占位
                        cardList_big_other.Add(_toPos + 5, _cardChild);
                    }
                }
            }
            return _cardChild;
        }
        /// <summary>
        /// 转换战场位置
        /// </summary>
        /// <param name="_fromPos"></param>
        /// <param name="_fromObj"></param>
        /// <param name="_toPos"></param>
        public void ConvertCradPos(int _fromPos, CombatCardChild _fromObj, int _toPos)
        {
            // Moves a card from _fromPos to _toPos on its own side and keeps the big map in step.
            // _pos_from and _pos_00 are the partner slots in the other row of the same lane (3 and
            // 8 pair up). An occupied target swaps the two cards, a target covered only by a big
            // card swaps with that card, and an empty target just receives the card. Example: a
            // big card at 2 moving to an empty 3 is set at 3 and slot 2 is cleared. A card at 8
            // moves to 7, and lane 2's big entries are dropped.
            _fromPos = CardDataTool.GetFightSite(_fromPos, _fromObj.playerType);
            _toPos = CardDataTool.GetFightSite(_toPos, _fromObj.playerType);
            CombatEum.PlayerType _playerType = _fromObj.playerType;
            Dictionary<int, CombatCardChild> _dic, _dic_big; Transform[] _tranList, _tranList_big;
            if (_playerType == CombatEum.PlayerType.self)
            {
                _dic = cardList_self;
                _tranList = posList_self;

                _dic_big = cardList_big_self;
                _tranList_big = posList_big_self;
            }
            else
            {
                _dic = cardList_other;
                _tranList = posList_other;

                _dic_big = cardList_big_other;
                _tranList_big = posList_big_other;
            }
            int _pos_from = _fromPos;
            if (_pos_from > 5)
            {
                _pos_from -= 5;
            }
            else
            {
                _pos_from += 5;
            }
            int _pos_00 = _toPos;
            if (_pos_00 > 5)
            {
                _pos_00 -= 5;
            }
            else
            {
                _pos_00 += 5;
            }
            // 当前位置存在卡牌
            if (_dic.ContainsKey(_toPos))
            {
                // The occupant moves to _fromPos. When the occupant is big, the card in the
                // partner of _fromPos moves to the partner of _toPos. If the mover is not big, the
                // lane of _toPos loses its big entries.
                CombatCardChild toCombatCard = _dic[_toPos];
                SetPosCardChild(_playerType, _toPos, _fromObj);
                SetPosCardChild(_playerType, _fromPos, toCombatCard);
                // 被替换的是庞大
                if (toCombatCard.cardData.isBig)
                {
                    if (_dic.ContainsKey(_pos_from))
                    {
                        CombatCardChild combatCard_from_05 = _dic[_pos_from];
                        SetPosCardChild(_playerType, _pos_00, combatCard_from_05);
                    }
                    if (!_fromObj.cardData.isBig)
                    {
                        int road = _toPos;
                        if (road > 5)
                        {
                            road -= 5;
                        }
                        if (_dic_big.ContainsKey(road))
                        {
                            _dic_big.Remove(road);
                            _dic_big.Remove(road + 5);
                        }
                    }
                }
            }
            else if (_dic_big.ContainsKey(_toPos))  // 替换的这个位置存在其他是庞大的卡  _toPos
            {
                FightDebug.Log(" ----------- 被替换的有庞大 ");
                // Same swap when the target is only a big-map key, such as the back half of a big
                // card. The partner card is also cleared from _pos_from.
                CombatCardChild combatCard_big = _dic_big[_toPos];
                SetPosCardChild(_playerType, _toPos, _fromObj);
                SetPosCardChild(_playerType, _fromPos, combatCard_big);
                // 被替换的是庞大
                if (combatCard_big.cardData.isBig)
                {
                    FightDebug.Log(" +++++++++++ _pos_from = " + _pos_from);
                    if (_dic.ContainsKey(_pos_from))
                    {
                        CombatCardChild combatCard_from_05 = _dic[_pos_from];
                        SetPosCardChild(_playerType, _pos_00, combatCard_from_05);
                        SetPosCardChild(_playerType, _pos_from, null);
                    }
                    if (!_fromObj.cardData.isBig)
                    {
                        int road = _toPos;
                        if (road > 5)
                        {
                            road -= 5;
                        }
                        if (_dic_big.ContainsKey(road))
                        {
                            _dic_big.Remove(road);
                            _dic_big.Remove(road + 5);
                        }
                    }
                }
            }
            else
            {
                SetPosCardChild(_playerType, _toPos, _fromObj);
                SetPosCardChild(_playerType, _fromPos, null);
            }
            // A moving big card clears the partner row at its new lane by shifting that card into
            // the partner of its old slot, then drops its old lane's big entries.
            if (_fromObj.cardData.isBig)
            {
                FightDebug.Log(" +++++++++++ _pos_00 = " + _pos_00);
                if (_dic.ContainsKey(_pos_00))
                {
                    CombatCardChild combatCard_from_05 = _dic[_pos_00];
                    SetPosCardChild(_playerType, _pos_from, combatCard_from_05);
                    SetPosCardChild(_playerType, _pos_00, null);
                }
                int mPos = _fromPos;
                if (mPos > 5)
                {
                    mPos -= 5;
                }
                if (_dic_big.ContainsKey(mPos))
                {
                    _dic_big.Remove(mPos);
                    _dic_big.Remove(mPos + 5);
                }
            }
        }
        /// <summary>
        /// Writes one slot of the side's position map and reparents the card. The position is
        /// normalised by GetFightSite first, and null removes the key. Otherwise the card is stored
        /// and, when big, added to the big map under its folded lane and lane + 5. It is then moved
        /// under the regular or big slot transform and refreshed with ShowUpdate.
        /// </summary>
        public void SetPosCardChild(CombatEum.PlayerType _playerType, int _pos, CombatCardChild _cardChild)
        {
            _pos = CardDataTool.GetFightSite(_pos, _playerType);
            Dictionary<int, CombatCardChild> _dic, _dic_big;
            Transform[] posList, _tranList_big;
            int mPos = _pos;
            if (mPos > 5)
            {
                mPos -= 5;
            }

            FightDebug.Log(" ------------ _pos = " + _pos);
            if (_playerType == CombatEum.PlayerType.self)
            {
                _dic_big = cardList_big_self;
                _dic = cardList_self;
                posList = posList_self;
                _tranList_big = posList_big_self;
            }
            else
            {
                _dic_big = cardList_big_other;
                _dic = cardList_other;
                posList = posList_other;
                _tranList_big = posList_big_other;
            }
            if (_cardChild == null)
            {
                FightDebug.Log(" ------------ Name =  000000000000000000000000000000");
                if (_dic.ContainsKey(_pos))
                {
                    _dic[_pos] = null;
                    _dic.Remove(_pos);
                }
            }
            else
            {

                FightDebug.Log(" ------------ Name = " + _cardChild.cardData.cardProperty.Name);
                if (!_dic.ContainsKey(_pos))
                {
                    _dic.Add(_pos, _cardChild);
                }
                else
                {
                    _dic[_pos] = _cardChild;
                }
                // posList is indexed with _pos - 1, so the normalised position must be 1..10 even
                // for big cards.
                Transform tran_parent = posList[_pos - 1];
                if (_cardChild.cardData.isBig)
                {
                    if (!_dic_big.ContainsKey(mPos))
                    {
                        _dic_big.Add(mPos, _cardChild);
                        _dic_big.Add(mPos + 5, _cardChild);
                    }
                    else
                    {
                        _dic_big[mPos] = _cardChild;
                        _dic_big[mPos + 5] = _cardChild;
                    }
                    // Big cards are parented to the big slot of their lane, so position 8 uses the
                    // third big slot.
                    tran_parent = _tranList_big[mPos - 1];
                }
                _dic[_pos].SetTranData(tran_parent, _pos, true, null);
                _dic[_pos].RemoveFromParent();

                _dic[_pos].ShowUpdate(0, true);
            }
        }
        /// <summary>
        /// Looks up the map key as given, with no GetFightSite step; the side defaults to self.
        /// </summary>
        public CombatCardChild GetCardFormPos(int _pos, CombatEum.PlayerType _playerType = CombatEum.PlayerType.self)
        {
            if (_playerType == CombatEum.PlayerType.self)
            {
                if (cardList_self.ContainsKey(_pos))
                {
                    return cardList_self[_pos];
                }
            }
            else
            {
                if (cardList_other.ContainsKey(_pos))
                {
                    return cardList_other[_pos];
                }
            }
            return null;
        }
        /// <summary>
        /// 实例卡牌节点
        /// </summary>
        /// <param name="_playerType"></param>
        /// <param name="_parent"></param>
        /// <param name="cardData"></param>
        /// <returns></returns>
        public CombatCardChild InsCombatCardObj(CombatEum.PlayerType _playerType, Transform _parent, CardData cardData)
        {
            // Loads the card prefab once into cardObj and creates a card view under _parent, with
            // this manager as its data. The card gets zero local position and a world rotation of
            // 90 degrees on x, whatever the parent's rotation is.
            if (cardObj == null)
            {
                cardObj = Zero.ResMgr.Ins.Load<GameObject>("combat.ab", "CombatCardChild_Sprite.prefab");
            }
            CombatCardChild cardItem = ViewFactory.Create<CombatCardChild>(cardObj, _parent, this);
            cardItem.SetCardItemData(_playerType, cardData);
            cardItem.transform.localPosition = Vector3.zero;
            cardItem.transform.eulerAngles = Vector3.right * 90;
            return cardItem;
        }
        /// <summary>
        /// Shows the placement box for one position on the card's side, using the big position
        /// items for big cards. Big lookups check the key first; regular ones index directly, so
        /// _pos must be 1..10. Returns false in every case.
        /// </summary>
        public bool OpenEff_Assign(CardData cardData, int _pos)
        {
            Debug.Log(" --------------- _pos = " + _pos);
            if (cardData.playerType == CombatEum.PlayerType.self)
            {
                if (cardData.isBig)
                {
                    if (posItem_self_big.ContainsKey(_pos))
                    {
                        posItem_self_big[_pos].SetBoxShow(cardData, _pos, false);
                    }
                }
                else
                {
                    posItem_self[_pos].SetBoxShow(cardData, _pos, false);
                }
            }
            else
            {
                if (cardData.isBig)
                {
                    if (posItem_other_big.ContainsKey(_pos))
                    {
                        posItem_other_big[_pos].SetBoxShow(cardData, _pos, false);
                    }

                }
                else
                {
                    posItem_other[_pos].SetBoxShow(cardData, _pos, false);
                }
            }
            return false;
        }
        /// <summary>
        /// Lights up where a dragged or hand card may go and returns those positions. Cards whose
        /// traitList holds "6" are handled lane by lane, 1..5, with the big slots. Every other card
        /// is checked position by position, 1..10. The arrow on the card's own position item is
        /// hidden first.
        /// </summary>
        public List<int> OpenEff(SectorItem_Base _cardItem)
        {
            List<int> _posIndex = new List<int>();
            Dictionary<int, CombatCardChild> _CardList;
            Dictionary<int, CombatCardChild> _cardList;
            Dictionary<int, CombatPosItem> _posItem;
            Dictionary<int, CombatPosItem> _posItem_Big;
            Transform[] _posList;
            Transform[] _posList_big;
            var _cardData = _cardItem.cardData;
            if (_cardItem.cardData.playerType == CombatEum.PlayerType.self)
            {
                _cardList = cardList_self;
                _posList = posList_self;

                _CardList = cardList_big_self;
                _posList_big = posList_big_self;

                _posItem = posItem_self;
                _posItem_Big = posItem_self_big;
            }
            else
            {
                _cardList = cardList_other;
                _posList = posList_other;

                _CardList = cardList_big_other;
                _posList_big = posList_big_other;

                _posItem = posItem_other;
                _posItem_Big = posItem_other_big;
            }
            int road = _cardData.fightSite;
            if (_posItem.ContainsKey(road))
            {
                _posItem[road].SetDirShow(false, MoveDir.NULL, false);
            }
            // For the "6" case each lane rates its two slots, type for the front and type_1 for
            // the back: 0 when empty, 1 when the occupant can move, 2 when it cannot.
            if (Array.IndexOf(_cardData.traitList, "6") >= 0)
            {
                for (int i = 1; i <= 5; i++)
                {
                    // A lane already holding this same card only lights its big slot and is not
                    // returned.
                    if (_CardList.ContainsKey(i) && _CardList[i].cardData.ID == _cardData.ID)
                    {
                        _posList_big[i - 1].GetChild(1).gameObject.SetActive(true);
                        continue;
                    }
                    int type = 0;
                    int type_1 = 0;
                    if (_cardList.ContainsKey(i))
                    {
                        if (_cardList[i] != null)
                        {
                            if (_cardList[i].IsCanMove())
                            {
                                type = 1;
                            }
                            else
                            {
                                type = 2;
                            }
                        }
                    }
                    if (_cardList.ContainsKey(i + 5))
                    {
                        if (_cardList[i + 5] != null)
                        {
                            _posList_big[i - 1].GetChild(1).gameObject.SetActive(true);
                            // From the hand, an occupied back slot shows the front slot's box and
                            // the back card's move effect, and the lane is not offered.
                            if (_cardData.posType == AreaType.Hand)
                            {
                                mSetBoxEff(_cardData, _posItem[i], i, true);
                                _cardList[i + 5].SetEffShow_Move(_cardData);
                                continue;
                            }
                            if (_cardList[i + 5].IsCanMove())
                            {
                                type_1 = 1;
                            }
                            else
                            {
                                type_1 = 2;
                            }
                        }
                    }
                    // From the hand, any occupied slot in the lane gets the move effect and the
                    // lane is skipped.
                    if (_cardData.posType == AreaType.Hand)
                    {
                        _posList_big[i - 1].GetChild(1).gameObject.SetActive(true);
                        if (type != 0)
                        {
                            _cardList[i].SetEffShow_Move(_cardData);
                        }
                        if (type_1 != 0)
                        {
                            _cardList[i + 5].SetEffShow_Move(_cardData);
                        }
                        if (type != 0 || type_1 != 0)
                        {
                            continue;
                        }
                    }
                    // A lane with no immovable occupant is offered when mSetBoxEff_Big accepts it.
                    // Otherwise each slot shows its box when empty or its occupant's move effect,
                    // and the lane is not returned.
                    if (type < 2 && type_1 < 2 && mSetBoxEff_Big(_cardData, _posList_big[i - 1], i))
                    {
                        _posIndex.Add(i);
                    }
                    else
                    {
                        if (type == 0)
                        {
                            mSetBoxEff(_cardData, _posItem[i], i, true);
                        }
                        else
                        {
                            _cardList[i].SetEffShow_Move(_cardData);
                        }
                        if (type_1 == 0)
                        {
                            mSetBoxEff(_cardData, _posItem[i + 5], i + 5, true);
                        }
                        else
                        {
                            _cardList[i + 5].SetEffShow_Move(_cardData);
                        }
                    }
                }
            }
            else
            {
                // For other cards each position is classed as part of a big card, empty, or
                // holding another card.
                for (int i = 1; i <= _posList.Length; i++)
                {
                    // 是庞大
                    if (_CardList.ContainsKey(i))
                    {
                        // road is switched to the other row each time a big-map key is met. A big
                        // position counts as reachable when the big card can move and the card in
                        // slot road, if any, can also move.
                        bool isRigth = false;
                        if (road > 5)
                        {
                            road -= 5;
                        }
                        else
                        {
                            road += 5;
                        }
                        if (_CardList[i].IsCanMove())
                        {
                            if (_cardList.ContainsKey(road) && _cardList[road] != null)
                            {
                                if (_cardList[road].IsCanMove())
                                {
                                    isRigth = true;
                                }
                            }
                            else
                            {
                                isRigth = true;
                            }
                        }
                        // Front-row big keys are offered only when the big card's move effect
                        // accepts the dragged card. Back-row keys are offered when that regular
                        // slot is empty, or when its card's move effect accepts and the
                        // reachability test passed.
                        if (i <= 5)
                        {
                            if (isRigth && _CardList[i].SetEffShow_Move(_cardData))
                            {
                                _posIndex.Add(i);
                            }
                        }
                        else
                        {
                            if (_cardList.ContainsKey(i) && _cardList[i] != null)
                            {
                                if (isRigth && _cardList[i].SetEffShow_Move(_cardData))
                                {
                                    _posIndex.Add(i);
                                }
                            }
                            else
                            {
                                _posIndex.Add(i);
                            }

                        }
                    }
                    else if (!_cardList.ContainsKey(i) || _cardList[i] == null)
                    {
                        // For an empty slot, mSetBoxEff decides. INTO adds nothing and NULL skips
                        // the slot. Any other direction adds the position and shows that arrow on
                        // the position item at road.
                        MoveDir _moveDir = mSetBoxEff(_cardData, _posItem[i], i);
                        switch (_moveDir)
                        {
                            case MoveDir.INTO:
                                break;
                            case MoveDir.NULL:
                                continue;
                            default:
                                _posIndex.Add(i);
                                if (_posItem.ContainsKey(road))
                                {
                                    _posItem[road].SetDirShow(true, _moveDir, false);
                                }
                                break;
                        }
                    }
                    else if (_cardList[i].cardData.ID != _cardData.ID)
                    {
                        FightDebug.Log(" ---------- cardData.fightSite = " + _cardData.fightSite);
                        FightDebug.Log(" ---------- cardData.posType = " + _cardData.posType);
                        // A troop unit is offered its own current position. Otherwise the
                        // occupant's move effect must accept the card, and then the slot is
                        // offered when the occupant can move or when either card can take the
                        // other as a troop.
                        if (_cardData.fightCard.CardOnSite == (int)UnitType.FORCES && _cardData.fightSite == i)
                        {
                            _posIndex.Add(i);
                        }
                        else
                        {
                            // 判断是否可以吸收部队
                            if (_cardList[i].SetEffShow_Move(_cardData))
                            {
                                if (_cardList[i].IsCanMove())
                                {
                                    _posIndex.Add(i);
                                }
                                else
                                {
                                    // 当前单位可以吸收卡牌
                                    if (_cardData.isCanForces() && _cardList[i].IsAddTroops(_cardData, true))
                                    {
                                        _posIndex.Add(i);
                                    }
                                    // 拖动的部队是否可以被吸收
                                    else if (_cardList[i].cardData.isCanForces() && _cardItem.IsAddTroops(_cardList[i].cardData, true))
                                    {
                                        _posIndex.Add(i);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return _posIndex;
        }
        /// <summary>
        /// <para>
        /// 是否可以移动到指定位置
        /// </para>
        /// <para>指定位置已经存在了 庞大单位，指定位置上是己方 庞大</para>
        /// </summary>
        /// <param name="cardData"></param>
        /// <param name="_tran"></param>
        /// <param name="_index"></param>
        private bool mSetBoxEff_Big(CardData cardData, Transform _tran, int _index)
        {
            // Decides whether a big lane accepts the card, and lights or hides the lane's
            // highlight (child 1). The index is folded to a lane. A field card is accepted only
            // when its fightSite differs from the lane by exactly 1. A hand card is accepted on
            // any lane with no big card in the self big map. Any other area is refused and unlit.
            if (_index > 5)
            {
                _index -= 5;
            }
            if (_tran == null)
            {
                _tran.GetChild(1).gameObject.SetActive(false);
                return false;
            }
            if (cardData.posType == AreaType.Fight)
            {
                // fightSite is compared without folding. A card at 7 against lane 2 gives a
                // difference of 5 and is refused.
                if (cardData.fightSite - _index == 1)
                {
                    _tran.GetChild(1).gameObject.SetActive(true);
                    return true;
                }
                else if (cardData.fightSite - _index == -1)
                {
                    _tran.GetChild(1).gameObject.SetActive(true);
                    return true;
                }
                else
                {
                    _tran.GetChild(1).gameObject.SetActive(false);
                    return false;
                }
            }
            else if (cardData.posType == AreaType.Hand)
            {
                if (cardList_big_self.ContainsKey(_index))
                {
                    if (cardList_big_self[_index] != null)
                    {
                        return false;
                    }
                }
                _tran.GetChild(1).gameObject.SetActive(true);
                if (_index > 5)
                {
                    _index -= 5;
                }
                // The icon goes to the self big item whatever side the card is on.
                posItem_self_big[_index].SetBoxIcon(true, cardData.attType, 2);
                return true;
            }
            else
            {
                _tran.GetChild(1).gameObject.SetActive(false);
                return false;
            }

        }
        /// <summary>
        /// <para>
        /// 显示位置
        /// </para>
        /// </summary>
        /// <param name="cardData"></param>
        /// <param name="_posItem"></param>
        /// <param name="_index"></param>
        /// <param name="_isBig"></param>
        private MoveDir mSetBoxEff(CardData cardData, CombatPosItem _posItem, int _index, bool _isBig = false)
        {
            // Sets one slot's box icon and returns the move direction. A null item returns INTO
            // and sets nothing. For a big target the result is NULL, with icon "1" in the front
            // row and "2" in the back. A field or troop card gets its direction from
            // CardDataTool.GetPosDir, and the type icon is added only when that direction is INTO
            // or NULL. A hand card only gets the type icon.
            MoveDir _dir = MoveDir.INTO;
            if (_posItem == null)
            {
                FightDebug.Log(" -----  SetBoxEff --- _tran = null ");
                return _dir;
            }
            string _type = cardData.attType;
            // 优先处理目标位置是庞大
            if (_isBig)
            {
                _dir = MoveDir.NULL;
                if (_index <= 5)
                {
                    _posItem.SetBoxIcon(true, "1", 1);
                }
                else
                {
                    _posItem.SetBoxIcon(true, "2", 1);
                }
            }
            else
            {
                // 场上牌向前后左右方移动
                if (cardData.posType == AreaType.Fight || cardData.posType == AreaType.Troops)
                {
                    _dir = CardDataTool.GetPosDir(cardData.fightSite, _index);
                    _posItem.SetBoxDir(_dir, 1);

                    if (_dir == MoveDir.INTO || _dir == MoveDir.NULL)
                    {
                        // Attack type "1" takes style 2 in the front row and style 1 in the back;
                        // type "2" is the reverse, and other types set no icon.
                        if (_type == "1")
                        {
                            if (_index <= 5)
                            {
                                _posItem.SetBoxIcon(true, cardData.attType, 2);
                            }
                            else
                            {
                                _posItem.SetBoxIcon(true, cardData.attType, 1);
                            }
                        }
                        else if (_type == "2")
                        {
                            if (_index <= 5)
                            {
                                _posItem.SetBoxIcon(true, cardData.attType, 1);
                            }
                            else
                            {
                                _posItem.SetBoxIcon(true, cardData.attType, 2);
                            }
                        }
                    }
                }
                else
                {
                    // 手牌向场上移动
                    if (_type == "1")
                    {
                        if (_index <= 5)
                        {
                            _posItem.SetBoxIcon(true, cardData.attType, 2);
                        }
                        else
                        {
                            _posItem.SetBoxIcon(true, cardData.attType, 1);
                        }
                    }
                    else if (_type == "2")
                    {
                        if (_index <= 5)
                        {
                            _posItem.SetBoxIcon(true, cardData.attType, 1);
                        }
                        else
                        {
                            _posItem.SetBoxIcon(true, cardData.attType, 2);
                        }
                    }
                }
            }
            return _dir;
        }
        public void CloseBoxEff(CombatEum.PlayerType _playerType, int _pos)
        {
            FightDebug.Log("  ********** 关闭选框  ------------ _pos = " + _pos);

        }
        private void CloseBoxEff(Transform _tran)
        {
            FightDebug.Log("  ********** 关闭选框  ------------ _pos = " + _tran.parent.name);
            if (_tran == null)
            {
                FightDebug.Log(" -----  SetBoxEff --- _tran = null ");
                return;
            }
            Transform _tran_box = _tran.GetChild(0);
            if (_tran_box != null)
            {
                _tran_box.gameObject.SetActive(false);
            }
        }
        /// <summary>
        /// 关闭位置选框
        /// </summary>
        /// <param name="playerType"></param>
        /// <param name="_isIgnoreMove"></param>
        public void CloseBoxEff(CombatEum.PlayerType playerType, bool _isIgnoreMove = false)
        {
            // Resets slot visuals for one side. Self cards get effect 3 and frame colour 1 when
            // they can move and _isIgnoreMove is false; otherwise they get effect 0 and colour -1.
            // Opponent cards only reset their frame colour. Positions with no map key clear their
            // box icon.
            if (playerType == CombatEum.PlayerType.self)
            {
                for (int i = 0; i < posList_self.Length; i++)
                {
                    if (cardList_self.ContainsKey(i + 1))
                    {
                        if (!_isIgnoreMove && cardList_self[i + 1].IsCanMove())
                        {
                            cardList_self[i + 1].SetEffShow(3);
                            cardList_self[i + 1].SetEffKuangColor(1, true);
                        }
                        else
                        {
                            cardList_self[i + 1].SetEffShow(0);
                            cardList_self[i + 1].SetEffKuangColor(-1, true);
                        }
                        continue;
                    }
                    else
                    {
                        posItem_self[i + 1].SetBoxIcon(false, 0 + "", -1);
                    }
                }
            }
            else
            {
                for (int i = 0; i < posList_other.Length; i++)
                {
                    if (cardList_other.ContainsKey(i + 1))
                    {
                        cardList_other[i + 1].SetEffKuangColor(-1, false);
                        continue;
                    }
                    else
                    {
                        posItem_other[i + 1].SetBoxIcon(false, 0 + "", -1);
                    }
                }
            }
        }
        /// <summary>
        /// Clears every position item and card effect on both sides, including the five big items
        /// and their highlights. Cards at keys 1..5 get CloseEff twice, once in the regular pass
        /// and once in the big pass.
        /// </summary>
        public void CloseEff()
        {
            for (int i = 0; i < posList_self.Length; i++)
            {
                posItem_self[i + 1].ClosePosShow();
                if (cardList_self.ContainsKey(i + 1))
                {
                    if (cardList_self[i + 1] != null)
                    {
                        cardList_self[i + 1].CloseEff();
                    }
                }
            }
            for (int i = 0; i < posList_other.Length; i++)
            {
                posItem_other[i + 1].ClosePosShow();
                if (cardList_other.ContainsKey(i + 1))
                {
                    if (cardList_other[i + 1] != null)
                    {
                        cardList_other[i + 1].CloseEff();
                    }
                }
            }
            for (int i = 0; i < posList_big_self.Length; i++)
            {
                posItem_self_big[i + 1].ClosePosShow();
                if (cardList_self.ContainsKey(i + 1))
                {
                    if (cardList_self[i + 1] != null)
                    {
                        cardList_self[i + 1].CloseEff();
                    }
                }
                posList_big_self[i].GetChild(1).gameObject.SetActive(false);
            }
            for (int i = 0; i < posList_big_other.Length; i++)
            {
                posItem_other_big[i + 1].ClosePosShow();
                if (cardList_other.ContainsKey(i + 1))
                {
                    if (cardList_other[i + 1] != null)
                    {
                        cardList_other[i + 1].CloseEff();
                    }
                }
                posList_big_other[i].GetChild(1).gameObject.SetActive(false);
            }
        }
        /// <summary>
        /// <para>发送对战卡牌出列部队请求</para>
        /// </summary>
        /// <param name="_fromCard">部队原始卡牌</param>
        /// <param name="_toCard">目标卡牌</param>
        /// <param name="_id">出列卡牌</param>
        public void Send_BreakRankArmyHandler(CombatCardChild _fromCard, CombatCardChild _toCard, string _id)
        {
            // Asks the server to move card _id from _fromCard's troops to _toCard. Sites are
            // converted with SetFightSite as self, and both troop lists are sent in their current
            // order. Operation is locked until the reply.
            FightDebug.Log(" ----------------- 卡牌出列部队  请求信息 ");
            BreakRankArmyRequest _beanReq = new BreakRankArmyRequest();

            _beanReq.BreakRankCid = _id;
            _beanReq.StartSite = CardDataTool.SetFightSite(_fromCard.posIndex, CombatEum.PlayerType.self);
            for (int i = 0; i < _fromCard.troopsList.Count; i++)
            {
                _beanReq.StartCids.Add(_fromCard.troopsList[i].cardData.ID);
            }
            _beanReq.TargetSite = CardDataTool.SetFightSite(_toCard.posIndex, CombatEum.PlayerType.self);
            for (int i = 0; i < _toCard.troopsList.Count; i++)
            {
                _beanReq.TargetCids.Add(_toCard.troopsList[i].cardData.ID);
            }
            FightNetController.Ins.SendMessage(ServiceEnum.BreakRankArmyHandler, _beanReq);
            FightStaticData.CanOperation = false;
        }
        /// <summary>
        /// 对战 卡牌（部队）出列部队响应
        /// </summary>
        /// <param name="obj"></param>
        public void Call_BreakRankArmyHandler(MessageResponse obj)
        {
            // Replays a break-rank made by the other player, or any break-rank while watching; the
            // local player's own reply is ignored here. Cards are looked up on the opponent side,
            // or on the self side when watching.
            if (GameStaticData.PlayerID != obj.Operuid || GameStaticData.IsWatchCombat)
            {
                Stream stream = HASocket.ParseMemory(obj.ReqBody);
                BreakRankArmyRequest _beanReq = BreakRankArmyRequest.Parser.ParseFrom(stream);
                Stream streamMain = HASocket.ParseMemory(obj.MessageBody);
                BreakRankArmyResponse _beanMain = BreakRankArmyResponse.Parser.ParseFrom(streamMain);

                CombatEum.PlayerType _type = CombatEum.PlayerType.other;
                if (GameStaticData.IsWatchCombat)
                {
                    _type = CombatEum.PlayerType.self;
                }

                CombatCardChild _combatCardChildParent = GetCardChild(_type, _beanReq.StartSite);
                CombatCardChild _combatCardChildParentNew = GetCardChild(_type, _beanReq.TargetSite);

                // The leaving member is first placed at its troop item's world position and then
                // detached, so it starts where it was drawn.
                CombatCardChild _combatCardChild = _combatCardChildParent.GetTroopsItem(_beanReq.BreakRankCid);

                int index = _combatCardChild.posIndex_troops;
                Transform itemTran = _combatCardChildParent.cardTroopsManage.GetItemTran(_combatCardChildParent.cardData.cardProperty.Forces, index);
                _combatCardChild.transform.position = itemTran.position;
                _combatCardChild.RemoveFromParent();
                _combatCardChild.gameObject.SetActive(true);
                // With no card at the target, the member becomes a field card through
                // ConvertCradPos. Otherwise it joins the target, whose troop list is replaced by
                // the request's TargetCids.
                if (_combatCardChildParentNew == null)
                {
                    FightDebug.Log(" -------------  移出目标为空  ");
                    _combatCardChild.ShowUpdate(0, true);
                    ConvertCradPos(-1, _combatCardChild, _beanReq.TargetSite);
                }
                else
                {
                    FightDebug.Log(" -------------  移出目标 又目标  ");
                    _combatCardChildParentNew.SetTroops(-1, _combatCardChild);
                    _combatCardChildParentNew.SetTroopsData(_beanReq.TargetCids);
                }
            }
        }
        /// <summary>
        /// 发送部队位置调整
        /// </summary>
        public void Send_AdjustHandler(int _site, List<CombatCardChild> _troopsList)
        {
            // Sends the new order of a card's troops, with cids in list order. This send does not
            // lock operation.
            FightDebug.Log("  发送 部队位置调整 _site = " + _site + "  _troopsList = " + _troopsList.Count);
            AdjustArmyPositionRequest _beanReq = new AdjustArmyPositionRequest();
            _beanReq.Site = CardDataTool.SetFightSite(_site, CombatEum.PlayerType.self);
            for (int i = 0; i < _troopsList.Count; i++)
            {
                _beanReq.Cids.Add(_troopsList[i].cardData.ID);
            }
            FightDebug.Log("  发送 部队位置调整 _data = " + _beanReq.ToString());
            FightNetController.Ins.SendMessage(ServiceEnum.AdjustArmyPositionHandler, _beanReq);
        }
        /// <summary>
        /// <para>部队被动进场响应</para>
        /// </summary>
        /// <param name="obj"></param>
        public void Call_PassiveJoinArmyHandler(MessageResponse obj)
        {
            // Handles the server reply for a join in which one card absorbs another. State "2" is
            // a failure: the pending hand card goes back and operation is unlocked. On success the
            // room data is synced, the board changes, the cards update, and the effect list runs;
            // operation is unlocked when the list ends.
            if (obj.State == "2")
            {
                FightDebug.Log(" ----------------  自己 卡牌进场 回调失败 msg = " + obj.Msg);
                if (currHandCard != null)
                {
                    currHandCard.SetOldPos(true, true);
                    CombatManage.Self.RemoveHandCardList(currHandCard);
                    currHandCard = null;
                }
                FightStaticData.CanOperation = true;
                return;
            }
            Stream stream = HASocket.ParseMemory(obj.ReqBody);
            PassiveJoinArmyRequest _beanReq = PassiveJoinArmyRequest.Parser.ParseFrom(stream);
            Stream streamMain = HASocket.ParseMemory(obj.MessageBody);
            PassiveJoinArmyResponse _beanMain = PassiveJoinArmyResponse.Parser.ParseFrom(streamMain);
            FightDebug.Log(" --------------- 被动加入部队  回调 --------- _beanReq = " + _beanReq);
            FightDebug.Log(" --------------- 被动加入部队  回调 --------- _beanMain = " + _beanMain);
            FightStaticData.SyncRoomData();
            FightStaticData.SetNewRoomData(obj.RoomData);
            // Card join: the hand card enters TargetSite and the card already there becomes its
            // troop member.
            if (_beanReq.JoinArmyType == (int)SiteType.Card)
            {
                CombatManage.Self.SetBoutCallNum();
                Debug.Log("  -----------   currHandCard = " + currHandCard);
                CardData cardData = FightStaticData.GetAllFightCard(_beanReq.Cid);
                cardData.CardDataDestroy();
                if (combatManage != null)
                {
                    combatManage.handCardManage_self.RemoveHandList_phone(_beanReq.Cid);
                }
                // The old occupant is read before its slot is cleared, and clearing first lets
                // SetCardToBattle register the new card.
                CombatCardChild _combatCardChildParentNew_OLD = GetCardChild(CombatEum.PlayerType.self, _beanReq.TargetSite);
                SetPosCardChild(CombatEum.PlayerType.self, _beanReq.TargetSite, null);
                CombatCardChild _combatCardChildParentNew = SetCardToBattle(CombatEum.PlayerType.self, _beanReq.TargetSite, cardData);
                _combatCardChildParentNew.SetTroops(-1, _combatCardChildParentNew_OLD);
                if (_combatCardChildParentNew != null)
                {
                    _combatCardChildParentNew.PlayAnim(CardAnimeName.CardSummon);
                    InsCardSummonEff(_combatCardChildParentNew.tran_cardData, _combatCardChildParentNew.transform.parent, 0.7f);
                    // The fly-in waits 1.2 seconds so the summon effect plays first, and the
                    // member lands on the troop item for the new army size.
                    DOVirtual.DelayedCall(1.2f, delegate ()
                     {
                         int _num = _combatCardChildParentNew.cardData.fightCard.ArmyCids.Count;
                         Transform itemTran = _combatCardChildParentNew.cardTroopsManage.GetItemTran(_combatCardChildParentNew.cardData.cardProperty.Forces, _num);

                         _combatCardChildParentNew_OLD.ToTroopsEffShow(_combatCardChildParentNew.transform.position, itemTran.position, () =>
                         {
                             _combatCardChildParentNew.cardTroopsManage.SetEffShow(_combatCardChildParentNew.cardData.cardProperty.Forces, _num, 0);
                         });
                     });
                }
                Debug.Log("  ----------- 000 ---  currHandCard = " + currHandCard);
                if (currHandCard != null)
                {
                    CombatManage.Self.RemoveHandCardList(currHandCard);
                    currHandCard.Destroy();
                    currHandCard = null;
                }

            }
            else
            {
                // Field join: the card at StartSite absorbs the card at TargetSite and takes over
                // TargetSite, leaving StartSite empty.
                CombatCardChild _combatCardChildParentNew_phone = GetCardChild(CombatEum.PlayerType.self, _beanReq.StartSite);
                CombatCardChild _combatCardChildParentNew = GetCardChild(CombatEum.PlayerType.self, _beanReq.TargetSite);
                _combatCardChildParentNew_phone.SetTroops(-1, _combatCardChildParentNew);

                SetPosCardChild(CombatEum.PlayerType.self, _beanReq.StartSite, null);
                SetPosCardChild(CombatEum.PlayerType.self, _beanReq.TargetSite, _combatCardChildParentNew_phone);
                DOVirtual.DelayedCall(1.2f, delegate ()
                {
                    int _maxNum = _combatCardChildParentNew_phone.cardData.cardProperty.Forces;
                    int _num = _combatCardChildParentNew_phone.cardData.fightCard.ArmyCids.Count;
                    Transform itemTran = _combatCardChildParentNew_phone.cardTroopsManage.GetItemTran(_maxNum, _num);

                    _combatCardChildParentNew.ToTroopsEffShow(_combatCardChildParentNew_phone.transform.position, itemTran.position, () =>
                    {
                        _combatCardChildParentNew_phone.cardTroopsManage.SetEffShow(_maxNum, _num, 0);
                    });
                });
            }

            // Card data is updated after the board changes, with the response's FightCards, before
            // the effects run.
            AyncCardData(CombatEum.PlayerType.self, _beanMain.FightCards);
            // 显示效果
            RunEffectListData runEffect = new RunEffectListData();
            runEffect.Operuid = obj.Operuid;
            runEffect.index = 0;
            runEffect.fightEffectList = new List<FightEffectAction>(_beanMain.FightEffectActions);
            // The effect list ends by unlocking operation, which the matching send had locked.
            runEffect.callEvent += delegate ()
            {
                FightDebug.Log(" ---------  加入部队  效果执行完毕 ---- - ");
                FightStaticData.CanOperation = true;
            };
            combatManage.RunEffectList(runEffect);
        }
        /// <summary>
        /// 玩家加入部队响应
        /// </summary>
        /// <param name="obj"></param>
        public void Call_JoinArmyHandler(MessageResponse obj, int _toPos)
        {
            // Reply to a join from the hand or from a drag. On failure ("2") the hand card
            // returns, and the dragged card goes back and is registered again at its fightSite. On
            // success the call count and cost update, the card joins the troops at _toPos in the
            // slot saved by isCanTroops, and the hand card view is destroyed.
            if (obj.State == "2")
            {
                FightDebug.Log(" ----------------  自己 卡牌进场 回调失败 msg = " + obj.Msg);
                if (currHandCard != null)
                {
                    currHandCard.SetOldPos(true, true);
                    CombatManage.Self.RemoveHandCardList(currHandCard);
                    currHandCard = null;
                }
                if (currDargCombatCard != null)
                {
                    currDargCombatCard.SetOldPos();
                    SetPosCardChild(CombatEum.PlayerType.self, currDargCombatCard.cardData.fightSite, currDargCombatCard);
                    currDargCombatCard = null;

                }
                FightStaticData.CanOperation = true;
                return;
            }
            Stream stream = HASocket.ParseMemory(obj.ReqBody);
            JoinArmyRequest _beanReq = JoinArmyRequest.Parser.ParseFrom(stream);
            Stream streamMain = HASocket.ParseMemory(obj.MessageBody);
            JoinArmyResponse _beanMain = JoinArmyResponse.Parser.ParseFrom(streamMain);
            CombatManage.Self.SetBoutCallNum();
            combatManage.combatDesktop.SetCost(CombatEum.PlayerType.self, _beanMain.Cost, true);
            CardData cardData = FightStaticData.GetAllFightCard(_beanReq.Cid);
            if (cardData != null)
            {
                cardData.CardDataDestroy();
                // 设置部队
                SetTroopsList_HandCall(CombatEum.PlayerType.self, cardData, _toPos, currTroopsId);
            }
            if (currHandCard != null)
            {
                CombatManage.Self.RemoveHandCardList(currHandCard);
                currHandCard.Destroy();
                currHandCard = null;
            }

            if (currDargCombatCard != null)
            {
                currDargCombatCard = null;
            }
            // With one argument, overload resolution picks ResetCurrCard(bool _setOldPos), which
            // also closes effects and clears the selection.
            ResetCurrCard(false);
        }
        /// <summary>
        /// <para>卡牌进场</para>
        /// </summary>
        /// <param name="_carddata"></param>
        /// <param name="_id"></param>
        /// <param name="_site"></param>
        /// <param name="_ceid"></param>
        public void Send_DealHandler_Anim(CardData _carddata, string _id, int _site, int _ceid)
        {
            // Plays the card's call effect and sends the enter request only when the effect
            // finishes.
            combatManage.CallCardEffect(_carddata, () =>
            {
                Send_DealHandler(_id, _site, _ceid);
            });
        }
        /// <summary>
        /// <para>卡牌进场</para>
        /// </summary>
        /// <param name="_id"></param>
        /// <param name="_site"></param>
        /// <param name="_ceid"></param>
        public void Send_DealHandler(string _id, int _site, int _ceid)
        {
            // Sends a card-enter request with the site converted by SetFightSite as self, and
            // locks operation until the reply.
            FightDebug.Log("  卡牌进场 请求信息 _cID = " + _id + "  _site = " + _site + "  _ceid = " + _ceid);
            CardEnterRequest _beanReq = new CardEnterRequest();
            _beanReq.Cid = _id;
            _beanReq.Site = CardDataTool.SetFightSite(_site, CombatEum.PlayerType.self);
            _beanReq.Ceid = _ceid;
            FightDebug.Log("  卡牌进场 请求信息 _data = " + _beanReq.ToString());
            FightNetController.Ins.SendMessage(ServiceEnum.CardEnterHandler, _beanReq);
            FightStaticData.CanOperation = false;
        }
        /// <summary>
        /// <para>自己进场响应响应</para>
        /// </summary>
        /// <param name="obj"></param>
        public void Call_DealHandler_Self(MessageResponse obj)
        {
            // Reply to the local player's card entry. On failure the hand card returns and
            // operation is unlocked. On success every returned FightCard is applied, the cost is
            // set, and the card is placed at the request site with the summon animation and
            // effect. The hand card leaves the pending list but is not destroyed here.
            FightDebug.Log(" ---------------- 卡牌进场  currHandCard = " + currHandCard);
            if (obj.State == "2")
            {
                FightDebug.Log(" ---------------- 卡牌进场 回调失败 msg = " + obj.Msg);
                if (currHandCard != null)
                {
                    CombatManage.Self.RemoveHandCardList(currHandCard);
                    currHandCard.SetOldPos(true, true);
                    currHandCard = null;
                }
                FightStaticData.CanOperation = true;
                return;
            }
            CombatManage.Self.SetBoutCallNum();
            Stream stream = HASocket.ParseMemory(obj.ReqBody);
            CardEnterRequest _beanReq = CardEnterRequest.Parser.ParseFrom(stream);
            Stream streamMain = HASocket.ParseMemory(obj.MessageBody);
            CardEnterResponse _beanMain = CardEnterResponse.Parser.ParseFrom(streamMain);
            for (int i = 0; i < _beanMain.FightCards.Count; i++)
            {
                CardData cardData = FightStaticData.GetAllFightCard(_beanMain.FightCards[i].Id);
                cardData.CardDataUpdate(_beanMain.FightCards[i]);
            }
            combatManage.combatDesktop.SetCost(CombatEum.PlayerType.self, _beanMain.Cost, true);
            CardData newCard = FightStaticData.GetAllFightCard(_beanReq.Cid);
            if (newCard != null)
            {
                newCard.ClearEvent();
                CombatCardChild _combatCardChild = SetCardToBattle(CombatEum.PlayerType.self, _beanReq.Site, newCard);
                if (_combatCardChild != null)
                {
                    _combatCardChild.PlayAnim(CardAnimeName.CardSummon);
                    InsCardSummonEff(_combatCardChild.tran_cardData, _combatCardChild.transform.parent, 0.7f);
                }
            }
            if (currHandCard != null)
            {
                CombatManage.Self.RemoveHandCardList(currHandCard);
                currHandCard = null;
            }
            // Box effects close with move hints kept, because _isIgnoreMove is false.
            CloseBoxEff(CombatEum.PlayerType.self, false);
        }
        /// <summary>
        /// <para>对方进场响应响应</para>
        /// </summary>
        /// <param name="obj"></param>
        public void Call_DealHandler_Other(MessageResponse obj, CardData _data)
        {
            // Opponent card entry. The server site is mapped to a local one for the opponent, the
            // cost is set, and the passed card data is placed there with the summon effects. On
            // failure only operation is unlocked.
            if (obj.State == "2")
            {
                FightDebug.Log(" ---------------- 卡牌进场 回调失败 msg = " + obj.Msg);
                FightStaticData.CanOperation = true;
                return;
            }
            Stream stream = HASocket.ParseMemory(obj.ReqBody);
            CardEnterRequest _beanReq = CardEnterRequest.Parser.ParseFrom(stream);
            Stream streamMain = HASocket.ParseMemory(obj.MessageBody);
            CardEnterResponse _beanMain = CardEnterResponse.Parser.ParseFrom(streamMain);
            int _site = CardDataTool.GetFightSite(_beanReq.Site, CombatEum.PlayerType.other);
            FightDebug.Log(" ---------------- 卡牌进场数据处理  _site = " + _site);
            combatManage.combatDesktop.SetCost(CombatEum.PlayerType.other, _beanMain.Cost, true);
            CombatCardChild combatCardChild = SetCardToBattle(CombatEum.PlayerType.other, _site, _data);
            if (combatCardChild != null)
            {
                combatCardChild.PlayAnim(CardAnimeName.CardSummon);
                InsCardSummonEff(combatCardChild.tran_cardData, combatCardChild.transform.parent, 0.7f);
            }
        }
        /// <summary>
        /// Two-stage summon effect. The first part spawns at once under the card-data transform,
        /// and the second after _time seconds under the slot. Each prefab is loaded once, and each
        /// instance lasts 3 seconds.
        /// </summary>
        public void InsCardSummonEff(Transform _tran_0, Transform _tran, float _time)
        {
            if (_effSummonEff_0 == null)
            {
                _effSummonEff_0 = Zero.ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "fx_fangzhipai_green_yubei.prefab");
            }
            GameObject _go_0 = GameObject.Instantiate(_effSummonEff_0);
            _go_0.transform.parent = _tran_0;
            _go_0.transform.localPosition = new Vector3(1.7f, -10, 1.4f);
            _go_0.transform.localEulerAngles = new Vector3(-90, 0, 0);
            _go_0.transform.localScale = Vector3.one;
            GameObject.Destroy(_go_0, 3f);

            DOVirtual.DelayedCall(_time, delegate ()
            {
                InsCardSummonEff(_tran);
            });
        }
        public void InsCardSummonEff(Transform _tran)
        {
            if (_effSummonEff == null)
            {
                _effSummonEff = Zero.ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "fx_zhaohuan1.prefab");
            }
            GameObject _go = GameObject.Instantiate(_effSummonEff);
            _go.transform.parent = _tran;
            _go.transform.localPosition = new Vector3(1f, 0, 0);
            _go.transform.localEulerAngles = Vector3.zero;
            _go.transform.localScale = Vector3.one;
            _go.SetActive(true);
            GameObject.Destroy(_go, 3f);
        }
        /// <summary>
        /// 晋升
        /// </summary>
        /// <param name="cardItem"></param>
        public void Send_PromoteHandler(HandCardItem cardItem, int _site, PromotionData _promotionData, int promoteType)
        {
            // Sends a promotion request for a hand card and records it as the pending hand card.
            // TargetCid carries the promotion's card ID for troop promotions and "0" otherwise.
            // Operation is locked until the reply.
            FightDebug.Log(" ----------------- 晋升  请求信息 ");
            currHandCard = cardItem;
            CombatManage.Self.AddHandCardList(currHandCard);
            PromoteRequest _beanReq = new PromoteRequest();
            _beanReq.Cid = cardItem.cardData.ID;
            _beanReq.Site = CardDataTool.SetFightSite(_site, cardItem.playerType);
            _beanReq.Type = _promotionData.type;
            _beanReq.PromoteType = promoteType;
            if (promoteType == (int)PromoteType.TROOPS)
            {
                _beanReq.TargetCid = _promotionData.id;
            }
            else
            {
                _beanReq.TargetCid = "0";
            }
            FightNetController.Ins.SendMessage(ServiceEnum.PromoteHandler, _beanReq);
            FightStaticData.CanOperation = false;
        }
        /// <summary>
        /// 本地玩家晋升响应
        /// </summary>
        /// <param name="obj"></param>
        public void SetPromoteHandler_Self(MessageResponse obj)
        {
            // Reply to the local player's promotion. On failure the hand card returns. On success
            // the hand card leaves the hand, the promotion is applied and the effect list runs.
            // The list's callback unlocks operation and, for the operator with state "1", calls
            // SendDealHandler(2, 1, 1.8f) before TestActiveTime.
            if (obj.State == "2")
            {
                FightDebug.Log(" ---------------- 晋升 回调失败 msg = " + obj.Msg);
                if (currHandCard != null)
                {
                    CombatManage.Self.RemoveHandCardList(currHandCard);
                    currHandCard.SetOldPos(true, true);
                    currHandCard = null;
                }
                FightStaticData.CanOperation = true;
                return;
            }
            Stream stream = HASocket.ParseMemory(obj.ReqBody);
            PromoteRequest _beanReq = PromoteRequest.Parser.ParseFrom(stream);
            Stream streamMain = HASocket.ParseMemory(obj.MessageBody);
            PromoteResponse _beanMain = PromoteResponse.Parser.ParseFrom(streamMain);
            FightDebug.Log(" --------------- 晋升 回调  _beanMainReq = " + _beanReq.ToString());
            FightDebug.Log(" --------------- 晋升 回调  _beanMain = " + _beanMain.ToString());
            if (currHandCard != null)
            {
                combatManage.handCardManage_self.RemoveItem(currHandCard, false);
                SetPromoteHandler(CombatEum.PlayerType.self, _beanMain.Cost, _beanReq, currHandCard.cardData);
                CombatManage.Self.RemoveHandCardList(currHandCard);
            }
            // The phone hand list is pruned by cid even when no hand card was pending.
            combatManage.handCardManage_self.RemoveHandList_phone(_beanReq.Cid);
            combatManage.handCardManage_self.ShowHandListUpdate();
            // 显示效果
            RunEffectListData runEffect = new RunEffectListData();
            runEffect.Operuid = obj.Operuid;
            runEffect.index = 0;
            runEffect.fightEffectList = new List<FightEffectAction>(_beanMain.FightEffectActions);
            runEffect.callEvent = delegate ()
            {
                FightStaticData.CanOperation = true;
                if (GameStaticData.PlayerID == obj.Operuid && obj.State == "1")
                {
                    CombatManage.Self.SendDealHandler(2, 1, 1.8f);
                }
                combatManage.TestActiveTime(FightStaticData.GameState);
            };
            CombatManage.Self.RunEffectList(runEffect);

        }
        /// <summary>
        /// Applies a promotion for either side after setting its cost. PROMOTE replaces the card at
        /// the site with a new view. Any other type replaces one troop member at the same troop
        /// index.
        /// </summary>
        public void SetPromoteHandler(CombatEum.PlayerType _playerType, int _cost, PromoteRequest _promoteRequest, CardData cardData)
        {
            combatManage.combatDesktop.SetCost(_playerType, _cost, true);
            int _site = CardDataTool.GetFightSite(_promoteRequest.Site, _playerType);
            // 支线晋升
            if (_promoteRequest.PromoteType == (int)PromoteType.PROMOTE)
            {
                // The old card is read before the map is overwritten. Its parent hosts the
                // promotion effect, and it is passed to Promotion on the new view.
                CombatCardChild _cardChild = GetCardChild(_playerType, _promoteRequest.Site);
                Transform _tran;
                CombatCardChild _combatCardChild1;
                if (_playerType == CombatEum.PlayerType.self)
                {
                    if (cardData.isBig)
                    {
                        _tran = posList_big_self[_site - 1];
                    }
                    else
                    {
                        _tran = posList_self[_site - 1];
                    }
                    _combatCardChild1 = InsCombatCardObj(_playerType, _tran, cardData);
                    _combatCardChild1.SetPosIndex(_site);
                    _combatCardChild1.ParentCardChild = null;

                    // Remove then Add replaces the entry, and big cards are registered again under
                    // both rows of their lane.
                    if (cardList_self.ContainsKey(_site))
                    {
                        cardList_self.Remove(_site);
                    }
                    cardList_self.Add(_site, _combatCardChild1);
                    if (cardData.isBig)
                    {
                        int road = _site;
                        if (road > 5)
                        {
                            road -= 5;
                        }
                        if (cardList_big_self.ContainsKey(road))
                        {
                            cardList_big_self.Remove(road);
                            cardList_big_self.Remove(road + 5);
                        }
                        cardList_big_self.Add(road, _combatCardChild1);
                        cardList_big_self.Add(road + 5, _combatCardChild1);
                    }
                    InsEff_Promotion(_cardChild.transform.parent);
                    _combatCardChild1.Promotion(_cardChild);
                }
                else
                {
                    if (cardData.isBig)
                    {
                        _tran = posList_big_other[_site - 1];
                    }
                    else
                    {
                        _tran = posList_other[_site - 1];
                    }
                    CombatCardChild _combatCardChild = InsCombatCardObj(_playerType, _tran, cardData);
                    _combatCardChild.SetPosIndex(_site);
                    _combatCardChild.ParentCardChild = null;
                    if (cardList_other.ContainsKey(_site))
                    {
                        cardList_other.Remove(_site);
                    }
                    cardList_other.Add(_site, _combatCardChild);
                    if (cardData.isBig)
                    {
                        int road = _site;
                        if (road > 5)
                        {
                            road -= 5;
                        }
                        if (cardList_big_other.ContainsKey(road))
                        {
                            cardList_big_other.Remove(road);
                            cardList_big_other.Remove(road + 5);
                        }
                        cardList_big_other.Add(road, _combatCardChild);
                        cardList_big_other.Add(road + 5, _combatCardChild);
                    }
                    InsEff_Promotion(_cardChild.transform.parent);
                    _combatCardChild.Promotion(_cardChild);
                }
                InsObj_JinSheng(_tran);
            }
            else
            {
                // Troop branch: the member matching TargetCid is removed with false passed to
                // RemoveTroops, and the new view is inserted at the same troop index before
                // Promotion runs.
                int _troopsID = 0;
                // 获取跳转位置实体
                CombatCardChild _combatData = GetCardChild(_playerType, _promoteRequest.Site);
                // 获取晋升卡牌实体
                CombatCardChild _combatData_1 = _combatData.GetTroopsItem(_promoteRequest.TargetCid);
                FightDebug.Log(" ----------  _troopsID = " + _troopsID);
                _troopsID = _combatData_1.posIndex_troops;

                _combatData.RemoveTroops(_combatData_1, false);
                CombatCardChild combatCard_troops_1 = InsCombatCardObj(_playerType, _combatData.tran_TroopsList, cardData);
                _combatData.SetTroops(_troopsID, combatCard_troops_1);
                combatCard_troops_1.Promotion(_combatData_1);
            }
        }
        /// <summary>
        /// Static, so it can be called without an instance. It loads the prefab once, spawns it 3
        /// units up and turned 90 degrees on x, and destroys it after 5 seconds.
        /// </summary>
        public static void InsObj_JinSheng(Transform _parent)
        {
            if (obj_jinsheng == null)
            {
                obj_jinsheng = Zero.ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "fx_jinsheng.prefab");
            }
            GameObject _go = GameObject.Instantiate(obj_jinsheng, _parent);
            _go.transform.localEulerAngles = Vector3.right * 90;
            _go.transform.localPosition = Vector3.up * 3;
            GameObject.Destroy(_go, 5);
        }
        /// <summary>
        /// Puts the highlight material on the three cost pips of the given side and removes it from
        /// the other side. SetCost loads mat_costCurr, so before SetCost has run once no highlight
        /// shows.
        /// </summary>
        public void SetCostMat(CombatEum.PlayerType _playerType)
        {
            for (int i = 0; i < 3; i++)
            {
                if (_playerType == CombatEum.PlayerType.self)
                {
                    tran_costSelf.GetChild(i).GetComponent<Image>().material = mat_costCurr;
                    tran_costOther.GetChild(i).GetComponent<Image>().material = null;
                }
                else
                {
                    tran_costSelf.GetChild(i).GetComponent<Image>().material = null;
                    tran_costOther.GetChild(i).GetComponent<Image>().material = mat_costCurr;
                }
            }
        }
        /// <summary>
        /// Draws a cost as three pips of three units each. _ge is the count of full pips and _pang
        /// the remainder. Example: 7 gives _ge 2 and _pang 1, so pips 0 and 1 use the full sprite
        /// and pip 2 the one-unit sprite. From 9 upward every pip is full.
        /// </summary>
        public void SetCost(CombatEum.PlayerType _playerType, int _num)
        {
            if (mat_costCurr == null)
            {
                mat_costCurr = Zero.ResMgr.Ins.Load<Material>("combat/art/cost.ab", "beam_tech_cost.mat");
            }
            Transform _tran;
            if (_playerType == CombatEum.PlayerType.self)
            {
                _tran = tran_costSelf;
                text_cost_self.text = "" + _num;
            }
            else
            {
                _tran = tran_costOther;
                text_cost_other.text = "" + _num;
            }

            int _ge = _num / 3;
            int _pang = _num % 3;
            for (int i = 0; i < 3; i++)
            {
                string spriteName = "";
                if (_ge == 3)
                {
                    spriteName = "img_cost_3.png";
                }
                else
                {
                    if (i == _ge)
                    {
                        spriteName = "img_costBack_2.png";
                        switch (_pang)
                        {
                            case 0:
                                spriteName = "img_cost_0.png";
                                break;
                            case 1:
                                spriteName = "img_cost_1.png";
                                break;
                            case 2:
                                spriteName = "img_cost_2.png";
                                break;
                            case 3:
                                spriteName = "img_cost_3.png";
                                break;
                            default:
                                spriteName = "img_cost_0.png";
                                break;
                        }
                    }
                    else if (i > _ge)
                    {
                        spriteName = "img_cost_0.png";
                    }
                    else
                    {
                        spriteName = "img_cost_3.png";
                    }
                }
                Sprite sprite = Zero.ResMgr.Ins.Load<Sprite>("combat/art/cost.ab", spriteName);
                Transform _cost = _tran.GetChild(i);
                if (_cost != null)
                {
                    _cost.GetComponent<Image>().sprite = sprite;

                    // Children _pang..2 of each pip are shown only for full pips. With cost 7,
                    // pips 0 and 1 show their children 1 and 2, and pip 2 hides them.
                    bool isShow = i < _ge;
                    for (int j = _pang; j < 3; j++)
                    {
                        _cost.GetChild(j).gameObject.SetActive(isShow);
                    }
                }
            }
        }
        /// <summary>
        /// Spawns the tech effect for letters B, E, F, H, M or O under _tran and attaches
        /// OnPointerEnter_Trick as its hover handler. Other letters only log. The local mgeObj
        /// hides the static prefab cache of the same name.
        /// </summary>
        public void InsTechObj(Transform _tran, string _str)
        {
            GameObject mgeObj = null;
            string _path = "";
            switch (_str)
            {
                case "B":
                    _path = "Eff_tech_B.prefab";
                    break;
                case "E":
                    _path = "Eff_tech_E.prefab";
                    break;
                case "F":
                    _path = "Eff_tech_F.prefab";
                    break;
                case "H":
                    _path = "Eff_tech_H.prefab";
                    break;
                case "M":
                    _path = "Eff_tech_M.prefab";
                    break;
                case "O":
                    _path = "Eff_tech_O.prefab";
                    break;
                default:
                    break;
            }
            if (!string.IsNullOrWhiteSpace(_path))
            {
                mgeObj = Zero.ResMgr.Ins.Load<GameObject>("combat/art/tech.ab", _path);
                if (mgeObj != null)
                {
                    GameObject _go = GameObject.Instantiate(mgeObj, _tran);
                    _go.transform.localPosition = Vector3.zero;
                    _go.transform.localScale = Vector3.one;

                    AEventListener<PointerEnterEventListener>.Get(_go).onEvent += OnPointerEnter_Trick;
                }

            }
            else
            {
                FightDebug.Log(" -- 路径为空 _str = " + _str);
            }
        }
        /// <summary>
        /// <para>显示游戏阶段信息</para>
        /// </summary>
        /// <param name="_playerID">设置玩家</param>
        /// <param name="_stageType">游戏阶段</param>
        public void SetStage(CombatEum.PlayerType _lastPlayer, string _playerID, int _stageType)
        {
            // Updates the stage display for the acting player. An empty id, "-1" or stage -1
            // resets to the normal look and refreshes both cost masks with that stage. Otherwise
            // the bout markers, cost masks and battle images follow the stage, which side moves
            // first and which side operates.
            FightDebug.Log(" 设置游戏阶段信息 +++++++++++ _stageType = " + _stageType);
            FightDebug.Log(" 设置游戏阶段信息 +++++++++++ _playerID = " + _playerID);
            if (btn_make != null)
            {
                btn_make.interactable = true;
            }
            // Exchange clicks are enabled again at each stage change; isToBattle turns them off
            // when a card is called.
            FightStaticData.isClickExchange = true;
            if (string.IsNullOrEmpty(_playerID) || _playerID == "-1" || _stageType == -1)
            {
                SetStageNormal();
                setCostMash(tran_costSelf, _stageType);

                setCostMash(tran_costOther, _stageType);
                return;
            }
            string _imgName_on = "";
            string _imgName_off = "";
            string _imgName_battle = "";
            Transform _tran_bout;
            Transform _tran_cost = null;
            if (GameStaticData.PlayerID == _playerID)
            {
                _tran_bout = tran_bout_self;
                _tran_cost = tran_costSelf;
                _imgName_on = "img_own_on.png";
                _imgName_off = "img_own_off.png";
                _imgName_battle = "img_battle_on.png";
                tran_img_conbat.GetChild(0).gameObject.SetActive(true);
            }
            else
            {
                _tran_bout = tran_bout_other;
                _tran_cost = tran_costOther;
                _imgName_on = "img_ene_on.png";
                _imgName_off = "img_ene_off.png";
                _imgName_battle = "img_battle_off.png";
                tran_img_conbat.GetChild(0).gameObject.SetActive(false);
            }
            // Move_Assign hides both cost masks, because setCostMash hides the mask at stage 0.
            if (_stageType == (int)StageEnum.Move_Assign)
            {
                setCostMash(tran_costSelf, 0);
                setCostMash(tran_costOther, 0);
            }
            else
            {
                // When self moved first and self operates, the self mask takes the raw stage only
                // for the opponent's stage; when the opponent operates, its mask takes stage - 1.
                // When the opponent moved first, the self mask takes stage - 1, or the opponent
                // mask the raw stage for the local player's stage.
                if (FightStaticData.currBoutSenteType == CombatEum.PlayerType.self)
                {
                    if (FightStaticData.operateType == CombatEum.PlayerType.self)
                    {
                        if (GameStaticData.PlayerID != _playerID)
                        {
                            setCostMash(tran_costSelf, _stageType);
                        }
                    }
                    else
                    {
                        setCostMash(tran_costOther, _stageType - 1);
                    }
                }
                else
                {
                    if (FightStaticData.operateType == CombatEum.PlayerType.self)
                    {
                        setCostMash(tran_costSelf, _stageType - 1);
                    }
                    else
                    {
                        if (GameStaticData.PlayerID == _playerID)
                        {
                            setCostMash(tran_costOther, _stageType);
                        }
                    }
                }
                FightDebug.Log(" +++++++++ _imgName_off " + _imgName_off);
                // The bout marker lit earlier is switched off before setBout lights the new one.
                if (currImgBout != null)
                {
                    currImgBout.transform.GetChild(0).gameObject.SetActive(false);
                }
            }
            switch (_stageType)
            {
                case (int)StageEnum.Move_Assign:
                    img_conbat.sprite = Zero.ResMgr.Ins.Load<Sprite>("combat/art.ab", "img_battle_off.png");
                    break;
                case (int)StageEnum.Call_Form:
                    setBout(_tran_bout, 0, _imgName_on);
                    break;
                case (int)StageEnum.Build_Upgrade:
                    setBout(_tran_bout, 1, _imgName_on);
                    break;
                case (int)StageEnum.Magic_Use:
                    setBout(_tran_bout, 2, _imgName_on);
                    break;
                case (int)StageEnum.Bout:
                    setBout(_tran_bout, -1, _imgName_on);
                    break;
                case (int)StageEnum.Battle_move:
                    {
                        SetStageNormal(1);
                        img_conbat.sprite = Zero.ResMgr.Ins.Load<Sprite>("combat/art.ab", _imgName_battle);
                        img_font.sprite = Zero.ResMgr.Ins.Load<Sprite>("combat/art.ab", "img_font_combat.png");
                    }
                    break;
                case (int)StageEnum.Battle_Hurt:
                    {
                        SetStageNormal(1);
                        img_conbat.sprite = Zero.ResMgr.Ins.Load<Sprite>("combat/art.ab", _imgName_battle);
                        // 文本状态
                        img_font.sprite = Zero.ResMgr.Ins.Load<Sprite>("combat/art.ab", "img_font_combat.png");
                    }
                    break;
                case (int)StageEnum.Battle_Death:
                    {
                        SetStageNormal(1);
                        img_conbat.sprite = Zero.ResMgr.Ins.Load<Sprite>("combat/art.ab", _imgName_battle);
                        // 文本状态
                        img_font.sprite = Zero.ResMgr.Ins.Load<Sprite>("combat/art.ab", "img_font_combat.png");
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 设置当前回合玩法
        /// </summary>
        /// <param name="_tran"></param>
        /// <param name="_index"></param>
        /// <param name="_imgName"></param>
        private void setBout(Transform _tran, int _index, string _imgName)
        {
            // Lights marker _index of the bout row and remembers its Image; -1 lights none. The
            // battle and font images are reset to the move look, and the combat marker child is
            // hidden.
            if (_index >= 0)
            {
                _tran.GetChild(_index).GetChild(0).gameObject.SetActive(true);
                currImgBout = _tran.GetChild(_index).GetComponent<Image>();
            }
            img_conbat.sprite = Zero.ResMgr.Ins.Load<Sprite>("combat/art.ab", "img_battle_off.png");
            img_font.sprite = Zero.ResMgr.Ins.Load<Sprite>("combat/art.ab", "img_font_move.png");

            Transform tran_con = tran_img_conbat.GetChild(0);
            if (tran_con != null)
            {
                tran_con.gameObject.SetActive(false);
            }
        }
        /// <summary>
        /// Child 3 of a cost root is the stage mask, and roots with fewer than four children are
        /// ignored. A stage of 0 or less hides the mask. Build_Upgrade, Call_Form and Magic_Use
        /// pick a back sprite by the literal values 2, 3 or 4 and show the mask. Any other stage
        /// sets one sprite but keeps the mask's active state.
        /// </summary>
        public void setCostMash(Transform _tran, int _stage)
        {
            FightDebug.Log(" --------  _tran = " + _tran);
            FightDebug.Log(" --------  _stage = " + _stage);
            if (_tran == null || _tran.childCount < 4)
                return;
            string _spriteName = "";
            Transform _chid = _tran.GetChild(3);
            Image _img = _chid.GetComponent<Image>();

            if (_stage <= 0)
            {
                _chid.gameObject.SetActive(false);
                return;
            }

            if (_stage == (int)StageEnum.Build_Upgrade || _stage == (int)StageEnum.Call_Form || _stage == (int)StageEnum.Magic_Use)
            {
                switch (_stage)
                {
                    case 2:
                        _spriteName = "img_costBack_0.png";
                        break;
                    case 3:
                        _spriteName = "img_costBack_1.png";
                        break;
                    case 4:
                        _spriteName = "img_costBack_2.png";
                        break;
                    default:
                        break;
                }
                if (_img != null)
                {
                    _img.sprite = Zero.ResMgr.Ins.Load<Sprite>("combat/art/cost.ab", _spriteName);
                }
                _chid.gameObject.SetActive(true);
            }
            else
            {
                _spriteName = "img_costBack_2.png";
                if (_img != null)
                {
                    _img.sprite = Zero.ResMgr.Ins.Load<Sprite>("combat/art/cost.ab", _spriteName);
                }
            }
        }
        /// <summary>
        /// Turns off all three bout markers on both sides and forgets the lit one. Type 0 also
        /// resets the battle and font images; other types leave them for the caller to set.
        /// </summary>
        public void SetStageNormal(int _type = 0)
        {
            currImgBout = null;
            for (int i = 0; i < 3; i++)
            {
                tran_bout_self.GetChild(i).GetChild(0).gameObject.SetActive(false);
                tran_bout_other.GetChild(i).GetChild(0).gameObject.SetActive(false);
            }
            if (_type == 0)
            {
                img_conbat.sprite = Zero.ResMgr.Ins.Load<Sprite>("combat/art.ab", "img_battle_off.png");
                img_font.sprite = Zero.ResMgr.Ins.Load<Sprite>("combat/art.ab", "img_font_move.png");
            }
            FightDebug.Log(" *********** -------------- 重置 回合显示 ");
        }
        /// <summary>
        /// Replaces the troop list of the card at a position and refreshes it. The card's local
        /// rotation is reset to 90 on x first.
        /// </summary>
        public void SetTroopsList(CombatEum.PlayerType playerType, int _pos, IList<string> _troopsList)
        {
            FightDebug.Log(" ---------------- 设置部队信息 ------- ");
            _pos = CardDataTool.GetFightSite(_pos, playerType);
            CombatCardChild cardChild = GetCardChild(playerType, _pos);
            cardChild.transform.localEulerAngles = new Vector3(90, 0, 0);
            cardChild.SetTroopsData(_troopsList);
            cardChild.CardDataUpdate(cardChild.cardData);
        }
        /// <summary>
        /// 测试卡牌是否可以攻击
        /// </summary>
        public void TestCanAttack(CombatEum.PlayerType _playerType)
        {
            // Asks each card on the side to evaluate its attack state again.
            if (_playerType == CombatEum.PlayerType.self)
            {
                foreach (var item in cardList_self)
                {
                    item.Value.TestAttack();
                }
            }
            else
            {
                foreach (var item in cardList_other)
                {
                    item.Value.TestAttack();
                }
            }
        }
        /// <summary>
        /// Checks an effect's position parameter and counts usable targets. posParam is
        /// "side,type"; for example "other,1" selects all ten opponent positions. Three counts are
        /// added up: empty slots, remaining troop room in cards that can take troops, and troop
        /// room in cards that can become troops. With no position selected it fails with a hint;
        /// otherwise the effect type decides. _event receives only the empty-slot list.
        /// </summary>
        public bool TestSelectPos(EffectTargetData effectTargetDatas, Action<List<int>> _event = null)
        {
            if (string.IsNullOrEmpty(effectTargetDatas.posParam))
            {
                return true;
            }
            string[] _str = effectTargetDatas.posParam.Split(',');
            string[] _selectType = _str[1].Split('-');
            CombatEum.PlayerType _playerType = CombatEum.PlayerType.self;
            if (_str[0] == EffectPlayerType.other.ToString())
            {
                _playerType = CombatEum.PlayerType.other;
            }
            List<int> _pos = new List<int>();
            int road = effectTargetDatas.fightPos;
            // card_army_around always adds the effect's own position to the selection.
            if (_str[1] == CustomType.card_army_around.ToString())
            {
                _pos = getSelectPos(_playerType, road, _str[1]);
                if (!_pos.Contains(road))
                {
                    _pos.Add(road);
                }
            }
            else if (_selectType.Length > 1)
            {
                // For a dashed type "a-b", only the part after the dash picks the shape.
                _pos = getSelectPos(_playerType, road, _selectType[1]);
            }
            else
            {
                if (_selectType[0] == "1")
                {
                    for (var i = 0; i < posNumber; i++)
                    {
                        _pos.Add(i + 1);
                    }
                }
            }
            if (_pos == null || _pos.Count == 0)
            {
                FightDebug.Log("  场上没有合法位置 --- ");
                CombatManage.Self.OpenHint(GameStaticData.GetWordValue(706) /*无可选位置*/);
                return false;
            }

            // posNum adds up the same three counts as _num0.
            int _num0 = GetLegalPos(_playerType, effectTargetDatas, _pos, out List<int> _list);
            effectTargetDatas.fightPosList = _list;
            effectTargetDatas.posNum = _num0;
            int _num1 = GetLegalPos_Troops(_playerType, effectTargetDatas, _pos, out List<int> _list_Troops);
            effectTargetDatas.fightPosList_Troops = _list_Troops;
            effectTargetDatas.posNum += _num1;
            _num0 += _num1;
            int _num2 = GetLegalPos_ToTroops(_playerType, effectTargetDatas, _pos, out List<int> _list_ToTroops);
            effectTargetDatas.fightPosList_ToTroops = _list_ToTroops;
            effectTargetDatas.posNum += _num2;
            _num0 += _num2;
            SummonCombatData _carddata = new SummonCombatData();
            if (_num0 == 0)
            {
                return false;
            }
            // The special type and the default case need a total of at least selectNum; auto
            // accepts any positive total.
            if (effectTargetDatas.type == (int)Effecttype.spetial)
            {
                if (_num0 >= effectTargetDatas.selectNum)
                {
                    if (_event != null)
                    {
                        _event(_list);
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (effectTargetDatas.type == (int)Effecttype.auto)
            {
                if (_num0 == 0)
                {
                    return false;
                }
                if (_event != null)
                {
                    _event(_list);
                }
                return true;
            }
            else
            {
                if (_num0 == 0)
                {
                    return false;
                }
                if (_num0 >= effectTargetDatas.selectNum)
                {
                    if (_event != null)
                    {
                        _event(_list);
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// <para>
        /// 指定位置合法位置收集
        /// </para>
        /// <para>合法的类型：</para>
        /// <para>需要选择己方（敌方）玩家</para>
        /// </summary>
        /// <param name="playerType">释放玩家</param>
        /// <param name="effectTargetDatas"></param>
        /// <param name="_selectPos">可以选择位置</param>
        /// <param name="_listPos">合法位置</param>
        /// <returns></returns>
        public int GetLegalPos(CombatEum.PlayerType playerType, EffectTargetData effectTargetDatas, List<int> _selectPos, out List<int> _listPos)
        {
            // Counts positions with no card and no big-map key. A slot covered by a big card from
            // the other row does not count.
            _listPos = new List<int>();
            int _num = 0;
            for (int i = 0; i < _selectPos.Count; i++)
            {
                if (GetCardChild(playerType, _selectPos[i]) == null)
                {
                    if (playerType == CombatEum.PlayerType.self)
                    {
                        if (cardList_big_self.ContainsKey(_selectPos[i]))
                        {
                            continue;
                        }
                    }
                    else
                    {
                        if (cardList_big_other.ContainsKey(_selectPos[i]))
                        {
                            continue;
                        }
                    }
                    _num++;
                    _listPos.Add(_selectPos[i]);
                }
            }
            return _num;
        }
        /// <summary>
        /// <para>
        /// 指定位置部队可吸收状态
        /// </para>
        /// <para>合法的类型：</para>
        /// <para>需要选择己方（敌方）玩家</para>
        /// </summary>
        /// <param name="playerType"></param>
        /// <param name="effectTargetDatas"></param>
        /// <param name="_selectPos"></param>
        /// <param name="_listPos"></param>
        /// <returns></returns>
        public int GetLegalPos_Troops(CombatEum.PlayerType playerType, EffectTargetData effectTargetDatas, List<int> _selectPos, out List<int> _listPos)
        {
            // Adds each card's remaining troop room for the feature parameter and lists its
            // position. Cards that cannot take troops, and empty slots, are skipped.
            _listPos = new List<int>();
            int _num = 0;
            for (int i = 0; i < _selectPos.Count; i++)
            {
                CombatCardChild cardChild = GetCardChild(playerType, _selectPos[i]);
                if (cardChild != null)
                {
                    if (cardChild.cardData.isAddForces())
                    {
                        int _mun = cardChild.GetResidueTroopsNum(effectTargetDatas.featureParam);
                        _num += _mun;
                        _listPos.Add(_selectPos[i]);
                    }
                }
            }
            return _num;
        }
        /// <summary>
        /// <para>
        /// 指定位置部队可被吸收状态
        /// </para>
        /// <para>合法的类型：</para>
        /// <para>需要选择己方（敌方）玩家</para>
        /// </summary>
        /// <param name="playerType"></param>
        /// <param name="effectTargetDatas"></param>
        /// <param name="_selectPos"></param>
        /// <param name="_listPos"></param>
        /// <returns></returns>
        public int GetLegalPos_ToTroops(CombatEum.PlayerType playerType, EffectTargetData effectTargetDatas, List<int> _selectPos, out List<int> _listPos)
        {
            // Same count for cards that can themselves become troop members.
            _listPos = new List<int>();
            int _num = 0;
            for (int i = 0; i < _selectPos.Count; i++)
            {
                CombatCardChild cardChild = GetCardChild(playerType, _selectPos[i]);
                if (cardChild != null)
                {
                    if (cardChild.cardData.isCanForces())
                    {
                        int _mun = cardChild.GetResidueTroopsNum(effectTargetDatas.featureParam);

                        _num += _mun;
                        _listPos.Add(_selectPos[i]);
                    }
                }
            }
            return _num;
        }
        /// <summary>
        /// 获取指定位置范围
        /// </summary>
        /// <param name="playerType"></param>
        /// <param name="_pos"></param>
        /// <param name="_selectType"></param>
        /// <returns></returns>
        public List<int> getSelectPos(CombatEum.PlayerType playerType, int _pos, string _selectType)
        {
            // Turns a shape name into a list of positions around _pos on one side. An empty shape
            // gives all ten positions.
            List<int> _selectPos = new List<int>();
            if (string.IsNullOrEmpty(_selectType))
            {
                for (int i = 0; i < posNumber; i++)
                {
                    _selectPos.Add(i + 1);
                }
                return _selectPos;
            }
            Transform[] _tranList = posList_self;
            if (playerType == CombatEum.PlayerType.other)
            {
                _tranList = posList_other;
            }
            if (_selectType == OrienType.around.ToString())
            {
                //瞄准己方卡牌-包括自己，如果连接庞大目标，只瞄准地块上的目标
                {
                    // around covers both rows of each lane within 1 of the folded lane, without
                    // _pos itself. Example: _pos 3 gives 2, 4, 7, 8 and 9.
                    int road = _pos;
                    if (road > 5)
                    {
                        road -= 5;
                    }
                    for (int i = 1; i <= _tranList.Length; i++)
                    {
                        if (i > 5)
                        {
                            int j = i - 5;
                            if (Math.Abs(road - j) <= 1)
                            {
                                _selectPos.Add(i);
                            }
                        }
                        else
                        {
                            if (Math.Abs(road - i) <= 1)
                            {
                                _selectPos.Add(i);
                            }
                        }
                    }
                    if (_selectPos.Contains(_pos))
                    {
                        _selectPos.Remove(_pos);
                    }
                }
            }
            else if (_selectType == OrienType.card_army_around.ToString())
            {
                // Same neighbourhood, but _pos is kept, and it is added at the end if the loop did
                // not produce it.
                int road = _pos;
                if (road > 5)
                {
                    road -= 5;
                }
                for (int i = 1; i <= _tranList.Length; i++)
                {
                    if (i > 5)
                    {
                        int j = i - 5;
                        if (Math.Abs(road - j) <= 1)
                        {
                            _selectPos.Add(i);
                        }
                    }
                    else
                    {
                        if (Math.Abs(road - i) <= 1)
                        {
                            _selectPos.Add(i);
                        }
                    }
                }
                if (!_selectPos.Contains(_pos))
                {
                    _selectPos.Add(_pos);
                }
            }
            else if (_selectType == OrienType.back.ToString())
            {
                //瞄准所有己方卡牌的后排
                for (int i = 1; i <= _tranList.Length; i++)
                {
                    // i % 5 % 2 is odd for 1, 3, 6 and 8, so those four positions are returned.
                    if (i % 5 % 2 != 0)
                    {
                        _selectPos.Add(i);
                    }
                }
            }
            else if (_selectType == OrienType.front.ToString())
            {
                //瞄准所有己方卡牌的前排
                for (int i = 1; i <= _tranList.Length; i++)
                {
                    // front gives positions 1 to 5.
                    if (i <= 5)
                    {
                        _selectPos.Add(i);
                    }
                }
            }
            else if (_selectType == OrienType.back.ToString())
            {
                for (int i = 1; i <= _tranList.Length; i++)
                {
                    if (i > 5)
                    {
                        _selectPos.Add(i);
                    }
                }
            }
            else if (_selectType == OrienType.left.ToString())
            {
                // left adds _pos - 1 unless _pos starts a row (1 or 6). right adds _pos + 1 unless
                // _pos ends a row (5 or 10). both applies each rule.
                if (_pos == 1 || _pos == 6)
                {

                }
                else
                {
                    //瞄准自己紧邻左侧的己方卡牌
                    _selectPos.Add(_pos - 1);
                }
            }
            else if (_selectType == OrienType.right.ToString())
            {
                if (_pos == 5 || _pos == 10)
                {

                }
                else
                {
                    //瞄准自己紧邻右侧的己方卡牌，即多选。
                    _selectPos.Add(_pos + 1);
                }
            }
            else if (_selectType == OrienType.both.ToString())
            {
                if (_pos == 1 || _pos == 6)
                {

                }
                else
                {
                    _selectPos.Add(_pos - 1);
                }
                if (_pos == 5 || _pos == 10)
                {

                }
                else
                {
                    _selectPos.Add(_pos + 1);
                }
            }
            return _selectPos;
        }
        /// <summary>
        /// 测试卡牌是否可以攻击当前位置单位
        /// </summary>
        /// <param name="_carddata"></param>
        /// <param name="_targetPos"></param>
        /// <returns></returns>
        public bool TestCanAttack(CardData _carddata, int _targetPos)
        {
            // Decides whether a card can attack an opponent position. Attack type "1" must stand
            // in the front row and "2" in the back. CardDataTool.IsCanAttackPos gives the base
            // answer. A back-row target with a card in front of it is refused unless the attacker
            // has LARGE and the target DEFEND. Without such a blocker, an ATK_COPY status adds the
            // conferring card's range. A TAUNT status allows any target with DEFEND.
            if (_carddata.attType == "1")
            {
                if (_carddata.fightSite > 5)
                {
                    return false;
                }
            }
            if (_carddata.attType == "2")
            {
                if (_carddata.fightSite <= 5)
                {
                    return false;
                }
            }
            bool _bool = false;
            bool isCan = CardDataTool.IsCanAttackPos(_carddata, _targetPos);
            int shieldStateType = -1;
            if (_targetPos > 5)
            {
                CombatCardChild _cardChild_big = GetCardChild(CombatEum.PlayerType.other, _targetPos - 5);

                CombatCardChild _cardChild = GetCardChild(CombatEum.PlayerType.other, _targetPos);
                if (_cardChild_big != null)
                {
                    _bool = true;
                    if (_carddata.isContainState((int)StateTypeBean.LARGE) && _cardChild.cardData.isContainState((int)StateTypeBean.DEFEND))
                    {
                        shieldStateType = (int)ShieldState.OBSTRUCTION;
                        isCan = true;
                    }
                    else
                    {
                        isCan = false;
                    }
                }
                else
                {
                    _bool = false;
                    shieldStateType = (int)ShieldState.OBSTRUCTION;
                }
            }
            if (!isCan && !_bool)
            {
                Lorlania.CardStatusShow conferCardData = _carddata.GetStatusData((int)StateTypeBean.ATK_COPY);
                if (conferCardData != null)
                {
                    CardData conferCard = FightStaticData.GetAllFightCard(conferCardData.Cid);
                    List<int> copyBackList = CardDataTool.GetAttackRange(conferCard, conferCard.fightSite);
                    if (copyBackList.Contains(_targetPos) && shieldStateType != 0)
                    {
                        isCan = true;
                    }
                }
            }
            if (!isCan)
            {
                Lorlania.CardStatusShow cardStatusShow = _carddata.GetStatusData((int)StateTypeBean.TAUNT);
                CombatCardChild _childData = GetCardChild(CombatEum.PlayerType.other, _targetPos);
                // "1041"
                if (cardStatusShow != null && _childData != null && _childData.cardData.isContainState((int)StateTypeBean.DEFEND))
                {
                    isCan = true;
                }
            }
            return isCan;
        }
        /// <summary>
        /// Returns the cards directly left and right of _site in the same row. The side from _uid
        /// only normalises the site; the lookups use GetCardFormPos with its default self side.
        /// Example: site 7 checks 6 and 8.
        /// </summary>
        public List<CombatCardChild> GetSiteBothCard(string _uid,int _site)
        {
            Debug.Log(" -------------- 两侧 检测 ------------ _site = " + _site);
            CombatEum.PlayerType playerType = CombatEum.PlayerType.self;
            if (_uid != GameStaticData.PlayerID)
            {
                playerType = CombatEum.PlayerType.other;
            }
            _site = CardDataTool.GetFightSite(_site, playerType);
            List<CombatCardChild> _list = new List<CombatCardChild>();
            int _tier = 0;
            if (_site > 5)
            {
                _tier += 5;
            }
            for (int i = 1; i <= 5; i++)
            {
                int _mSite = i + _tier;
                if (Math.Abs(_site - _mSite) == 1)
                {
                    Debug.Log(" -------------- 是两侧 ------------ _mSite = " + _mSite);
                    CombatCardChild _combatChild = GetCardFormPos(_mSite);
                    if (_combatChild != null)
                    {
                        _list.Add(_combatChild);
                    }
                }
            }
            Debug.Log(" -------------- 两侧 列表 ------------ _list = " + _list.Count);
            return _list;
        }
        /// <summary>
        /// A set clickItemEvent takes the click. Otherwise troop members are ignored, and top-level
        /// cards open their card info.
        /// </summary>
        public void SetOnClickItem(CombatCardChild _item)
        {
            if (clickItemEvent != null)
            {
                clickItemEvent(_item);
                return;
            }
            if (_item.ParentCardChild != null)
            {
                return;
            }
            if (combatManage != null)
            {
                combatManage.OpenCardInfo(_item.cardData);
            }
        }
        /// <summary>
        /// Shows the clicked card's troop list and replaces any list shown for another card;
        /// clicking the same card again keeps its list open.
        /// </summary>
        public void SetOnClickItem_Troops(CombatCardChild _item)
        {
            if (_item == null)
            {
                return;
            }
            Debug.Log(" ---------  点击场上卡牌的部队单位显示 -------- Name = " + _item.cardData.Name);
            if (selectCombatCard_Troops == null)
            {
                selectCombatCard_Troops = _item;
                selectCombatCard_Troops.TroopsListShow_Phone();
                return;
            }
            if (!ReferenceEquals(selectCombatCard_Troops, _item))
            {
                selectCombatCard_Troops.ResetTroopsShow();
                selectCombatCard_Troops = _item;
                selectCombatCard_Troops.TroopsListShow_Phone();
            }
        }
        /// <summary>
        /// Deselects the selected card and closes the open troop list. The background click set up
        /// in OnInit calls it.
        /// </summary>
        public void ClearSelectCard()
        {
            if (selectCombatCard != null)
            {
                selectCombatCard.SetSelect(false);
                selectCombatCard = null;
            }
            if (selectCombatCard_Troops != null)
            {
                selectCombatCard_Troops.ResetTroopsShow();
                selectCombatCard_Troops = null;
            }
        }
        /// <summary>
        /// Promotion effect under _tran. The prefab is loaded once and each instance lasts 2
        /// seconds.
        /// </summary>
        public void InsEff_Promotion(Transform _tran)
        {
            FightDebug.Log(" ////////////*************************** 实例晋升特效 ----------------- ");
            if (effobj_Promotion == null)
            {
                effobj_Promotion = Zero.ResMgr.Ins.Load<GameObject>("combat/model/epic_items.ab", "DoorwayGlowEntrance.prefab");
            }
            if (effobj_Promotion != null)
            {
                InsCardEff(_tran, effobj_Promotion, 2f);
            }
            else
            {
                FightDebug.Log("  修正特效缺失 ----------------- ");
            }
        }
        public void InsEff_Add(Transform _tran)
        {
            FightDebug.Log(" ////////////*************************** 添加修正特效 ----------------- ");
            if (effobj_Add == null)
            {
                effobj_Add = Zero.ResMgr.Ins.Load<GameObject>("combat/model/epic_items.ab", "CardAddBuff.prefab");
            }
        }
        /// <summary>
        /// Death visuals: first the secondary effect, then the main one, whose child cardImage (2)
        /// gets _cardIcon as _Tex_01. The transform values set afterwards replace InsCardEff's
        /// defaults.
        /// </summary>
        public void InsEff_Die(Transform _tran, Texture _cardIcon, Texture _kuang)
        {
            InsEff_Die_0(_tran);
            if (effobj_Die == null)
            {
                effobj_Die = Zero.ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "fx_dead.prefab");
            }
            if (effobj_Die != null)
            {
                GameObject _go = InsCardEff(_tran, effobj_Die, 3f);
                _go.transform.localScale = Vector3.one;
                _go.transform.localPosition = Vector3.up * 3;
                _go.transform.localEulerAngles = Vector3.right * 90;
                if (_go != null)
                {
                    _go.transform.Find("cardImage (2)").GetComponent<Renderer>().material.SetTexture("_Tex_01", _cardIcon);
                }
            }
            else
            {
                Debug.Log("  卡牌死亡缺失 ----------------- ");
            }
        }
        public void InsEff_Die_0(Transform _tran)
        {
            if (effobj_Die_E == null)
            {
                effobj_Die_E = Zero.ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "kapai_dead.prefab");
            }
            if (effobj_Die_E != null)
            {
                GameObject _go = InsCardEff(_tran, effobj_Die_E, 3f);
                _go.transform.localScale = Vector3.one;
                _go.transform.localEulerAngles = Vector3.right * 90;
                _go.transform.localPosition = new Vector3(-4, 34, 150);
            }
            else
            {
                Debug.Log("  修正特效缺失 -----------------  222 ");
            }
        }
        /// <summary>
        /// Spawns an effect under _tran at local zero, turned 180 degrees on x and scaled 0.3, and
        /// destroys it after _time. Returns null when either argument is null. Callers may change
        /// the transform afterwards.
        /// </summary>
        public GameObject InsCardEff(Transform _tran, GameObject _effObj, float _time)
        {
            FightDebug.Log(" ////////////*************************** 实例特效 ----------------- _tran = " + _tran);
            FightDebug.Log(" ////////////*************************** 实例特效 ----------------- _effObj = " + _effObj);
            if (_tran == null)
            {
                return null;
            }
            if (_effObj == null)
            {
                return null;
            }
            GameObject _go = GameObject.Instantiate(_effObj);
            _go.transform.parent = _tran;
            _go.transform.localPosition = Vector3.zero;
            _go.transform.localEulerAngles = Vector3.right * 180;
            _go.transform.localScale = Vector3.one * 0.3f;
            GameObject.Destroy(_go, _time);
            return _go;
        }


        /// <summary>
        /// Big cards by key. On the self side the keys are the folded lane and lane + 5, both
        /// pointing to the same view; SetCardToBattle on the opponent side uses the position and
        /// position + 5.
        /// </summary>
        [LabelText("现存的，未死亡的，大卡池子")]
        public Dictionary<int, CombatCardChild> cardList_big_self = new Dictionary<int, CombatCardChild>();
        [LabelText("现存的，未死亡的，大卡池子")]
        public Dictionary<int, CombatCardChild> cardList_big_other = new Dictionary<int, CombatCardChild>();

        /// <summary>
        /// 现存的，未死亡的，普通卡池子
        /// </summary>
        [LabelText("现存的，未死亡的，普通卡池子")]
        public Dictionary<int, CombatCardChild> cardList_self = new Dictionary<int, CombatCardChild>();
        /// <summary>
        /// Keys are local positions 1..10. An empty slot usually has no key, and several methods
        /// skip null values.
        /// </summary>
        [LabelText("现存的，未死亡的，普通卡池子")]
        public Dictionary<int, CombatCardChild> cardList_other = new Dictionary<int, CombatCardChild>();


        /// <summary>
        /// 全路径对应的位置
        /// </summary>
        [LabelText("全路径对应的位置")]
        public Dictionary<int, CombatPosItem> posItem_self = new Dictionary<int, CombatPosItem>();
        /// <summary>
        /// Regular position items keyed 1..10, filled once in OnInit.
        /// </summary>
        [LabelText("全路径对应的位置")]
        public Dictionary<int, CombatPosItem> posItem_other = new Dictionary<int, CombatPosItem>();

        /// <summary>
        /// Big position items keyed by lane 1..5.
        /// </summary>
        [LabelText("大单位的全路径对应的位置")]
        public Dictionary<int, CombatPosItem> posItem_self_big = new Dictionary<int, CombatPosItem>();
        [LabelText("大单位的全路径对应的位置")]
        public Dictionary<int, CombatPosItem> posItem_other_big = new Dictionary<int, CombatPosItem>();
        private int currAtkRangeSite = -1;
        /// <summary>
        /// Last target given to SetAttackIcon_Atk, used to skip repeated updates for the same
        /// target; CloseAtkIcon sets it back to -1.
        /// </summary>
        private int currAtkTargetSite = -1;

        /// <summary>
        /// 阻挡的卡牌
        /// </summary>
        [LabelText("阻挡的卡牌")]
        public List<CombatCardChild> list_blockCard = new List<CombatCardChild>();
        /// <summary>
        /// 显示攻击图标
        /// </summary>
        private List<CombatCardChild> atkIconList = new List<CombatCardChild>();
        /// <summary>
        /// Fade tweens started by CloseBlockArrow; the next call kills and clears them.
        /// </summary>
        [LabelText("矩阵动画")]
        public List<Tween> matAnimTween = new List<Tween>();
        private GameObject obj_tiredTishi;
        /// <summary>
        /// Tired hints keyed by position. They are reused with SetActive rather than created again.
        /// </summary>
        [LabelText("显示困顿提示列表")]
        public Dictionary<int, GameObject> tiredList_tishi = new Dictionary<int, GameObject>();
        [LabelText("显示困顿提示列表_大")]
        public Dictionary<int, GameObject> tiredList_tishi_big = new Dictionary<int, GameObject>();
        [LabelText("显示困顿提示列表")]
        public Dictionary<int, GameObject> tiredList_tishi_other = new Dictionary<int, GameObject>();
        [LabelText("显示困顿提示列表_大")]
        public Dictionary<int, GameObject> tiredList_tishi_other_big = new Dictionary<int, GameObject>();
        /// <summary>
        /// Adds each card once, and creates the list again when it is null.
        /// </summary>
        public void AddBlockCardList(CombatCardChild _cardItem)
        {
            if (list_blockCard == null)
            {
                list_blockCard = new List<CombatCardChild>();
            }
            if (!list_blockCard.Contains(_cardItem))
            {
                list_blockCard.Add(_cardItem);
            }
        }
        /// <summary>
        /// Plays each block card's return animation, then empties the list.
        /// </summary>
        public void BlockCardBack()
        {
            if (list_blockCard == null)
            {
                return;
            }
            for (int i = 0; i < list_blockCard.Count; i++)
            {
                list_blockCard[i].BlockAnim_Back(true);
            }
            list_blockCard.Clear();
        }
        /// <summary>
        /// Keeps GetSiteBothCard's neighbours that have the Block trait and are in the NoTried
        /// state.
        /// </summary>
        public List<CombatCardChild> BlockCardList(string _uid, int _site)
        {
            Debug.Log(" ----------------- 获取阻挡卡牌列表 ------------- _site = " + _site);
            List<CombatCardChild> _list = new List<CombatCardChild>();
            List<CombatCardChild> __list = GetSiteBothCard(_uid, _site);
            for (int i = 0; i < __list.Count; i++)
            {
                // "3"
                if (__list[i].cardData.isContainTrait("" + (int)TraitBaen.Block) && __list[i].cardData.tiredState == (int)CardInFightTipedState.NoTried)
                {
                    _list.Add(__list[i]);
                }
            }
            Debug.Log(" -------------- 获取阻挡卡牌列表 ------------ _list = " + _list.Count);
            return _list;
        }
        /// <summary>
        /// 设置箭头位置
        /// </summary>
        /// <param name="_playerType"></param>
        /// <param name="_pos"></param>
        /// <param name="_targetPos"></param>
        /// <param name="_isShow"></param>
        public void SetPosArrowShow(CombatEum.PlayerType _playerType, int _pos, int _targetPos, bool _isShow)
        {
            // Fades in the block arrow between _pos and the target. A target to the right uses
            // arrow _pos - 1 and one to the left arrow _pos - 2. The sign of the x scale encodes
            // the direction and is flipped for the opponent. Example for self: _pos 3 with target
            // 4 uses arrow index 2 with x -0.34; target 2 uses index 1 with x 0.34.
            _targetPos = CardDataTool.GetFightSite(_targetPos, _playerType);
            Transform[] blockPos = blockPos_self;
            if (_playerType == CombatEum.PlayerType.other)
            {
                blockPos = blockPos_other;
            }
            if (_pos > blockPos.Length)
            {
                return;
            }
            Vector3 _scale = Vector3.one * 0.34f;
            int _index = 1;
            if (_pos < _targetPos)
            {
                _index = 1;
            }
            else
            {
                _index = -1;
            }
            Transform _tran = blockPos[_pos - 1];
            if (_index < 0)
            {
                _tran = blockPos[_pos - 2];
            }
            if (_playerType == CombatEum.PlayerType.other)
            {
                _index *= -1;
            }
            _scale.x *= -_index;
            _tran.localScale = _scale;
            ImageAnim(_tran, true, true, 0.6f);
        }
        /// <summary>
        /// Kills earlier fade tweens, then fades out the self arrows that are active. Opponent
        /// arrows are not touched.
        /// </summary>
        public void CloseBlockArrow(bool _isAnim = true)
        {
            if (matAnimTween != null)
            {
                for (int j = 0; j < matAnimTween.Count; j++)
                {
                    matAnimTween[j].Kill();
                }
                matAnimTween.Clear();
            }
            for (int i = 0; i < blockPos_self.Length; i++)
            {
                if (blockPos_self[i].gameObject.activeInHierarchy)
                {
                    matAnimTween.Add(ImageAnim(blockPos_self[i], false, _isAnim, 0.4f));
                }

            }
        }
        /// <summary>
        /// 发光特效动态显示
        /// </summary>
        /// <param name="_tran"></param>
        /// <param name="_isShow"></param>
        /// <param name="_isAnim"></param>
        /// <param name="_animTime"></param>
        /// <returns></returns>
        private Sequence MatAnim(Transform _tran, bool _isShow, bool _isAnim, float _animTime = 1f)
        {
            // Fades a renderer's _Alpha to 1 or 0. Without animation the object is toggled and
            // _Alpha is set to 1. With animation, a shown object starts at 0 and is made active,
            // and on completion the active state and final value are set. Returns null when no
            // tween was made.
            Sequence tween = null;
            if (_tran == null)
            {
                return tween;
            }
            Renderer _mr = _tran.GetComponent<Renderer>();
            Material _mat = _mr.material;

            if (!_isAnim)
            {
                _tran.gameObject.SetActive(_isShow);
                _mat.SetFloat("_Alpha", 1);
            }
            else
            {
                if (_isShow)
                {
                    _mat.SetFloat("_Alpha", 0);
                    _tran.gameObject.SetActive(_isShow);
                }
                float currNum = _mat.GetFloat("_Alpha");
                float _toValue = _isShow ? 1 : 0;
                if (_mat != null)
                {
                    tween = DOTween.Sequence();
                    tween.Append(DOTween.To(
                        value =>
                        {
                            _mat.SetFloat("_Alpha", value);
                        }, currNum, _toValue, _animTime));
                    tween.onComplete = delegate ()
                    {
                        _tran.gameObject.SetActive(_isShow);
                        _mat.SetFloat("_Alpha", _toValue);
                    };
                }
            }
            _mat.DOColor(Color.white, 1);
            return tween;
        }
        /// <summary>
        /// 发光特效动态显示
        /// </summary>
        /// <param name="_tran"></param>
        /// <param name="_isShow"></param>
        /// <param name="_isAnim"></param>
        /// <param name="_animTime"></param>
        /// <param name="_toAlpha"></param>
        /// <returns></returns>
        public Tween MatColorAnim(Transform _tran, bool _isShow, bool _isAnim, float _animTime = 1f, float _toAlpha = 1)
        {
            // Same pattern on the alpha of _MainColor, fading to _toAlpha when showing and to 0
            // when hiding.
            Sequence tween = null;
            if (_tran == null)
            {
                return tween;
            }
            Renderer _mr = _tran.GetComponent<Renderer>();
            Material _mat = _mr.material;
            Color _color = _mat.GetColor("_MainColor");
            if (!_isAnim)
            {
                _tran.gameObject.SetActive(_isShow);
                if (_isShow)
                {
                    _color.a = _toAlpha;
                }
                _mat.SetColor("_MainColor", _color);
            }
            else
            {
                if (_isShow)
                {
                    if (_isShow)
                    {
                        _color.a = 0;
                    }
                    _mat.color = _color;
                    _tran.gameObject.SetActive(_isShow);
                }
                float currNum = _color.a;
                float _toValue = _isShow ? _toAlpha : 0;
                if (_mat != null)
                {
                    tween = DOTween.Sequence();
                    tween.Append(DOTween.To(
                        value =>
                        {
                            _color.a = value;
                            _mat.SetColor("_MainColor", _color);
                        }, currNum, _toValue, _animTime));
                    tween.onComplete = delegate ()
                    {
                        _tran.gameObject.SetActive(_isShow);
                        _color.a = _toValue;
                        _mat.SetColor("_MainColor", _color);
                    };
                }
            }
            return tween;
        }
        /// <summary>
        /// 发光特效动态显示
        /// </summary>
        /// <param name="_tran"></param>
        /// <param name="_isShow"></param>
        /// <param name="_isAnim"></param>
        /// <param name="_animTime"></param>
        /// <returns></returns>
        public Tween ImageAnim(Transform _tran, bool _isShow, bool _isAnim, float _animTime = 1f)
        {
            // UI version: fades an Image with DOFade and sets the active state on completion. A
            // hide without animation keeps the current alpha.
            Tween tween = null;
            if (_tran == null)
            {
                return tween;
            }
            Image _img = _tran.GetComponent<Image>();
            Color _color = _img.color;
            if (!_isAnim)
            {
                _tran.gameObject.SetActive(_isShow);
                if (_isShow)
                {
                    _color.a = 1;
                }
                _img.color = _color;
            }
            else
            {
                if (_isShow)
                {
                    if (_isShow)
                    {
                        _color.a = 0;
                    }
                    _img.color = _color;
                    _tran.gameObject.SetActive(_isShow);
                }
                float _toValue = _isShow ? 1 : 0;
                tween = _img.DOFade(_toValue, _animTime);
                tween.onComplete = delegate ()
                {
                    _tran.gameObject.SetActive(_isShow);
                };
            }
            return tween;
        }
        /// <summary>
        /// Marks what a field card can attack from _site and returns the opponent positions with
        /// living targets. Troop members, and cards in the wrong row for their attack type, return
        /// null. The range from CardDataTool is extended by an ATK_COPY card's range and, with
        /// TAUNT, by every DEFEND target. Each target gets an icon and a link. Odd-lane back
        /// positions with no living card show the player attack icon.
        /// </summary>
        public List<int> SetAttackIcon(CombatCardChild _combatChild, int _site)
        {
            if (_combatChild == null)
            {
                return null;
            }
            if (_combatChild.ParentCardChild != null)
            {
                return null;
            }
            int _type = 0;
            if (_combatChild.cardData.attType == "1")
            {
                if (_site > 5)
                {
                    return null;
                }
                _type = (int)AreaBean.CanMove;
            }
            else
            {
                if (_site <= 5)
                {
                    return null;
                }
                _type = (int)AreaBean.Attack;
            }
            List<int> _list = CardDataTool.GetAttackRange(_combatChild.cardData, _site);
            // 支线检测
            if (_combatChild.cardData.isContainState((int)StateTypeBean.ATK_COPY))
            {
                Lorlania.CardStatusShow conferCardData = _combatChild.cardData.GetStatusData((int)StateTypeBean.ATK_COPY);
                if (conferCardData != null)
                {
                    CardData conferCard = FightStaticData.GetAllFightCard(conferCardData.Cid);
                    List<int> copyBackList = CardDataTool.GetAttackRange(conferCard, conferCard.fightSite);
                    for (int i = 0; i < copyBackList.Count; i++)
                    {
                        _list.Add(copyBackList[i]);
                    }
                }
            }
            if (_combatChild.cardData.GetStatusData((int)StateTypeBean.TAUNT) != null)
            {
                for (int i = 0; i < posNumber; i++)
                {
                    int index = i + 1;
                    CombatCardChild _childData = GetCardChild(CombatEum.PlayerType.other, index);
                    // "1041"
                    if (_childData != null && _childData.cardData.isContainState((int)StateTypeBean.DEFEND))
                    {
                        if (!_list.Contains(index))
                        {
                            _list.Add(index);
                        }
                    }
                }
            }
            if (_list == null || _list.Count <= 0)
            {
                return null;
            }
            List<int> _RingiList = new List<int>();
            List<int> _AtkList_Area = new List<int>();
            for (int i = 0; i < _list.Count; i++)
            {
                int _targetPos = _list[i];
                // A back target is skipped when its front partner is already in _RingiList, which
                // happens only if the front position came earlier in the list.
                if (_targetPos > 5)
                {
                    int _dao = _targetPos - 5;
                    if (_RingiList.Contains(_dao))
                    {
                        continue;
                    }
                }
                // _miaodong from GetPosDir_Other is tested as 0, 1 or anything else; together with
                // the row it picks the link index.
                int _miaodong = CardDataTool.GetPosDir_Other(_site, _targetPos);
                CombatCardChild _child = GetCardChild(CombatEum.PlayerType.other, _targetPos);
                if (_child != null && !_child.cardData.IsDie())
                {
                    if (!_RingiList.Contains(_targetPos))
                    {
                        _RingiList.Add(_targetPos);
                    }
                    if (!atkIconList.Contains(_child))
                    {
                        atkIconList.Add(_child);
                    }
                    // Icon type: attack type "1" against type "1" uses Melee; every other pairing
                    // uses Far.
                    if (_combatChild.cardData.attType == "1")
                    {
                        if (_child.cardData.attType == "1")
                        {
                            _type = (int)AttackType.Melee;
                        }
                        else
                        {
                            _type = (int)AttackType.Far;
                        }
                    }
                    else
                    {
                        _type = (int)AttackType.Far;
                    }
                    _child.SetAttackIcon(_type);
                    if (posItem_other.ContainsKey(_targetPos) && FightStaticData.fightType != -1)
                    {
                        posItem_other[_targetPos].OpenAtkTip(_type);
                    }
                    // Front targets use links 3, 0 and 6, and back targets 4, 1 and 7, for
                    // _miaodong 0, 1 and any other value.
                    int _index = 999;
                    if (_targetPos <= 5)
                    {
                        if (_miaodong == 0)
                        {
                            _index = 3;
                        }
                        else if (_miaodong == 1)
                        {
                            _index = 0;
                        }
                        else
                        {
                            _index = 6;
                        }
                    }
                    else
                    {
                        if (_miaodong == 0)
                        {
                            _index = 4;
                        }
                        else if (_miaodong == 1)
                        {
                            _index = 1;
                        }
                        else
                        {
                            _index = 7;
                        }
                    }
                    _combatChild.ShowAtkLink(_index);
                    if (!_AtkList_Area.Contains(_miaodong))
                    {
                        _AtkList_Area.Add(_miaodong);
                    }
                }
                else if (!GameStaticData.IsWatchCombat && _targetPos > 5 && (_targetPos - 5) % 2 == 1)
                {
                    // Only positions 6, 8 and 10 reach this branch, and not while watching.
                    if (FightStaticData.fightType != -1)
                    {
                        SetPlayerAtkIcon(CombatEum.PlayerType.other, _targetPos);
                    }
                    if (_miaodong == 0)
                    {
                        _combatChild.ShowAtkLink((int)PosManage.mj);
                    }
                    else if (_miaodong == 1)
                    {
                        _combatChild.ShowAtkLink((int)PosManage.xz);
                    }
                    else
                    {
                        _combatChild.ShowAtkLink((int)PosManage.yz);
                    }
                    if (!_AtkList_Area.Contains(_miaodong))
                    {
                        _AtkList_Area.Add(_miaodong);
                    }
                }
            }
            // Tips for unused directions: 0 is always checked, 1 unless the site is 5 or 10, and
            // -1 unless the site is 1 or 6.
            if (!_AtkList_Area.Contains(0))
            {
                _combatChild.ShowAtkLink((int)AreTipType.NuLi);
            }
            switch (_site)
            {
                case 10:
                case 5:
                    break;
                default:
                    if (!_AtkList_Area.Contains(1))
                    {
                        _combatChild.ShowAtkLink((int)PosManage.YiDong);
                    }
                    break;
            }
            switch (_site)
            {
                case 6:
                case 1:
                    break;
                default:
                    if (!_AtkList_Area.Contains(-1))
                    {
                        _combatChild.ShowAtkLink((int)PosManage.YiYang);
                    }
                    break;
            }
            return _RingiList;
        }
        /// <summary>
        /// Updates the attack preview as the pointer target changes. The target is normalised, and
        /// a repeat of the current target is ignored. The hurt manager is created once and reset
        /// before each SetData. -1 clears the target and redraws ranges, 0 redraws ranges, and a
        /// real position computes attack, counter-attack when TestAtkBack allows, and traits before
        /// showing the numbers.
        /// </summary>
        public void SetAttackIcon_Atk(CombatCardChild _combatChild, int _site, int _toSite)
        {
            if (_combatChild == null)
            {
                return;
            }
            _toSite = CardDataTool.GetFightSite(_toSite, _combatChild.playerType);
            if (currAtkTargetSite != -1)
            {
                if (currAtkTargetSite == _toSite)
                {
                    return;
                }
            }
            if (hurtManage == null)
            {
                hurtManage = new CombatHurtManage(this);
            }
            else
            {
                hurtManage.CardShowClose();
                hurtManage.ResetData();
            }
            hurtManage.SetData(_combatChild, _site, _toSite, FightStaticData.currAktPlayerSite);
            if (_toSite == -1)
            {
                if (currAtkTargetSite == _toSite)
                {
                    return;
                }
                currAtkTargetSite = _toSite;
                SetAttackIcon(_combatChild, _site);
                RemoveAtkIcon(_combatChild);
            }
            else if (_toSite == 0)
            {
                currAtkTargetSite = _toSite;
                SetAttackIcon(_combatChild, _site);
            }
            else
            {
                hurtManage.CalculateAtkNumber();
                //流血、目标没有武装或者防御、攻击动作结束后，目标不死亡、或目标为英雄、或目标有“冥王礼炮”、弹射庞大伤害
                if (hurtManage.TestAtkBack())
                {
                    hurtManage.CalculateAtkBackNumber();
                }
                hurtManage.CalculateTraits();
                hurtManage.CardShowUpdate();
            }
        }
        /// <summary>
        /// Closes the preview and clears one card's icon. When atkIconList is empty it returns
        /// before clearing the icon.
        /// </summary>
        public void RemoveAtkIcon(CombatCardChild _combatCard)
        {
            if (hurtManage != null)
            {
                hurtManage.CardShowClose();
            }
            if (atkIconList == null || atkIconList.Count == 0)
            {
                return;
            }
            if (atkIconList.Contains(_combatCard))
            {
                atkIconList.Remove(_combatCard);
            }
            _combatCard.SetAttackIcon(-1);
        }
        /// <summary>
        /// Resets the current target, hides the opponent player icons and the preview, and clears
        /// every listed card icon and every opponent attack tip. atkIconList itself keeps its
        /// entries.
        /// </summary>
        public void CloseAtkIcon()
        {
            currAtkTargetSite = -1;
            ClosePlayerAtkIcon(CombatEum.PlayerType.other);
            if (hurtManage != null)
            {
                hurtManage.CardShowClose();
            }
            if (atkIconList == null || atkIconList.Count == 0)
            {
                return;
            }
            for (int i = 0; i < atkIconList.Count; i++)
            {
                atkIconList[i].SetAttackIcon(-1);
            }
            foreach (var item in posItem_other)
            {
                item.Value.CloseAtkTip();
            }
        }
        /// <summary>
        /// Type 2 selects the position item; any other type deselects it.
        /// </summary>
        public void SetPosArrowsShowType(CombatEum.PlayerType _playerType, int _pos, MoveDir _moveDir, int _type)
        {
            Dictionary<int, CombatPosItem> _dic;
            if (_playerType == CombatEum.PlayerType.self)
            {
                _dic = posItem_self;
            }
            else
            {
                _dic = posItem_other;
            }
            if (_dic == null)
            {
                return;
            }
            if (_dic.ContainsKey(_pos))
            {
                if (_type == 2)
                {
                    _dic[_pos].SetSelect(true);
                }
                else if (_type == 3)
                {
                    _dic[_pos].SetSelect(false);
                }
                else
                {
                    _dic[_pos].SetSelect(false);
                }
            }
        }
        /// <summary>
        /// With _isShow true, cards that can attack show their icon, with the flag true only when
        /// this side is the operating side, and other cards hide it. With _isShow false every icon
        /// is hidden.
        /// </summary>
        public void CardAttackEffUpdate(CombatEum.PlayerType _playerType, bool _isShow)
        {
            Dictionary<int, CombatCardChild> _dic = null;
            bool isShow = false;
            if (_playerType == CombatEum.PlayerType.self)
            {
                _dic = cardList_self;
                if (FightStaticData.operateType == CombatEum.PlayerType.self)
                {
                    isShow = true;
                }
            }
            else
            {
                _dic = cardList_other;
                if (FightStaticData.operateType == CombatEum.PlayerType.other)
                {
                    isShow = true;
                }
            }
            if (_dic == null)
            {
                return;
            }
            foreach (KeyValuePair<int, CombatCardChild> item in _dic)
            {
                if (_isShow)
                {
                    if (item.Value.IsCanAttack())
                    {
                        item.Value.AttackEffIconShow(isShow);
                    }
                    else
                    {
                        item.Value.AttackEffIconHide();
                    }
                }
                else
                {
                    item.Value.AttackEffIconHide();
                }
            }
        }
        /// <summary>
        /// Sets the novice tired flag on every card of both sides; clearing the flag also resets
        /// each card's tired state.
        /// </summary>
        public void SetNoviceTried(bool _tried)
        {
            if (cardList_self != null)
            {
                foreach (KeyValuePair<int, CombatCardChild> item in cardList_self)
                {
                    item.Value.SetNoviceTried(_tried);
                    if (!_tried)
                    {
                        item.Value.ResetTried();
                    }
                }
            }
            if (cardList_other != null)
            {
                foreach (KeyValuePair<int, CombatCardChild> item in cardList_other)
                {
                    item.Value.SetNoviceTried(_tried);
                    if (!_tried)
                    {
                        item.Value.ResetTried();
                    }
                }
            }

        }
        /// <summary>
        /// Sets isCanAttack on every card of the side. Self cards also get novice move state 1 when
        /// attacks are allowed and 2 otherwise.
        /// </summary>
        public void SetFightCard(CombatEum.PlayerType _playerType, bool _isCanAtk)
        {
            Debug.Log(" ---------- **************  SetFightCard ---- _playerType = " + _playerType);
            Debug.Log(" ---------- **************  SetFightCard ---- _isCanAtk = " + _isCanAtk);
            if (_playerType == CombatEum.PlayerType.self)
            {
                foreach (var item in cardList_self)
                {
                    item.Value.isCanAttack = _isCanAtk;
                    item.Value.SetCanMove_Novice(_isCanAtk ? 1 : 2);
                }
            }
            else
            {
                foreach (var item in cardList_other)
                {
                    item.Value.isCanAttack = _isCanAtk;
                }
            }
        }
        /// <summary>
        /// 创建困顿提示
        /// </summary>
        public void FightTiredInit()
        {
            // Shows a tired hint over each self card whose IsTried is false and hides it for the
            // others. Each hint is created once and then reused by its key. The big map holds each
            // big card under two keys, so a big card gets a hint for each key.
            if (obj_tiredTishi == null)
            {
                obj_tiredTishi = Zero.ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "fx_tishi_01.prefab");
            }
            foreach (var item in cardList_self)
            {
                if (item.Value != null)
                {
                    int _pos = item.Key;
                    if (!item.Value.IsTried())
                    {
                        if (tiredList_tishi.ContainsKey(_pos))
                        {
                            tiredList_tishi[_pos].SetActive(true);
                            continue;
                        }
                        GameObject _tiredTishi = GameObject.Instantiate(obj_tiredTishi, item.Value.transform.parent);
                        _tiredTishi.transform.localEulerAngles = Vector3.zero;
                        _tiredTishi.transform.localPosition = new Vector3(0, -8, 8);
                        tiredList_tishi.Add(item.Key, _tiredTishi);
                    }
                    else
                    {
                        if (tiredList_tishi.ContainsKey(_pos))
                        {
                            tiredList_tishi[_pos].SetActive(false);
                        }
                    }
                }
            }
            foreach (var item in cardList_big_self)
            {
                if (item.Value != null)
                {
                    int _pos = item.Key;
                    if (!item.Value.IsTried())
                    {
                        if (tiredList_tishi_big.ContainsKey(_pos))
                        {
                            tiredList_tishi_big[_pos].SetActive(true);
                            continue;
                        }
                        GameObject _tiredTishi = GameObject.Instantiate(obj_tiredTishi, item.Value.transform.parent);
                        _tiredTishi.transform.localEulerAngles = Vector3.zero;
                        _tiredTishi.transform.localPosition = new Vector3(0, -8, 8);
                        tiredList_tishi_big.Add(item.Key, _tiredTishi);
                    }
                    else
                    {
                        if (tiredList_tishi_big.ContainsKey(_pos))
                        {
                            tiredList_tishi_big[_pos].SetActive(false);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 创建困顿提示
        /// </summary>
        public void FightTiredInit(CombatEum.PlayerType playerType, int _pos, bool _isBig = false)
        {
            // Shows or creates one hint at the slot that GetPosTransform resolves. Hints are keyed
            // by the raw _pos in the side's regular or big dictionary.
            if (obj_tiredTishi == null)
            {
                obj_tiredTishi = Zero.ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "fx_tishi_01.prefab");
            }
            Transform _tran = GetPosTransform(playerType, _pos, _isBig);
            Dictionary<int, GameObject> _dic = null;
            Dictionary<int, GameObject> _dic_big = null;
            GameObject _tiredTishi;
            if (playerType == CombatEum.PlayerType.self)
            {
                if (!_isBig)
                {
                    _dic = tiredList_tishi;
                }
                else
                {
                    _dic = tiredList_tishi_big;
                }

                if (_dic.ContainsKey(_pos))
                {
                    _dic[_pos].SetActive(true);
                    return;
                }
                _tiredTishi = GameObject.Instantiate(obj_tiredTishi, _tran);
                _tiredTishi.transform.localEulerAngles = Vector3.zero;
                _tiredTishi.transform.localPosition = new Vector3(0, -8, 8);
                _tiredTishi.SetActive(true);
                _dic.Add(_pos, _tiredTishi);
            }
            else
            {
                if (!_isBig)
                {
                    _dic = tiredList_tishi_other;
                }
                else
                {
                    _dic = tiredList_tishi_other_big;
                }
                if (_dic.ContainsKey(_pos))
                {
                    _dic[_pos].SetActive(true);
                    return;
                }
                _tiredTishi = GameObject.Instantiate(obj_tiredTishi, _tran);
                _tiredTishi.transform.localEulerAngles = Vector3.zero;
                _tiredTishi.transform.localPosition = new Vector3(0, -8, 8);
                _tiredTishi.SetActive(true);
                _dic.Add(_pos, _tiredTishi);
            }
        }
        /// <summary>
        /// 隐藏困顿提示
        /// </summary>
        public void HideFightTired()
        {
            // Hides every hint in the four dictionaries without destroying any of them.
            foreach (var item in tiredList_tishi)
            {
                if (item.Value != null)
                {
                    item.Value.SetActive(false);
                }
            }
            foreach (var item in tiredList_tishi_big)
            {
                if (item.Value != null)
                {
                    item.Value.SetActive(false);
                }
            }

            foreach (var item in tiredList_tishi_other)
            {
                if (item.Value != null)
                {
                    item.Value.SetActive(false);
                }
            }
            foreach (var item in tiredList_tishi_other_big)
            {
                if (item.Value != null)
                {
                    item.Value.SetActive(false);
                }
            }
        }
        /// <summary>
        /// 隐藏特定的困顿提示
        /// </summary>
        /// <param name="playerType"></param>
        /// <param name="_pos"></param>
        public void HideFightTired(CombatEum.PlayerType playerType, int _pos)
        {
            // Hides the hint at _pos in both the regular and the big dictionary of the side.
            if (playerType == CombatEum.PlayerType.self)
            {
                if (tiredList_tishi.ContainsKey(_pos))
                {
                    tiredList_tishi[_pos].SetActive(false);
                }
                if (tiredList_tishi_big.ContainsKey(_pos))
                {
                    tiredList_tishi_big[_pos].SetActive(false);
                }
            }
            else
            {
                if (tiredList_tishi_other.ContainsKey(_pos))
                {
                    tiredList_tishi_other[_pos].SetActive(false);
                }
                if (tiredList_tishi_other_big.ContainsKey(_pos))
                {
                    tiredList_tishi_other_big[_pos].SetActive(false);
                }
            }
        }
    }
}
