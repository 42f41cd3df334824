/*
 * Runs one card that sits on the combat field. It builds the card's view from card data, keeps its
 * status icons and effect buttons current, and turns pointer input into moves, troop joins,
 * attacks and info popups. OnInit registers pointer listeners that feed OnBeginDrag, OnDrag and
 * OnEndDrag. Each of these branches on FightStaticData.GameState: at 7 it raycasts for an attack
 * target and sends an attack trigger, and below 6 it raycasts for a field or troops slot and
 * finishes in CardMoveManage. A card can also live inside another card's troopsList, where it
 * points back through ParentCardChild and its parent shrinks, positions and orders it. Most
 * decisions read shared static state in FightStaticData and CombatManage.Self, and
 * CombatManage_Novice.Self is used in place of CombatManage.Self wherever the latter is absent.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Lorlania;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Zero;
using BrinoVex;
using Random = UnityEngine.Random;
using Sequence = DG.Tweening.Sequence;

namespace GalneDor
{
    public class CombatCardChild : SectorItem_Base
    {
        /// <summary>
        /// Taken from the data object passed to OnInit. Nearly every field query goes through it:
        /// slot lookups, attack icons, troop highlights and move arrows.
        /// </summary>
        private CombatDataManage combatDataManage;

        /// <summary>
        /// Effect buttons keyed by effect id. SetEffData fills it only when the card has a
        /// non-empty EffectId, so it can stay null; most lookups below check for that first.
        /// </summary>
        private Dictionary<int, CombatCardChild_EffItem> effObjList;

        /// <summary>
        /// Non-null only while this card is a member of another card's troops. SetTroops and
        /// SetTroopsData set it, and RemoveFromParent clears it.
        /// </summary>
        public CombatCardChild ParentCardChild;

        public CombatEum.PlayerType playerType;
        /// <summary>
        /// Field slot of this card. Troop members get -1, and many paths require posIndex &gt; 0
        /// before they act. Slots above 5 and slots 1 to 5 are treated differently by the attType
        /// checks in OnBeginDrag and AttackEffIconShow.
        /// </summary>
        public int posIndex;

        /// <summary>
        /// 1-based position inside the parent's troopsList. TroopsShowUpdate sets it to i + 1 for
        /// list index i, and SetOldPos uses it to put a dropped member back where it was.
        /// </summary>
        public int posIndex_troops;

        public Transform tran_hint_atk;
        public Transform tran_hint_hp;

        public Transform tran_hint_cardInfo;

        public Transform tran_hint_attType;
        public Transform tran_hint_xdw;

        public Transform tran_TroopsList = null;

        public Transform tran_StateList = null;

        /// <summary>
        /// Recomputed at the start of each attack drag. Any failed check in OnBeginDrag clears it,
        /// which makes OnDrag and OnEndDrag stop early for the rest of that drag.
        /// </summary>
        public bool isCanAttack = true;

        private Transform tran_combatCard;

        private Transform tran_cardBox;

        private Transform tran_cardBox_1;

        private Transform tran_cardMian;

        private Transform tran_shadow;

        private Transform CombatCard_MultipleS;

        private Transform tran_click;

        private Transform tran_list_eff;

        private GameObject tran_btn_effItem;

        protected Transform tran_cardLevel;
        protected Transform tran_img_levelIcon;
        protected Transform tran_text_levelName;

        protected CanvasGroup canvasGroup_level;
        protected Image img_levelIcon;
        protected TextMeshProUGUI text_levelName;

        protected Transform tran_img_atkicon;
        protected SpriteRenderer sprite_atkIcon;

        private Transform tran_list_traitIcon;

        private SpriteRenderer sprite_eff;

        private CanvasGroup[] canvasList;

        private Material mat_cardIcon;

        private Material mat_cardBox;

        private Material mat_shadow;

        private Transform tran_img_type;

        private SpriteRenderer sprite_atkType;

        private Transform tran_cardBox_T;

        private Transform tran_CardUITroops;

        private Transform tran_text_atk_T;

        private Transform tran_text_hp_T;

        private TextMeshPro text_atk_troops;

        private TextMeshPro text_hp_troops;

        private Image img_cardIcon;

        private GameObject obj_atkLint_prafab;

        private GameObject obj_atkLint;

        private GameObject obj_tiredEff_prafab;

        private GameObject obj_tiredEff;

        private Transform fx_chupengfankui;

        /// <summary>
        /// Seconds the pointer must rest, counted by OnUpdate, before the info panel opens after a
        /// move drag.
        /// </summary>
        private float stayTime = 0.4f;

        public bool isBeginDrag;

        public bool isOpenCardInfo;

        private bool isTimer;

        /// <summary>
        /// Set at the end of a move drag. It arms the OnUpdate hover timer, and ShowCardInfo
        /// disarms it.
        /// </summary>
        private bool isStartTimer;

        private float addTime;

        /// <summary>
        /// Cleared when OnBeginDrag refuses an attack because of attack type or state 1029.
        /// OnEndDrag then skips the out-of-range hint, since the player has already seen a reason.
        /// </summary>
        private bool isCanAttack_hint = true;

        /// <summary>
        /// Result of the last TestCanAttack during target aiming. OnEndDrag shows the range hint
        /// only when this is false.
        /// </summary>
        private bool isAttackRange = true;

        private AttackData currAttackData;

        /// <summary>
        /// Enemy card currently locked by RayHit_Select, or null when aiming at nothing or at the
        /// enemy player.
        /// </summary>
        private CombatCardChild selectCardItem;

        private CombatCardChild selectCardItem_old;

        /// <summary>
        /// Target chosen while aiming: 0 means the enemy player, a positive value is an enemy slot,
        /// and -1 means no valid target.
        /// </summary>
        private int selectPos;

        private CombatCardChild selectCardItem_hint;

        private int selectPos_hint;

        /// <summary>
        /// Damage queued by SetHurtList and summed and cleared by HurtCompute, so several hits in
        /// one exchange apply as a single health change.
        /// </summary>
        private List<Hurt> _hurtList = new List<Hurt>();

        /// <summary>
        /// Shared delay of 0.4 s. It is both the long-press time before info opens in OnPointerDown
        /// and the double-tap window in OnClick_Select.
        /// </summary>
        private float _clickTime = 0.4f;

        /// <summary>
        /// Slot whose arrow RayHit_Troops last set to the valid style, so that arrow can be reset
        /// when the pointer moves on. -1 means none.
        /// </summary>
        private int oldSelsctPos = -1;

        public List<string> troopsListStr = new List<string>();

        /// <summary>
        /// Ordered troop members. Order decides position, draw order and the list sent to the
        /// server by TroopsListSort.
        /// </summary>
        public List<CombatCardChild> troopsList = new List<CombatCardChild>();

        /// <summary>
        /// Vertical spacing unit used by GetTroopsPos.
        /// </summary>
        private float delatNum_troops = 2.4f;

        public List<string> promotionListStr = new List<string>();

        private bool isBlockState;

        /// <summary>
        /// When true, OnEndDrag skips the pre-attack effect flow and attacks directly. Set from
        /// status entries whose activation parameters contain "1015", and from isContainState(1015)
        /// in CardDataUpdate.
        /// </summary>
        public bool isIgnoreSacrifice;

        private float animTime = 0.2f;

        /// <summary>
        /// Amount SetOrderLayerUp adds to every collected renderer's sorting order. The addition is
        /// not undone, so each call raises the orders by another 30.
        /// </summary>
        public int OperateOrderLayer = 30;

        /// <summary>
        /// Status icons shown on the card. SetCardStateShow reuses them by position, and AddState
        /// appends to them.
        /// </summary>
        public List<UI_StateItem> list_state;

        public List<CardStatusShow> list_StateShow;

        public GameObject obj_stateItem;

        public CombatCardTraitManage traitManage;

        public UnityEngine.Rendering.SortingGroup sortingGroup_card;
        public UnityEngine.Rendering.SortingGroup sortingGroup_cardUI;

        public CombatCardTroopsManage cardTroopsManage;

        /// <summary>
        /// When true, AttackEffIconShow shows no attack icon. SetNoviceTried pushes the value down
        /// to troop members.
        /// </summary>
        public bool noviceTried;

        private float colorAnimTime = 0.4f;

        /// <summary>
        /// Pending long-press call from OnPointerDown. Pointer up and drag begin kill it so a short
        /// tap does not open the info panel.
        /// </summary>
        private Tween tween_mouseDown;

        /// <summary>
        /// Slot the novice flow allows as a target. RayHit_Select only locks an enemy card at this
        /// slot unless NovivePlayerAttack is set.
        /// </summary>
        public int noviceTargetPos = -1;
        private GameObject obj_zengyi;

        private Texture texture_icon;

        private Texture texture_kuang;

        private Texture texture_kuang_shader;

        private Tween tween_atkIcon;
        private bool isTried = false;

        /// <summary>
        /// Brightness tween from CardIconAnim. It is killed before a new one starts, so tired and
        /// untired transitions cannot fight over the material colour.
        /// </summary>
        private Sequence _sequence;

        public bool isAttackCard;
        /// <summary>
        /// Set by HurtCompute when any queued hurt has State 2. Once set, BlockAnim_Back no longer
        /// returns the card to its slot.
        /// </summary>
        public bool isDie;
        /// <summary>
        /// First-tap flag for the phone double-tap in OnClick_Select. _tweenClick clears it after
        /// _clickTime.
        /// </summary>
        private bool _isFirClick;
        private Tween _tweenClick;

        private Tween tween_troopsShow;

        /// <summary>
        /// 0 = full card, 1 = half view. ShowUpdate returns at once when asked for the current
        /// type, so the starting value 0 makes the first ShowUpdate(0) do nothing.
        /// </summary>
        private int curShowType;

        private const int GameMaxTroopsNum = 5;
        private Sequence sequence_troops = null;

        public SpriteRenderer[] spriteList;

        public TextMeshPro[] textMeshList;

        public TMP_SubMesh[] textSubMeshList;

        public Animator anim;

        public GameObject objEff_attack_0;

        public GameObject objEff_attack_1;

        public GameObject objEff_attack_2;

        private GameObject eff_Injured;

        /// <summary>
        /// Attack indicator effect. AttackEffIconShow creates it; AttackIconDes, SetTried,
        /// CardDataDestroy and InsEff_AttackPlayer destroy it and null this field.
        /// </summary>
        public Eff_CardEffShoot eff_attackIcon;

        /// <summary>
        /// Current show alpha (0 hidden, 1 shown). It is the start value of the next animated
        /// SetCardShowAnim.
        /// </summary>
        public float currNum;

        private Sequence colorTween;

        private Sequence showTween;

        /// <summary>
        /// CardOrderUpdate sets each sorting group's order to its base plus its add value. The card
        /// UI base starts at 1, so the UI stays above the card model.
        /// </summary>
        private int _baseOrder_card;

        private int addOrder_card;

        private int _baseOrder_cardUI = 1;

        private int addOrder_cardUI = 1;

        private Transform tran_flashcard;

        private Transform fx_jiarubudui_1;

        private Transform fx_jiarubudui_2;

        private Sequence sequence_troopsAnim;

        /// <summary>
        /// One-shot click handler. OnClick_Select calls it instead of normal selection and then
        /// clears it.
        /// </summary>
        public Action event_noviceClick;

        /// <summary>
        /// Sets the novice tired flag on this card and, through SetNoviceTried, on every troop
        /// member.
        /// </summary>
        public void SetNoviceTried(bool _tried)
        {
            noviceTried = _tried;

            if (troopsList != null)
            {
                for (var i = 0; i < troopsList.Count; i++)
                {
                    troopsList[i].SetNoviceTried(_tried);
                }
            }
        }


        protected override void InitData()
        {
            // Caches the components the rest of the class uses. It also creates the selection
            // frame and tired effect once each: a prefab is only instantiated while its target
            // field is still empty, so repeated calls do not duplicate them.
            rectTran = transform.GetComponent<RectTransform>();

            img_eff = tran_img_eff.GetComponent<Image>();

            sprite_eff = tran_img_eff.GetComponent<SpriteRenderer>();


            text_atk = tran_text_atk.GetComponent<TextMeshProUGUI>();
            text_hp = tran_text_hp.GetComponent<TextMeshProUGUI>();
            mat_cardIcon = tran_cardMian.GetComponent<MeshRenderer>().material;
            mat_cardBox = tran_cardBox.GetComponent<MeshRenderer>().material;
            mat_shadow = tran_shadow.GetComponent<MeshRenderer>().material;
            canvasList = transform.GetComponentsInChildren<CanvasGroup>();
            mat_kuang_eff = tran_kuang_eff.GetComponent<MeshRenderer>().material;

            canvasGroup_level = tran_cardLevel.GetComponent<CanvasGroup>();
            img_levelIcon = tran_img_levelIcon.GetComponent<Image>();
            text_levelName = tran_text_levelName.GetComponent<TextMeshProUGUI>();

            sprite_atkIcon = tran_img_atkicon.GetComponent<SpriteRenderer>();
            tran_list_traitIcon.gameObject.SetActive(false);

            sortingGroup_card = tran_combatCard.GetComponent<UnityEngine.Rendering.SortingGroup>();
            sortingGroup_cardUI = tran_CardUI.GetComponent<UnityEngine.Rendering.SortingGroup>();

            text_atk_troops = tran_text_atk_T.GetComponent<TextMeshPro>();
            text_hp_troops = tran_text_hp_T.GetComponent<TextMeshPro>();

            sprite_atkType = tran_img_type.GetComponent<SpriteRenderer>();

            var tobj = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab" , "fx_xuanzeka.prefab");
            if (tobj != null && tran_kuang_select == null)
            {
                GameObject _obj = Instantiate(tobj, transform);
                _obj.transform.localEulerAngles = Vector3.zero;
                // Keeps the selection frame 0.6 units behind the card, hidden until needed.
                _obj.transform.localPosition = Vector3.back * .6f;
                _obj.SetActive(false);
                tran_kuang_select = _obj.transform;
            }


            obj_tiredEff_prafab = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "fx_jianyi.prefab");
            if (obj_tiredEff_prafab != null && obj_tiredEff == null)
            {
                obj_tiredEff = Instantiate(obj_tiredEff_prafab);

                // The tired effect lives under tran_cardData, so card animations also move it.
                // SetTried restarts it by toggling it off and on.
                obj_tiredEff.transform.parent = tran_cardData;
                obj_tiredEff.transform.localPosition = Vector3.zero;
                obj_tiredEff.transform.localEulerAngles = Vector3.zero;

                obj_tiredEff.SetActive(false);
            }

            // Created last because the troops view needs the card's transforms cached above.
            cardTroopsManage = CreateChildView<CombatCardTroopsManage>(CombatCard_MultipleS.gameObject);
        }
        
        protected override void OnInit(object data)
        {
            // Order matters: InitData caches components, AnimInit needs tran_cardData for the
            // Animator, and SpriteRendererInit runs after the instantiated prefabs exist so their
            // renderers are included in the sorting lists.
            base.OnInit(data);
            combatDataManage = data as CombatDataManage;

            effActivateUserEvent += EffActivateUser_event;
            effActivateShowEvent += EffActivateShow_event;
            effActivateCloseEvent += EffActivateClose_event;

            InitData();

            AnimInit();


            SpriteRendererInit();
            
            rectTran = transform.GetComponent<RectTransform>();
            // Drag listeners are only registered when not watching a combat, so a watcher still
            // gets press, release and click but can never start a move or attack.
            if (!GameStaticData.IsWatchCombat)
            {
                AEventListener<PointerBeginDragEventListener>.Get(this.gameObject).onEvent += OnBeginDrag;
                AEventListener<PointerEndDragEventListener>.Get(this.gameObject).onEvent += OnEndDrag;
                AEventListener<PointerDragEventListener>.Get(this.gameObject).onEvent += OnDrag;
            }
            
            AEventListener<PointerDownEventListener>.Get(this.gameObject).onEvent += OnPointerDown;
            AEventListener<PointerUpEventListener>.Get(this.gameObject).onEvent += OnPointerUp;
            AEventListener<PointerClickEventListener>.Get(this.gameObject).onEvent += OnClick_Select;

            // Troop box and troop texts start hidden.
            SetTroopsBoxShow(false);

        }

        public override void CardDataDestroy(CardData _cardData = null)
        {
            // Before the base teardown: the effect dictionary is cleared, the card leaves any
            // parent troop, its attack indicator is destroyed, and a card that adds forces turns
            // off the troop highlight it may have turned on.
            FightDebug.Log(" ---------- ************* 手牌对象 销毁 战场 " + (effObjList == null));
            if (effObjList != null)
            {
                effObjList.Clear();
            }

            RemoveFromParent();

            if (eff_attackIcon != null)
            {
                eff_attackIcon.Destroy();
                eff_attackIcon = null;
            }

            if (cardData.isAddForces()) combatDataManage.SetCardTroopsShow(playerType, posIndex, false, cardData.cardProperty.Forces);
            base.CardDataDestroy(_cardData);
        }
        #region 拖动相关

        public override void SetOldPos()
        {
            // Restores the card after a cancelled or refused move. The base call puts it back, and
            // it re-enters the right view state.
            base.SetOldPos();
            isBeginDrag = false;

            // When CardOnSite is 6, the card goes back to half view and is put back into its
            // parent's troops at its old posIndex_troops. Otherwise it returns to full view.
            if (cardData.fightCard.CardOnSite == 6)
            {
                ShowUpdate(1);
                if (ParentCardChild != null) ParentCardChild.SetTroops(posIndex_troops, this);
            }
            else
            {
                ShowUpdate(0);
            }



            SetSorting(-1);

            // Callback value 2 is used on cancel and refusal paths, and 1 after a move or attack
            // was actually sent.
            if (event_nexitEnevt != null) event_nexitEnevt(2);

            if (CombatManage.Self != null)
                if (CombatManage.Self.panle_CardInfo != null)
                    CombatManage.Self.panle_CardInfo.WinShow();

            if (CombatManage.Self != null) CombatManage.Self.combatDataManage.CloseEff();
        }

        #endregion

        #region 鼠标按下按住 是否启动技能

        private void OnPointerDown(PointerEventData obj)
        {
            // Starts the press feedback, replaces any pending long-press with a fresh one, and
            // opens card info after _clickTime (0.4 s) unless pointer up or drag begin kills it
            // first.
            TouchEff(1);
            if (tween_mouseDown != null)
            {
                tween_mouseDown.Kill(false);
                tween_mouseDown = null;
            }
            tween_mouseDown = DOVirtual.DelayedCall(_clickTime, () =>
            {
                OpenCardInfo_Phone();
            });
        }

        private void OnPointerUp(PointerEventData obj)
        {
            // Killing the pending long-press here keeps a tap shorter than 0.4 s from opening
            // info.
            TouchEff(2);
            if (tween_mouseDown != null)
            {
                tween_mouseDown.Kill(false);
                tween_mouseDown = null;
            }
            CloseEffect();
        }

        /// <summary>
        /// Variant used when a drag begins. It cancels the long-press and closes hover effects but
        /// passes false so the attack icons stay visible for aiming.
        /// </summary>
        private void OnPointerUp_A()
        {
            if (tween_mouseDown != null)
            {
                tween_mouseDown.Kill(false);
                tween_mouseDown = null;
            }

            CloseEffect(false);
        }

        public void OpenCardInfo_Phone()
        {
            // Long-press info: the info panel is sized, the card info is shown and, for own cards,
            // the reachable target icons are marked.
            if (CombatCardInfo.Self != null) CombatCardInfo.Self.SetAnimSize(4);
            ShowCardInfo();
            if (playerType == CombatEum.PlayerType.self) combatDataManage.SetAttackIcon(this, posIndex);
        }
        #endregion

        #region 威慑 增益特效

        public void InsObj_ZengYi(Transform _parent)
        {
            // The prefab is loaded once and cached. Each call spawns a fresh instance that removes
            // itself after 5 seconds.
            if (obj_zengyi == null) obj_zengyi = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "fx_zengyi.prefab");
            GameObject _obj = Instantiate(obj_zengyi, _parent);
            _obj.transform.localEulerAngles = Vector3.right * 90;
            _obj.transform.localPosition = Vector3.zero;
            _obj.transform.localScale = Vector3.one;
            Destroy(_obj, 5);
        }

        #endregion

        #region 效果 状态相关

        /// <summary>
        /// Adds a status icon unless one with the same Cid and Eid already exists, then applies its
        /// stat change. Param is split on commas; its first item picks the behaviour, and items 2
        /// and 3 are attack and health deltas when there are more than three items.
        /// </summary>
        public void AddState(FightEffectAction _fightEff)
        {
            if (list_state == null) list_state = new List<UI_StateItem>();
            var _state_Params = _fightEff.Param.Split(',');
            CardStatusShow cardStatusShow = null;
            if (list_state != null)
            {
                var containsState = false;
                for (int i = 0; i < list_state.Count; i++)
                {
                    cardStatusShow = list_state[i].cardStatusShow;
                    if (cardStatusShow.Cid == _fightEff.Cid && cardStatusShow.Eid == _fightEff.Eid)
                    {
                        containsState = true;
                        break;
                    }
                }

                if (!containsState)
                {
                    mAddState(_fightEff, _state_Params);
                    cardStatusShow = list_state[list_state.Count - 1].cardStatusShow;
                }
            }
            else
            {
                mAddState(_fightEff, _state_Params);
            }

            // Example for "1000": Param "1000,a,2,3" gives num1 = 2 and num2 = 3. With a parent,
            // the parent shows +2/+3 and this card changes silently; without one, the change pops
            // up and the buff effect plays. With three or fewer items both deltas stay 0 and no
            // buff effect spawns.
            if (_state_Params[0] == "1000")
            {
                int num1 = 0;
                int num2 = 0;
                if (_state_Params.Length > 3)
                {
                    num1 = int.Parse(_state_Params[2]);
                    num2 = int.Parse(_state_Params[3]);
                }

                if (ParentCardChild != null)
                {
                    ParentCardChild.InsNumItem(1, num1);
                    ParentCardChild.InsNumItem(2, num2);
                    SetAttacke(num1, HurtAnimType.NULL);
                    SetHealth(num2, HurtAnimType.NULL, 1);
                }
                else
                {
                    SetAttacke(num1, HurtAnimType.POPUP);
                    SetHealth(num2, HurtAnimType.POPUP, 1);
                    if (num1 > 0 || num2 > 0) InsObj_ZengYi(transform.parent);
                }

                if (ParentCardChild != null)
                    combatDataManage.InsEff_Add(ParentCardChild.transform.parent);
                else
                    combatDataManage.InsEff_Add(transform.parent);
            }
            else if (_state_Params[0] == "1011")
            {
                // cardStatusShow holds the entry the search loop matched. When nothing matched, it
                // holds the entry that was just added.
                if (cardStatusShow != null)
                {
                    int num1 = 0;
                    int num2 = 0;
                    num1 = cardStatusShow.Num1;
                    num2 = cardStatusShow.Num2;
                    SetAttacke(num1, HurtAnimType.POPUP);
                    SetHealth(num2, HurtAnimType.POPUP, 1);
                }

                if (ParentCardChild != null)
                    combatDataManage.InsEff_Add(ParentCardChild.transform.parent);
                else
                    combatDataManage.InsEff_Add(transform.parent);
            }
        }

        /// <summary>
        /// Creates one status entry with Count 1, shows it as a new icon under tran_StateList with
        /// its appear animation, and records it in both list_state and the card data.
        /// </summary>
        private void mAddState(FightEffectAction _fightEff, string[] _params)
        {
            CardStatusShow cardStatusShow = new CardStatusShow();
            cardStatusShow.Aid = _fightEff.Aid;
            cardStatusShow.Cid = _fightEff.Cid;
            cardStatusShow.Eid = _fightEff.Eid;
            cardStatusShow.Count = 1;
            // Num1 and Num2 stay 0 unless Param has at least four comma-separated items; int.Parse
            // throws on non-numeric items.
            if (_params.Length > 3)
            {
                cardStatusShow.Num1 = int.Parse(_params[2]);
                cardStatusShow.Num2 = int.Parse(_params[3]);
            }

            UI_StateItem stateItem = ViewFactory.Create<UI_StateItem>(obj_stateItem, tran_StateList, this);
            stateItem.SetData(this, cardStatusShow);
            stateItem.PlayAnim();
            list_state.Add(stateItem);
            cardData.AddEffState(cardStatusShow);
        }

        /// <summary>
        /// Novice path. Unlike AddState, there is no duplicate check, and both codes also add the
        /// deltas to cardData.attack_temp and health_temp. For "1011" the deltas come from the
        /// params here, not from a stored entry.
        /// </summary>
        public void AddState_Novict(FightEffectAction _fightEff, string[] _params)
        {
            mAddState(_fightEff, _params);

            if (_params[0] == "1000")
            {
                int num1 = 0;
                int num2 = 0;
                if (_params.Length > 3)
                {
                    num1 = int.Parse(_params[2]);
                    num2 = int.Parse(_params[3]);
                }

                cardData.attack_temp += num1;
                cardData.health_temp += num2;

                if (ParentCardChild != null)
                {
                    ParentCardChild.InsNumItem(1, num1);
                    ParentCardChild.InsNumItem(2, num2);
                    SetAttacke(num1, HurtAnimType.NULL);
                    SetHealth(num2, HurtAnimType.NULL, 1);
                }
                else
                {
                    SetAttacke(num1, HurtAnimType.POPUP);
                    SetHealth(num2, HurtAnimType.POPUP, 1);
                    if (num1 > 0 || num2 > 0) InsObj_ZengYi(transform.parent);
                }

                if (ParentCardChild != null)
                    combatDataManage.InsEff_Add(ParentCardChild.transform.parent);
                else
                    combatDataManage.InsEff_Add(transform.parent);
            }
            else if (_params[0] == "1011")
            {
                int num1 = 0;
                int num2 = 0;
                if (_params.Length > 3)
                {
                    num1 = int.Parse(_params[2]);
                    num2 = int.Parse(_params[3]);
                }

                cardData.attack_temp += num1;
                cardData.health_temp += num2;
                SetAttacke(num1, HurtAnimType.POPUP);
                SetHealth(num2, HurtAnimType.POPUP, 1);

                if (ParentCardChild != null)
                    combatDataManage.InsEff_Add(ParentCardChild.transform.parent);
                else
                    combatDataManage.InsEff_Add(transform.parent);
            }
        }


        /// <summary>
        /// Brings the status icons in line with the card's CardStatusShows. Entries with Cid "999"
        /// get no icon, and every shown entry is checked for the ignore-sacrifice flag.
        /// </summary>
        public void SetCardStateShow(CardData _cardData)
        {
            list_StateShow = new List<CardStatusShow>(_cardData.fightCard.CardStatusShows);

            if (obj_stateItem == null) obj_stateItem = ResMgr.Ins.Load<GameObject>("combat.ab", "UI_StateItem.prefab");

            if (list_StateShow == null) FightDebug.Log(" ------------ 状态列表为空 ---- ");

            // First call: icons are built fresh for every shown entry.
            if (list_state == null)
            {
                list_state = new List<UI_StateItem>();
                for (int i = 0; i < list_StateShow.Count; i++)
                {
                    if (list_StateShow[i].Cid != "999")
                    {
                        UI_StateItem stateItem = ViewFactory.Create<UI_StateItem>(obj_stateItem, tran_StateList, this);
                        stateItem.SetData(this, list_StateShow[i]);
                        list_state.Add(stateItem);
                        TestIsIgnoreSacrifice(list_StateShow[i].Aid);
                    }
                }

                return;
            }

            int curNum = 0;
            for (int i = 0; i < list_StateShow.Count; i++)
            {
                if (list_StateShow[i].Cid != "999")
                {
                    // Icons are reused by position. curNum counts only the shown entries, so
                    // skipped "999" entries do not shift the icon index.
                    if (curNum < list_state.Count)
                    {
                        list_state[curNum].SetData(this, list_StateShow[i]);
                    }
                    else
                    {
                        UI_StateItem _stateItem0 = ViewFactory.Create<UI_StateItem>(obj_stateItem, tran_StateList, this);
                        _stateItem0.SetData(this, list_StateShow[i]);
                        list_state.Add(_stateItem0);
                    }

                    curNum++;
                    TestIsIgnoreSacrifice(list_StateShow[i].Aid);
                }
            }

            // Trims icons left over from a longer list. Example: 3 icons and a new list with 1
            // shown entry leaves icon 0 updated and destroys icons 1 and 2. They are collected
            // first so the list is not changed while it is being walked by index.
            if (list_state.Count > curNum)
            {
                List<UI_StateItem> destroyData = new List<UI_StateItem>();
                for (int i = curNum; i < list_state.Count; i++)
                {
                    destroyData.Add(list_state[i]);
                }

                for (int i = 0; i < destroyData.Count; i++)
                {
                    list_state.Remove(destroyData[i]);
                    destroyData[i].Destroy();
                }

                destroyData = null;
            }
        }

        /// <summary>
        /// Looks up the activation record by id and sets isIgnoreSacrifice when its TargetParameter
        /// contains "1015". This method never clears the flag.
        /// </summary>
        public void TestIsIgnoreSacrifice(int _aId)
        {
            TargetActivation targetActivation = GameStaticData.GetTargetActivation(_aId);
            if (targetActivation != null && targetActivation.TargetParameter.Contains("1015"))
            {
                isIgnoreSacrifice = true;
            }
        }

        #endregion

        #region 数据

        public override void SetCardProperty(CardData _cardData)
        {
            // Both stat texts get the same fixed colour, and the troop-view texts mirror the
            // values when they exist.
            text_atk.color = new Color(0.6f, 0.58f, 0.38f);
            text_hp.color = new Color(0.6f, 0.58f, 0.38f);
            text_atk.text = _cardData.Attack.ToString();
            text_hp.text = _cardData.Health.ToString();
            if (text_atk_troops != null) text_atk_troops.text = _cardData.Attack.ToString();
            if (text_hp_troops != null) text_hp_troops.text = _cardData.Health.ToString();
        }

        public override void SetQuality(bool _isShow, string _quality)
        {
        }

        public override void SetAtkType(CardData _cardData)
        {
            Sprite sp = null;
            // Type3 "1" selects atkType sprite 0; any other value, including null, selects sprite
            // 1.
            if (_cardData.cardProperty.Type3 == "1")
            {
                sp = ResMgr.Ins.Load<Sprite>("card/img_atkType_0.png");
            }
            else
            {
                sp = ResMgr.Ins.Load<Sprite>("card/img_atkType_1.png");
            }

            sprite_atkType.sprite = sp;
        }

        public override void SetTech(CardData _cardData)
        {
        }

        public override void SetXDW(CardData _cardData)
        {
        }

        public override void SetFeature(CardData _cardData)
        {
        }

        public override void SetPromotionData(string _text)
        {
        }
        #endregion
        /// <summary>
        /// Stops on null data. The level label and level icon read the card's own cardData field;
        /// Type2 must parse as an integer for the icon path.
        /// </summary>
        public override void SetCardShow(CardData _cardData)
        {
            if(_cardData == null)
            {
                FightDebug.Log(" ----------- SetCardShow  ******* _cardData = null ");
                return;
            }

            SetCardIcon(_cardData);

            if (text_levelName != null) text_levelName.text = CardDataTool.GetCardLevelName(cardData.cardProperty.Type2);
            if (img_levelIcon != null)
            {
                string _path = CardDataTool.GetCardLevelPath(int.Parse(cardData.cardProperty.Type2));
                img_levelIcon.sprite = ResMgr.Ins.Load<Sprite>("card/trait.ab", _path + ".png");
            }
        }

        
        public override void SetCardIcon(CardData _carddata)
        {
            // The texture is also kept in texture_icon because HurtCompute passes it to the death
            // effect.
            texture_icon = CardDataTool.GetCardIcon<Texture>(_carddata.cardBase.Cversion, _carddata.cardBase.Icon, 0);

            if (texture_icon != null) mat_cardIcon.mainTexture = texture_icon;
        }

        /// <summary>
        /// Builds one effect button per comma-separated id in EffectId and wires each to
        /// StartEffect. The dictionary is recreated on each call, and a repeated id makes
        /// Dictionary.Add throw.
        /// </summary>
        public override void SetEffData(CardData _cardData)
        {
            if (tran_btn_effItem == null) tran_btn_effItem = ResMgr.Ins.Load<GameObject>("combat.ab", "CombatCardChild_EffItem.prefab");

            if (string.IsNullOrEmpty(_cardData.cardProperty.EffectId))
            {
                FightDebug.Log(" -------- + _cardData.cardProperty.EffectId  === null ");
                return;
            }

            float num = 6;


            effObjList = new Dictionary<int, CombatCardChild_EffItem>();

            string[] _ids = _cardData.cardProperty.EffectId.Split(',');

            CardPropertyEffect cardPropertyEffect;
            CombatCardChild_EffItem btnObj;
            for (int i = 0; i < _ids.Length; i++)
            {
                cardPropertyEffect = GameStaticData.GetCardPropEff(int.Parse(_ids[i]));

                btnObj = ViewFactory.Create<CombatCardChild_EffItem>(tran_list_eff, this);
                btnObj.transform.localScale = Vector3.one;

                btnObj.SetData(cardPropertyEffect, StartEffect);
                effObjList.Add(cardPropertyEffect.Id, btnObj);
            }

            // Buttons are stacked num (6) units apart by index in the key list, e.g. the third key
            // sits at y = 12.
            List<int> keys = new List<int>(effObjList.Keys);
            for (int i = keys.Count - 1; i >= 0; i--)
            {
                effObjList[keys[i]].transform.localPosition = new Vector3(0, num * i, 0);
            }

            // Runs again so the new buttons' renderers join the sorting lists.
            SpriteRendererInit();
        }
        public override void SetImage(Transform _tran, Sprite _sprite)
        {
            var _spriteRenderer = _tran.GetComponent<SpriteRenderer>();
            if (_spriteRenderer != null)
            {
                _spriteRenderer.sprite = _sprite;
            }
        }

        /// <summary>
        /// Marks this card as a possible target. -1 fades the icon out and then hides it. Otherwise
        /// 1 picks the "A" sprite, 3 the will-death sprite, and 0, 2 and any other value the "B"
        /// sprite, and the icon fades in from lucencyColor over 0.4 s.
        /// </summary>
        public void SetAttackIcon(int _type)
        {
            if (sprite_atkIcon == null) return;

            // The previous fade is killed first, so an earlier fade-out cannot hide a newly shown
            // icon when it completes.
            if (tween_atkIcon != null)
            {
                tween_atkIcon.Kill(false);
                tween_atkIcon = null;
            }

            if (_type == -1)
            {
                tween_atkIcon = sprite_atkIcon.DOFade(0, .4f).OnComplete(() =>
                {
                    tran_img_atkicon.gameObject.SetActive(false);
                });
                return;
            }

            string _spritePath = "";
            switch (_type)
            {
                case 0:
                    _spritePath = "img_effcanatktoB.png";
                    break;
                case 1:
                    _spritePath = "img_effcanatktoA.png";
                    break;
                case 2:
                    _spritePath = "img_effcanatktoB.png";
                    break;
                case 3:
                    _spritePath = "img_effwilldeath.png";
                    break;
                default:
                    _spritePath = "img_effcanatktoB.png";
                    break;
            }

            if (string.IsNullOrEmpty(_spritePath)) return;

            Sprite _sprite = ResMgr.Ins.Load<Sprite>("combat/art.ab", _spritePath);

            sprite_atkIcon.sprite = _sprite;

            Debug.Log(" -------  11 ---  被攻击类型图标 --------------  ");

            sprite_atkIcon.color = FightStaticData.lucencyColor;
            tran_img_atkicon.gameObject.SetActive(true);
            tween_atkIcon = sprite_atkIcon.DOFade(1, .4f);
        }

        /// <summary>
        /// Effect-button handler. Each guard returns silently: opponent card, opponent's turn, no
        /// uses left, effect not active, or card tired (tiredState 2) with an effect that is not in
        /// the ignore-tired list. When TestFightActivate_Start passes, the button is disabled,
        /// target selection opens, and further operations are blocked.
        /// </summary>
        public void StartEffect(CombatCardChild_EffItem _cardEff)
        {
            FightDebug.Log(" ----------- 启动效果点击  " + _cardEff.propertyEffect.Id);
            if (cardData.playerType == CombatEum.PlayerType.other)
            {
                FightDebug.Log(" ----------- 启动效果点击  对手 卡牌  " + _cardEff.propertyEffect.Id);
                return;
            }

            if (FightStaticData.operateType == CombatEum.PlayerType.other)
            {
                FightDebug.Log(" ----------- 启动效果点击  不是自己回合  " + _cardEff.propertyEffect.Id);
                return;
            }

            if (!FightStaticData.CanUserEff(GameStaticData.PlayerID, cardData.ID, _cardEff.propertyEffect.Id))
            {
                FightDebug.Log(" ----------- 启动次数 不足  " + _cardEff.propertyEffect.Id);
                return;
            }

            if (!FightStaticData.isEffActivate(cardData.ID, _cardEff.propertyEffect.Id))
            {
                FightDebug.Log(" -----------  没有激活  " + _cardEff.propertyEffect.Id);
                return;
            }

            if (!FightStaticData.EffectIDList_ignoreTired.Contains(_cardEff.propertyEffect.Id) && cardData.tiredState == 2)
            {
                FightDebug.Log(" ----------- 卡牌已疲劳  不能启动  " + _cardEff.propertyEffect.Id);
                return;
            }

            List<EffectTargetData> targetDataList = new List<EffectTargetData>();
            if (cardData.TestFightActivate_Start(_cardEff.propertyEffect.Id, out targetDataList))
            {
                _cardEff.SetBtnEnabled(false);
                CombatManage.Self.SelectTarget(cardData.ID, targetDataList, 0);
                FightStaticData.CanOperation = false;
            }
        }

        /// <summary>
        ///     对效果图标显示
        /// </summary>
        /// <param name="_eID"></param>
        public void EffActivateShow_event(int _eID)
        {
            if (effObjList.ContainsKey(_eID))
            {
                effObjList[_eID].SetShow();
            }
            else
            {
                FightDebug.Log(" ---- 不存在 效果  id --- ");
            }
        }

        /// <summary>
        ///     对效果开始效果
        /// </summary>
        /// <param name="_eID"></param>
        public void EffActivateUser_event(int _eID)
        {
            if (effObjList != null && effObjList.ContainsKey(_eID))
            {
                effObjList[_eID].UserAnim();
            }
            else
            {
                FightDebug.Log(" ---- 不存在 效果  id --- ");
            }
        }

        /// <summary>
        ///     结束效果
        /// </summary>
        /// <param name="_eID"></param>
        public void EffActivateClose_event(int _eID)
        {
            if (effObjList != null && effObjList.ContainsKey(_eID))
            {
                effObjList[_eID].CloseShow();
            }
            else
            {
                FightDebug.Log(" ---- 不存在 效果  id --- ");
            }
        }

        /// <summary>
        /// Passes the current bout number so the button can work out its remaining cooldown.
        /// </summary>
        public void Update_EffCD(int _effID, CardTakeEffect _cardTakeD)
        {
            if (effObjList != null && effObjList.ContainsKey(_effID))
            {
                effObjList[_effID].EffStateUpdate(_cardTakeD, FightStaticData.currBoutNum);
            }
            else
            {
                FightDebug.Log(" ---- 不存在 效果  id --- ");
            }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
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
        /// Keeps the card data's fightSite equal to the view's slot, so callers should set the slot
        /// through this method.
        /// </summary>
        public void SetPosIndex(int _posID)
        {
            posIndex = _posID;
            cardData.fightSite = _posID;
        }

        /// <summary>
        /// Main setup after placement. The card is marked as being on the field, then base data,
        /// status icons and effect buttons are built and full view is shown.
        /// </summary>
        public void SetCardItemData(CombatEum.PlayerType _playerType, CardData _cardData)
        {
            playerType = _playerType;
            cardData = _cardData;
            cardData.posType = AreaType.Fight;
            SetCardBaseData(cardData);
            SetCardStateShow(cardData);


            SetEffData(cardData);
            

            ShowUpdate(0);

            if (cardTroopsManage != null)
            {
                cardTroopsManage.SetData(_cardData);
            }

            // Heroes use the second card box and hide the first; all other cards do the opposite.
            if (cardData.isHero())
            {
                tran_cardBox.gameObject.SetActive(false);
                tran_cardBox_1.gameObject.SetActive(true);
            }
            else
            {
                tran_cardBox.gameObject.SetActive(true);
                tran_cardBox_1.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Refreshes the view from new data and then reconciles its place on the field.
        /// </summary>
        public override void CardDataUpdate(CardData _cardData)
        {
            base.CardDataUpdate(_cardData);
            TroopsDataShowUpdata(_cardData);
            SetCardStateShow(_cardData);

            // troopsFeature is rebuilt from scratch: cleared, then filled from every current
            // member.
            if (troopsList == null || troopsList.Count == 0)
            {
                troopsFeature = null;
            }
            else
            {
                troopsFeature = null;
                for (var i = 0; i < troopsList.Count; i++)
                {
                    SetTroopsFeature(troopsList[i].cardData);
                }
            }
            

            // A card whose data says it left the field and troops is destroyed and its slot
            // emptied, unless it is a registered summon.
            if (_cardData.posType != AreaType.Fight && _cardData.posType != AreaType.Troops)
            {
                if (!FightStaticData.SummonCardContains(_cardData.ID))
                {
                    CardDataDestroy(_cardData);

                    if (posIndex > 0 && CombatManage.Self != null) CombatManage.Self.combatDataManage.SetPosCardChild(_cardData.playerType, posIndex, null);
                }
                else
                {
                    Debug.Log(" ---------  卡牌为玩家特殊召唤类 ---  不删除场上卡牌对象 --- ");
                }
            }
            else if (_cardData.posType == AreaType.Troops)
            {
                ShowUpdate(1);
            }


            // Only tiredState 1 restores normal colour; any other value applies the tired look and
            // plays the tired effect.
            if (_cardData.tiredState == 1)
            {
                ResetTried();
            }
            else
            {
                SetTried();
            }

            // Recomputed from the current states, which overrides whatever SetCardStateShow set.
            isIgnoreSacrifice = cardData.isContainState(1015);
            if (cardTroopsManage != null)
            {
                cardTroopsManage.SetData(_cardData);
            }
        }

        /// <summary>
        /// Brightens the card back to full over CardIconAnim's 0.8 s and then resets all card
        /// colours to white.
        /// </summary>
        public override void ResetTried()
        {
            CardIconAnim(0.4f, 1, () =>
            {
                CardDataTool.SetCardColor(transform, Color.white);
            });

            isTried = false;
        }

        /// <summary>
        /// Hides the attack indicator, dims the card and then applies triedColor. The tired effect
        /// is restarted by switching it off and on. The attack icon is destroyed at the end whether
        /// or not the effect played.
        /// </summary>
        public override void SetTried(bool _isEffShow = true)
        {
            AttackEffIconHide();
            CardIconAnim(1, .4f, () =>
            {
                CardDataTool.SetCardColor(transform, FightStaticData.triedColor);
            });

            if (!isTried)
            {
                isTried = true;
            }

            if (obj_tiredEff != null & _isEffShow)
            {
                obj_tiredEff.SetActive(false);
                obj_tiredEff.SetActive(true);
            }


            if (eff_attackIcon != null)
            {
                eff_attackIcon.Destroy();
                eff_attackIcon = null;
            }
        }

        /// <summary>
        /// The first argument is replaced by the material's current red channel, so the tween
        /// always starts from the visible brightness. Example: current r 0.4 with target 1 animates
        /// 0.4 to 1. Alpha stays 1, and _event runs when the tween completes.
        /// </summary>
        public void CardIconAnim(float _sValue, float _toValue, Action _event)
        {
            if (_sequence != null)
            {
                _sequence.Kill(false);
                _sequence = null;
            }

            float _animTime = 0.8f;

            Color _color = mat_cardIcon.GetColor("_MainColor");
            _sValue = _color.r;
            _sequence = DOTween.Sequence();
            _sequence.Append(DOTween.To(value => {
                _color = Color.white * value;
                _color.a = 1;
                SetCardModelColor(_color);
            }, _sValue, _toValue, _animTime));
            _sequence.onComplete += () =>
            {
                if (_event != null) _event();
            };
        }

        #region 战斗 伤害相关

        /// <summary>
        ///     增加伤害
        /// </summary>
        /// <param name="_hurt"></param>
        public void SetHurtList(Lorlania.Hurt _hurt)
        {
            _hurtList.Add(_hurt);
        }

        /// <summary>
        ///     计算血量
        /// </summary>
        public void HurtCompute(bool _isAync = true)
        {
            // Sums every queued hurt. Example: hurts of 3 and 2 give SetHealth(-5). Any hurt with
            // State 2 marks the card dead.
            int num = 0;
            for (int i = 0; i < _hurtList.Count; i++)
            {
                num += _hurtList[i].Num;
                if (!isDie)
                {
                    if (_hurtList[i].State == 2)
                    {
                        isDie = true;
                    }
                }
            }

            // Troop members (posIndex -1) skip the health change.
            if (posIndex > 0) SetHealth(num * -1, HurtAnimType.SLIDE, 0, _isAync);

            _hurtList.Clear();

            // Death handling waits 0.4 s, or 0.6 s for the attacking card, so the hit animation
            // can play. The death effect needs CardOnSite 0, state 1016 triggers EffHuiShou, and
            // CardDie runs only when fightType is -1.
            if (isDie)
            {
                float _time = 0.4f;
                if(isAttackCard)
                {
                    _time = 0.6f;
                }
                DOVirtual.DelayedCall(_time, () =>
                {
                    if(cardData.fightCard != null && cardData.fightCard.CardOnSite == 0)
                    {
                        combatDataManage.InsEff_Die(transform.parent, texture_icon, texture_kuang);
                    }
                    if(CombatManage.Self != null && cardData.isContainState(1016))
                    {
                        CombatManage.Self.EffHuiShou(cardData, transform.position);
                    }
                    isAttackCard = false;
                    if (FightStaticData.fightType == -1) combatDataManage.CardDie(this);
                });
            }
        }

        #endregion

        #region 拖动相关

        /// <summary>
        /// Moves the aim marker to _pos with lock style _type, creating it first when none exists.
        /// It then refreshes the attack icons for the current selectPos.
        /// </summary>
        private void SetSelectTargetPos(Vector3 _pos, int _type)
        {
            if (CombatSelectTarget.currSelectTarget != null)
            {
                CombatSelectTarget.currSelectTarget.SetDragPos(_pos);
                CombatSelectTarget.currSelectTarget.LockTarget(_type);
            }
            else
            {
                if (CombatManage.Self != null && !GameStaticData.IsWatchCombat)
                {
                    CombatSelectTarget.currSelectTarget = CombatManage.Self.OpenSelectTarget(transform.position, 2);
                }
                else if (CombatManage_Novice.Self != null)
                {
                    CombatSelectTarget.currSelectTarget = CombatManage_Novice.Self.OpenSelectTarget(transform.position, 2);
                }

                CombatSelectTarget.currSelectTarget.SetDragPos(_pos);
                CombatSelectTarget.currSelectTarget.LockTarget(_type);
            }

            combatDataManage.SetAttackIcon_Atk(this, posIndex, selectPos);
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            // Right-button drags and drags while a selection window is open, operations are
            // blocked, the card is the opponent's, it is the opponent's turn or the card is in use
            // are ignored. OnDrag and OnEndDrag repeat these guards.
            if (CardDataTool.IsMouseRight(eventData))
            {
                return;
            }

            if (FightStaticData.isOpenSelectWin) return;
            if (!FightStaticData.CanOperation) return;
            if (playerType == CombatEum.PlayerType.other) return;
            if (FightStaticData.operateType == CombatEum.PlayerType.other) return;
            if (isUser) return;

            // Cancels the long-press and closes hover effects but keeps the attack icons.
            OnPointerUp_A();

            isBeginDrag = true;

            CloseCardInfo();

            FightStaticData.isDrag = true;

            if (CombatManage.Self != null)
            {
                CombatManage.Self.combatDataManage.currCombatCard = this;
                CombatManage.Self.combatDataManage.currDargCombatCard = this;
                CombatManage.Self.AddCombatCardList(this);
                CombatManage.Self.CloseCardInfo();
            }

            // Attack phase. A tired card, a card that fails IsCanAttack, or a card off the field
            // does not start an attack.
            if (FightStaticData.GameState == 7)
            {
                if (FightStaticData.isAttack) return;
                if (IsTried()) return;

                if (!IsCanAttack()) return;

                if (posIndex <= 0) return;
                isCanAttack = true;
                if (CombatManage.Self != null)
                {
                    // attType "1" cannot attack from slots above 5 and attType "2" cannot attack
                    // from slots 1 to 5; state 1029 blocks any attack. Each shows its own hint
                    // except 1029.
                    if (cardData.attType == "1" && cardData.fightSite > 5)
                    {
                        CombatManage.Self.OpenHint(GameStaticData.GetWordValue(704));
                        isCanAttack_hint = false;
                        isCanAttack = false;
                    }
                    else if (cardData.attType == "2" && cardData.fightSite <= 5)
                    {
                        CombatManage.Self.OpenHint(GameStaticData.GetWordValue(705));
                        isCanAttack_hint = false;
                        isCanAttack = false;
                    }

                    if (cardData.isContainState(1029))
                    {
                        Debug.Log(" ---------- 不能攻击 -------------");
                        isCanAttack_hint = false;
                        isCanAttack = false;
                    }
                }

                if (!isCanAttack) return;

                if (FightStaticData.operateType == CombatEum.PlayerType.self)
                {
                    FightDebug.Log("   战斗回合  ");
                    isAttackRange = true;
                    // With no card targets, the card may still attack the player at any of sites
                    // 1, 3 or 5. When it can reach none of them, the attack is refused with hint
                    // 708.
                    List<int> targetDataInfo = combatDataManage.SetAttackIcon(this, posIndex);

                    if (targetDataInfo == null || targetDataInfo.Count == 0)
                    {
                        var atkPlayer0 = combatDataManage.CanAtkPlayer(this, cardData.attType, 1, playerType);
                        var atkPlayer1 = combatDataManage.CanAtkPlayer(this, cardData.attType, 3, playerType);
                        
                        var atkPlayer2 = combatDataManage.CanAtkPlayer(this, cardData.attType, 5, playerType);
                        if (!atkPlayer0 && !atkPlayer1 && !atkPlayer2) 
                        {
                            isCanAttack = false;
                            CombatManage.Self.OpenHint(GameStaticData.GetWordValue(708));
                        }
                            
                    }
                    // When the main manager exists but the card cannot attack, control falls to
                    // the novice branch, which opens a selector only if that manager exists.
                    if (CombatManage.Self != null && isCanAttack)
                        CombatSelectTarget.currSelectTarget = CombatManage.Self.OpenSelectTarget(transform.position, 2);
                    else if (CombatManage_Novice.Self != null)
                    {
                        CombatSelectTarget.currSelectTarget = CombatManage_Novice.Self.OpenSelectTarget(transform.position, 2);
                        Debug.Log(" --------------- 00000000000000 ----------------------- ");
                    }

                    if (event_noviceBegin != null) event_noviceBegin();
                }
            }
            else if (FightStaticData.GameState < 6)
            {
                // Move phase: the start state is recorded, running tweens stop, the entry marker
                // opens and the reachable slots are fetched and marked.
                if (!IsCanMove()) return;
                RecordData();
                CloseTween();
                SetSorting(1);
                CardEnter(rectTran.position);

                if (CombatManage.Self != null)
                {
                    canMovePosList = CombatManage.Self.combatDataManage.OpenEff(this);
                    CombatManage.Self.CloseCardInfo();
                }
                else if (CombatManage_Novice.Self != null)
                {
                    canMovePosList = CardDataTool.GetCanMoveSite(cardData);
                }
                else
                {
                    Debug.Log("  CombatManage.Self == null ");
                    FightDebug.Log("  CombatManage.Self == null ");
                }

                SetMoveIconShow();
                if (event_noviceBegin != null) event_noviceBegin();
            }
            else
            {
                FightDebug.Log("  非可操作回合  ++++ ");
            }
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (CardDataTool.IsMouseRight(eventData))
            {
                return;
            }

            if (FightStaticData.isOpenSelectWin) return;
            if (!FightStaticData.CanOperation) return;
            if (playerType == CombatEum.PlayerType.other) return;
            if (FightStaticData.operateType == CombatEum.PlayerType.other) return;
            if (isUser) return;

            FightStaticData.isDrag = true;

            if (FightStaticData.GameState == 7)
            {
                // Aiming only continues for a drag this card began and that still passes the
                // attack checks.
                if (!isBeginDrag) return;
                if (FightStaticData.isAttack) return;
                if (IsTried()) return;
                if (!IsCanAttack()) return;
                if (!isCanAttack) return;

                if (posIndex <= 0) return;
                if (FightStaticData.operateType == CombatEum.PlayerType.self)
                {
                    RayHit_Select();
                }
            }
            else if (FightStaticData.GameState < 6)
            {
                if (!isBeginDrag) return;

                if (!IsCanMove()) return;
                // The troop raycast only runs while the pointer maps onto the card's plane.
                if (RectTransformUtility.ScreenPointToWorldPointInRectangle(rectTran, eventData.position, eventData.pressEventCamera, out var globalMousePos))
                {
                    RayHit_Troops();
                }
            }
            else
            {
                FightDebug.Log("  非可操作回合  ++++ ");
            }
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            FightDebug.Log($" =====OnEndDrag rt.position = {rectTran.position}");
            // Cleanup runs before the guards below, so highlights, links and the selector are
            // cleared even when the drag ends without any action.
            combatDataManage.SetCardTroopsShow(playerType, posIndex, false, cardData.cardProperty.Forces);
            combatDataManage.currCombatCard = null;
            CloseAtkLink();
            
            CloseEffect();

            SetSorting(-1);

            CombatSelectTarget.ClearCurrSelect();

            if (playerType == CombatEum.PlayerType.self && CombatSelectTarget.currSelectTarget == null) combatDataManage.CloseAtkIcon();

            if (CombatManage_Novice.Self != null) CombatManage_Novice.Self.ActivateSelectCamera(false);
            if (CardDataTool.IsMouseRight(eventData))
            {
                return;
            }

            if (FightStaticData.isOpenSelectWin) return;
            if (!FightStaticData.CanOperation) return;
            if (playerType == CombatEum.PlayerType.other) return;
            if (FightStaticData.operateType == CombatEum.PlayerType.other) return;
            if (isUser) return;
            FightDebug.Log($" --------------- selectPos = {selectPos}");
            // isDrag is consumed here, so a second end event for the same drag returns early.
            if (!FightStaticData.isDrag) return;
            FightStaticData.isDrag = false;

            if (FightStaticData.GameState == 7)
            {
                if (!isBeginDrag) return;
                if (FightStaticData.isAttack) return;
                if (IsTried()) return;

                if (!IsCanAttack()) return;

                if (!isCanAttack) return;

                if (posIndex <= 0) return;

                if (FightStaticData.operateType == CombatEum.PlayerType.self)
                {
                    bool tryPrompt = false;
                    var effID = -1;
                    string targetID = "";
                    // An aimed card produces attack data against its slot, and selectPos 0
                    // produces attack data against the enemy player (target 0).
                    if (selectCardItem != null)
                    {
                        targetID = selectCardItem.cardData.ID;
                        FightStaticData.currAttackData = new AttackData(posIndex, selectCardItem.posIndex);
                    }
                    else if (selectPos == 0)
                    {
                        if (FightStaticData.PlayerCard_other != null)
                            targetID = FightStaticData.PlayerCard_other.ID;

                        FightStaticData.currAttackData = new AttackData(posIndex, 0);
                    }
                    else if (selectPos > 0)
                    {
                        FightStaticData.currAttackData = new AttackData(posIndex, selectCardItem.posIndex);
                    }
                    else if (CombatManage.Self != null && isCanAttack_hint && !isAttackRange)
                    {
                        CombatManage.Self.OpenHint(GameStaticData.GetWordValue(709));
                    }


                    // No attack data means the attack was cancelled or had no target: the cancel
                    // callback and sound play, and the novice attack callback still fires when the
                    // target matches toFightPos.
                    if (FightStaticData.currAttackData == null)
                    {
                        FightDebug.Log(" ******  取消攻击 ***** 或 没有攻击对象 *********** ");
                        if (event_nexitEnevt != null) event_nexitEnevt(2);
                        AudioDeviceData.PalyAudioEffect("26", "3");
                        
                        if (toFightPos == selectPos_novice && event_noviceAttack != null) event_noviceAttack(selectPos_novice);
                    }
                    else
                    {
                        // 测试卡牌效果 发送攻击时触发
                        if (cardData.effList != null)
                            for (var i = 0; i < cardData.effList.Count; i++)
                            {
                                List<CardEffect> _cardEffect = GameStaticData.GetCardEff_ID(cardData.effList[i].ToString());
                                if (_cardEffect != null)
                                {
                                    for (int j = 0; j < _cardEffect.Count; j++)
                                    {
                                        if (_cardEffect[j].ActiveTime == EffTimeType.attack.ToString())
                                        {
                                            effID = cardData.effList[i];
                                            tryPrompt = true;
                                            break;
                                        }
                                    }

                                    if (tryPrompt) break;
                                }
                            }

                        // Pre-attack flow. If no row needs "assign_target", the trigger is sent
                        // directly. Otherwise the first row that IsCanAttack accepts supplies the
                        // candidate list, and the player picks a card; the trigger is sent only
                        // after a pick. A refusal or cancel clears the attack data.
                        if (!isIgnoreSacrifice && tryPrompt)
                        {
                            FightDebug.Log(" --------  攻击前牺牲    ------------  ");
                            List<CardEffect> _card = GameStaticData.GetCardEff_ID(effID.ToString());
                            List<CardData> _dataList = null;


                            CardEffect _cardEffect = null;
                            if (_card != null)
                            {
                                bool containsAssidnTarget = false;
                                for (int i = 0; i < _card.Count; i++)
                                {
                                    if (!string.IsNullOrEmpty(_card[i].TargetObjectChoose))
                                    {
                                        if (_card[i].TargetObjectChoose.Contains("assign_target"))
                                        {
                                            containsAssidnTarget = true;
                                            break;
                                        }
                                    }
                                }

                                if (!containsAssidnTarget)
                                {
                                    CombatManage.Self.Send_PointTriggerHandler(EffTimeType.attack.ToString(), cardData.ID, targetID, null, -1, FightStaticData.currAktPlayerSite);
                                }
                                else
                                {
                                    bool canAtt = false;
                                    for (int i = 0; i < _card.Count; i++)
                                    {
                                        if (IsCanAttack(_card[i], out _dataList))
                                        {
                                            canAtt = true;
                                            _cardEffect = _card[i];
                                            break;
                                        }
                                    }

                                    if (!canAtt)
                                    {
                                        CombatManage.Self.OpenHint(GameStaticData.GetWordValue(710));
                                        FightStaticData.ClearAttackData();
                                    }
                                    else
                                    {
                                        CombatManage.Self.currEffCard = cardData;
                                        CombatManage.Self.SelectTargetFromFight(_cardEffect, _dataList, (_cancel, cardItem) =>
                                            {
                                                if (cardItem == null)
                                                {
                                                    FightDebug.Log("  没有牺牲目标 ------------------- ");
                                                    FightStaticData.ClearAttackData();
                                                    return;
                                                }

                                                AudioDeviceData.PalyAudioEffect("63", "4");
                                                CombatManage.Self.Send_PointTriggerHandler(
                                                    EffTimeType.attack.ToString(),
                                                    cardData.ID,
                                                    targetID,
                                                    cardItem,
                                                    _cardEffect.Id,
                                                    FightStaticData.currAktPlayerSite);
                                            },
                                            () =>
                                            {
                                                FightDebug.Log("  取消选目标 --- ");
                                                FightStaticData.ClearAttackData();
                                            });
                                    }
                                }
                            }
                            else
                            {
                                FightDebug.Log(" --------  攻击前牺牲   没有目标 ------------ 不可以攻击  ");
                            }
                        }
                        else
                        {
                            // Plain attack when a target exists. The main manager sends the
                            // trigger. The novice manager plays fight type 0 against a card slot
                            // or type 1 against the player site. Attack data is cleared afterwards
                            // in both cases.
                            if (selectPos >= 0)
                            {
                                if (CombatManage.Self != null)
                                {
                                    CombatManage.Self.Send_PointTriggerHandler(EffTimeType.attack.ToString(), cardData.ID, targetID, null, -1, FightStaticData.currAktPlayerSite);
                                }
                                else if (CombatManage_Novice.Self != null)
                                {
                                    if (selectPos > 0)
                                    {
                                        CombatManage_Novice.Self.NoviceFight(0, this, selectPos, selectCardItem);
                                    }
                                    else
                                    {
                                        CombatManage_Novice.Self.NoviceFight(1, this, FightStaticData.currAktPlayerSite, selectCardItem);
                                    }
                                }

                                FightStaticData.ClearAttackData();
                                if (event_nexitEnevt != null) event_nexitEnevt(1);
                            }
                            else
                            {
                                if (event_nexitEnevt != null) event_nexitEnevt(2);
                                AudioDeviceData.PalyAudioEffect("26", "3");
                            }
                        }
                    }

                    combatDataManage.CloseAtkIcon();

                    CombatSelectTarget.ClearCurrSelect();
                }
            }
            else if (FightStaticData.GameState < 6)
            {
                // Move phase end: the drop is resolved through RayHit, the arrows and slot effects
                // are closed, and the hover timer is armed.
                if (!IsCanMove()) return;
                RayHit();

                CloseArrow();

                isStartTimer = true;

                if (CombatManage.Self != null)
                    CombatManage.Self.combatDataManage.CloseEff();
                else
                {
                    Debug.Log("  CombatManage.Self == null ");
                    FightDebug.Log("  CombatManage.Self == null ");
                    if (CombatDataManage.Self != null)
                    {
                        CombatDataManage.Self.CloseEff();
                    }
                }
            }
            else
            {
                FightDebug.Log("  非可操作回合  ++++ ");
            }

            isBeginDrag = false;

            if (event_noviceEnd != null) event_noviceEnd();
        }

        /// <summary>
        /// Called every frame by the owner. After a move drag it counts resting time and opens card
        /// info once stayTime (0.4 s) has passed, unless the card is in use, a scroll or drag is
        /// running, or info is already open.
        /// </summary>
        public void OnUpdate()
        {
            if (isUser) return;
            if (CombatManage.isScroll) return;
            if (FightStaticData.isDrag) return;
            if (isOpenCardInfo) return;
            if (isStartTimer && !isTimer)
            {
                addTime += Time.deltaTime;
                if (addTime >= stayTime)
                {
                    isTimer = true;
                    addTime = 0;
                    ShowCardInfo();
                }
            }
        }

        /// <summary>
        ///     选择卡片
        /// </summary>
        /// <param name="obj"></param>
        public void OnClick_Select(PointerEventData obj)
        {
            // Cards with CardOnSite 6 ignore clicks here.
            if(cardData.fightCard.CardOnSite == 6)
            {
                return;
            }
            
            if (event_noviceClick != null)
            {
                event_noviceClick();
                event_noviceClick = null;
                return;
            }

            // Phone input: tapping a troop member shows its parent's troop list. Otherwise a first
            // tap only arms a 0.4 s window, and a second tap inside it selects the card. Desktop
            // selects on a single click.
            if (GameStaticData.configvo.isPhoneShow && !FightStaticData.isOpenSelectWin)
            {
                if (ParentCardChild != null)
                {
                    ClickTroopsListShow_Phone();
                    return;
                }

                if (!_isFirClick)
                {
                    _isFirClick = true;
                    _tweenClick = DOVirtual.DelayedCall(_clickTime, () =>
                    {
                        _isFirClick = false;
                        _tweenClick = null;
                    });

                    return;
                }

                combatDataManage.SetOnClickItem(this);

                _isFirClick = false;
            }
            else
            {
                if (combatDataManage != null)
                {
                    combatDataManage.SetOnClickItem(this);
                }
            }
        }

        /// <summary>
        /// Hover shows card info. A card that adds forces also highlights its troop slots and hides
        /// its frame colour; other cards use frame colour 2. Own cards mark their reachable targets
        /// when no aim selector is open.
        /// </summary>
        public void OnPointerEnter(PointerEventData eventData)
        {
            isContainMouse = true;

            if (isUser) return;
            if (CombatManage.isScroll) return;
            if (FightStaticData.isDrag) return;
            ShowCardInfo();
            if (cardData.isAddForces())
            {
                combatDataManage.SetCardTroopsShow(playerType, posIndex, true, cardData.cardProperty.Forces);
                SetEffKuangColor(-1);
            }
            else
            {
                SetEffKuangColor(2);
            }

            if (playerType == CombatEum.PlayerType.self && CombatSelectTarget.currSelectTarget == null) combatDataManage.SetAttackIcon(this, posIndex);
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            isContainMouse = false;
            if (isUser) return;

            if (CombatManage.isScroll) return;
            if (FightStaticData.isDrag) return;
            CloseEffect();
        }

        /// <summary>
        /// Closes every hover effect. With _isCloseAtk false the target icons stay visible, which a
        /// starting drag needs.
        /// </summary>
        public void CloseEffect(bool _isCloseAtk = true)
        {
            CloseAtkLink();
            CloseCardInfo_Type(InfoType.Full);
            combatDataManage.SetCardTroopsShow(playerType, posIndex, false, cardData.cardProperty.Forces);
            if (!isOpenCardInfo) CloseEff_Kuang();
            TouchEff(2);

            if (!_isCloseAtk) return;

            if (playerType == CombatEum.PlayerType.self && CombatSelectTarget.currSelectTarget == null)
            {
                Debug.Log(" -------------- CloseEffect --------------  ");

                combatDataManage.CloseAtkIcon();
            }
        }

        /// <summary>
        ///     显示卡牌详细信息
        /// </summary>
        public override void ShowCardInfo()
        {
            // Opening info cancels the hover timer and turns off any troop highlight set by hover.
            base.ShowCardInfo();
            isStartTimer = false;
            isOpenCardInfo = true;

            if (CombatManage.Self != null)
                CombatManage.Self.ShowCardInfo(this);
            else if (CombatManage_Novice.Self != null) CombatManage_Novice.Self.ShowCardInfo(this);
            combatDataManage.SetCardTroopsShow(playerType, posIndex, false, cardData.cardProperty.Forces);
        }

        /// <summary>
        /// isAnimColor only controls the frame colour reset; the base close is always called with
        /// the info type alone.
        /// </summary>
        public override void CloseCardInfo_Type(InfoType _infoType, bool isAnimColor = true)
        {
            base.CloseCardInfo_Type(_infoType);
            isOpenCardInfo = false;

            if (CombatManage.Self != null)
                CombatManage.Self.CloseCardInfo_Type(_infoType);
            else if (CombatManage_Novice.Self != null) CombatManage_Novice.Self.CloseCardInfo_Type(_infoType);

            if (isAnimColor) CloseEff_Kuang();
        }

        /// <summary>
        /// Frame colour 1 marks a card the player can move on their own turn; -1 hides the frame in
        /// every other case.
        /// </summary>
        public void CloseEff_Kuang()
        {
            if (FightStaticData.operateType == CombatEum.PlayerType.self && IsCanMove())
                SetEffKuangColor(1);
            else
                SetEffKuangColor(-1);
        }

        /// <summary>
        /// Reparents the card to a slot and updates its index. The animated path glides to the slot
        /// centre over 1 s with raycasts off, then turns them back on and runs _event.
        /// </summary>
        public void SetTranData(Transform _parent, int _pos, bool _isAnim = false, Action _event = null)
        {
            transform.SetParent(_parent);

            SetPosIndex(_pos);

            if (!_isAnim)
            {
                transform.localPosition = Vector3.zero;
            }
            else
            {
                SetSorting(1);
                MoveToPos(0);
                SetRaycastTarget(false);

                var _tween = transform.DOLocalMove(Vector3.zero, 1f).SetEase(Ease.OutQuart);
                _tween.onComplete += () =>
                {
                    SetSorting(-1);
                    SetRaycastTarget(true);

                    if (_event != null) _event();
                };
                AddTween(_tween);
            }
        }

        /// <summary>
        /// Troop members report their parent's slot, since their own posIndex is -1.
        /// </summary>
        public int GetPosIndex()
        {
            if (ParentCardChild == null)
                return posIndex;
            return ParentCardChild.posIndex;
        }

        /// <summary>
        /// 改变卡牌显示类型  全身  或 半身
        /// </summary>
        /// <param name="type">0 全身  ，1半身</param>
        public void ShowUpdate(int type, bool _isAnim = true)
        {
            // Type 0 restores full view with card UI shown; type 1 hides the card UI and shrinks
            // the card for troop display. Any running view tween is killed so the two cannot
            // overlap.
            if (curShowType == type) return;

            if (tween_troopsShow != null)
            {
                tween_troopsShow.Kill(false);
                tween_troopsShow = null;
            }

            float _toTime = 0.3f;
            if (type == 0)
            {
                CloseEff_Kuang();
                tran_CardUI.gameObject.SetActive(true);
                tween_troopsShow = transform.DOScale(Vector3.one, _toTime);
                tween_troopsShow.onComplete += () =>
                {
                    tran_cardData.localScale = Vector3.one;
                };
            }
            else if (type == 1)
            {
                float cardUIScale = 0.36f;
                if (GameStaticData.configvo.isPhoneShow) cardUIScale = 0.72f;

                SetEffKuangColor(-1);
                tran_CardUI.gameObject.SetActive(false);
                tween_troopsShow = transform.DOScale(Vector3.one * cardUIScale, _toTime);

                tween_troopsShow.onComplete += () =>
                {
                    transform.localScale = Vector3.one * 0.36f;
                };
            }

            curShowType = type;
        }

        public void SetTroopsBoxShow(bool _isShow)
        {
            tran_cardBox_T.gameObject.SetActive(_isShow);
            tran_CardUITroops.gameObject.SetActive(_isShow);
        }

        public void TroopsDataShowUpdata(CardData _cardData)
        {
            if (text_atk_troops != null) text_atk_troops.text = _cardData.Attack.ToString();
            if (text_hp_troops != null) text_hp_troops.text = _cardData.Health.ToString();
        }

        /// <summary>
        /// Moves the card into a blocking position at another slot: _toBlockPos is converted by
        /// GetFightSite for this side, and the card is reparented there. The animated path lifts it
        /// to (0,4,6), or (0,4,-6) for the opponent, over 0.4 s.
        /// </summary>
        public void BlockAnim(int _toBlockPos, Action _event, bool _isAnim = true)
        {
            AttackEffIconHide();
            _toBlockPos = CardDataTool.GetFightSite(_toBlockPos, playerType);
            Transform _parentTran = combatDataManage.GetPosTransform(playerType, _toBlockPos);
            transform.SetParent(_parentTran);

            isBlockState = true;
            if (!_isAnim)
            {
                transform.localPosition = Vector3.zero;
            }
            else
            {
                SetSorting(1);
                MoveToPos(0);
                SetRaycastTarget(false);

                Vector3 v3 = new Vector3(0, 4, 6);
                if (playerType == CombatEum.PlayerType.other) v3 = new Vector3(0, 4, -6);

                var _tween = transform.DOLocalMove(v3, .4f).SetEase(Ease.OutQuart);
                _tween.onComplete += () =>
                {
                    SetRaycastTarget(true);

                    if (_event != null) _event();
                };
                AddTween(_tween);
            }
        }

        /// <summary>
        /// Returns a blocking card to its own slot unless it died, then calls
        /// AttackEffIconShow(false) on arrival.
        /// </summary>
        public void BlockAnim_Back(bool _isAnim = true)
        {
            if (isDie) return;
            Transform _parentTran = combatDataManage.GetPosTransform(playerType, posIndex);
            SetTranData(_parentTran, posIndex, _isAnim, () =>
            {
                AttackEffIconShow(false);
            });
        }

        /// <summary>
        /// Resolves the attack aim under the pointer each drag frame. A hit without the CardPos tag
        /// only moves the free aim marker.
        /// </summary>
        public void RayHit_Select()
        {
            Ray ray = UnityEngine.Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                if (!hit.transform.CompareTag("CardPos"))
                {
                    SetSelectTargetPos(hit.point, 0);
                    return;
                }

                selectPos_novice = -10;

                // Player targets: the object name is split on '_', and its third part, when
                // present, is the player site, e.g. "A_B_3" yields 3. A lock needs a name without
                // "self", CanAtkPlayer for that site and posIndex > 0.
                if (hit.transform.name.Contains("PosPlayer"))
                {
                    int manDingPos = -1;

                    string[] sp = hit.transform.name.Split('_');
                    if (sp.Length > 2) manDingPos = int.Parse(sp[2]);

                    //锁定玩家位置
                    if (CombatManage_Novice.Self != null)
                    {
                        if (FightStaticData.NovivePlayerAttack && combatDataManage.CanAtkPlayer(this, cardData.attType, manDingPos, playerType))
                        {
                            Debug.Log(" ============================= ****************************** -------------------- ");
                            selectPos = 0;
                            SetSelectTargetPos(hit.transform.position, 1);
                            FightStaticData.currAktPlayerSite = manDingPos;
                            return;
                        }

                        if (toFightPos != 0)
                        {
                            selectPos = -1;
                            selectCardItem = null;
                            SetSelectTargetPos(hit.point, 0);
                            return;
                        }
                    }

                    if (!hit.transform.name.ToLower().Contains("self"))
                    {
                        selectPos_novice = 0;
                    }

                    if (!hit.transform.name.ToLower().Contains("self") && combatDataManage.CanAtkPlayer(this, cardData.attType, manDingPos, playerType))
                    {
                        if (posIndex > 0)
                        {
                            selectPos = 0;
                            SetSelectTargetPos(hit.transform.position, 1);
                            FightStaticData.currAktPlayerSite = manDingPos;
                        }
                        else
                        {
                            selectPos = -1;
                            selectCardItem = null;
                            SetSelectTargetPos(hit.point, 0);
                            FightStaticData.currAktPlayerSite = -1;
                        }
                    }
                    else
                    {
                        selectPos = -1;
                        selectCardItem = null;
                        SetSelectTargetPos(hit.point, 0);
                    }
                }
                else
                {
                    // Card slots: the parent's name decides the side. Only "Other" slots look up a
                    // card, and the novice manager allows it only when player attacks are on or
                    // the slot is noviceTargetPos.
                    string _pName = hit.transform.parent.name;

                    int _index = getPosID(hit.transform.name, 1);

                    selectPos_novice = _index;
                    if (_pName.Contains("Self"))
                    {
                        selectCardItem = null;
                    }
                    else if (_pName.Contains("Other"))
                    {
                        if (CombatManage.Self != null)
                            selectCardItem = CombatManage.Self.combatDataManage.GetCardChild(CombatEum.PlayerType.other, _index);
                        else if (CombatManage_Novice.Self != null && (FightStaticData.NovivePlayerAttack || _index == noviceTargetPos))
                            selectCardItem = CombatManage_Novice.Self.combatDataManage.GetCardChild(CombatEum.PlayerType.other, _index);
                    }
                    else
                    {
                        selectCardItem = null;
                    }

                    // Aiming at itself clears the selection.
                    if (selectCardItem == this)
                    {
                        selectPos_novice = -1;
                        selectPos = -1;
                        selectCardItem = null;
                        SetSelectTargetPos(hit.point, 0);
                        return;
                    }

                    if (selectCardItem != null && !selectCardItem.cardData.IsDie())
                    {
                        selectCardItem_hint = selectCardItem;
                        selectPos_hint = selectPos;

                        isAttackRange = combatDataManage.TestCanAttack(cardData, _index);

                        // An enemy in range is locked and selectPos becomes its converted fight
                        // site. Novice play without player attacks also locks out-of-range
                        // targets, and everything else falls back to free aim.
                        if (isAttackRange)
                        {
                            selectPos = CardDataTool.SetFightSite(_index, selectCardItem.playerType);
                            SetSelectTargetPos(selectCardItem.transform.position, 1);
                        }
                        else if (FightStaticData.IsNovice() && !FightStaticData.NovivePlayerAttack)
                        {
                            selectPos = CardDataTool.SetFightSite(_index, selectCardItem.playerType);
                            SetSelectTargetPos(selectCardItem.transform.position, 1);
                        }
                        else
                        {
                            selectPos = -1;
                            selectCardItem = null;
                            SetSelectTargetPos(hit.point, 0);
                        }

                        selectCardItem_old = selectCardItem;
                    }
                    else
                    {
                        selectPos_novice = -1;
                        selectPos = -1;
                        SetSelectTargetPos(hit.point, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Shows move feedback while dragging in the move phase. Slot arrows use style 2 for a
        /// valid drop, 3 for an invalid one and 1 to reset the previously marked slot. Player or
        /// opponent objects close the tip.
        /// </summary>
        public void RayHit_Troops()
        {
            MoveDir moveToPlace = MoveDir.NULL;
            Ray ray = UnityEngine.Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                SetSelectTargetPos_Move(hit.point, 0);
                if (hit.transform.name.Contains("PosPlayer") || hit.transform.name.Contains("Other"))
                {
                    CloseFightPosTip();
                    return;
                }

                if (hit.transform.parent == null || !hit.transform.parent.name.Contains("Self") || hit.transform.name.Contains("Other"))
                {
                    CloseFightPosTip();
                    return;
                }

                CombatCardChild _parentCard = null;
                if (CombatManage.Self != null)
                {
                    // This local posIndex is the hovered slot and shadows the field; the direction
                    // uses this.posIndex as the origin.
                    int posIndex = getPosID(hit.transform.name, 1);
                    moveToPlace = CardDataTool.GetPosDir(this.posIndex, posIndex);
                    _parentCard = CombatManage.Self.combatDataManage.GetCardChild(playerType, posIndex);

                    // Hovering its own slot marks it, and the last marked slot, with style 3 and
                    // returns to full view.
                    if (_parentCard == this)
                    {
                        combatDataManage.SetPosArrowsShowType(playerType, posIndex, moveToPlace, 3);
                        combatDataManage.SetPosArrowsShowType(playerType, oldSelsctPos, moveToPlace, 3);
                        ShowUpdate(0);
                        oldSelsctPos = -1;
                        return;
                    }

                    if (canMovePosList == null || !canMovePosList.Contains(posIndex))
                    {
                        FightDebug.Log($" -----  不可以移动    位置不包含在可移动列表  00000 —pos = { posIndex }");
                        CloseFightPosTip();
                        combatDataManage.SetPosArrowsShowType(playerType, oldSelsctPos, moveToPlace, 3);
                        return;
                    }

                    if (oldSelsctPos != posIndex)
                    {
                        combatDataManage.SetPosArrowsShowType(playerType, oldSelsctPos, MoveDir.NULL, 1);
                    }

                    oldSelsctPos = posIndex;

                    if (_parentCard == null)
                    {
                        combatDataManage.SetPosArrowsShowType(playerType, posIndex, moveToPlace, 2);
                    }
                    else
                    {
                        // An occupied slot is valid only if it holds this card's own parent, or if
                        // this card can lead troops and the occupant would accept it as a member.
                        if (_parentCard == ParentCardChild || (IsCanToTroops() && _parentCard.IsAddTroops(cardData)))
                        {
                            combatDataManage.SetPosArrowsShowType(playerType, posIndex, moveToPlace, 2);
                        }
                        else
                        {
                            combatDataManage.SetPosArrowsShowType(playerType, posIndex, moveToPlace, 3);
                        }
                    }
                }
            }
        }

        // 战场
        public void RayHit()
        {
            Ray ray = UnityEngine.Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            if (Physics.Raycast(ray, out hit))
            {
                if (hit.transform.tag.Contains("CardPos"))
                {
                    if (hit.transform.name.Contains("PosPlayer"))
                    {
                        SetOldPos();
                        return;
                    }

                    if (hit.transform.name.Contains("Other"))
                    {
                        SetOldPos();
                        return;
                    }

                    if (hit.transform.parent != null && hit.transform.parent.name.Contains("Other"))
                    {
                        SetOldPos();
                        return;
                    }

                    int posIndex = getPosID(hit.transform.name, 1);

                    CardMoveManage(posIndex, hit.transform.name);
                }
                else
                {
                    SetOldPos();
                }
            }
        }

        /// <summary>
        ///     卡牌在战场让移动
        /// </summary>
        /// <param name="_pos"></param>
        public void CardMoveManage(int _pos, string _type)
        {
            Debug.Log(" -----------  卡牌场上移动类  接口 --------- _type = " + _type);
            int _menu = 1;
            int _troopsPos = -1;
            if (_type.Contains("pos"))
            {
                _menu = 1;
            }
            else if (_type.ToLower().Contains("troops"))
            {
                _menu = 2;
                _troopsPos = getPosID(_type, 2);
            }
            else
            {
                SetOldPos();
                return;
            }

            CardMoveManage(_pos, _menu, _troopsPos);
        }


        /// <summary>
        /// Decides what a drop does and either sends it or puts the card back. Every path first
        /// requires _pos to be in canMovePosList.
        /// </summary>
        public void CardMoveManage(int _pos, int _type, int troopsPos)
        {
            Debug.Log(" -----------  卡牌场上移动类  接口 --------- 0000 ---- ");
            Debug.Log(" -----------  卡牌场上移动类  接口 --------- 0000 ---- troopsPos = " + troopsPos);
            if (canMovePosList == null || !canMovePosList.Contains(_pos))
            {
                FightDebug.Log($" -----  不可以移动    位置不包含在可移动列表  —pos = { _pos }");
                SetOldPos();
                return;
            }

            if (_type == 1) //非部队移动
            {
                FightDebug.Log($" -----  *********  ——pos = { _pos }");
                CombatCardChild _cardChild = combatDataManage.GetCardChild(playerType, _pos);

                // Branch for a card that cannot lead new troops, because it cannot form forces or
                // already has members. The drop becomes a join, a plain move, or a choice between
                // the two.
                if (!IsCanToTroops())
                {
                    if (!IsCanMove())
                    {
                        FightDebug.Log(" -----  *********  ——IsCanMove = " + IsCanMove().ToString());
                        SetOldPos();
                        return;
                    }

                    if (posIndex == _pos)
                    {
                        SetOldPos();
                        return;
                    }

                    bool _isPlaceCanTroops = false;
                    bool _isCanPlaceMove = false;


                    // Joining needs the occupant to pass this card's IsAddTroops and its own
                    // isCanForces. A plain move needs an empty slot or an occupant that can move.
                    if (_cardChild != null)
                    {
                        if (IsAddTroops(_cardChild.cardData))
                        {
                            if (_cardChild.cardData.isCanForces())
                            {
                                _isPlaceCanTroops = true;
                            }
                        }
                    }


                    if (canMovePosList != null)
                        if (canMovePosList.Contains(_pos))
                        {
                            // 不为部队
                            if (_cardChild != null)
                            {
                                if (!_cardChild.IsCanMove())
                                {
                                    _isCanPlaceMove = false;
                                }
                                else
                                {
                                    _isCanPlaceMove = true;
                                }
                            }
                            else
                            {
                                _isCanPlaceMove = true;
                            }

                            FightDebug.Log($" -----  可以移动    发送数据  ——pos = { _pos }");
                        }

                    if (cardData.isContainState(1004))
                    {
                        Debug.Log(" ---------- 父级物体 为  无头督军  不可以出部队 -------------");
                        SetOldPos();
                        return;
                    }

                    if (!_isPlaceCanTroops && !_isCanPlaceMove)
                    {
                        FightDebug.Log($" -----  不可以移动     ——pos = { _pos }");
                        SetOldPos();
                        return;
                    }

                    // When both are possible, the player picks: cancel puts the card back, join
                    // sends this card's current army ids plus the occupant's id, and move sends a
                    // plain move.
                    if (_isPlaceCanTroops && _isCanPlaceMove)
                    {
                        List<string> _cardList = new List<string>(cardData.fightCard.ArmyCids);
                        _cardList.Add(_cardChild.cardData.ID);
                        CombatManage.Self.OpenMoveTypeSelect(() =>
                            {
                                SetOldPos();
                            },
                            () =>
                            {
                                CombatManage.Self.Send_PassiveJoinArmyHandler(cardData.ID, posIndex, _pos, _cardList);
                            },
                            () =>
                            {
                                SendMove(posIndex, _pos);
                            });
                    }
                    else if (_isPlaceCanTroops)
                    {
                        List<string> _cardList = new List<string>(cardData.fightCard.ArmyCids);
                        _cardList.Add(_cardChild.cardData.ID);
                        CombatManage.Self.Send_PassiveJoinArmyHandler(cardData.ID, posIndex, _pos, _cardList);
                    }
                    else if (_isCanPlaceMove)
                    {
                        SendMove(posIndex, _pos);
                    }
                }
                else
                {
                    FightDebug.Log($" -----  *********  ——pos = { _pos }");
                    if (_cardChild == this)
                    {
                        SetOldPos();
                        return;
                    }

                    // A member dropped on its parent's slot moves to the end of the troop: index 5
                    // is clamped to the troop size, e.g. 3 members put it third.
                    if (ParentCardChild != null)
                    {
                        if (ParentCardChild.posIndex == _pos)
                        {
                            FightDebug.Log(" ----------------- 已经为部队单位 且添加到位置为现在位置 --- posIndex_troops " + posIndex_troops);
                            ParentCardChild.TroopsListSort(5, this);
                            return;
                        }

                        if (!ParentCardChild.IsCanMove())
                        {
                            Debug.Log(" ---------- 父级物体已经移动过 -------------");
                            SetOldPos();
                            return;
                        }

                        if (ParentCardChild.cardData.isContainState(1004))
                        {
                            Debug.Log(" ---------- 父级物体 为  无头督军  不可以出部队 -------------");
                            SetOldPos();
                            return;
                        }
                    }

                    FightDebug.Log($"  服务器返回数据调用 ***********   posIndex = ----------------- {posIndex}");


                    // If the occupant accepts this card as a member, it joins that troop at the
                    // end (index -1), provided it has not moved and is not tired.
                    if (combatDataManage.isCanTroops(this, _pos))
                    {
                        FightDebug.Log($"  服务器返回数据调用 ***********   posIndex = {posIndex}");
                        if (cardData.fightCard.MoveState == 2 || cardData.fightCard.TriedState == 2)
                        {
                            FightDebug.Log(" ------------  是部队单位  自己  不可以移动  ---------  ");
                            SetOldPos();
                            return;
                        }

                        combatDataManage.SetTroops(_pos, -1, this);
                        return;
                    }

                    if (posIndex == _pos)
                    {
                        SetOldPos();
                        return;
                    }

                    // A troop member dropped elsewhere breaks rank. It starts from its slot in the
                    // troop view, is shown again, and the server and local position are updated
                    // together.
                    if (ParentCardChild != null)
                    {
                        // 对象可以部队
                        if (_cardChild != null)
                        {
                            if (!_cardChild.IsAddTroops(cardData))
                            {
                                FightDebug.Log(" --------------- ************* ");
                                SetOldPos();
                                return;
                            }
                        }

                        if (ParentCardChild != null)
                        {
                            if (!ParentCardChild.IsCanMove())
                            {
                                FightDebug.Log(" ------------  是部队单位  父物体  不可以移动  ---------  ");
                                SetOldPos();
                                return;
                            }
                        }


                        if (cardData.fightCard.MoveState == 2 || cardData.fightCard.TriedState == 2)
                        {
                            FightDebug.Log(" ------------  是部队单位  自己  不可以移动  ---------  ");
                            SetOldPos();
                            return;
                        }

                        Transform tran = ParentCardChild.cardTroopsManage.GetItemTran(ParentCardChild.cardData.cardProperty.Forces, posIndex_troops);
                        transform.position = tran.position;
                        gameObject.SetActive(true);
                        CombatManage.Self.Send_BreakRankArmyHandler(ParentCardChild, null, _pos, cardData.ID);
                        combatDataManage.ConvertCradPos(-1, this, _pos);
                        return;
                    }


                    if (canMovePosList != null)
                        if (canMovePosList.Contains(_pos))
                        {
                            FightDebug.Log($" -----  可以移动    发送数据  ——pos = { _pos }");
                            SendMove(posIndex, _pos);
                            return;
                        }

                    SetOldPos();
                }
            }
            else if (_type == 2) // 部队移动
            {
                // Troop-slot drop: dropping on the current slot puts the card back, and dropping
                // on its parent's slot only reorders when the troop index changed.
                int _troopsIndex = troopsPos;

                if (posIndex == _pos)
                {
                    SetOldPos();
                    return;
                }

                if (ParentCardChild != null && ParentCardChild.posIndex == _pos)
                {
                    FightDebug.Log(" ----------------- 已经为部队单位 且添加到位置为现在位置 --- posIndex_troops " + posIndex_troops);
                    if (_troopsIndex != posIndex_troops)
                    {
                        SetOldPos();
                        ParentCardChild.TroopsListSort(_troopsIndex, this);
                        return;
                    }

                    SetOldPos();
                    return;
                }

                if (cardData.isContainState(1004))
                {
                    Debug.Log(" ---------- 父级物体 为  无头督军  不可以出部队  0000000 -------------");
                    SetOldPos();
                    return;
                }

                if (ParentCardChild != null && !ParentCardChild.IsCanMove())
                {
                    Debug.Log(" --------  父级物体 移动过 ----  不可以移动 --- ");
                    SetOldPos();
                    return;
                }

                FightDebug.Log(" ----------------- 自身不是部队单位 添加到部队 ---  ");
                if (cardData.fightCard.MoveState == 2 || cardData.fightCard.TriedState == 2)
                {
                    FightDebug.Log(" ------------  是部队单位  自己  不可以移动  ---------  ");
                    SetOldPos();
                    return;
                }

                // isCanTroops with the troop index decides the join; SetTroops then inserts the
                // card at that index.
                if (combatDataManage.isCanTroops(this, _pos, _troopsIndex))
                {
                    combatDataManage.SetTroops(_pos, _troopsIndex, this);
                    return;
                }

                SetOldPos();
            }
            else
            {
                SetOldPos();
            }
        }

        /// <summary>
        ///     发送移动
        /// </summary>
        /// <param name="_fromPos"></param>
        /// <param name="_toPos"></param>
        public void SendMove(int _fromPos, int _toPos)
        {
            FightDebug.Log($" -----  可以移动    发送数据  ——pos = { _toPos }");

            if (cardData.fightCard.MoveState == 2)
            {
                SetOldPos();
                return;
            }

            // 解决服务器移动数据和实际数据补齐
            if (combatDataManage.cardList_big_self.ContainsKey(_toPos))
                if (_toPos > 5)
                    _toPos -= 5;

            if (CombatManage.Self != null && !GameStaticData.IsWatchCombat)
            {
                CombatManage.Self.Send_MoveCardHandler(this, _fromPos, _toPos);
            }
            else if (CombatManage_Novice.Self != null)
            {
                // Novice play accepts only the scripted target toFightPos; any other drop puts the
                // card back.
                if (toFightPos == _toPos)
                {
                    CombatManage_Novice.Self.MoveCard(this, _toPos);
                    if (event_nexitEnevt != null) event_nexitEnevt(1);
                }
                else
                {
                    SetOldPos();
                }
            }
        }

        /// <summary>
        ///     设置viewpos显示 卡牌的方位 以及对自身的状态
        /// </summary>
        /// <param name="_pos"></param>
        public void SetMoveShow(int _pos = -1)
        {
            if (canMovePosList == null) return;
            if (combatDataManage.posItem_self == null) return;
            if (_pos != -1)
                if (combatDataManage.posItem_self.ContainsKey(_pos))
                {
                    MoveDir _dir = CardDataTool.GetPosDir(posIndex, _pos);
                    combatDataManage.posItem_self[_pos].SetBoxDir(_dir, 2);
                }
        }

        /// <summary>
        /// Marks each reachable slot with the attack type icon. For attType "1", slots above 5 use
        /// variant 1 and slots 1 to 5 use variant 2; other types use the opposite, e.g. attType "2"
        /// at slot 3 gets variant 1.
        /// </summary>
        public void SetMoveIconShow()
        {
            if (canMovePosList == null) return;
            if (combatDataManage.posItem_self == null) return;
            for (var i = 0; i < canMovePosList.Count; i++)
            {
                var _pos = canMovePosList[i];

                if (combatDataManage.posItem_self.ContainsKey(_pos))
                {
                    if (cardData.attType == "1")
                    {
                        if (_pos > 5)
                            combatDataManage.posItem_self[_pos].SetBoxIcon(true, cardData.attType, 1);
                        else
                            combatDataManage.posItem_self[_pos].SetBoxIcon(true, cardData.attType, 2);
                    }
                    else
                    {
                        if (_pos > 5)
                            combatDataManage.posItem_self[_pos].SetBoxIcon(true, cardData.attType, 2);
                        else
                            combatDataManage.posItem_self[_pos].SetBoxIcon(true, cardData.attType, 1);
                    }
                }
            }
        }

        /// <summary>
        ///     关闭箭头
        /// </summary>
        public void CloseArrow()
        {
            if (combatDataManage.posItem_self != null)
                if (combatDataManage.posItem_self.ContainsKey(posIndex))
                    combatDataManage.posItem_self[posIndex].SetDirShow(false, MoveDir.NULL, false);
        }

        /// <summary>
        /// Returns to full view, marks the card's own slot with style 3 and runs SetMoveShow with
        /// no target, which changes no slot box.
        /// </summary>
        public void CloseFightPosTip()
        {
            ShowUpdate(0);
            combatDataManage.SetPosArrowsShowType(playerType, posIndex, MoveDir.NULL, 3);
            SetMoveShow();
        }

        #endregion

        #region 部队相关

        // 设置部队 名称组
        public void SetTroopsData(IList<string> cids)
        {
            List<CombatCardChild> tempTroopList = new List<CombatCardChild>();
            for (var i = 0; i < cids.Count; i++)
            {
                CombatCardChild _child = GetTroopsItem(cids[i]);

                if (_child != null)
                {
                    tempTroopList.Add(_child);
                }
                else
                {
                    CardData _tcardData = FightStaticData.GetAllFightCard(playerType, cids[i]);
                    _child = combatDataManage.InsCombatCardObj(playerType, tran_TroopsList, _tcardData);
                    _child.ShowUpdate(1);
                    // SetPosIndex syncs the new member's fightSite to this card's slot; posIndex
                    // is then set to -1 like every other troop member.
                    _child.SetPosIndex(posIndex);
                    _child.posIndex = -1;
                    _child.ParentCardChild = this;
                    _child.gameObject.SetActive(false);
                    tempTroopList.Add(_child);
                }
            }

            // Members whose ids are gone are destroyed, but only when the old list is longer than
            // the new one.
            if (troopsList.Count > cids.Count)
            {
                for (var i = 0; i < troopsList.Count; i++)
                {
                    if (!cids.Contains(troopsList[i].cardData.ID))
                    {
                        troopsList[i].Destroy();
                    }
                }
            }

            troopsList = tempTroopList;
            TroopsShowUpdate();
        }

        /// <summary>
        ///     获得 部队最大数量
        /// </summary>
        /// <returns></returns>
        public int GetMaxTroopsNum()
        {
            return cardData.cardProperty.Forces;
        }

        /// <summary>
        ///     获得 队列中 剩余可用的位置
        /// </summary>
        /// <returns></returns>
        public int GetResidueTroopsNum(string _feature)
        {
            List<string> features = new List<string>(_feature.Split('|'));
            if (!IsCanToTroopsFeature(features)) return 0;

            if (troopsList != null)
                return GetMaxTroopsNum() - troopsList.Count;

            return GetMaxTroopsNum();
        }

        /// <summary>
        ///     能否作为部队父节点
        /// </summary>
        /// <returns></returns>
        public bool IsCanToTroops()
        {
            if (!cardData.isCanForces()) return false;
            if (troopsList.Count > 0) return false;

            return true;
        }

        /// <summary>
        ///     能否加入部队
        /// </summary>
        /// <returns></returns>
        public override bool IsAddTroops(CardData _cardDataItem, bool _isNum = true)
        {
            // Beyond the base check, the troop must not be full unless _isNum is false.
            if (!base.IsAddTroops(_cardDataItem)) return false;
            if (_isNum && troopsList.Count >= GetMaxTroopsNum()) return false;

            return true;
        }

        /// <summary>
        /// Builds the id order the server should get when cardChild moves to 1-based position
        /// index. Example: members a,b,c with cardChild b and index 1 gives a,c and then b,a,c.
        /// Index 999 or an empty id returns the list without reinserting it, and an index at or
        /// past the remaining count appends.
        /// </summary>
        public List<string> GetTroopsList(int index, string cardChild)
        {
            List<string> list_tempTroopList = new List<string>();
            for (var i = 0; i < troopsList.Count; i++)
            {
                if (cardChild != troopsList[i].cardData.ID)
                {
                    list_tempTroopList.Add(troopsList[i].cardData.ID);
                }
            }

            //对接没有提供接口，将职业传入999表示最下面
            if (index == 999 || String.IsNullOrEmpty(cardChild))
            {
                return list_tempTroopList;
            }

            if (list_tempTroopList.Count > index)
            {
                if (index >= 0)
                {
                    list_tempTroopList.Insert(index - 1, cardChild);
                }
                else
                {
                    list_tempTroopList.Add(cardChild);
                }
            }
            else
            {
                list_tempTroopList.Add(cardChild);
            }

            return list_tempTroopList;
        }

        /// <summary>
        ///     设置部队单位
        /// </summary>
        /// <param name="index"></param>
        /// <param name="cardChild"></param>
        public void SetTroops(int index, CombatCardChild cardChild)
        {
            cardChild.gameObject.SetActive(false);

            cardChild.posIndex = -1;
            cardChild.ShowUpdate(1);
            cardChild.RemoveFromParent();
            cardChild.ParentCardChild = this;
            cardChild.transform.SetParent(tran_TroopsList);
            cardChild.cardData.posType = AreaType.Troops;
            if (troopsList.Count > index)
            {
                if (index >= 0)
                {
                    troopsList.Insert(index, cardChild);
                }
                else
                {
                    troopsList.Add(cardChild);
                }
            }
            else
            {
                troopsList.Add(cardChild);
            }

            SetTroopsFeature(cardChild.cardData);
            // TroopsListSort treats index as 1-based and clamps it. Example: members a,b and
            // SetTroops(1, c) first gives a,c,b, then the sort moves c to the front: c,a,b. Index
            // -1 only refreshes, so the card stays appended.
            TroopsListSort(index, cardChild, false);
        }

        /// <summary>
        ///     部队队列排序
        /// </summary>
        /// <param name="_toIndex"></param>
        /// <param name="cardChild"></param>
        public void TroopsListSort(int _toIndex, CombatCardChild cardChild, bool _isSend = true)
        {
            if (_toIndex == -1)
            {
                FightDebug.Log(" ************ 部队队列排序 ");
                TroopsShowUpdate();
            }
            else
            {
                if (_toIndex < 1) _toIndex = 1;
                if (_toIndex > troopsList.Count) _toIndex = troopsList.Count;
                cardChild.transform.SetParent(tran_TroopsList);
                if (troopsList.Contains(cardChild)) troopsList.Remove(cardChild);
                troopsList.Insert(_toIndex - 1, cardChild);
                TroopsShowUpdate();
            }
            if (_isSend) combatDataManage.Send_AdjustHandler(posIndex, troopsList);
        }

        /// <summary>
        ///     获得部队队列
        /// </summary>
        /// <param name="_id"></param>
        /// <returns></returns>
        public CombatCardChild GetTroopsItem(string _id)
        {
            CombatCardChild child = null;
            if (troopsList != null)
            {
                for (var i = 0; i < troopsList.Count; i++)
                {
                    if (troopsList[i].cardData.ID == _id)
                    {
                        child = troopsList[i];
                        break;
                    }
                }
            }

            return child;
        }

        /// <summary>
        ///     获得部队队列
        /// </summary>
        /// <param name="_indexTroops"></param>
        /// <returns></returns>
        public CombatCardChild GetTroopsItem(int _indexTroops)
        {
            if (_indexTroops < 0) return null;
            if (troopsList != null)
            {
                if (troopsList.Count > _indexTroops)
                    return troopsList[_indexTroops];
                else
                    return null;
            }

            return null;
        }

        public void RemoveTroops(CombatCardChild cardChild, bool isUpdate = true)
        {
            if (troopsList.Contains(cardChild)) troopsList.Remove(cardChild);
            if (isUpdate) TroopsShowUpdate();
        }

        public void RemoveFromParent()
        {
            if (ParentCardChild != null)
            {
                FightDebug.Log("   死亡时  从部队父节点移除自己 --- ");
                ParentCardChild.RemoveTroops(this);
                ParentCardChild = null;
            }
        }

        /// <summary>
        ///     部队单位显示更新
        /// </summary>
        public void TroopsShowUpdate()
        {
            // Lays members out top to bottom: posIndex_troops is i + 1, they are shrunk to 0.36
            // with card UI hidden, and sorting is 5 - i so earlier members draw above later ones.
            if (troopsList.Count > 0)
            {
                for (var i = 0; i < troopsList.Count; i++)
                {
                    troopsList[i].posIndex_troops = i + 1;
                    troopsList[i].transform.localPosition = GetTroopsPos(i);
                    troopsList[i].transform.localScale = Vector3.one * 0.36f;
                    troopsList[i].tran_CardUI.gameObject.SetActive(false);
                    troopsList[i].SetSortingToValue(5 - i);
                }
            }
        }

        /// <summary>
        ///     设置部队坐标Pos
        /// </summary>
        /// <param name="_index"></param>
        /// <returns></returns>
        private Vector3 GetTroopsPos(int _index)
        {
            // Base is 2.4 * 4 * 0.5 = 4.8, so y = 7.8 - 4.4 * i and z = 0.15 * i - 1. Example: i =
            // 0 gives y 7.8, z -1; i = 2 gives y -1.0, z -0.7.
            float _delayAllNum = delatNum_troops * 4 * 0.5f;
            _delayAllNum = _delayAllNum - _index * delatNum_troops - _index * 2 + 3f;
            Vector3 _pos = Vector3.zero;
            _pos.x = 0;
            _pos.y = _delayAllNum;
            _pos.z = _index * 0.15f - 1f;
            return _pos;
        }

        /// <summary>
        ///     设置部队坐标Pos
        /// </summary>
        /// <param name="_index"></param>
        /// <returns></returns>
        private Vector3 GetTroopsPos_Big(int _index, int _num)
        {
            // Expanded layout: the step is 30 / _num, so y = 18 - i * (30 / _num + 2), x is 4 and
            // z = 0.25 * i - 1. Example: 3 members, i = 1 gives step 10 and y 6. Callers only use
            // it with at least one member.
            float _delayAllNum = 30f / _num;
            Debug.Log(" ------------  _num = " + _num);
            float _delayGridNum = 15;
            _delayGridNum = _delayGridNum - _index * _delayAllNum - _index * 2 + 3f;
            Vector3 _pos = Vector3.zero;
            _pos.x = 4;
            _pos.y = _delayGridNum;
            _pos.z = _index * 0.25f - 1f;
            return _pos;
        }

        #endregion

        #region 晋升相关

        /// <summary>
        /// This card replaces _cardChild: its troops transfer here, its statuses are copied, and it
        /// is removed.
        /// </summary>
        public void Promotion(CombatCardChild _cardChild)
        {
            if (_cardChild.troopsList != null)
            {
                FightDebug.Log($" ----------- 晋升 逻辑处理 Count = {_cardChild.troopsList.Count}");
                // The source list is copied first because SetTroops detaches each member, which
                // removes it from _cardChild.troopsList during the loop.
                List<CombatCardChild> _tempArray = new List<CombatCardChild>(_cardChild.troopsList);

                for (var i = 0; i < _tempArray.Count; i++)
                {
                    FightDebug.Log(" ----------- 晋升 逻辑处理 Name = " + _tempArray[i].cardData.cardProperty.Name);
                    SetTroops(i, _tempArray[i]);
                }
            }

            FightDebug.Log(" **************** buff 等状态继承 逻辑处理 *********** ");

            SetCardStateShow(_cardChild.cardData);

            // 不为英雄 换牌动画
            if (_cardChild.cardData.isHero())
            {
                _cardChild.cardData.posType = AreaType.Promote;
                _cardChild.CardDataDestroy(null);
            }
            else
            {
                _cardChild.isUser = true;
                _cardChild.transform.localPosition = Vector3.up * 2;
                _cardChild.SetCardShowAnim(false, true, () =>
                {
                    _cardChild.cardData.posType = AreaType.Promote;
                    _cardChild.CardDataDestroy(null);
                });
            }
        }

        /// <summary>
        /// Promotion is allowed for type 3 regardless of cost. Types 1 and 2 need _cost at least
        /// GetPromotionCost. A same-name match with a non-hero card leaves _type at -1, so this
        /// returns false.
        /// </summary>
        public bool GetCanPromotion(int _cost, CardData _handCardData, out int _type)
        {
            if (TestPromotion(_handCardData, out _type))
            {
                if (_type == 3)
                {
                    return true;
                }
                else
                {
                    if (_type > 0 && _cost >= GetPromotionCost(_handCardData))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 试探是否可以晋升
        /// 0 =  不能被晋升
        /// 1 =  通过特性晋升
        /// 2 -  通过名称 晋升
        /// 3 -  晋升为主角
        /// </summary>
        /// <param name="_handCardData"></param>
        /// <returns></returns>
        public bool TestPromotion(CardData _handCardData, out int _type)
        {
            // _type starts at -1 and only changes on a successful match.
            _type = -1;
            // 是否是部队单位
            if (cardData.fightCard.ArmyCids != null && cardData.fightCard.ArmyCids.Count > 0)
            {
                if (cardData.cardProperty.Forces == 0)
                {
                    return false;
                }

                // 部队数量超出
                if (cardData.fightCard.ArmyCids.Count > cardData.cardProperty.Forces)
                {
                    return false;
                }

                if (troopsFeature != null)
                {
                    for (int i = 0; i < troopsFeature.Count; i++)
                    {
                        if (!_handCardData.featureList.Contains(troopsFeature[i]))
                        {
                            return false;
                        }
                    }
                }
            }

            // 回合数 大于 初始化回合数
            if (FightStaticData.GerCurrBoutNum() - cardData.EnterRound < 1)
            {
                return false;
            }

            if (_handCardData.cardProperty.Name == cardData.cardProperty.Name)
            {
                if (_handCardData.isHero()) _type = 3;
                return true;
            }
            else if (_handCardData.promotionType == 1)
            {
                // 等级判断
                if (_handCardData.promotionLevel != cardData.cardPromotionLevel)
                {
                    return false;
                }

                if (_handCardData.promotionParams == null)
                {
                    return false;
                }

                // 转职判断
                for (int i = 0; i < _handCardData.promotionParams.Count; i++)
                {
                    bool _temp = true;
                    string[] _params = _handCardData.promotionParams[i].Split('&');
                    for (int j = 0; j < _params.Length; j++)
                    {
                        if (!cardData.featureList.Contains(_params[j]))
                        {
                            _temp = false;
                            break;
                        }
                    }

                    if (_temp)
                    {
                        _type = 1;
                        return true;
                    }
                }
            }
            // 名称
            else if (_handCardData.promotionType == 2)
            {
                if (_handCardData.promotionParams == null)
                {
                    return false;
                }

                for (int i = 0; i < _handCardData.promotionParams.Count; i++)
                {
                    if (_handCardData.promotionParams[i] == cardData.cardProperty.Name)
                    {
                        _type = 2;
                        return true;
                    }
                }
            }


            return false;
        }

        /// <summary>
        /// 转职后移动距离
        /// </summary>
        /// <param name="_handCardData"></param>
        /// <returns></returns>
        public int GetPromotionCost(CardData _handCardData)
        {
            // Extra cost of the promotion, never below 0. Example: 5 against 3 gives 2, and 2
            // against 4 gives 0.
            return Mathf.Max(_handCardData.Cost - cardData.Cost, 0);
        }

        #endregion

        #region 悬浮显示

        /// <summary>
        /// The hover-enter handlers below mark info as open and show one popup section anchored at
        /// its element. The frame colour uses its non-animated form, and the attack handler first
        /// closes any open attack popup.
        /// </summary>
        public void OnPointerEnter_Xdw(PointerEventData eventData)
        {
            if (CombatManage.isScroll) return;
            if (FightStaticData.isDrag) return;
            SetEffKuangColor(2, false);
            isOpenCardInfo = true;

            CombatManage.Self.ShowCardInfo(InfoType.XDW, tran_hint_xdw, cardData);
        }

        public void OnPointerEnter_AtkType(PointerEventData eventData)
        {
            if (CombatManage.isScroll) return;
            if (FightStaticData.isDrag) return;
            SetEffKuangColor(2, false);
            isOpenCardInfo = true;

            CombatManage.Self.ShowCardInfo(InfoType.AttackType, tran_img_Att_Type, cardData);
        }

        public void OnPointerEnter_Atk()
        {
            if (CombatManage.isScroll) return;
            if (FightStaticData.isDrag) return;
            CloseCardInfo_Type(InfoType.Attack);
            isOpenCardInfo = true;
            CombatManage.Self.ShowCardInfo(InfoType.Attack, tran_text_atk, cardData);
        }

        public void OnPointerEnter_Health()
        {
            if (CombatManage.isScroll) return;
            if (FightStaticData.isDrag) return;
            isOpenCardInfo = true;
            CombatManage.Self.ShowCardInfo(InfoType.Health, tran_text_hp, cardData);
        }

        public void OnPointerEnter_Ptomotion(PointerEventData eventData)
        {
            if (CombatManage.isScroll) return;
            if (FightStaticData.isDrag) return;
            SetEffKuangColor(2, false);
            isOpenCardInfo = true;

            CombatManage.Self.ShowCardInfo(InfoType.Promotion, tran_promotion, cardData);
        }

        public void OnPointerEnter_CardInfo(PointerEventData eventData)
        {
            if (CombatManage.isScroll) return;
            if (FightStaticData.isDrag) return;
            SetEffKuangColor(2, false);
            isOpenCardInfo = true;
            // The full card info popup is not shown during novice play.
            if (!FightStaticData.IsNovice())
            {
                CombatManage.Self.ShowCardInfo(InfoType.CardInfo, tran_hint_cardInfo, cardData);
            }
        }

        /// <summary>
        /// Picks the popup to close from the hovered object's name ("atk" or "hp"). The frame
        /// colour is only reset when the pointer has also left the card itself.
        /// </summary>
        public void OnPointerExit_Info(PointerEventData eventData)
        {
            if (CombatManage.isScroll) return;
            if (FightStaticData.isDrag) return;
            isOpenCardInfo = false;
            InfoType _infoType = InfoType.NULL;
            Debug.Log($" -------------- *********** ------------ eventData.pointerEnter.name = { eventData.pointerEnter.name }");
            if (eventData.pointerEnter.name.Contains("atk")) _infoType = InfoType.Attack;
            else if (eventData.pointerEnter.name.Contains("hp")) _infoType = InfoType.Health;

            CloseCardInfo_Type(_infoType, !isContainMouse);
        }

        public void OnPointerExit_FullInfo(PointerEventData eventData)
        {
            if (CombatManage.isScroll) return;

            if (FightStaticData.isDrag) return;
            isOpenCardInfo = false;

            CloseCardInfo_Type(InfoType.Full, !isContainMouse);
        }

        public void OnPointerExit_Atk()
        {
            OnPointerExit_InfoType(InfoType.Attack);
        }

        public void OnPointerExit_Hp()
        {
            OnPointerExit_InfoType(InfoType.Health);
        }

        public void OnPointerExit_InfoType(InfoType _infoType)
        {
            if (CombatManage.isScroll) return;
            if (FightStaticData.isDrag) return;
            isOpenCardInfo = false;
            CloseCardInfo_Type(_infoType, !isContainMouse);
        }

        /// <summary>
        ///     设置卡牌 职业显示 或 职业类型 等级显示
        /// </summary>
        /// <param name="_isShow"></param>
        public void SetCardLevelShow(bool _isShow)
        {
            // Showing the level fades it in from 0 over 0.2 s; hiding only deactivates it.
            if (canvasGroup_level != null & _isShow)
            {
                canvasGroup_level.DOKill();
                canvasGroup_level.alpha = 0;
                canvasGroup_level.DOFade(1, 0.2f);
            }

            if (tran_cardLevel != null) tran_cardLevel.gameObject.SetActive(_isShow);
        }

        #endregion

        #region 攻击action相关

        /// <summary>
        /// Checks whether a pre-attack effect can currently be met. The last effect in effList that
        /// is in EffectIDList_Att is checked. isCanAttack becomes true when any of its rows passes
        /// IsCanAttack, false when no rows are found, and is left as it was otherwise.
        /// </summary>
        public void TestAttack()
        {
            if (cardData.effList == null)
            {
                isCanAttack = true;
                return;
            }


            bool tryPrompt = false;
            int effID = -1;
            for (var i = 0; i < cardData.effList.Count; i++)
            {
                if (FightStaticData.EffectIDList_Att.Contains(cardData.effList[i]))
                {
                    effID = cardData.effList[i];
                    tryPrompt = true;
                }
            }

            if (tryPrompt)
            {
                FightDebug.Log(" --------  攻击前牺牲    ------------  ");
                List<CardEffect> _card = GameStaticData.GetCardEff_ID(effID.ToString());
                List<CardData> _dataList = null;
                if (_card != null)
                {
                    for (int i = 0; i < _card.Count; i++)
                    {
                        if (IsCanAttack(_card[i], out _dataList))
                        {
                            isCanAttack = true;
                            return;
                        }
                    }
                }
                else
                {
                    FightDebug.Log(" --------  攻击前牺牲   没有目标 ------------ 不可以攻击  ");
                    isCanAttack = false;
                }
            }
        }

        /// <summary>
        /// Null counts as allowed. Otherwise only a card with CardOnSite 6 moving within its own
        /// parent's troop during GameState 3 or 4 returns true.
        /// </summary>
        public bool IsMoveTroopsInterior(CombatCardChild _combatChild)
        {
            Debug.Log(" -------------  ");
            if (_combatChild == null)
            {
                return true;
            }

            FightDebug.Log(" ---------------  IsMoveTroopsInterior = ");
            if (cardData.fightCard.CardOnSite == 6)
            {
                if (FightStaticData.GameState == 3 || FightStaticData.GameState == 4)
                {
                    if (ParentCardChild == _combatChild)
                    {
                        return true;
                    }
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Phone tap on a troop member: the parent's troop list is expanded if the parent has
        /// members.
        /// </summary>
        public void ClickTroopsListShow_Phone()
        {
            Debug.Log("  -------------  手机端 ---- 部队放大显示 ---- Name = " + cardData.Name);
            if (ParentCardChild == null) return;
            if (ParentCardChild.troopsList == null || ParentCardChild.troopsList.Count == 0) return;
            combatDataManage.SetOnClickItem_Troops(ParentCardChild);
        }

        /// <summary>
        /// Animates members back to the compact layout over animTime + 0.2 (0.4 s). Any running
        /// troop animation is killed first so the two layouts do not overlap.
        /// </summary>
        public void ResetTroopsShow()
        {
            Debug.Log(" -----------  复位部队单位显示 ------------ 00000000 ---------- ");
            if (sequence_troops != null)
            {
                sequence_troops.Kill(false);
                sequence_troops = null;
            }

            sequence_troops = DOTween.Sequence();
            if (troopsList.Count > 0)
            {
                for (var i = 0; i < troopsList.Count; i++)
                {
                    FightDebug.Log(" ------------ troopsList[i].Name = " + troopsList[i].cardData.Name);
                    sequence_troops.Join(troopsList[i].transform.DOLocalMove(GetTroopsPos(i), animTime + 0.2f));
                    sequence_troops.Join(troopsList[i].transform.DOScale(Vector3.one * 0.36f, animTime + 0.2f));
                }
            }
        }

        /// <summary>
        /// Expanded phone layout: members spread out by GetTroopsPos_Big and grow to 0.72 over 0.4
        /// s.
        /// </summary>
        public void TroopsListShow_Phone()
        {
            Debug.Log("  -------------  手机端 ---- 部队放大显示 ---- Name = " + cardData.Name);
            if (sequence_troops != null)
            {
                sequence_troops.Kill(false);
                sequence_troops = null;
            }

            sequence_troops = DOTween.Sequence();
            if (troopsList.Count > 0)
            {
                for (var i = 0; i < troopsList.Count; i++)
                {
                    FightDebug.Log(" ------------ troopsList[i].Name = " + troopsList[i].cardData.Name);
                    sequence_troops.Join(troopsList[i].transform.DOLocalMove(GetTroopsPos_Big(i, troopsList.Count), animTime + 0.2f));
                    sequence_troops.Join(troopsList[i].transform.DOScale(Vector3.one * 0.72f, animTime + 0.2f));
                }
            }
        }

        #endregion

        #region 组件优化

        /// <summary>
        /// Collects all child renderers, including inactive ones, for SetOrderLayerUp. It must run
        /// again after new children are added.
        /// </summary>
        public void SpriteRendererInit()
        {
            spriteList = transform.GetComponentsInChildren<SpriteRenderer>(true);
            textMeshList = transform.GetComponentsInChildren<TextMeshPro>(true);
            textSubMeshList = transform.GetComponentsInChildren<TMP_SubMesh>(true);
        }

        /// <summary>
        /// Adds OperateOrderLayer to every collected sprite and text renderer. Example: order 5
        /// becomes 35, and a second call makes it 65.
        /// </summary>
        public void SetOrderLayerUp()
        {
            for (var i = 0; i < spriteList.Length; i++)
            {
                SpriteRenderer _spriteRenderer = spriteList[i];
                _spriteRenderer.sortingOrder += OperateOrderLayer;
            }

            for (var i = 0; i < textMeshList.Length; i++)
            {
                textMeshList[i].renderer.sortingOrder += OperateOrderLayer;
            }

            for (var i = 0; i < textSubMeshList.Length; i++)
            {
                textSubMeshList[i].renderer.sortingOrder += OperateOrderLayer;
            }
        }

        #endregion


        #region 动画

        public void AnimInit()
        { 
            anim = tran_cardData.GetComponent<Animator>();
            GetAttackEff();
        }

        /// <summary>
        /// Attack effect prefabs are loaded once and cached.
        /// </summary>
        private void GetAttackEff()
        {
            if (objEff_attack_0 == null)
                objEff_attack_0 = ResMgr.Ins.Load<GameObject>("combat/model/epic_items.ab", "effectAttackSword00.prefab");
            if (objEff_attack_1 == null)
                objEff_attack_1 = ResMgr.Ins.Load<GameObject>("combat/model/epic_items.ab", "effectAttackSword01.prefab");
            if (objEff_attack_2 == null)
                objEff_attack_2 = ResMgr.Ins.Load<GameObject>("combat/model/epic_items.ab", "effectAttackSword02.prefab");
        }

        public void AttackAnim(int _targetPos, Dictionary<int, CombatCardChild> _cardList, Dictionary<string, CombatCardChild> _cardList_troops, Action animEvent)
        {
            ToAttack(_targetPos);
            AttackAnim_0(_targetPos, _cardList, _cardList_troops, animEvent);
        }

        /// <summary>
        /// Plays hit effects on the defenders and calls animEvent after _delayTime (1 s).
        /// _targetPos % 100 removes the +100 player marker, e.g. 103 becomes 3. The card at the
        /// target slot gets a shield (attType "1") or arrow effect, and other cards get smash.
        /// </summary>
        public void AttackAnim_0(int _targetPos, Dictionary<int, CombatCardChild> _cardList, Dictionary<string, CombatCardChild> _cardList_troops, Action animEvent)
        {
            FightDebug.Log(" ----- ******************** -------------- AttackAnim ");
            bool insOtherEff = false;
            float _delayTime = 1f;
            if (_cardList != null)
            {
                foreach (var _cardChild in _cardList)
                {
                    if (this != _cardChild.Value)
                    {
                        insOtherEff = true;
                        _targetPos = _targetPos % 100;
                        if (_cardChild.Value.posIndex == _targetPos)
                        {
                            if (cardData.attType == "1")
                                InsEff_Attack(AttackEffType.SHIELD, _cardChild.Value);
                            else
                                InsEff_Attack(AttackEffType.ARROW, _cardChild.Value);
                        }
                        else
                        {
                            InsEff_Attack(AttackEffType.SMASH, _cardChild.Value);
                        }
                    }
                }
            }

            // Troop-member defenders are only used when the main list produced no effect.
            if (!insOtherEff && _cardList_troops != null)
            {
                foreach (var _cardChild in _cardList_troops)
                {
                    if (this != _cardChild.Value)
                    {
                        _targetPos = _targetPos % 100;
                        if (_cardChild.Value.posIndex == _targetPos)
                        {
                            if (cardData.attType == "1")
                                InsEff_Attack(AttackEffType.SHIELD, _cardChild.Value);
                            else
                                InsEff_Attack(AttackEffType.ARROW, _cardChild.Value);
                        }
                        else
                        {
                            InsEff_Attack(AttackEffType.SMASH, _cardChild.Value);
                        }
                    }
                }
            }
            
            if (_delayTime == 0)
            {
                if (animEvent != null)
                {
                    animEvent();
                }
            }
            else
            {
                DOVirtual.DelayedCall(_delayTime, () =>
                {
                    if (animEvent != null)
                    {
                        animEvent();
                    }
                });
            }
        }


        public void PlayAnim(CardAnimeName _cardName)
        {
            FightDebug.Log($" ----- ///////////// -------------- _cardName = {_cardName}");
            if (anim != null)
            {
                anim.Play(_cardName.ToString(), 0);
                // Summon also snaps the card to hidden and fades it in over 1 s.
                if (_cardName == CardAnimeName.CardSummon)
                {
                    SetCardShowAnim(false, false);
                    SetCardShowAnim(true, true);
                }
            }
            else
            {
                FightDebug.Log(" --------- anim == null ");
            }
        }

        public void ToAttack(int _targerPos)
        {
            FightDebug.Log($" ----- ******** 攻击 动画 ------ _targerPos = {_targerPos}");
            PlayAnim(CardAnimeName.Attack_yubei);
        }

        /// <summary>
        /// Spawns a hit effect and plays the injured animation. By default the sword hit goes on
        /// the card data at scale 500, mirrored on the opponent's side. Type "2" uses the arrow hit
        /// on the slot, and "3" the hammer hit turned by side. Troop members use their parent's
        /// transforms.
        /// </summary>
        public void ToInjured(int _targerPos , string _type)
        {
            Transform _effParent = tran_cardData;
            
            Vector3 _scale = Vector3.one * 500;
            Vector3 eulerAngles = Vector3.right * -90;
            if (playerType != CombatEum.PlayerType.self)
            {
                _scale = new Vector3(-500, 500, -500);
            }

            if (ParentCardChild != null)
            {
                _effParent = ParentCardChild.tran_cardData;
            }

            string _prefabName = "combat/model/epic_items/EffHit_jian.prefab";
            if (_type == "2")
            {
                _prefabName = "combat/model/epic_items/EffHit_gongjian.prefab";
                _effParent = transform.parent;
                _scale = Vector3.one;
                eulerAngles = Vector3.zero;
                if (ParentCardChild != null)
                {
                    _effParent = ParentCardChild.transform.parent;
                }
            }else if (_type == "3")
            {
                _effParent = transform.parent;
                _prefabName = "combat/model/epic_items/EffHit_chui.prefab";
                _scale = Vector3.one;
                if (ParentCardChild != null)
                {
                    _effParent = ParentCardChild.transform.parent;
                }

                if (playerType == CombatEum.PlayerType.self)
                {
                    eulerAngles = Vector3.up * 180;
                }
                else
                {
                    eulerAngles = Vector3.zero;
                }
            }
            
            GameObject _FX_obj = ResMgr.Ins.Load<GameObject>(_prefabName);
            if (_FX_obj != null)
            {
                eff_Injured = Instantiate(_FX_obj, _effParent);
                eff_Injured.transform.localPosition = new Vector3(0, 0, -3);
                eff_Injured.transform.localScale = _scale;
                eff_Injured.transform.localEulerAngles = eulerAngles;
                eff_Injured.SetActive(true);
                // The hit effect removes itself after 3 seconds.
                Destroy(eff_Injured, 3f);
            }

            PlayAnim(CardAnimeName.Injured);

            if (CombatManage.Self != null) CombatManage.Self.CamShake();
        }

        public void MoveToPos(int _targerPos)
        {
            FightDebug.Log($" ----- ******** 移动 动画 ------ _targerPos = {_targerPos}");

            // Random.Range(0, 100) returns 0 to 99, so values 79 to 99 (21 of 100) pick move_01
            // and the rest pick move_02.
            var _rateValue = Random.Range(0, 100);
            if (_rateValue > 78)
            {
                PlayAnim(CardAnimeName.move_01);
            }
            else
            {
                PlayAnim(CardAnimeName.move_02);
            }
        }

        public void InsEff_Attack(AttackEffType _type, CombatCardChild _target)
        {
            // A troop member is targeted through its parent's slot. On impact, the defender plays
            // the hit for the attack type, or type "3" when the attacker has trait "1", and the
            // indicator is destroyed 2 s later.
            int pos = _target.posIndex;
            if (_target.ParentCardChild != null)
            {
                pos = _target.ParentCardChild.posIndex;
            }
            
            InsEff_Attack(_type, pos,
                () =>
                {
                    string _hitType = cardData.attType;
                    if (cardData.isContainTrait("1", true))
                    {
                        _hitType = "3";
                    }
                    _target.ToInjured(0 , _hitType);
                    AttackIconDes(2);
                });
        }

        public void InsEff_AttackPlayer(AttackEffType _type, int _playerPos, Action _event = null)
        {
            // Adding 100 marks the target as a player site; AttackAnim_0 strips it with % 100. The
            // indicator is destroyed right after _event runs.
            _playerPos += 100;
            InsEff_Attack(_type, _playerPos,
                () =>
                {
                    if (_event != null)
                    {
                        _event();
                    }

                    eff_attackIcon.Destroy();
                    eff_attackIcon = null;
                });
        }

        public void InsEff_Attack(AttackEffType _type, Transform _target, Action _event)
        {
            // Troop members show no attack indicator. This overload only aims the indicator at
            // _target and does not use _event.
            if (ParentCardChild != null) return;

            AttackEffIconShow();
            eff_attackIcon.SetTarget(transform, _target);
        }

        public void InsEff_Attack(AttackEffType _type, int _target, Action _event)
        {
            if (ParentCardChild != null) return;

            AttackEffIconShow();
            eff_attackIcon.AnimPlay_Attack(posIndex, _target, _event);
        }
        
        public void InsEff_Attack_Novice(CombatCardChild _target)
        {
            if (ParentCardChild != null) return;

            AttackEffIconShow();
            eff_attackIcon.AnimPlay_Attack(() =>
            {
                string _hitType = cardData.attType;
                if (cardData.isContainTrait("1", true))
                {
                    _hitType = "3";
                }

                _target.ToInjured(0 , _hitType);
                AttackIconDes(2);
            });
        }
        
        /// <summary>
        /// Type 1 shows the touch effect and any other type hides it; the animator gets the type
        /// and a click trigger.
        /// </summary>
        public void TouchEff(int _type)
        {
            if (anim == null) return;
            if (fx_chupengfankui != null)
            {
                fx_chupengfankui.gameObject.SetActive(_type == 1);
            }
            anim.SetInteger("clickType", _type);
            anim.SetTrigger("toClick");
        }

        /// <summary>
        /// Shows the card's attack indicator unless the card is a troop member, novice-tired,
        /// called with false, placed where its attType cannot attack, or under state 1029. An
        /// existing indicator is destroyed before the new one is made.
        /// </summary>
        public void AttackEffIconShow(bool _isActive = true)
        {
            if (ParentCardChild != null)
            {
                return;
            }

            if (noviceTried)
            {
                Debug.Log("  新手引导疲劳 ----  不显示攻击图标 ---- ");
                return;
            }
            
            if (!_isActive)
            {
                return;
            }

            if (cardData.attType == "1" && posIndex > 5)
            {
                return;
            }
            else if (cardData.attType == "2" && posIndex <= 5)
            {
                return;
            }

            if (cardData.isContainState(1029))
            {
                return;
            }

            if (eff_attackIcon != null)
            {
                eff_attackIcon.Destroy();
            }

            // attType "1" uses smash with trait "1" and shield without it; every other type uses
            // arrow. The opponent's indicator is reset to zero rotation.
            AttackEffType _type = AttackEffType.ARROW;
            if (cardData.attType == "1")
            {
                if (cardData.isContainTrait("1", true))
                {
                    _type = AttackEffType.SMASH;
                }
                else
                {
                    _type = AttackEffType.SHIELD;
                }                
            }
            eff_attackIcon = Eff_CardEffShoot.Init(_type, transform.parent);
            eff_attackIcon.InitData(transform);
            eff_attackIcon.PlayAnimColor(_isActive);
            if (playerType == CombatEum.PlayerType.other)
            {
                eff_attackIcon.transform.localEulerAngles = Vector3.zero;
            }
        }

        public void AttackEffIconHide()
        {
            // The hide animation differs by whose turn it is. The indicator is then destroyed at
            // once.
            if (eff_attackIcon != null)
            {
                if (FightStaticData.operateType == CombatEum.PlayerType.self)
                {
                    eff_attackIcon.ToHide();
                }
                else
                {
                    eff_attackIcon.ToHide(false);
                }
            }

            AttackIconDes();
        }

        public void AttackIconDes(float _time = 0)
        {
            if (eff_attackIcon == null)
            {
                return;
            }

            if (_time == 0)
            {
                eff_attackIcon.Destroy();
                eff_attackIcon = null;
            }
            else
            {
                // The delayed destroy only removes the icon it was scheduled for, and only if that
                // icon is still the current one when it fires.
                var _icon = eff_attackIcon;
                DOVirtual.DelayedCall(_time, () =>
                {
                    if (eff_attackIcon != null && eff_attackIcon == _icon)
                    {
                        eff_attackIcon.Destroy();
                        eff_attackIcon = null;
                    }
                });
            }
        }

        /// <summary>
        /// Shows or hides the card by alpha on every CanvasGroup and on the materials. Kill(true)
        /// completes the previous tween first, so its completion callback and currNum still apply.
        /// The animated path runs for 1 s from currNum.
        /// </summary>
        public void SetCardShowAnim(bool _isShow, bool _isAnim, Action _event = null)
        {
            if (showTween != null)
            {
                showTween.Kill(true);
                showTween = null;
            }

            float _toNum = 1;
            Color _toColor = Color.white;
            // Hidden uses lucencyColor with alpha 0.
            if (!_isShow)
            {
                _toNum = 0;
                _toColor = FightStaticData.lucencyColor;
            }

            if (!_isAnim)
            {
                currNum = _toNum;
                setCardAlpha(_toNum);
                _toColor.a = _toNum;
                SetCardModelColor(_toColor);
                if (_event != null) _event();
            }
            else
            {
                showTween = DOTween.Sequence();
                showTween.Append(DOTween.To(value => {
                    setCardAlpha(value);
                    _toColor.a = value;
                    SetCardModelColor(_toColor);
                }, currNum, _toNum, 1));
                showTween.onComplete += () =>
                {
                    currNum = _toNum;
                    setCardAlpha(_toNum);
                    _toColor.a = _toNum;
                    SetCardModelColor(_toColor);
                    if (_event != null) _event();
                };
            }
        }

        private void setCardAlpha(float _toVlaue)
        {
            for (int i = 0; i < canvasList.Length; i++)
            {
                canvasList[i].alpha = _toVlaue;
            }
        }

        /// <summary>
        /// The card box shader takes "_Color", while the shadow and icon take "_MainColor".
        /// </summary>
        public void SetCardModelColor(Color _color)
        {
            mat_cardBox.SetColor("_Color", _color);
            mat_shadow.SetColor("_MainColor", _color);

            mat_cardIcon.SetColor("_MainColor", _color);
        }

        #endregion

        #region 新手相关

        /// <summary>
        /// Novice setup: allows attacking and fixes the target slot.
        /// </summary>
        public void SetNoviceFight(int _targetPos)
        {
            isCanAttack = true;
            noviceTargetPos = _targetPos;
        }

        public void SetCanMove_Novice(int _value)
        {
            cardData.fightCard.MoveState = _value;
        }

        #endregion


        #region 渲染层次

        public void SetSorting(int _type)
        {
        }
        
        /// <summary>
        /// The UI order is kept one above the card's. Example: 3 gives the card 0 + 3 = 3 and the
        /// UI 1 + 4 = 5.
        /// </summary>
        public void SetSortingToValue(int _value)
        {
            addOrder_card = _value;
            addOrder_cardUI = _value + 1;
            CardOrderUpdate();
        }
        
        public void CardOrderUpdate()
        {
            if (sortingGroup_card != null)
            {
                sortingGroup_card.sortingOrder = _baseOrder_card + addOrder_card;
            }

            if (sortingGroup_cardUI != null)
            {
                sortingGroup_cardUI.sortingOrder = _baseOrder_cardUI + addOrder_cardUI;
            }
            
        }

        #endregion
        
        /// <summary>
        ///     卡牌半身详情TabelCard表加载(右边)
        /// </summary>
        /// <param name="cid"></param>
        /// <param name="cardData"></param>
        /// <param name="iconName"></param>
        public override void SetCardItemDetailsRight(int cid, CardProperty cardData, string iconName)
        {
            if (obj_flashcard != null)
            {
                Destroy(obj_flashcard);
            }
            if(obj_flashcard_d != null)
            {
                Destroy(obj_flashcard_d);
            }

            if (GameStaticData.GetCardBase(cardData.Id, iconName).Flashplatingtype == "1")
            {
                var tobj = ResMgr.Ins.Load<GameObject>("flashcard.ab", GameStaticData.GetCardBase(cid).Flashplatingicon);
                obj_flashcard = Instantiate(tobj);
                obj_flashcard.transform.parent = tran_flashcard;

                Vector3 scale = tobj.transform.localScale;
                obj_flashcard.transform.localScale = scale * 0.027f;
                obj_flashcard.transform.localPosition = Vector3.zero;
                obj_flashcard.transform.localEulerAngles = Vector3.zero;

                tran_flashcard.gameObject.SetActive(true);
                return;
            }
            else if(GameStaticData.GetCardBase(cardData.Id, iconName).Flashplatingtype == "2")
            {
                var tobj = ResMgr.Ins.Load<GameObject>("flashcard.ab", "Card_Greatcardlight.prefab");
                if (tobj != null)
                {
                    obj_flashcard_d = Instantiate(tobj);
                    obj_flashcard_d.transform.parent = tran_combatCard;

                    obj_flashcard_d.transform.localPosition = Vector3.forward * -0.2f;
                    obj_flashcard_d.transform.localScale = new Vector3(16, 24, 1);

                    obj_flashcard_d.transform.localEulerAngles = Vector3.zero;
                }
            }
        }
        
        
        /// <summary>
    ///     卡牌进场线 和 战场选中范围
    /// </summary>
    /// <param name="_pos"></param>
    public void CardEnter(Vector3 _pos)
    {
        Debug.Log(" ----------------- ******************  手机端  卡牌进场管理  线之类的 ------------------");
        if (CombatManage.Self != null)
        {
            CombatSelectTarget.ClearCurrSelect(); 
            CombatSelectTarget.currSelectTarget = CombatManage.Self.OpenSelectTarget(_pos, 1);
            CombatSelectTarget.currSelectTarget.transform.SetSiblingIndex(4);
        }
        else if (CombatManage_Novice.Self != null)
        {
            CombatSelectTarget.ClearCurrSelect();
            CombatSelectTarget.currSelectTarget = CombatManage_Novice.Self.OpenSelectTarget(_pos, 1);
            CombatSelectTarget.currSelectTarget.transform.SetSiblingIndex(4);
        }
    }
        
        /// <summary>
        /// Moves an existing selector. With the main manager and no selector it does nothing; the
        /// novice manager opens a UI selector at the card's combined local position.
        /// </summary>
        private void SetSelectTargetPos_Move(Vector3 _pos, int _type)
        {
            if (CombatSelectTarget.currSelectTarget != null)
            {
                CombatSelectTarget.currSelectTarget.SetDragPos(_pos);
                CombatSelectTarget.currSelectTarget.LockTarget(_type);
                return;
            }

            if (CombatManage.Self != null)
            {
                return;
            }
            else if (CombatManage_Novice.Self != null)
            {
                CombatSelectTarget.currSelectTarget = CombatManage_Novice.Self.OpenSelectTarget_UI(transform.localPosition + transform.parent.localPosition, 1);
            }

            CombatSelectTarget.currSelectTarget.SetDragPos(_pos);
            CombatSelectTarget.currSelectTarget.LockTarget(_type);
        }
        
        /// <summary>
        /// Plays the join-troops flight: the card starts 5 units above _startPos, flies to 3.6
        /// units left of _pos while shrinking to 0.36 over 0.6 s, and is hidden before _event runs.
        /// </summary>
        public void ToTroopsEffShow(Vector3 _startPos, Vector3 _pos ,Action _event)
        {
            if(sequence_troopsAnim != null)
            {
                sequence_troopsAnim.Kill(false);
                sequence_troopsAnim = null;
            }
            _pos = _pos + Vector3.left * 3.6f;
            transform.position = _startPos + Vector3.up * 5;
            transform.localScale = Vector3.one;
            transform.gameObject.SetActive(true);
            if(fx_jiarubudui_1 != null)
            {
                fx_jiarubudui_1.gameObject.SetActive(true);
            }

            sequence_troopsAnim = DOTween.Sequence();
            sequence_troopsAnim.Join(transform.DOMove(_pos ,0.6f));
            sequence_troopsAnim.Join(transform.DOScale(Vector3.one * 0.36f, 0.6f));
            sequence_troopsAnim.onComplete += () =>
            {
                transform.gameObject.SetActive(false);
                if(_event != null)
                {
                    _event();
                }
            };
        }

        public CombatCardChild_EffItem GetEffItem(int _effID)
        {
            if(effObjList == null)
            {
                return null;
            }
            if(effObjList.ContainsKey(_effID))
            {
                return effObjList[_effID];
            }
            return null;
        }

        /// <summary>
        /// Shows the attack route for child _pos of the link effect, created once 26 units up.
        /// Indices past the last child only show the effect; novice play shows nothing.
        /// </summary>
        public void ShowAtkLink(int _pos)
        {
            if (CombatManage_Novice.Self != null) return;

            if (obj_atkLint_prafab == null) obj_atkLint_prafab = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "fx_gongjitishiluxian.prefab");
            if (obj_atkLint == null)
            {
                obj_atkLint = Instantiate(obj_atkLint_prafab, transform);
                obj_atkLint.transform.localEulerAngles = Vector3.right * -90;
                obj_atkLint.transform.localPosition = Vector3.up * 26;
                obj_atkLint.transform.localScale = Vector3.one;
            }

            if (obj_atkLint.transform.childCount > _pos) obj_atkLint.transform.GetChild(_pos).gameObject.SetActive(true);
            obj_atkLint.SetActive(true);
        }

        /// <summary>
        /// Hides the link effect and every route child, so the next ShowAtkLink shows only its own
        /// route.
        /// </summary>
        public void CloseAtkLink()
        {
            if (obj_atkLint != null)
            {
                obj_atkLint.SetActive(false);
                int childCount = obj_atkLint.transform.childCount;
                for (var i = 0; i < childCount; i++)
                {
                    obj_atkLint.transform.GetChild(i).gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Sets the one-shot click handler that OnClick_Select runs once in place of normal
        /// selection.
        /// </summary>
        public void SetClick_Novice(Action _event)
        {
            event_noviceClick = _event;
        }
    }
}
