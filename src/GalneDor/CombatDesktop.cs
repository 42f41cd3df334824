/*
 * Builds and drives the combat table view: the prefab is loaded once into a static cache, and each
 * instance then wires child views for both sides (player info, tech, turn-end jars) and caches its
 * transforms, animators and labels in OnInit. Combat code calls the public methods with a side of
 * self, other or NULL, and most of them just route the call to that side's child view or
 * transform. The bout and stage display keeps one piece of state, anim_value, which BoutInif sets
 * and setBout overwrites, and it reads the shared FightStaticData values GameState, operateType
 * and currBoutSenteType. The hover and click handlers open tooltips and card windows through the
 * combat manager. The action button sends exchange, complete or tired requests and locks itself
 * through FightStaticData.isClickExchange until a later stage change or a cancelled selection
 * unlocks it.
 */
using DG.Tweening;
using System.Collections.Generic;
using Lorlania;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class CombatDesktop : AView
    {
        /// <summary>
        /// Static prefab cache shared by every instance; Init loads it from the bundle on the first
        /// call only, and later calls reuse it.
        /// </summary>
        private static GameObject mgeObj;
        /// <summary>
        /// Assigned in OnInit with an "as" cast, so it is null when the view data is not a
        /// CombatManage; the tech and turn-end child views receive it as their data.
        /// </summary>
        private CombatManage combatManage;
        // 区分点击空白点检测面板
        private Transform tran_CommonUI;


        // 玩家信息
        private Transform tran_playerData_self;
        private Transform tran_playerData_other;


        // 回合信息
        private Transform tran_bout_self;
        private Transform tran_bout_other;
        private Transform tran_img_combat;
        private Transform tran_text_bout;
        private TextMeshPro text_bout;
        private SpriteRenderer img_combatIcon;
        private SpriteRenderer currImgBout;
        private Transform img_turnbgdaction;
        private Transform img_turnbgdbattle_self;
        private Transform img_turnbgdbattle_other;
        private Transform img_turnbgdbattle_eff_self;
        private Transform img_turnbgdbattle_eff_other;
        /// <summary>
        /// Sprite on the same object as the bout animator; BoutInif flips it horizontally to match
        /// the side that starts the game.
        /// </summary>
        private SpriteRenderer sptite_schedule;


        // 费用
        private Transform tran_costSelf;
        private Transform tran_costOther;


        // 桌底
        private Transform tran_underDesk_self;
        private Transform tran_underDesk_other;


        // 科技
        private Transform tran_combatTech_self;
        private Transform tran_combatTech_other;
        /// <summary>
        /// Tech managers for each side, created in OnInit; SetTech forwards to one of them by side.
        /// </summary>
        public CombatTechManage combatTechManage_self;
        public CombatTechManage combatTechManage_other;

        // 状态提示
        private Transform tran_action_common;
        private Transform tran_action_common_low;
        private Transform tran_action_move_low;
        private Transform tran_action_lvup_low;
        private Transform tran_action_normal1_low;
        private Transform tran_action_normal2_low;
        private Transform tran_action_normal3_low;

        private Transform tran_action_move;
        private Transform tran_action_lvup;
        private Transform tran_action_normal1;
        private Transform tran_action_normal2;
        private Transform tran_action_normal3;


        // 玩家
        public CombatPlayerManage playerManage_self;
        public CombatPlayerManage playerManage_other;


        // 回合结束
        public Transform tran_btn_warp;
        public Transform tran_btn_make_self;
        public Transform tran_btn_cemetery_self;
        public Transform tran_btn_cemetery_other;
        public Transform tran_btn_group_self;
        public Transform tran_btn_group_other;
        public Transform tran_btn_hand_self;
        public Transform tran_btn_hand_other;
        public TextMeshProUGUI text_hand_info_self;
        public TextMeshProUGUI text_hand_info_other;
        public TextMeshProUGUI text_cemetery_info_self;
        public TextMeshProUGUI text_cemetery_info_other;



        // ------  攻击特效
        private Transform EffWarpTop;



        // 桌底特效
        private Transform tran_endturnJar_self;
        private Transform tran_endturnJar_other;

        private Transform tran_activeLight_self;
        private Transform tran_activeLight_other;

        private Transform tran_activeEff_self;
        private Transform tran_activeEff_other;


        private Animator anim_activeLiget_self;
        private Animator anim_activeLiget_other;
        private Animator anim_activeEff_self;
        private Animator anim_activeEff_other;

        public SpriteRenderer spr_activeLight_self;
        public SpriteRenderer spr_activeLight_other;
        private Sequence sequence_self;
        private Sequence sequence_other;
        /// <summary>
        /// Turn-end jar views per side, created in UnderDeskTranInit; countdown and turn-end
        /// animation calls are forwarded to them.
        /// </summary>
        public Model_Turnend model_Turnend_self;
        public Model_Turnend model_Turnend_other;
        /// <summary>
        /// Assigned only in the interactive branch of ClickEventInit, so in novice or watch mode it
        /// stays unassigned.
        /// </summary>
        private Button btn_make;

        // ---------  主要图片刷 用于修改状态切换
        private Material mat_costDefault;
        private Material mat_costCurr;

        /// <summary>
        /// Loads the prefab only while the static cache is empty, then builds a view from it under
        /// _parent; data is handed on and arrives in OnInit as the combat manager.
        /// </summary>
        public static CombatDesktop Init(Transform _parent, object data = null)
        {
            if (CombatDesktop.mgeObj == null)
            {
                CombatDesktop.mgeObj = ResMgr.Ins.Load<GameObject>("combat.ab", "CombatDesktop.prefab");
            }
            return ViewFactory.Create<CombatDesktop>(CombatDesktop.mgeObj, _parent, data);
        }



        /// <summary>
        /// Order matters here: combatManage must be set before UnderDeskTranInit and the tech views
        /// use it, and the four label texts must be found before WordUpdateLanguage writes to them.
        /// </summary>
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            combatManage = data as CombatManage;

            // 玩家信息显示
            PlayerTranInit();

            // 回合数显示
            BoutTranInit();

            // Creates the turn-end jar child views with combatManage as data, so it runs only
            // after the cast above.
            UnderDeskTranInit();

            SetTiopEvent();



            //  初始化 科技
            combatTechManage_self = this.CreateChildView<CombatTechManage>(tran_combatTech_self.gameObject, combatManage);
            combatTechManage_other = this.CreateChildView<CombatTechManage>(tran_combatTech_other.gameObject, combatManage);



            // Each hand and cemetery button is expected to contain the child path
            // "tran_Num/tran_num_text_info" with a TextMeshProUGUI; the label text is filled in by
            // WordUpdateLanguage.
            text_hand_info_self = tran_btn_hand_self.Find("tran_Num/tran_num_text_info").GetComponent<TextMeshProUGUI>();
            text_hand_info_other = tran_btn_hand_other.Find("tran_Num/tran_num_text_info").GetComponent<TextMeshProUGUI>();
            text_cemetery_info_self = tran_btn_cemetery_self.Find("tran_Num/tran_num_text_info").GetComponent<TextMeshProUGUI>();
            text_cemetery_info_other = tran_btn_cemetery_other.Find("tran_Num/tran_num_text_info").GetComponent<TextMeshProUGUI>();
            // 界面文字转换
            WordUpdateLanguage();


            // 互动点击
            ClickEventInit();

            // Runs after PlayerTranInit, so any counts SetFightNum wrote during PlayerTranInit are
            // set back to zero here, and all seven counters are switched on.
            SetFightNumInit();


            // On the phone display the attack effect root is hidden; the null check lets the
            // prefab leave it unassigned.
            if (GameStaticData.configvo.isPhoneShow && EffWarpTop != null)
            {
                EffWarpTop.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// 重置 比如当回阶段到 选择阶段时
        /// </summary>
        public void Reset()
        {
            Debug.Log(" --------------------- Reset -----------------------  桌面管理重置  ---------------- ");
        }

        /// <summary>
        /// Three independent branches pick the input mode. Normal play (not novice and not
        /// watching) gets click handlers plus press, release, enter and exit listeners on the
        /// action button. Watch mode gets hover tooltips. The cheat setting adds clicks on the deck
        /// buttons.
        /// </summary>
        public void ClickEventInit()
        {

            if (!FightStaticData.IsNovice() && !GameStaticData.IsWatchCombat)
            {
                tran_btn_warp.GetComponent<Button>().onClick.AddListener(OnClick_Warp);
                tran_btn_cemetery_self.GetComponent<Button>().onClick.AddListener(OnClick_CemeterySelf);
                tran_btn_cemetery_other.GetComponent<Button>().onClick.AddListener(OnClick_CemeteryOther);
                tran_btn_hand_self.GetComponent<Button>().onClick.AddListener(OnClick_HandSelf);
                tran_btn_hand_other.GetComponent<Button>().onClick.AddListener(OnClick_HandOther);
                btn_make = tran_btn_make_self.GetComponent<Button>();


                // Press and release are handled separately instead of through onClick, and the
                // enter and exit lambdas keep _mouseOnTurnecd up to date, so a release only acts
                // when the pointer is still over the button.
                AEventListener<PointerDownEventListener>.Get(tran_btn_make_self.gameObject).onEvent += OnPointerDown_Exchange;
                AEventListener<PointerUpEventListener>.Get(tran_btn_make_self.gameObject).onEvent += OnPointerUp_Exchange;
                AEventListener<PointerEnterEventListener>.Get(tran_btn_make_self.gameObject).onEvent += (PointerEventData a) =>
                {
                    _mouseOnTurnecd = true;
                };
                AEventListener<PointerExitEventListener>.Get(tran_btn_make_self.gameObject).onEvent += (PointerEventData a) =>
                {
                    _mouseOnTurnecd = false;
                };
            }

            // Spectators get hover tooltips in place of clicks; every exit listener shares one
            // handler that closes the info panel.
            if (GameStaticData.IsWatchCombat)
            {
                AEventListener<PointerEnterEventListener>.Get(tran_btn_warp.gameObject).onEvent += OnPointerEnter_Warp;
                AEventListener<PointerEnterEventListener>.Get(tran_btn_cemetery_self.gameObject).onEvent += OnPointerEnter_Cemetery_Self;
                AEventListener<PointerEnterEventListener>.Get(tran_btn_cemetery_other.gameObject).onEvent += OnPointerEnter_Cemetery_Other;
                AEventListener<PointerEnterEventListener>.Get(tran_btn_group_self.gameObject).onEvent += OnPointerEnter_Group_Self;
                AEventListener<PointerEnterEventListener>.Get(tran_btn_group_other.gameObject).onEvent += OnPointerEnter_Group_Other;


                AEventListener<PointerExitEventListener>.Get(tran_btn_warp.gameObject).onEvent += OnPointerExit;
                AEventListener<PointerExitEventListener>.Get(tran_btn_cemetery_self.gameObject).onEvent += OnPointerExit;
                AEventListener<PointerExitEventListener>.Get(tran_btn_cemetery_other.gameObject).onEvent += OnPointerExit;
                AEventListener<PointerExitEventListener>.Get(tran_btn_group_self.gameObject).onEvent += OnPointerExit;
                AEventListener<PointerExitEventListener>.Get(tran_btn_group_other.gameObject).onEvent += OnPointerExit;

            }


            // Deck contents can be opened by click only with the cheat option on and off the phone
            // display.
            if (GameStaticData.configvo.isOpenCheat && !GameStaticData.configvo.isPhoneShow)
            {
                tran_btn_group_self.GetComponent<Button>().onClick.AddListener(OnClick_GroupSelf);
                tran_btn_group_other.GetComponent<Button>().onClick.AddListener(OnClick_GroupOther);
            }

        }

        /// <summary>
        /// Writes zero to every counter. Hand, deck and cemetery buttons keep their counter at
        /// child 0, while the warp button keeps it at child 1.
        /// </summary>
        public void SetFightNumInit()
        {
            setNum(InfoType.Hand, 0, tran_btn_hand_self.GetChild(0));
            setNum(InfoType.Group, 0, tran_btn_group_self.GetChild(0));
            setNum(InfoType.Cemetery, 0, tran_btn_cemetery_self.GetChild(0));


            setNum(InfoType.Hand, 0, tran_btn_hand_other.GetChild(0));
            setNum(InfoType.Group, 0, tran_btn_group_other.GetChild(0));
            setNum(InfoType.Cemetery, 0, tran_btn_cemetery_other.GetChild(0));

            setNum(InfoType.Warp, 0, tran_btn_warp.GetChild(1));
        }

        /// <summary>
        /// Only the phone display shows live counts; other displays keep what SetFightNumInit
        /// wrote. The warp total adds both sides, e.g. 2 cards for self and 3 for other shows 5.
        /// </summary>
        public void SetFightNum()
        {
            if (!GameStaticData.configvo.isPhoneShow)
            {
                return;
            }

            int warp = 0;

            FightUser fightUser_self = FightStaticData.GetNewFightUser(CombatEum.PlayerType.self);
            // A missing user leaves that side's counters unchanged and adds nothing to the warp
            // total.
            if (fightUser_self != null)
            {
                setNum(InfoType.Hand, fightUser_self.HandCids.Count, tran_btn_hand_self.GetChild(0));
                setNum(InfoType.Group, fightUser_self.CgCids.Count, tran_btn_group_self.GetChild(0));
                setNum(InfoType.Cemetery, fightUser_self.CemeteryCids.Count, tran_btn_cemetery_self.GetChild(0));
                warp = warp + fightUser_self.OtherCids.Count;
            }

            FightUser fightUser_other = FightStaticData.GetNewFightUser(CombatEum.PlayerType.other);
            if (fightUser_other != null)
            {
                setNum(InfoType.Hand, fightUser_other.HandCids.Count, tran_btn_hand_other.GetChild(0));
                setNum(InfoType.Group, fightUser_other.CgCids.Count, tran_btn_group_other.GetChild(0));
                setNum(InfoType.Cemetery, fightUser_other.CemeteryCids.Count, tran_btn_cemetery_other.GetChild(0));
                warp = warp + fightUser_other.OtherCids.Count;
            }
            setNum(InfoType.Warp, warp, tran_btn_warp.GetChild(1));
        }

        /// <summary>
        /// Expects the counter layout child 1 = icon Image, child 2 = name label, child 3 = value
        /// label. Hand leaves the name and icon untouched, Cemetery changes only the icon, and
        /// Group and Warp set both.
        /// </summary>
        private void setNum(InfoType _infoType, int _value, Transform _tran)
        {
            TextMeshProUGUI text_name = _tran.GetChild(2).GetComponent<TextMeshProUGUI>();
            TextMeshProUGUI text_value = _tran.GetChild(3).GetComponent<TextMeshProUGUI>();
            Image image = _tran.GetChild(1).GetComponent<Image>();
            switch (_infoType)
            {
                case InfoType.Group:
                    text_name.text = "剩余";
                    image.sprite = ResMgr.Ins.Load<Sprite>("combat/art.ab", "icon_deck.png");
                    break;
                case InfoType.Warp:
                    text_name.text = "存在";
                    image.sprite = ResMgr.Ins.Load<Sprite>("combat/art.ab", "icon_yiciyuan.png");
                    break;
                case InfoType.Cemetery:
                    image.sprite = ResMgr.Ins.Load<Sprite>("combat/art.ab", "icon_mubei.png");
                    break;
                case InfoType.Hand:
                    break;
            }

            // In Chinese a unit character is appended, so 5 shows as "5张"; every other language
            // shows the bare number "5". The counter is activated even when the value is zero.
            if (GameStaticData.language == LanguageENUM.CH)
            {
                text_value.text = _value + "张";
            }
            else
            {
                text_value.text = _value.ToString();
            }
            _tran.gameObject.SetActive(true);
        }

        // ---------------------  玩家信息相关

        /// <summary>
        /// 玩家信息管理初始化
        /// </summary>
        private void PlayerTranInit()
        {
            // The player managers get this desktop as data, not combatManage, and are told their
            // side right after creation.
            playerManage_self = this.CreateChildView<CombatPlayerManage>(tran_playerData_self.gameObject, this);
            playerManage_other = this.CreateChildView<CombatPlayerManage>(tran_playerData_other.gameObject, this);

            playerManage_self.playerType = CombatEum.PlayerType.self;
            playerManage_other.playerType = CombatEum.PlayerType.other;

            // On the phone display this fills the counters from the current fight users. On other
            // displays it returns at once.
            SetFightNum();
        }


        /// <summary>
        /// 玩家信息初始化
        /// </summary>
        /// <param name="_fightUserList"></param>
        /// <param name="_isAllTech"></param>
        public void PlayerDataInit(List<FightUser> _fightUserList, bool _isAllTech = false)
        {
            Debug.Log(" ------------------- *************** ------- 玩家信息初始化 -------------- ");
            // Any user whose base Id matches the local player id goes to the self side; every
            // other user goes to the other side, so with more than one non-local user the last one
            // in the list wins. Cost is set with effects off.
            for (int a = 0; a < _fightUserList.Count; a++)
            {
                FightUser fightUser = _fightUserList[a];
                if (fightUser.FightUserBase.Id == GameStaticData.PlayerID)
                {
                    playerManage_self.SetPlayerData(CombatEum.PlayerType.self, fightUser);
                    SetCost(CombatEum.PlayerType.self, fightUser.FightUserBase.Cost, false);
                    SetTech(CombatEum.PlayerType.self, fightUser.FightUserBase.Tech, _isAllTech);
                }
                else
                {
                    playerManage_other.SetPlayerData(CombatEum.PlayerType.other, fightUser);
                    SetCost(CombatEum.PlayerType.other, fightUser.FightUserBase.Cost, false);
                    SetTech(CombatEum.PlayerType.other, fightUser.FightUserBase.Tech, _isAllTech);
                }

            }

        }



        public void SetFightUser(CombatEum.PlayerType _playerType, FightUser _fightUser)
        {
            // Any value other than self, including NULL, goes to the other side's manager; the
            // false flag is passed unchanged.
            if (_playerType == CombatEum.PlayerType.self)
            {
                playerManage_self.SetFightUser(_fightUser, false);
            }
            else
            {
                playerManage_other.SetFightUser(_fightUser, false);
            }
        }


        /// <summary>
        /// 科技
        /// </summary>
        /// <param name="_playerType"></param>
        /// <param name="_str"></param>
        /// <param name="_isAll">是否添加所有未满足条件的科技</param>
        public void SetTech(CombatEum.PlayerType _playerType, string _str, bool _isAll = false)
        {

            // Non-self values, NULL included, go to the other side; _isAll is forwarded as is to
            // the tech manager.
            if (_playerType == CombatEum.PlayerType.self)
            {

                combatTechManage_self.SetTechData(_str, _isAll);
            }
            else
            {

                combatTechManage_other.SetTechData(_str, _isAll);
            }
        }


        /// <summary>
        /// 设置玩家血量
        /// </summary>
        /// <param name="_playerType"></param>
        /// <param name="_value"></param>
        public void SetHealth(CombatEum.PlayerType _playerType, int _value, HurtAnimType animType = HurtAnimType.NULL)
        {
            // Always forwards HurtAnimType.NULL, whatever animType holds; the int overload of
            // SetPlyerHurt is the call that passes an animation type on.
            if (_playerType == CombatEum.PlayerType.self)
            {

                playerManage_self.SetHealth(_value, HurtAnimType.NULL);
            }
            else
            {
                playerManage_other.SetHealth(_value, HurtAnimType.NULL);
            }
        }


        /// <summary>
        /// _isNew chooses between UpdateNewData and SyncPlayerData, applied to both sides, self
        /// first.
        /// </summary>
        public void SyncPlayerData(bool _isNew = false)
        {
            if (_isNew)
            {
                playerManage_self.UpdateNewData();
                playerManage_other.UpdateNewData();
            }
            else
            {

                playerManage_self.SyncPlayerData();
                playerManage_other.SyncPlayerData();
            }
        }



        /// <summary>
        /// 设置玩家扣血事件
        /// </summary>
        /// <param name="_playerType"></param>
        /// <param name="_hurt"></param>
        public void SetPlyerHurt(CombatEum.PlayerType _playerType, Hurt _hurt)
        {
            // Only self and other are handled; NULL drops the hurt without touching either
            // manager.
            if (_playerType == CombatEum.PlayerType.self)
            {

                playerManage_self.SetHurtList(_hurt);
            }
            else if (_playerType == CombatEum.PlayerType.other)
            {
                playerManage_other.SetHurtList(_hurt);
            }
        }

        // 设置玩家扣血事件
        public void SetPlyerHurt(CombatEum.PlayerType _playerType, int _hurt, HurtAnimType hurtAnim = HurtAnimType.NULL)
        {
            // Unlike SetHealth, this forwards the caller's animation type; a NULL side is ignored.
            if (_playerType == CombatEum.PlayerType.self)
            {

                playerManage_self.SetHealth(_hurt, hurtAnim);
            }
            else if (_playerType == CombatEum.PlayerType.other)
            {
                playerManage_other.SetHealth(_hurt, hurtAnim);
            }
        }

        /// <summary>
        /// Both sides compute their queued hurts, self before other.
        /// </summary>
        public void HurtCompute()
        {
            playerManage_self.HurtCompute();
            playerManage_other.HurtCompute();
        }





        // ------------------   桌底
        private void UnderDeskTranInit()
        {
            // Both under-desk roots must have the same child names: the turn-end jar, the edge
            // light and the hourglass effect.
            tran_endturnJar_self = tran_underDesk_self.Find("tran_turnend");
            tran_endturnJar_other = tran_underDesk_other.Find("tran_turnend");

            tran_activeLight_self = tran_underDesk_self.Find("fx_zhanchangbianyuan");
            tran_activeLight_other = tran_underDesk_other.Find("fx_zhanchangbianyuan");

            tran_activeEff_self = tran_underDesk_self.Find("fx_ui_shalou");
            tran_activeEff_other = tran_underDesk_other.Find("fx_ui_shalou");

            anim_activeLiget_self = tran_activeLight_self.GetComponent<Animator>();
            anim_activeLiget_other = tran_activeLight_other.GetComponent<Animator>();
            // The same "playerType" integer is set on each light animator once here, 2 for self
            // and 1 for other, and is not changed again in this view.
            anim_activeLiget_self.SetInteger("playerType", 2);
            anim_activeLiget_other.SetInteger("playerType", 1);

            anim_activeEff_self = tran_activeEff_self.GetComponent<Animator>();
            anim_activeEff_other = tran_activeEff_other.GetComponent<Animator>();

            // The phone display turns off the inner player light under each edge light; each child
            // is null-checked because it may be absent.
            if (GameStaticData.configvo.isPhoneShow)
            {

                // 手机版 关闭发光效果
                Transform tran_playerlight_self = tran_activeLight_self.Find("tran_playerLight");
                Transform tran_playerlight_other = tran_activeLight_other.Find("tran_playerLight");
                if (tran_playerlight_self != null)
                {
                    tran_playerlight_self.gameObject.SetActive(false);
                }
                if (tran_playerlight_other != null)
                {
                    tran_playerlight_other.gameObject.SetActive(false);
                }
            }

            // 战斗开始关闭所有发光效果
            SetActiveLight(CombatEum.PlayerType.NULL, false, true);


            // 回合放弃回流
            model_Turnend_self = this.CreateChildView<Model_Turnend>(tran_endturnJar_self.gameObject, combatManage);
            model_Turnend_other = this.CreateChildView<Model_Turnend>(tran_endturnJar_other.gameObject, combatManage);
            model_Turnend_self.SetPlayerType(CombatEum.PlayerType.self);
            model_Turnend_other.SetPlayerType(CombatEum.PlayerType.other);

        }

        // 设置沙漏特效表现
        public void SetShaLouEff(CombatEum.PlayerType _playerType, int _type)
        {

            // Any side other than self, NULL included, picks the other side's animator. A _type of
            // 0, 1 or 2 plays a state on layer 0; any other value changes nothing.
            Animator animator = anim_activeEff_self;
            if (_playerType != CombatEum.PlayerType.self)
            {
                animator = anim_activeEff_other;
            }

            if (animator == null)
            {
                return;
            }

            if (_type == 0)
            {
                animator.Play("fx_shalou_moren", 0);
            }
            else if (_type == 1)
            {
                animator.Play("fx_shalou_tishi", 0);
            }
            else if (_type == 2)
            {
                animator.Play("fx_shalou", 0);
            }
        }


        // 设置发光效果
        public void SetActiveLight(CombatEum.PlayerType playerType, bool _isShow, bool _isAnim = true)
        {
            // Self and other use the show or hide form of SpeAnim; NULL or any other value closes
            // both lights, ignoring _isShow. _isAnim does not change the result.
            if (playerType == CombatEum.PlayerType.self)
            {
                SpeAnim(anim_activeLiget_self, _isShow);
            }
            else if (playerType == CombatEum.PlayerType.other)
            {
                SpeAnim(anim_activeLiget_other, _isShow);
            }
            else
            {
                SpeAnimClose(anim_activeLiget_self);
                SpeAnimClose(anim_activeLiget_other);
            }
        }


        /// <summary>
        /// Same result as SpeAnim with _isShow false: "type" 2, then the trigger.
        /// </summary>
        public void SpeAnimClose(Animator _anim)
        {
            if (_anim == null)
            {
                return;
            }

            _anim.SetInteger("type", 2);
            _anim.SetTrigger("toAnim");
        }

        /// <summary>
        /// 新的特效 播放动画逻辑
        /// </summary>
        /// <param name="_anim"></param>
        /// <param name="_isShow"></param>
        public void SpeAnim(Animator _anim, bool _isShow)
        {
            if (_anim == null)
            {
                return;
            }

            // Show maps to type 1 and hide to type 2. The integer is written before the trigger so
            // the transition fired by "toAnim" reads the new value.
            int a = 0;
            if (_isShow)
            {
                a = 1;
            }
            else
            {
                a = 2;
            }

            _anim.SetInteger("type", a);
            _anim.SetTrigger("toAnim");

        }

        /// <summary>
        /// Tween overload: it kills the sequence it is given, but the caller's variable still
        /// points at the killed one, so callers must store the returned sequence. The transform
        /// needs a Renderer and a child at index 2 with a Renderer; Unity's Renderer.material gives
        /// per-renderer instances, so only this object changes.
        /// </summary>
        public Sequence SpeAnim(Sequence _sequence, Transform _tran, bool _isShow)
        {
            if (_sequence != null)
            {
                _sequence.Kill();
                _sequence = null;
            }

            // Tween value v runs 0 to 1 over one second (or 1 to 0 when hiding). Light intensity
            // is v * 50 and _InvFade is v * 0.1, so at v = 0.5 the lights are at 25 and _InvFade
            // is 0.05.
            float lightNum = 50;

            float anim_time = 1f;
            float toValue = _isShow ? 1 : 0;
            float fromValue = _isShow ? 0 : 1;

            Light[] _lightList = _tran.GetComponentsInChildren<Light>();
            Material mat_light = _tran.GetComponent<Renderer>().material;
            Material mat_light_0 = _tran.GetChild(2).GetComponent<Renderer>().material;


            if (mat_light == null)
            {
                return null;
            }
            // When showing, everything is reset to zero and the object is activated before the
            // tween, so the fade-in starts from dark.
            if (_isShow)
            {

                if (!GameStaticData.configvo.isPhoneShow)
                {
                    // 手机端不用 光效设置
                    for (int a = 0; a < _lightList.Length; a++)
                    {
                        _lightList[a].intensity = 0;
                    }
                }
                mat_light.SetFloat("_Derise", 0f);
                mat_light_0.SetFloat("_InvFade", 0f);
                _tran.gameObject.SetActive(_isShow);
            }

            _sequence = DOTween.Sequence();
            _sequence.Append(DOTween.To(value =>
            {
                mat_light.SetFloat("_Derise", value);
                mat_light_0.SetFloat("_InvFade", value * 0.1f);
                if (!GameStaticData.configvo.isPhoneShow)
                {
                    // 手机端不用 光效设置
                    for (int a = 0; a < _lightList.Length; a++)
                    {
                        _lightList[a].intensity = value * lightNum;
                    }
                }

            }, fromValue, toValue, anim_time));
            // On completion a hide deactivates the object, and a show snaps the material and
            // lights to their final values (intensity 50, _InvFade 0.1).
            _sequence.onComplete += () =>
             {
                 _tran.gameObject.SetActive(_isShow);
                 if (_isShow)
                 {
                     mat_light.SetFloat("_Derise", toValue);
                     mat_light_0.SetFloat("_InvFade", toValue * 0.1f);

                     if (!GameStaticData.configvo.isPhoneShow)
                     {
                         // 手机端不用 光效设置
                         for (int a = 0; a < _lightList.Length; a++)
                         {
                             _lightList[a].intensity = lightNum;
                         }
                     }
                 }
             };
            return _sequence;
        }

        /// <summary>
        /// 播放回合结束按钮动画
        /// </summary>
        public void SetPlayTurnend()
        {

            // The side that is operating plays the timed jar animation and the other side closes;
            // any operateType other than self counts as the other side operating.
            if (FightStaticData.operateType == CombatEum.PlayerType.self)
            {
                model_Turnend_self.PlayTurnendAnim_ToTime();
                model_Turnend_other.PlayTurnendAnim_ToClose();
            }
            else
            {
                model_Turnend_self.PlayTurnendAnim_ToClose();
                model_Turnend_other.PlayTurnendAnim_ToTime();
            }
        }

        Tween _tweenTurnend;
        /// <summary>
        /// 停止倒计时动画
        /// </summary>
        public void CountDownStop()
        {
            // Stops both jars' countdowns; SetCountDown calls the same pair before starting a new
            // one.
            model_Turnend_self.CountDownStop();
            model_Turnend_other.CountDownStop();
        }

        public void PlayCountDownAnim(CombatEum.PlayerType _playerType, float _allTime, float _time, int _type)
        {
            // Only self goes to the self jar; every other value, NULL included, goes to the other
            // jar.
            if (_playerType == CombatEum.PlayerType.self)
            {
                model_Turnend_self.PlayCountDownAnim(_playerType, _allTime, _time, _type);

            }
            else
            {
                model_Turnend_other.PlayCountDownAnim(_playerType, _allTime, _time, _type);
            }

        }

        /// <summary>
        /// 设置 并启动倒计时
        /// </summary>
        /// <param name="_countDown"></param>
        public void SetCountDown(CountDown _countDown, int _time = 0)
        {
            // 先暂停 上一个倒计时
            model_Turnend_self.CountDownStop();
            model_Turnend_other.CountDownStop();

            // With the HandCard, Tech or Null window types, both jars start the countdown and the
            // countdown sound plays. With any other window type only the jar of the player named
            // by _countDown.Uid starts, and no sound is played here.
            if (combatManage.showWinType == CombatEum.ShowWinType.HandCard
            || combatManage.showWinType == CombatEum.ShowWinType.Tech
            || combatManage.showWinType == CombatEum.ShowWinType.Null)
            {
                // 播放 30 秒倒计时 音效
                AudioDeviceData.PalyAudioEffect("19", "3");
                model_Turnend_self.SetCountDown(_countDown, _time);
                model_Turnend_other.SetCountDown(_countDown, _time);
            }
            else
            {
                // Compares the countdown owner with the local player id to pick the self or other
                // jar.
                if (GameStaticData.PlayerID == _countDown.Uid)
                {
                    model_Turnend_self.SetCountDown(_countDown, _time);
                }
                else
                {
                    model_Turnend_other.SetCountDown(_countDown, _time);
                }
            }

        }

        // ------------------------ 费用


        public void SetCostMat(CombatEum.PlayerType _playerType)
        {
            FightDebug.Log($" ****************** ------------------- 000000000000000 ");

            // Covers the first three children of each cost root. The given side gets the current
            // material and the opposite side the default one; NULL puts both on default. Before
            // the first SetCost both materials are still unloaded.
            for (int a = 0; a < 3; a++)
            {

                if (_playerType == CombatEum.PlayerType.self)
                {
                    tran_costSelf.GetChild(a).GetComponent<SpriteRenderer>().material = mat_costCurr;
                    tran_costOther.GetChild(a).GetComponent<SpriteRenderer>().material = mat_costDefault;
                }
                else if (_playerType == CombatEum.PlayerType.other)
                {
                    tran_costSelf.GetChild(a).GetComponent<SpriteRenderer>().material = mat_costDefault;
                    tran_costOther.GetChild(a).GetComponent<SpriteRenderer>().material = mat_costCurr;
                }
                else
                {
                    tran_costSelf.GetChild(a).GetComponent<SpriteRenderer>().material = mat_costDefault;
                    tran_costOther.GetChild(a).GetComponent<SpriteRenderer>().material = mat_costDefault;
                }
            }


        }

        /// <summary>
        /// 设置费用
        /// </summary>
        /// <param name="_playerType"></param>
        /// <param name="_num"></param>
        public void SetCost(CombatEum.PlayerType _playerType, int _num, bool _isEff = true)
        {
            // Negative costs are clamped to 0 before drawing.
            if (_num < 0)
            {
                _num = 0;
            }
            // Lazy loads of both materials, which SetCostMat reads later.
            if (mat_costCurr == null)
            {
                mat_costCurr = ResMgr.Ins.Load<Material>("combat/art/cost.ab", "beam_tech_cost.mat");
            }
            if (mat_costDefault == null)
            {
                mat_costDefault = ResMgr.Ins.Load<Material>("combat/art/cost.ab", "beam_tech_cost_d.mat");
            }
            Transform _tran;
            // The player manager for the same side also receives the clamped value; any non-self
            // value uses the other side.
            if (_playerType == CombatEum.PlayerType.self)
            {
                _tran = tran_costSelf;
                playerManage_self.SetCost(_num);
            }
            else
            {
                _tran = tran_costOther;
                playerManage_other.SetCost(_num);
            }
            // The cost fills three slots of three points each: _type counts full slots and _value
            // is the remainder. E.g. 7 gives _type 2 and _value 1, so slots 0 and 1 show
            // "img_cost_3" and slot 2 shows "img_cost_1". 9 or more makes every slot full, and 0
            // makes every slot empty.
            int _type = _num / 3;
            int _value = _num % 3;
            for (int a = 0; a < 3; a++)
            {
                string name = "img_cost_0";
                if (_type == 3)
                {
                    name = "img_cost_3";
                }
                else
                {
                    if (a == _type)
                    {
                        name = "img_costBack_2.png";
                        switch (_value)
                        {
                            case 0:
                                name = "img_cost_0";
                                break;
                            case 1:
                                name = "img_cost_1";
                                break;
                            case 2:
                                name = "img_cost_2";
                                break;
                            case 3:
                                name = "img_cost_3";
                                break;
                            default:
                                name = "img_cost_0";
                                break;
                        }
                    }
                    else if (a > _type)
                    {
                        name = "img_cost_0";
                        // Without effects, each slot above the partly filled one also has its
                        // animator (found even when inactive) hidden and its "toHide" flag set.
                        if (!_isEff)
                        {
                            Animator an = _tran.GetChild(a).GetComponentInChildren<Animator>(true);
                            an.gameObject.SetActive(false);
                            an.SetBool("toHide", true);
                        }

                    }
                    else
                    {
                        name = "img_cost_3";
                    }
                }

                // The other side uses a "_0" variant of each sprite, e.g. "img_cost_1_0.png".
                if (_playerType == CombatEum.PlayerType.other)
                {
                    name = name + "_0";
                }
                Sprite sprite = ResMgr.Ins.Load<Sprite>("combat/art/cost.ab", name + ".png");

                Transform _tran_img = _tran.GetChild(a);
                if (_tran_img != null)
                {
                    _tran_img.GetComponent<SpriteRenderer>().sprite = sprite;
                }

            }


            // 特效
            Transform tran_costEff = _tran.Find("tran_costEff");
            // Handles one effect child per spent point out of nine, e.g. cost 7 touches the first
            // 2 children. With effects they are activated; without, their own children are turned
            // off. A cost above 9 makes the count negative, so nothing happens.
            int _num_eff = 9 - _num;
            for (int b = 0; b < _num_eff; b++)
            {
                if (_isEff)
                {
                    tran_costEff.GetChild(b).gameObject.SetActive(true);
                }
                else
                {
                    int _childCout = tran_costEff.GetChild(b).childCount;
                    for (int c = 0; c < _childCout; c++)
                    {
                        tran_costEff.GetChild(b).GetChild(c).gameObject.SetActive(false);
                    }
                }
            }
        }





        // -------------------  回合相关
        private void BoutTranInit()
        {
            // The bout animator and the schedule sprite share one object; the bout label starts
            // empty.
            img_combatIcon = tran_img_combat.GetComponent<SpriteRenderer>();
            text_bout = tran_text_bout.GetComponent<TextMeshPro>();
            anim_bout = img_turnbgdaction.GetComponent<Animator>();
            sptite_schedule = img_turnbgdaction.GetComponent<SpriteRenderer>();

            text_bout.text = "";

        }


        /// <summary>
        /// 每局开始的逻辑处理,确定回合显示在那里
        /// </summary>
        public void BoutInif()
        {

            FightDebug.Log($" -----  回合显示位置 ------  FightStaticData.currBoutSenteType = " + FightStaticData.currBoutSenteType);
            // The starting side flips the schedule sprite and shows its own battle background. The
            // anim_value base is 100 when self starts and 200 otherwise; any non-self starter,
            // NULL included, takes the else branch.
            if (FightStaticData.currBoutSenteType == CombatEum.PlayerType.self)
            {

                sptite_schedule.flipX = true;
                anim_value = 100;
                img_turnbgdbattle_self.gameObject.SetActive(true);
                img_turnbgdbattle_other.gameObject.SetActive(false);
            }
            else
            {
                sptite_schedule.flipX = false;

                anim_value = 200;
                img_turnbgdbattle_self.gameObject.SetActive(false);
                img_turnbgdbattle_other.gameObject.SetActive(true);
            }
        }


        Animator anim_bout;
        /// <summary>
        /// The integer is written before the trigger so the "toSwitch" transition sees the new
        /// value; nothing happens if the animator was not found.
        /// </summary>
        public void SetBoutAnim(int _toAnim)
        {
            if (anim_bout == null)
            {
                return;
            }
            anim_bout.SetInteger("toAnim", _toAnim);
            anim_bout.SetTrigger("toSwitch");
        }


        /// <summary>
        /// Base offset for the bout animation value; BoutInif and setBout both write it, and
        /// setBout adds an index to it.
        /// </summary>
        int anim_value;
        /// <summary>
        /// 阶段统一处理
        /// </summary>
        /// <param name="_lastPlayer"></param>
        /// <param name="_stageType"></param>
        public void SetStage(CombatEum.PlayerType _lastPlayer, int _stageType)
        {
            // Each stage change unlocks the action button logic that OnClick_Exchange and
            // SelectCard_Tired lock.
            FightStaticData.isClickExchange = true;

            // 关闭 两边发光效果
            SetActiveLight(CombatEum.PlayerType.NULL, true, true);


            // After both lights are closed, only the last player's side is lit again. Self also
            // sets its own hourglass to 1 and the other side's to 2, while other sets only its own
            // to 1. NULL returns here with the lights closed and the bout display left alone.
            if (_lastPlayer == CombatEum.PlayerType.self)
            {
                SetActiveLight(CombatEum.PlayerType.self, true, true);

                SetShaLouEff(CombatEum.PlayerType.self, 1);
                SetShaLouEff(CombatEum.PlayerType.other, 2);
            }
            else if (_lastPlayer == CombatEum.PlayerType.other)
            {

                SetActiveLight(CombatEum.PlayerType.other, true, true);

                SetShaLouEff(CombatEum.PlayerType.other, 1);
            }
            else
            {
                return;
            }
            // Stages 2 to 4 pass bout indexes 0 to 2. Stage 1 fires -1 and then setFightBout
            // without effects, which fires 999 straight after. Stage 5 changes nothing, stages 6
            // and 7 show the fight bout with effects, and other values do nothing.
            switch (_stageType)
            {
                case 1:
                    setBout(_lastPlayer, -1);
                    setFightBout(_lastPlayer, false);
                    break;
                case 2:
                    setBout(_lastPlayer, 0);

                    break;
                case 3:
                    setBout(_lastPlayer, 1);

                    break;
                case 4:
                    setBout(_lastPlayer, 2);

                    break;
                case 5:
                    // 到这里为战斗阶段  
                    break;
                case 6:
                    setFightBout(_lastPlayer, true);

                    break;
                case 7:
                    setFightBout(_lastPlayer, true);

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 战斗显示视图
        /// </summary>
        private void setBout(CombatEum.PlayerType _lastPlayer, int _index)
        {

            // Indexes 0 to 99 become base + index * 2, plus 1 when the last player is not the
            // starting side; the base is 200 for self and 100 for other. E.g. self starts, other
            // played, index 1: 100 + 2 + 1 = 103; self starts and played, index 2: 200 + 4 = 204.
            if (_index >= 0 && _index < 100)
            {

                if (_lastPlayer == CombatEum.PlayerType.self)
                {
                    anim_value = 200;
                }
                else
                {
                    anim_value = 100;
                }
                int value_0 = _index * 2;
                if (FightStaticData.currBoutSenteType != _lastPlayer)
                {
                    value_0++;
                }


                SetBoutAnim(value_0 + anim_value);
            }
            else if (_index == -1)
            {

                // -1 is passed through unchanged; every other out-of-range index, 999 included,
                // becomes 999.
                SetBoutAnim(_index);
            }
            else
            {
                SetBoutAnim(999);
            }

            // The bout label is set from the word table, and both battle effect images are always
            // switched off, so any caller that needs them must turn them on afterwards.
            text_bout.text = GameStaticData.GetWordValue(653);
            img_turnbgdbattle_eff_self.gameObject.SetActive(false);
            img_turnbgdbattle_eff_other.gameObject.SetActive(false);


        }

        private void setFightBout(CombatEum.PlayerType _playerType, bool _effShow = true)
        {
            // Starts from a clean state with all four battle images hidden; a NULL side stops
            // here.
            img_turnbgdbattle_self.gameObject.SetActive(false);
            img_turnbgdbattle_other.gameObject.SetActive(false);
            img_turnbgdbattle_eff_self.gameObject.SetActive(false);
            img_turnbgdbattle_eff_other.gameObject.SetActive(false);
            if (_playerType == CombatEum.PlayerType.NULL)
            {
                return;
            }
            if (_playerType == CombatEum.PlayerType.self)
            {
                img_turnbgdbattle_self.gameObject.SetActive(true);
                img_turnbgdbattle_other.gameObject.SetActive(false);

                if (_effShow)
                {

                    img_turnbgdbattle_eff_self.gameObject.SetActive(true);
                    img_turnbgdbattle_eff_other.gameObject.SetActive(false);
                }
                else
                {

                    img_turnbgdbattle_eff_self.gameObject.SetActive(false);
                    img_turnbgdbattle_eff_other.gameObject.SetActive(false);

                }
            }
            else if (_playerType == CombatEum.PlayerType.other)
            {
                img_turnbgdbattle_self.gameObject.SetActive(false);
                img_turnbgdbattle_other.gameObject.SetActive(true);

                if (_effShow)
                {
                    img_turnbgdbattle_eff_self.gameObject.SetActive(false);
                    img_turnbgdbattle_eff_other.gameObject.SetActive(true);
                }
                else
                {

                    img_turnbgdbattle_eff_self.gameObject.SetActive(false);
                    img_turnbgdbattle_eff_other.gameObject.SetActive(false);
                }

            }

            // setBout switches the effect images off and writes its own label, so the fight label
            // and the final effect visibility are applied after it to override that.
            setBout(_playerType, 999);
            text_bout.text = GameStaticData.GetWordValue(654);
            // In the end only the given side's effect image is visible, and only when _effShow is
            // true.
            img_turnbgdbattle_eff_self.gameObject.SetActive(_effShow && _playerType == CombatEum.PlayerType.self);
            img_turnbgdbattle_eff_other.gameObject.SetActive(_effShow && _playerType == CombatEum.PlayerType.other);
        }



        // 回合开始时 特殊显示处理
        public void ShowCostInit(bool _isShow, bool _isDuanXian = false)
        {
            // Both cost roots get the same flags first. The rest runs only in the _isDuanXian mode
            // during the move state.
            setCostMash(tran_costSelf, _isShow, _isDuanXian);
            setCostMash(tran_costOther, _isShow, _isDuanXian);

            if (!_isDuanXian)
            {
                return;
            }

            if (!FightStaticData.IsMoveState())
            {
                return;
            }
            // When the side that did not start is operating, that side's slot at index 4 -
            // GameState is re-shown, e.g. GameState 3 shows child 1; the animator is searched even
            // when inactive.
            if (FightStaticData.currBoutSenteType == CombatEum.PlayerType.self)
            {
                if (FightStaticData.operateType == CombatEum.PlayerType.other)
                {
                    int num = 4 - FightStaticData.GameState;
                    Animator animator = tran_costOther.GetChild(num).GetComponentInChildren<Animator>(true);
                    animator.gameObject.SetActive(true);
                    animator.SetBool("toHide", false);
                    animator.SetTrigger("toShow");
                }
            }
            else
            {
                if (FightStaticData.operateType == CombatEum.PlayerType.self)
                {

                    int num = 4 - FightStaticData.GameState;
                    Animator animator = tran_costSelf.GetChild(num).GetComponentInChildren<Animator>(true);
                    animator.gameObject.SetActive(true);
                    animator.SetBool("toHide", false);
                    animator.SetTrigger("toShow");
                }
            }

        }

        /// <summary>
        /// 新手动画 特殊显示
        /// </summary>
        /// <param name="_isShow"></param>
        public void ShowCostInit_Novice(bool _isShow)
        {
            // Outside the move state nothing changes. When the side that did not start is
            // operating, it is passed GameState - 1, which shows one more slot than the starting
            // side; in every other case both sides get GameState.
            if (!FightStaticData.IsMoveState())
            {
                return;
            }
            if (FightStaticData.currBoutSenteType == CombatEum.PlayerType.self)
            {
                if (FightStaticData.operateType == CombatEum.PlayerType.other)
                {
                    setCostMash_Novice(tran_costSelf, FightStaticData.GameState);
                    setCostMash_Novice(tran_costOther, FightStaticData.GameState - 1);

                }
                else
                {

                    setCostMash_Novice(tran_costSelf, FightStaticData.GameState);
                    setCostMash_Novice(tran_costOther, FightStaticData.GameState);
                }
            }
            else
            {
                if (FightStaticData.operateType == CombatEum.PlayerType.self)
                {

                    setCostMash_Novice(tran_costSelf, FightStaticData.GameState - 1);
                    setCostMash_Novice(tran_costOther, FightStaticData.GameState);
                }
                else
                {


                    setCostMash_Novice(tran_costSelf, FightStaticData.GameState);
                    setCostMash_Novice(tran_costOther, FightStaticData.GameState);
                }

            }

        }

        public void setCostMash_Novice(Transform _tran, int _gameState)
        {
            // Shows the first 4 - _gameState slots (at most three) and hides the rest. E.g. state
            // 2 shows slots 0 and 1, state 4 or higher hides all three, and state 1 or lower shows
            // all three.
            int num = 4 - _gameState;

            for (int a = 0; a < 3; a++)
            {
                Animator animator = _tran.GetChild(a).GetComponentInChildren<Animator>(true);


                if (num > a)
                {
                    animator.gameObject.SetActive(true);
                    animator.SetBool("toHide", false);
                    animator.SetTrigger("toShow");
                }
                else
                {
                    animator.gameObject.SetActive(false);
                }
            }
        }

        public void setCostMash(Transform _tran, bool _isShow, bool _isDuanXian)
        {
            // In the _isDuanXian mode this only re-shows the first 4 - GameState children during
            // the move state and leaves the others as they are; the usual branch below is skipped.
            if (_isDuanXian)
            {
                if (!FightStaticData.IsMoveState())
                {
                    return;
                }
                int num = 4 - FightStaticData.GameState;
                for (int a = 0; a < num; a++)
                {
                    Animator animator = _tran.GetChild(a).GetComponentInChildren<Animator>(true);

                    animator.gameObject.SetActive(true);
                    animator.SetBool("toHide", false);
                    animator.SetTrigger("toShow");
                }
                return;
            }

            // Child 3 is toggled with _isShow. Hiding stops after this step, with the slot
            // animators left as they are.
            Transform tran_eff = _tran.GetChild(3);
            if (tran_eff != null)
            {
                tran_eff.gameObject.SetActive(_isShow);
            }
            // Showing re-triggers all three slots and puts the effect children back in the reverse
            // of SetCost's no-effect state: each child off, its own children on.
            if (_isShow)
            {
                for (int i = 0; i < 3; i++)
                {

                    Animator animator = _tran.GetChild(i).GetComponentInChildren<Animator>(true);

                    animator.gameObject.SetActive(true);
                    animator.SetBool("toHide", false);
                    animator.SetTrigger("toShow");
                }


                // 特效
                Transform tran_costEff = _tran.Find("tran_costEff");
                for (int a = 0; a < tran_costEff.childCount; a++)
                {
                    tran_costEff.GetChild(a).gameObject.SetActive(false);

                    int _childCout = tran_costEff.GetChild(a).childCount;
                    for (int b = 0; b < _childCout; b++)
                    {
                        tran_costEff.GetChild(a).GetChild(b).gameObject.SetActive(true);
                    }
                }
            }
        }

        /// <summary>
        /// 回合结束消除费用功能
        /// </summary>
        public void BoutCostEff()
        {
            FightStaticData.GetFightUser(FightStaticData.operateType);

            // GameState 2, 3 and 4 pick slot 2, 1 and 0; any other state picks index 3, which is
            // used only if the root has more than three children.
            int _num = 3;

            if (FightStaticData.GameState == 2)
            {
                _num = 2;
            }
            else if (FightStaticData.GameState == 3)
            {
                _num = 1;
            }
            else if (FightStaticData.GameState == 4)
            {
                _num = 0;
            }

            Transform _tran = tran_costSelf;
            if (FightStaticData.operateType == CombatEum.PlayerType.other)
            {
                _tran = tran_costOther;
            }
            if (_tran.childCount > _num)
            {

                // Sets "toHide" on the chosen slot's animator, found even if inactive, for the
                // side that is operating.
                Animator animator = _tran.GetChild(_num).GetComponentInChildren<Animator>(true);
                animator.SetBool("toHide", true);
            }
        }


        /// <summary>
        /// 设置提示检查
        /// </summary>
        public void SetTiopEvent()
        {
        }

        /// <summary>
        /// Each hover tooltip below returns while the view is scrolling or a card is being dragged,
        /// or when no combat manager instance exists; the info panel is anchored to the given
        /// transform.
        /// </summary>
        public void OnPointerEnter_Move(PointerEventData eventData)
        {
            if (CombatManage.isScroll)
            {
                return;
            }
            if (FightStaticData.isDrag)
            {
                return;
            }
            if (CombatManage.Self == null)
            {
                return;
            }
            CombatManage.Self.ShowCardInfo_Fight(InfoType.Move, tran_action_move);
        }

        /// <summary>
        /// Same guards as the move tooltip; shows the promotion info anchored on the level-up hint.
        /// </summary>
        public void OnPointerEnter_Promotion(PointerEventData eventData)
        {
            if (CombatManage.isScroll)
            {
                return;
            }
            if (FightStaticData.isDrag)
            {
                return;
            }
            if (CombatManage.Self == null)
            {
                return;
            }
            CombatManage.Self.ShowCardInfo_Fight(InfoType.FightPromotion, tran_action_lvup);
        }

        /// <summary>
        /// Summon tooltip anchored on the first summon hint.
        /// </summary>
        public void OnPointerEnter_Summon(PointerEventData eventData)
        {
            if (CombatManage.isScroll)
            {
                return;
            }
            if (FightStaticData.isDrag)
            {
                return;
            }
            if (CombatManage.Self == null)
            {
                return;
            }
            CombatManage.Self.ShowCardInfo_Fight(InfoType.Summon, tran_action_normal1);
        }


        /// <summary>
        /// Parameterless overload with the same guards and result, for callers that have no pointer
        /// event.
        /// </summary>
        public void OnPointerEnter_Summon()
        {
            if (CombatManage.isScroll)
            {
                return;
            }
            if (FightStaticData.isDrag)
            {
                return;
            }
            if (CombatManage.Self == null)
            {
                return;
            }
            CombatManage.Self.ShowCardInfo_Fight(InfoType.Summon, tran_action_normal1);
        }

        /// <summary>
        /// Refreshes all three hint groups; the move and promotion ones currently have empty
        /// bodies.
        /// </summary>
        public void SetTiopShow()
        {
            SetTiopShow_Move();
            SetTiopShow_Promotion();
            SetTiopShow_Summon();
        }

        public void SetTiopShow_Move()
        {
        }

        public void SetTiopShow_Promotion()
        {
        }

        /// <summary>
        /// 设置提示 - 召唤
        /// </summary>
        public void SetTiopShow_Summon(bool _isAnim = false)
        {

            // Needs the first two summon hints; the third is null-checked inside ImgAnim.
            if (tran_action_normal1 == null || tran_action_normal2 == null)
            {
                return;
            }
            // On the opponent's turn, or outside the move state, all three hints fade out.
            if (FightStaticData.operateType == CombatEum.PlayerType.other)
            {
                ImgAnim(tran_action_normal1, false, true);
                ImgAnim(tran_action_normal2, false, true);
                ImgAnim(tran_action_normal3, false, true);
            }
            else
            {
                if (!FightStaticData.IsMoveState())
                {
                    ImgAnim(tran_action_normal1, false, true);
                    ImgAnim(tran_action_normal2, false, true);
                    ImgAnim(tran_action_normal3, false, true);
                }
                else if (FightStaticData.currBoutCallNum >= 3)
                {
                    ImgAnim(tran_action_normal1, false, true);
                    ImgAnim(tran_action_normal2, false, true);
                    ImgAnim(tran_action_normal3, false, true);
                }
                else
                {
                    // Shows one hint per summon still left this bout. 0 used fades all three in; 1
                    // used fades the first out and shows the other two at once; 2 used fades out
                    // two and shows the third at once; 3 or more, or a negative count, fades all
                    // out.
                    if (FightStaticData.currBoutCallNum == 0)
                    {
                        ImgAnim(tran_action_normal1, true, true);
                        ImgAnim(tran_action_normal2, true, true);
                        ImgAnim(tran_action_normal3, true, true);
                    }
                    else if (FightStaticData.currBoutCallNum == 1)
                    {
                        ImgAnim(tran_action_normal1, false, true);

                        ImgAnim(tran_action_normal2, true, false);
                        ImgAnim(tran_action_normal3, true, false);

                    }
                    else if (FightStaticData.currBoutCallNum == 2)
                    {
                        ImgAnim(tran_action_normal1, false, true);
                        ImgAnim(tran_action_normal2, false, true);
                        ImgAnim(tran_action_normal3, true, false);
                    }
                    else
                    {
                        ImgAnim(tran_action_normal1, false, true);
                        ImgAnim(tran_action_normal2, false, true);
                        ImgAnim(tran_action_normal3, false, true);
                    }
                }
            }



        }

        /// <summary>
        /// 提示动画
        /// </summary>
        /// <param name="_tran"></param>
        /// <param name="_isShow"></param>
        /// <param name="_isAnim"></param>
        private void ImgAnim(Transform _tran, bool _isShow, bool _isAnim)
        {

            if (_tran == null)
            {
                return;
            }
            // Without animation the color goes back to white and the active state is set at once.
            SpriteRenderer _image = _tran.GetComponent<SpriteRenderer>();
            if (!_isAnim)
            {
                if (_image != null)
                {
                    _image.color = Color.white;
                }
                _tran.gameObject.SetActive(_isShow);
                return;
            }

            // An animated show starts from lucencyColor and activates first so the fade-in is
            // visible.
            if (_isShow)
            {

                if (_image != null)
                {
                    _image.color = FightStaticData.lucencyColor;
                }
                _tran.gameObject.SetActive(_isShow);
            }

            // Fades alpha toward 1 or 0 over 1.4 seconds, then sets the final active state and
            // restores white after a show. With no SpriteRenderer an animated hide does nothing.
            float toValue = _isShow ? 1 : 0;
            if (_image != null)
            {

                Sequence pauseSequence = DOTween.Sequence();
                pauseSequence.Append(_image.DOFade(toValue, 1.4f));
                pauseSequence.onComplete += () =>
                {
                    _tran.gameObject.SetActive(_isShow);
                    if (_isShow)
                    {
                        _image.color = Color.white;
                    }
                };
            }
        }

        public void OnPointerEnter_Trick(PointerEventData eventData)
        {

            FightDebug.Log($" --------------- 鼠标进入时响应  --------- 科技 clickTime = {eventData.clickTime}");
            FightDebug.Log($" --------------- 鼠标进入时响应  --------- 科技 pointerPress = {eventData.pointerEnter}");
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

            // The hovered object's name is split on '_' and the first character of its last
            // segment is taken as the side index, e.g. "123456_0_0" gives "0"; that segment must
            // not be empty.
            if (eventData.pointerEnter == null)
            {
                return;
            }
            // 123456_0_0
            string[] splitStr = eventData.pointerEnter.name.Split('_');
            // 一侧排序
            string iconIndex = splitStr[splitStr.Length - 1].Substring(0, 1);
            CombatManage.Self.ShowCardInfo_Trick(InfoType.Trick, eventData.pointerEnter.transform, iconIndex);
        }


        public void OnPointerEnter_GameStage()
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
            // Move state shows the move stage tooltip and GameState 6, 7 or 8 shows the fight
            // stage tooltip; any other state shows nothing.
            if (FightStaticData.IsMoveState())
            {
                CombatManage.Self.ShowCardInfo_Fight(InfoType.GameStage_Move, tran_text_bout);
            }
            else if (FightStaticData.GameState == 6 || FightStaticData.GameState == 7 || FightStaticData.GameState == 8)
            {
                CombatManage.Self.ShowCardInfo_Fight(InfoType.GameStage_Fight, tran_text_bout);
            }
        }
        /// <summary>
        /// Shows the deck tooltip with the number of cards left in that side's deck list.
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

        /// <summary>
        /// Cemetery tooltip using the count of that side's cemetery list.
        /// </summary>
        public void OnPointerEnter_Cemetery_Self(PointerEventData eventData)
        {
            FightDebug.Log($" --------------- 鼠标进入时响应  --------- 作战单位 -------- ");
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
        /// The hover sound plays before the guards, so it still plays while scrolling or dragging;
        /// the count covers both sides' warp cards.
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


            CombatManage.Self.ShowCardInfo(InfoType.Warp, tran_btn_warp, GetWarpNum().Count);
        }

        /// <summary>
        /// Closes the info panel unless scrolling or dragging.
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
        /// Exit handler shared by every watch-mode hover; it also returns when no combat manager
        /// instance exists.
        /// </summary>
        public void OnPointerExit(PointerEventData eventData)
        {
            if (CombatManage.isScroll)
            {
                return;
            }
            if (FightStaticData.isDrag)
            {
                return;
            }
            if (CombatManage.Self == null)
            {
                return;
            }
            CombatManage.Self.CloseCardInfo();
        }
        /// <summary>
        /// Parameterless version for code-driven closing.
        /// </summary>
        public void OnPointerExit()
        {
            if (CombatManage.isScroll)
            {
                return;
            }
            if (FightStaticData.isDrag)
            {
                return;
            }
            if (CombatManage.Self == null)
            {
                return;
            }
            CombatManage.Self.CloseCardInfo();
        }


        /********************  按钮点击事件 **********************/
        private void OnClick_GroupSelf()
        {

            // Each click handler returns while a selection window is open, so a second one is not
            // stacked on it.
            if (FightStaticData.isOpenSelectWin)
            {
                return;
            }
            FightUser fightUser_self = FightStaticData.GetFightUser(CombatEum.PlayerType.self);
            // Opens the self deck list in a selection window with a word-table title and the 1 and
            // 0.2 second window animation.
            Panle_SelectCard_Base _item = combatManage.OpenSelectCard_Alone(fightUser_self.CgCids, null);
            _item.SetTitle(GameStaticData.GetWordValue(621));
            _item.WinAnim(1f, 0.2f);
        }

        private void OnClick_GroupOther()
        {
            if (FightStaticData.isOpenSelectWin)
            {
                return;
            }
            FightUser fightUser_other = FightStaticData.GetFightUser(CombatEum.PlayerType.other);
            Panle_SelectCard_Base _item = combatManage.OpenSelectCard_Alone(fightUser_other.CgCids, null);
            // The opponent deck window uses a fixed title instead of a word-table entry.
            _item.SetTitle("对方卡组");
            _item.WinAnim(1f, 0.2f);
        }

        private void OnClick_CemeterySelf()
        {
            Debug.Log(" --------------- ***** 99999999999999999 ------------ OnClick_CemeterySelf -------------");
            if (FightStaticData.isOpenSelectWin)
            {
                return;
            }
            // Plays the click sound, then opens the self cemetery list.
            AudioDeviceData.PalyAudioEffect("33", "4");
            FightUser fightUser_self = FightStaticData.GetFightUser(CombatEum.PlayerType.self);
            Panle_SelectCard_Base _item = combatManage.OpenSelectCard_Alone(fightUser_self.CemeteryCids, null);
            _item.WinAnim(1f, 0.2f);
            _item.SetTitle(GameStaticData.GetWordValue(622));
        }

        private void OnClick_CemeteryOther()
        {
            if (FightStaticData.isOpenSelectWin)
            {
                return;
            }
            // Same sequence for the opponent's cemetery.
            AudioDeviceData.PalyAudioEffect("33", "4");
            FightUser fightUser_other = FightStaticData.GetFightUser(CombatEum.PlayerType.other);
            Panle_SelectCard_Base _item = combatManage.OpenSelectCard_Alone(fightUser_other.CemeteryCids, null);
            _item.WinAnim(1f, 0.2f);
            _item.SetTitle(GameStaticData.GetWordValue(623));
        }

        private void OnClick_Warp()
        {
            if (FightStaticData.isOpenSelectWin)
            {
                return;
            }
            // The warp window lists both sides' warp cards together.
            Panle_SelectCard_Base _item = combatManage.OpenSelectCard_Alone(GetWarpNum(), null);
            _item.WinAnim(1f, 0.2f);
            _item.SetTitle(GameStaticData.GetWordValue(624));
        }

        /// <summary>
        /// Builds a new list on each call, self cards first and then other, keeping duplicates; it
        /// is used for both the count and the window.
        /// </summary>
        private List<string> GetWarpNum()
        {
            FightUser fightUser_self = FightStaticData.GetFightUser(CombatEum.PlayerType.self);
            FightUser fightUser_other = FightStaticData.GetFightUser(CombatEum.PlayerType.other);
            List<string> _list = new List<string>();
            _list.AddRange(fightUser_self.OtherCids);
            _list.AddRange(fightUser_other.OtherCids);

            return _list;
        }

        private void OnClick_HandSelf()
        {
            if (FightStaticData.isOpenSelectWin)
            {
                return;
            }
            // Asks the combat manager's self hand view to run its list animation with both flags
            // true.
            if (CombatManage.Self != null)
            {
                CombatManage.Self.handCardManage_self.HandListAnim(true, true);

            }
        }
        private void OnClick_HandOther()
        {
            if (FightStaticData.isOpenSelectWin)
            {
                return;
            }
            if (CombatManage.Self != null)
            {
                CombatManage.Self.handCardManage_self.HandListAnim(true, true);

            }
        }
        public void WordUpdateLanguage()
        {
            // Chinese gets Chinese labels and every other language gets English ones; the four
            // label fields must already be found, as OnInit does.
            if (GameStaticData.language == LanguageENUM.CH)
            {
                text_hand_info_self.text = "手牌";
                text_hand_info_other.text = "手牌";
                text_cemetery_info_self.text = "墓地";
                text_cemetery_info_other.text = "墓地";
            }
            else
            {

                text_hand_info_self.text = "Hand";
                text_hand_info_other.text = "Hand";
                text_cemetery_info_self.text = "Grave";
                text_cemetery_info_other.text = "Grave";
            }
        }

        float tiredTime = 2;
        /// <summary>
        /// Reacts only in GameState 7, and only when the self side still has a field card that is
        /// not tired; then it kills any pending countDownTween.
        /// </summary>
        public void OnPointerDown_Exchange(PointerEventData eventData)
        {
            FightDebug.Log($" --------------- 行动权按下  --------- clickTime = {eventData.clickTime}");
            if (FightStaticData.GameState != 7)
            {
                return;
            }

            if (combatManage.combatDataManage.FightCardAllTired(CombatEum.PlayerType.self))
            {
                return;
            }
            if (countDownTween != null)
            {
                countDownTween.Kill();
                countDownTween = null;
            }
        }


        Sequence countDownTween;
        bool _isSendTired = false;
        bool _mouseOnTurnecd = false;
        /// <summary>
        /// The release acts only if the pointer is still on the button, so dragging off cancels the
        /// action. The tween is always killed, the hand animation is asked for, and the self
        /// hourglass is set to 2 on every release.
        /// </summary>
        public void OnPointerUp_Exchange(PointerEventData eventData)
        {
            if (!_isSendTired && _mouseOnTurnecd)
            {

                OnClick_Exchange();
                _isSendTired = false;
            }


            if (countDownTween != null)
            {
                countDownTween.Kill();
                countDownTween = null;
            }
            if (combatManage != null)
            {

                combatManage.HandCardAnim_Ipone();
            }

            SetShaLouEff(CombatEum.PlayerType.self, 2);
        }

        /// <summary>
        /// 点击交换行动权
        /// </summary>
        private void OnClick_Exchange()
        {
            FightDebug.Log($" --------- 点击交换行动权");
            // Guards in order: an open selection window, an attack still in progress, and the
            // exchange lock set by an earlier click.
            if (FightStaticData.isOpenSelectWin)
            {
                return;
            }

            FightDebug.Log($" -------- FightStaticData.currAttackData = " + FightStaticData.currAttackData);
            if (FightStaticData.currAttackData != null)
            {
                return;
            }
            FightDebug.Log(" -------- FightStaticData.isClickExchange = " + FightStaticData.isClickExchange);
            if (!FightStaticData.isClickExchange)
            {
                return;
            }
            FightDebug.Log($" --  游戏阶段  ------ FightStaticData.GameState = {FightStaticData.GameState}");
            // Only acts on the local player's own turn.
            if (FightStaticData.operateType == CombatEum.PlayerType.self)
            {

                // In GameState 2 to 4 the lock is set and the button disabled before the exchange
                // request is sent, so repeated clicks do nothing until SetStage or
                // ReturnSelect_Tired unlocks them.
                if (FightStaticData.GameState == 2 || FightStaticData.GameState == 3 || FightStaticData.GameState == 4)
                {

                    FightStaticData.isClickExchange = false;
                    // 不可用
                    btn_make.interactable = false;
                    combatManage.Send_ExchangeActionHandler();


                }
                else if (FightStaticData.GameState == 7)
                {

                    // In GameState 7 an ongoing attack is finished by sending action completed.
                    // Otherwise, if every own field card is already tired, nothing happens; if
                    // not, the player picks a card to tire. Any other state does nothing.
                    if (FightStaticData.isAttack)
                    {
                        FightStaticData.isClickExchange = false;
                        // 不可用
                        btn_make.interactable = false;
                        combatManage.Send_ActionCompletedHandler();
                    }
                    else
                    {
                        if (combatManage.combatDataManage.FightCardAllTired(CombatEum.PlayerType.self))
                        {
                            // 场上没有卡牌 就要换手牌 矛盾
                            FightDebug.Log($" --------  场上没有卡牌 自己调用切换行动权 --- ");
                            return;
                        }
                        // 选择疲劳卡牌
                        combatManage.SelectTargetFromFight("选择要疲劳的卡牌", SelectCard_Tired, ReturnSelect_Tired);
                    }
                }
            }
            else
            {
                FightDebug.Log($"  不是自己的回合 ");
            }
        }



        /// <summary>
        /// Picking a card locks the button again and sends the tired request with that card's ID.
        /// </summary>
        private void SelectCard_Tired(CardData data)
        {
            // 不可点击
            FightStaticData.isClickExchange = false;
            btn_make.interactable = false;
            combatManage.Send_TiredCardHanlder(data.ID);

        }

        /// <summary>
        /// Cancelling the selection undoes the lock so the button can be used again.
        /// </summary>
        private void ReturnSelect_Tired()
        {
            // 可点击
            btn_make.interactable = true;
            FightStaticData.isClickExchange = true;
        }

        // 设置可点击的事件
        public void SetNoviceClickEvent(System.Action<float> _event)
        {
            Debug.Log($" ================ ----------------  点击行动权 ---------- ");
            // Each call adds another click listener, so calling this twice runs the handler twice
            // per click. A first click with NovivePlayerOperate set clears the flag and invokes
            // _event with 0; otherwise, during a novice attack, the player picks a card to tire.
            AEventListener<PointerClickEventListener>.Get(tran_btn_make_self.gameObject).onEvent += (PointerEventData a) =>
            {
                Debug.Log($" -= ==----------  点击行动权 --- NovivePlayerOperate = {FightStaticData.NovivePlayerOperate}");
                if (FightStaticData.NovivePlayerOperate)
                {

                    FightStaticData.NovivePlayerOperate = false;
                    if (_event != null)
                    {
                        _event.Invoke(0);

                    }
                }
                else
                {
                    // 如果是 玩家攻击 
                    if (FightStaticData.NovivePlayerAttack && CombatManage_Novice.Self != null)
                    {
                        // 需要疲劳卡牌的
                        CombatManage_Novice.Self.SelectTargetFromFight("选择要疲劳的卡牌", (CardData data) =>
                        {
                            // Marks the picked card both as novice-tired and tired on the self
                            // side before notifying the callback; cancelling the pick does
                            // nothing.
                            CombatCardChild cardChild = CombatManage_Novice.Self.combatDataManage.GetCardChild(CombatEum.PlayerType.self, data.ID);
                            cardChild.SetNoviceTried(true);
                            cardChild.SetTried(true);
                            if (_event != null)
                            {

                                _event.Invoke(0);
                            }
                        },
                        () =>
                        {
                        });
                    }
                }


            };
        }
    }


}
