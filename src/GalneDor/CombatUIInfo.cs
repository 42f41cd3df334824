/*
 * Runs the heads-up layer of the combat screen. OnInit finds named children of the prefab, builds
 * the self and opponent player panels, tech panels, turn timer and turn-state display as child
 * views, and hooks up the pile buttons. Other code pushes updates in through the Set methods,
 * which send each one to the self or opponent half by CombatEum.PlayerType. Button handlers read
 * shared state in FightStaticData (GameState, operateType, isOpenSelectWin, isClickExchange) to
 * choose between opening a card list and sending a turn action through CombatManage.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Lorlania;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class CombatUIInfo : AView
    {
        /// <summary>
        /// Prefab cached across instances, so the asset bundle is loaded at most once per process.
        /// </summary>
        private static GameObject hurtObj;
        /// <summary>
        /// Points at the live instance from OnInit until OnDestroy clears it, so other code can
        /// reach the UI without holding a reference.
        /// </summary>
        public static CombatUIInfo self;
        /// <summary>
        /// Comes from the data passed to Init. It is used for opening card lists, sending turn
        /// actions and as data for the tech and timer child views.
        /// </summary>
        private CombatManage combatManage;

        public CombatPlayerManage playerManage_self;//玩家自己的UI管理
        public CombatPlayerManage playerManage_other;//玩家对手的UI管理

        public CombatTechManage combatTechManage_self;//玩家自己的科技管理
        public CombatTechManage combatTechManage_other;//玩家对手的科技管理

        private Transform tran_playerInfo_self;
        private Transform tran_playerInfo_other;
        private Transform tran_btnList;
        private Transform ButtonTurnend;
        public Transform tran_animParent;
        public Transform tran_set;
        private Button btn_mudi_self;
        private Button btn_yiciyuan_self;
        private Button btn_hand_self;

        private TextMeshProUGUI text_mudiNum_self;
        private TextMeshProUGUI text_yiciyuanNum_self;
        private TextMeshProUGUI text_handNum_self;

        private Button btn_mudi_other;
        private Button btn_hand_other;

        private TextMeshProUGUI text_mudiNum_other;
        private TextMeshProUGUI text_handNum_other;

        private Transform tran_groupPos_self;
        private Transform tran_groupPos_other;
        private Transform tran_handPos_self;
        private Transform tran_handPos_other;
        private Transform tran_mudiPos_self;
        private Transform tran_mudiPos_other;
        private Transform tran_yiciyuanPos_self;

        private Transform tran_btn_turnend;
        private Button btn_turnend;
        private TextMeshProUGUI text_btn_turnend;//右下角按钮上的文本

        //回合倒计时
        private Model_Turnend model_Turnend;
        /// <summary>
        /// Child view on ButtonTurnend that plays the turn-state animation; SetFightState and
        /// ResetTurnCircle delegate to it.
        /// </summary>
        private FightStateManage fightStateManage;

        /// <summary>
        /// 是否正在发送疲劳 -- 用于发送完疲劳修改
        /// </summary>
        private bool _isSendTired = false;

        /// <summary>
        /// Loads the prefab into the static cache on first use, then has ViewFactory instantiate it
        /// under _parent. The data is expected to be the CombatManage, which OnInit reads.
        /// </summary>
        public static CombatUIInfo Init(Transform _parent, object data = null)
        {
            if (hurtObj == null) {
                hurtObj = ResMgr.Ins.Load<GameObject>("combat.ab", "CombatUIInfo.prefab");
            }
            return ViewFactory.Create<CombatUIInfo>(hurtObj, _parent, data);
        }

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            // The as-cast leaves combatManage null when data is anything else. The click handlers
            // and SetCountDown then dereference it.
            combatManage = data as CombatManage;
            self = this;
            this.tran_playerInfo_self = this.transform.Find("Selfinfo");
            this.tran_playerInfo_other = this.transform.Find("Enemyinfo");
            this.tran_btnList = this.transform.Find("RightTools");
            this.tran_animParent = this.transform.Find("cardAnimPerbat");


            // The settings button lives under RightTools. The paths below are exact child names in
            // the prefab, so renaming a node there breaks these lookups.
            this.tran_set = this.tran_btnList.Find("tran_btn_set");

            this.btn_mudi_self = this.tran_btnList.Find("mudiSelf").GetComponent<Button>();
            this.btn_yiciyuan_self = this.tran_btnList.Find("yiciyuan").GetComponent<Button>();
            this.btn_hand_self = this.tran_btnList.Find("handcardSelf").GetComponent<Button>();


            this.text_mudiNum_self = this.tran_btnList.Find("mudiSelf/Text (TMP) (3)").GetComponent<TextMeshProUGUI>();
            this.text_yiciyuanNum_self = this.tran_btnList.Find("yiciyuan/Text (TMP) (2)").GetComponent<TextMeshProUGUI>();
            this.text_handNum_self = this.tran_btnList.Find("handcardSelf/Text (TMP) (4)").GetComponent<TextMeshProUGUI>();

            this.btn_mudi_other = this.tran_btnList.Find("mudiEnemy").GetComponent<Button>();
            this.btn_hand_other = this.tran_btnList.Find("handcardEnemy").GetComponent<Button>();

            this.text_mudiNum_other = this.tran_btnList.Find("mudiEnemy/Text (TMP) (1)").GetComponent<TextMeshProUGUI>();
            this.text_handNum_other = this.tran_btnList.Find("handcardEnemy/Text (TMP)").GetComponent<TextMeshProUGUI>();

            this.btn_turnend = this.tran_btn_turnend.GetComponentInChildren<Button>();
            this.text_btn_turnend = this.tran_btn_turnend.GetComponentInChildren<TextMeshProUGUI>();

            // Both player panels get this view as their data. Their playerType is assigned after
            // creation, so it is not yet set while the child initialises.
            this.playerManage_self = this.CreateChildView<CombatPlayerManage>(this.tran_playerInfo_self.gameObject, this);
            this.playerManage_other = this.CreateChildView<CombatPlayerManage>(this.tran_playerInfo_other.gameObject, this);


            // The tech panels receive the CombatManage rather than this view, unlike the player
            // panels above.
            combatTechManage_self = this.CreateChildView<CombatTechManage>(this.tran_playerInfo_self.Find("Techback").gameObject, this.combatManage);
            combatTechManage_other = this.CreateChildView<CombatTechManage>(this.tran_playerInfo_other.Find("Techback").gameObject, this.combatManage);


            this.playerManage_self.playerType = CombatEum.PlayerType.self;
            this.playerManage_other.playerType = CombatEum.PlayerType.other;
            this.model_Turnend = CreateChildView<Model_Turnend>(this.tran_btnList.Find("TimeCircle").gameObject, this.combatManage);

            // A raw pointer click on the settings transform is routed to event_setBtn, which a
            // caller must assign to react.
            AEventListener<PointerClickEventListener>.Get(tran_set.gameObject).onEvent += CombatUIInfo_onEvent;

            this.fightStateManage = CreateChildView<FightStateManage>(this.ButtonTurnend.gameObject, this);
            this.LanguageInit();
            // Listeners are added once here. ClickEventInit returns early in novice mode, so in
            // that mode these buttons do nothing.
            this.ClickEventInit();
            // Fills the pile counters right away, so the screen starts from current data instead
            // of prefab defaults.
            this.SetFightNum();
            this.text_btn_turnend.text = "结束回合";
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Releases the static reference so no code keeps using a destroyed view.
            self = null;
        }


        private void CombatUIInfo_onEvent(UnityEngine.EventSystems.PointerEventData obj)
        {
            if (event_setBtn != null) {
                event_setBtn();
            }
        }
        /// <summary>
        /// Optional callback for the settings button. It stays silent when unassigned, because of
        /// the null check in CombatUIInfo_onEvent.
        /// </summary>
        public Action event_setBtn;


        /// <summary>
        /// 设置回合状态
        /// </summary>
        public void SetFightState(int _bout, CombatEum.PlayerType _player, bool _anim = true)
        {
            // Maps the round and the acting side to a slot in fightStateManage. The side that
            // moves first this round gets the odd slot, the other side the even one. For example,
            // round 1 gives -1 (first mover) and 0; round 2 gives 1 and 2.
            int _pos = -1;
            if (_player == FightStaticData.currBoutSenteType) {  //先手
                _pos = (_bout - 1) * 2 - 1;
            } else {  //后手
                _pos = (_bout - 1) * 2;
            }
            fightStateManage.PlayAnim(_pos, _anim);
        }


        /// <summary>
        /// 新手引导重置倒计时
        /// </summary>
        public void ResetTurnCircle(CombatEum.PlayerType _playerType, bool _isAnim = false)
        {
            // Guards calls that arrive before OnInit has built the child view.
            if (fightStateManage == null) {
                return;
            }
            fightStateManage.Reset(_playerType, _isAnim);
        }

        public void ClickEventInit()
        {
            // In novice mode no listeners are attached, so the pile and end-turn buttons stay
            // inert.
            if (FightStaticData.IsNovice()) {
                return;
            }

            //自己
            this.btn_mudi_self.onClick.AddListener(delegate () { this.OnClick_CemeterySelf(); });
            this.btn_yiciyuan_self.onClick.AddListener(delegate () { this.OnClick_Warp(); });
            this.btn_hand_self.onClick.AddListener(delegate () { this.OnClick_HandSelf(); });

            //对手 
            this.btn_mudi_other.onClick.AddListener(delegate () { this.OnClick_CemeteryOther(); });

            //结束回合
            this.btn_turnend.onClick.AddListener(this.OnPointerUp_Exchange);
        }
        /// <summary>
        /// 多语言
        /// </summary>
        public void LanguageInit()
        {

        }


        private void OnClick_GroupSelf()
        {
            // Every card-list handler returns while a selection window is open, so two lists can
            // never stack.
            if (FightStaticData.isOpenSelectWin) {
                return;
            }

            //自己
            FightUser fightUser = FightStaticData.GetFightUser(CombatEum.PlayerType.self);

            IList<string> CgCids = fightUser.CgCids;

            // Shows the player's card group (CgCids) in a standalone selection panel with a
            // word-table title, then plays its open animation.
            Panle_SelectCard_Base panle_SelectCompent = combatManage.OpenSelectCard_Alone(CgCids);
            panle_SelectCompent.SetTitle(GameStaticData.GetWordValue(621));

            panle_SelectCompent.WinAnim(1, 0.2f);
        }

        private void OnClick_GroupOther()
        {
            if (FightStaticData.isOpenSelectWin) {
                return;
            }

            //对手
            FightUser fightUser = FightStaticData.GetFightUser(CombatEum.PlayerType.other);

            IList<string> CgCids = fightUser.CgCids;

            Panle_SelectCard_Base panle_SelectCompent = combatManage.OpenSelectCard_Alone(CgCids);

            panle_SelectCompent.SetTitle(GameStaticData.GetWordValue(622));
            panle_SelectCompent.WinAnim(1, 0.2f);
        }


        /// <summary>
        /// 点击自己墓地
        /// </summary>
        private void OnClick_CemeterySelf()
        {
            Debug.Log(" --------------- ***** 99999999999999999 ------------ OnClick_CemeterySelf -------------");
            if (FightStaticData.isOpenSelectWin) {
                return;
            }
            AudioDeviceData.PalyAudioEffect("33", "4");
            //自己
            FightUser fightUser = FightStaticData.GetFightUser(CombatEum.PlayerType.self);

            IList<string> CemeteryCids = fightUser.CemeteryCids;

            // Opens the player's own cemetery cards in the shared selection panel. The title comes
            // from the word table by numeric id.
            Panle_SelectCard_Base panle_SelectCompent = combatManage.OpenSelectCard_Alone(CemeteryCids);
            panle_SelectCompent.WinAnim(1, 0.2f);
            panle_SelectCompent.SetTitle(GameStaticData.GetWordValue(622));
        }

        /// <summary>
        /// 点击对手墓地
        /// </summary>
        private void OnClick_CemeteryOther()
        {
            if (FightStaticData.isOpenSelectWin) {
                return;
            }
            AudioDeviceData.PalyAudioEffect("33", "4");
            //对手
            FightUser fightUser = FightStaticData.GetFightUser(CombatEum.PlayerType.other);

            IList<string> CemeteryCids = fightUser.CemeteryCids;

            // Same flow as the self cemetery, but with the opponent's CemeteryCids and its own
            // title id.
            Panle_SelectCard_Base panle_SelectCompent = combatManage.OpenSelectCard_Alone(CemeteryCids);
            panle_SelectCompent.WinAnim(1, 0.2f);
            panle_SelectCompent.SetTitle(GameStaticData.GetWordValue(623));
        }

        /// <summary>
        /// 异次元
        /// </summary>
        private void OnClick_Warp()
        {
            if (FightStaticData.isOpenSelectWin) {
                return;
            }


            // The warp list merges both players' cards, so the one warp button shows both sides.
            Panle_SelectCard_Base panle_SelectCompent = combatManage.OpenSelectCard_Alone(GetWarpNum());
            panle_SelectCompent.WinAnim(1, 0.2f);
            panle_SelectCompent.SetTitle(GameStaticData.GetWordValue(624));
        }

        private List<string> GetWarpNum()
        {
            //--获取异次元所有数据
            FightUser fightUser_self = FightStaticData.GetFightUser(CombatEum.PlayerType.self);
            FightUser fightUser_other = FightStaticData.GetFightUser(CombatEum.PlayerType.other);

            // Copies self's OtherCids into a new list before appending the opponent's. This keeps
            // the FightUser's own collection unchanged, and self's cards come first in the result.
            List<string> otherList_self = new List<string>(fightUser_self.OtherCids);
            otherList_self.AddRange(fightUser_other.OtherCids);

            return otherList_self;
        }

        /// <summary>
        /// 点击手牌
        /// </summary>
        private void OnClick_HandSelf()
        {
            if (FightStaticData.isOpenSelectWin) {
                return;
            }
            // Plays the hand-list animation through the static CombatManage, only if one exists.
            if (CombatManage.Self!=null) {
                CombatManage.Self.handCardManage_self.HandListAnim();
            }
        }
        /// <summary>
        /// 对手手牌
        /// </summary>
        private void OnClick_HandOther()
        {
            if (FightStaticData.isOpenSelectWin) {
                return;
            }
            // Uses handCardManage_self, the same animation call as OnClick_HandSelf.
            if (CombatManage.Self != null) {
                CombatManage.Self.handCardManage_self.HandListAnim();
            }
        }

        /// <summary>
        /// 点击交换行动权
        /// </summary>
        public void OnPointerUp_Exchange()
        {
            //先弹窗可以关闭的弹窗先
            if (FightStaticData.operateType != CombatEum.PlayerType.self) {
                // Presses are ignored unless this client holds the action.
                return;
            }

            // In the operate phase (GameState 7), an open tired-selection panel makes this press
            // close the panel and re-arm isClickExchange instead of ending the action. A second
            // press then goes through OnClick_Exchange.
            if (FightStaticData.GameState == 7) {
                if (FightStaticData.isOpenSelectWin) {
                    if (combatManage.panle_SelectCardFromFightTired != null) {
                        combatManage.panle_SelectCardFromFightTired.CloseWin(false);
                        FightStaticData.isClickExchange = true;
                        combatManage.combatDataManage.CloseEff();
                    }
                } else {
                    this.OnClick_Exchange();
                }
            } else {
                this.OnClick_Exchange();
            }
            // Runs after any branch that passed the operateType check, including the one that only
            // closed the panel.
            if (this.combatManage != null) {
                this.combatManage.HandCardAnim_Ipone();
            }
        }

        private void OnClick_Exchange()
        {
            Debug.Log(" --------- 点击交换行动权");
            if (FightStaticData.isOpenSelectWin) {
                return;
            }
            Debug.Log(" -------- FightStaticData.currAttackData = " + FightStaticData.currAttackData);

            // No exchange while an attack is still being resolved (currAttackData set).
            if (FightStaticData.currAttackData != null) { //攻击中不能点击交换行动权
                return;
            }
            Debug.Log(" -------- FightStaticData.isClickExchange = " + FightStaticData.isClickExchange);

            // isClickExchange acts as a latch. Each send below clears it first so repeated clicks
            // cannot send twice, and the cancel callback sets it again.
            if (!FightStaticData.isClickExchange) {
                return;
            }
            FightDebug.Log(" --  游戏阶段  ------ FightStaticData.GameState = " + FightStaticData.GameState);
            if (FightStaticData.operateType == CombatEum.PlayerType.self) {

                // In the draw, activation and prepare phases (2 to 4), the press hands the action
                // to the opponent.
                if (FightStaticData.GameState == 2 || FightStaticData.GameState == 3
                    || FightStaticData.GameState == 4) {
                    //转换行动权
                    FightStaticData.isClickExchange = false;
                    this.combatManage.Send_ExchangeActionHandler();
                }
                else if (FightStaticData.GameState == 7) {
                    //先手行动回合可以选择攻击
                    if (FightStaticData.isAttack) {
                        FightStaticData.isClickExchange = false;
                        this.combatManage.Send_ActionCompletedHandler();
                    }
                    else { //疲劳
                        // The tired prompt is not shown when FightCardAllTired reports true for
                        // self. The press then does nothing and the latch stays set.
                        if (combatManage.combatDataManage.FightCardAllTired(CombatEum.PlayerType.self)) { //检测自己中场上是否有卡牌
                            FightDebug.Log(" --------  场上没有卡牌 自己调用切换行动权 --- ");
                            return;
                        }

                        //选择要疲劳的卡牌
                        this.combatManage.SelectTargetFromFight("选择要疲劳的卡牌", (data) => {
                            FightStaticData.isClickExchange = false;
                            combatManage.Send_TiredCardHanlder(data.ID);
                        }, () => {
                            FightStaticData.isClickExchange = true;
                        });
                    }
                }
            } else {
                FightDebug.Log("  不是自己的回合 ");
            }
        }

        public void SetFightNum()
        {
            // Reads from GetNewFightUser, unlike the handlers above which use GetFightUser. A
            // missing user shows zeros instead of failing.
            FightUser nfself = FightStaticData.GetNewFightUser(CombatEum.PlayerType.self);
            FightUser nfOther = FightStaticData.GetNewFightUser(CombatEum.PlayerType.other);


            if (nfself != null) {
                this.text_mudiNum_self.text = nfself.CemeteryCids.Count.ToString();
                this.text_yiciyuanNum_self.text = nfself.OtherCids.Count.ToString();
                this.text_handNum_self.text = nfself.HandCids.Count.ToString();
                // The group count goes to the player panel rather than to a text here. The
                // opponent has no warp counter, so only three values are set for it.
                this.playerManage_self.GroupNumUpdate(nfself.CgCids.Count);
            }
            else {
                this.text_mudiNum_self.text = "0";
                this.text_yiciyuanNum_self.text = "0";
                this.text_handNum_self.text = "0";
                playerManage_self.GroupNumUpdate(0);
            }

            if (nfOther != null) {
                this.text_mudiNum_other.text = nfOther.CemeteryCids.Count.ToString();
                this.text_handNum_other.text = nfOther.HandCids.Count.ToString();
                this.playerManage_other.GroupNumUpdate(nfOther.CgCids.Count);
            }
            else {
                this.text_mudiNum_other.text = "0";
                this.text_handNum_other.text = "0";
                playerManage_other.GroupNumUpdate(0);
            }
        }

        /// <summary>
        /// ++++++   初始化自己和对手的信息
        /// </summary>
        /// <param name="_fightUserList"></param>
        public void PlayerDataInit(List<FightUser> _fightUserList, bool _isAllTech = false) {
            Debug.Log(" ------------------- *************** ------- 玩家信息初始化 -------------- ");
            // Any entry whose Id differs from GameStaticData.PlayerID fills the opponent side.
            // With more than two entries, later ones overwrite earlier ones on that side.
            for (int i = 0; i < _fightUserList.Count; i++)
            {
                FightUser _fightUser = _fightUserList[i];
                if (_fightUser.FightUserBase.Id == GameStaticData.PlayerID) {  //自己
                    this.playerManage_self.SetPlayerData(CombatEum.PlayerType.self, _fightUser);
                    // Initial cost is drawn with _isEff false, so no slot effects play during
                    // setup.
                    this.SetCost(CombatEum.PlayerType.self, _fightUser.FightUserBase.Cost, false);
                    this.SetTech(CombatEum.PlayerType.self, _fightUser.FightUserBase.Tech, _isAllTech);
                }
                else
                {
                    this.playerManage_other.SetPlayerData(CombatEum.PlayerType.other, _fightUser);
                    this.SetCost(CombatEum.PlayerType.other, _fightUser.FightUserBase.Cost, false);
                    this.SetTech(CombatEum.PlayerType.other, _fightUser.FightUserBase.Tech, _isAllTech);
                }
            }
        }

        /// <summary>
        /// ++++++++++++   设置玩家数据 （血量，上阵信息，占领据点，墓地数量）
        /// </summary> 
        public void SetFightUser(CombatEum.PlayerType _playerType, FightUser _fightUser) {
            // Any type other than self, not only other, goes to the opponent panel.
            if (_playerType == CombatEum.PlayerType.self) {
                playerManage_self.SetFightUser(_fightUser);
            }
            else {
                playerManage_other.SetFightUser(_fightUser);
            }
        }

        /// <summary>
        /// ++++++++++++ 传入科技iD字符串，设置科技信息
        /// </summary>
        /// <param name="_str"></param>
        /// <param name="_isAll"> 是否全部刷新科技</param>
        public void SetTech(CombatEum.PlayerType _playerType, string _str, bool _isAll = false)
        {
            if (_playerType == CombatEum.PlayerType.self){
                // _isAll is passed through to the tech panel unchanged.
                this.combatTechManage_self.SetTechData( _str, _isAll);
            }
            else {
                combatTechManage_other.SetTechData(_str, _isAll);
            }
        }

        public void SetHealth(CombatEum.PlayerType _playerType, int _value, HurtAnimType animType) {
            if (_playerType == CombatEum.PlayerType.self) {
                playerManage_self.SetHealth(_value);
            }
            else {
                playerManage_other.SetHealth(_value);
            }
        }

        /// <summary>
        /// 立即同步数据
        /// </summary>
        public void SyncPlayerData(bool _isNew = false) {
            // _isNew chooses between UpdateNewData and SyncPlayerData on both panels.
            if (_isNew) {
                this.playerManage_self.UpdateNewData();
                this.playerManage_other.UpdateNewData();
            }
            else {
                this.playerManage_self.SyncPlayerData();
                this.playerManage_other.SyncPlayerData();
            }
        }

        /// <summary>
        /// 设置玩家伤害
        /// </summary>
        public void SetPlyerHurt(CombatEum.PlayerType _playerType, Hurt _hurt)
        {
            // This overload queues a Hurt object on the panel's list. The int overload below
            // applies health directly. Types other than self and other are ignored.
            if (_playerType == CombatEum.PlayerType.self) {
                this.playerManage_self.SetHurtList(_hurt);
            }
            else if (_playerType == CombatEum.PlayerType.other) {
                this.playerManage_other.SetHurtList(_hurt);
            }
        }

        public void SetPlyerHurt(CombatEum.PlayerType _playerType, int _hurt,
            HurtAnimType hurtAnim = HurtAnimType.NULL)
        {
            if (_playerType == CombatEum.PlayerType.self) {
                // The int is passed as the health value together with the requested hurt
                // animation.
                this.playerManage_self.SetHealth(_hurt, hurtAnim);
            }
            else if (_playerType == CombatEum.PlayerType.other) {
                this.playerManage_other.SetHealth(_hurt, hurtAnim);
            }
        }

        public void HurtCompute()
        {
            // Runs the hurt computation on both panels, self first.
            playerManage_self.HurtCompute();
            playerManage_other.HurtCompute();
        }


        /// <summary>
        /// 设置费用UI
        /// </summary>
        /// <param name="_playerType"> 玩家 自己或者对手</param>
        /// <param name="_num"> 费用数量</param> 
        public void SetCost(CombatEum.PlayerType _playerType, int _num, bool _isEff = true)
        {
            Debug.Log(" --------- 设置费用 --------  _num = " + _num);
            // Negative costs are clamped to 0 so the slot comparisons below stay in range.
            if (_num < 0) {
                _num = 0;
            }
            Transform costTran;
            Sprite _spriteOFF, _spriteON;
            // Each side has its own Coinback node and its own sprite pair; the opponent's file
            // names end in b.
            if (_playerType == CombatEum.PlayerType.self) {
                costTran = this.tran_playerInfo_self.Find("Coinback");
                this.playerManage_self.SetCost(_num);
                _spriteON = ResMgr.Ins.Load<Sprite>("combat/model/combatui.ab", "img_combat_coinlight.png");
                _spriteOFF = ResMgr.Ins.Load<Sprite>("combat/model/combatui.ab", "img_combat_coinunlight.png");
            }
            else {
                costTran = this.tran_playerInfo_other.Find("Coinback");
                this.playerManage_other.SetCost(_num);
                _spriteON = ResMgr.Ins.Load<Sprite>("combat/model/combatui.ab", "img_combat_coinlightb.png");
                _spriteOFF = ResMgr.Ins.Load<Sprite>("combat/model/combatui.ab", "img_combat_coinunlightb.png");
            }
            Transform imgs = costTran.Find("Coincircles");

            // Slots with index below _num get the lit sprite and have their effect children
            // hidden; the rest get the unlit sprite. For example, with nine slots and _num 3,
            // slots 0 to 2 are lit and 3 to 8 are unlit.
            for (int i = imgs.childCount - 1; i >= 0; i--) {
                Image img = imgs.GetChild(i).GetComponent<Image>();
                if (i >= _num) {
                    img.sprite = _spriteOFF;
                }
                else {
                    img.sprite = _spriteON;
                    //敲掉关闭中间特效
                    for (int j = 0, jCount = imgs.GetChild(i).childCount; j < jCount; j++) {
                        imgs.GetChild(i).GetChild(j).gameObject.SetActive(false);
                    }
                }
            }

            //播放特效
            for (int i = 8; i >= _num; i--) {
                if (i < 0) {
                    break;
                }
                if (_isEff) {
                    for (int j = 0, jCount = imgs.GetChild(i).childCount; j < jCount; j++) {
                        imgs.GetChild(i).GetChild(j).gameObject.SetActive(true);
                    }
                    imgs.GetChild(i).gameObject.SetActive(true);
                }
                else {
                    for (int j = 0, jCount = imgs.GetChild(i).childCount; j < jCount; j++) {
                        imgs.GetChild(i).GetChild(j).gameObject.SetActive(false);
                    }
                }
            }
        }

        /// <summary>
        /// 动画播放完以后显示出回合费特效显示
        /// </summary>
        public void BoutCostEff()
        {
            // Only the panel of the side in operateType is changed. The other side keeps its
            // lights until EffReset.
            FightUser fu = FightStaticData.GetFightUser(FightStaticData.operateType);
            //0准备阶段 1展示阶段 2抽卡阶段 3激活阶段 4准备阶段 5回合开始阶段 6行动获得回合费阶段 7操作阶段
            int _pos = 99;
            // Maps GameState to a light index: 1 gives 99 (reset), 2, 3 and 4 give 0, 1 and 2, and
            // the other states up to 7 (0, 5, 6, 7) give 4. States above 7 keep 99.
            if (FightStaticData.GameState == 1) { //展示阶段
                _pos = 99;
            }
            else if (FightStaticData.GameState == 2) { //抽卡阶段
                _pos = 0;
            }
            else if (FightStaticData.GameState == 3) { //行动点激活阶段
                _pos = 1;
            }
            else if (FightStaticData.GameState == 4) { //准备阶段
                _pos = 2;
            }
            else if (FightStaticData.GameState <= 7) { 
                _pos = 4;
            }

            Transform playerTran = this.tran_playerInfo_self;
            if (FightStaticData.operateType == CombatEum.PlayerType.other) {
                playerTran = this.tran_playerInfo_other;
            }
            // coinlights holds pairs: children 0 to 2 and their counterparts at index +3, and each
            // branch below toggles one side of a pair.
            Transform imglights = playerTran.Find("Coinback/coinlights");
            // Reset shows the first three lights and hides their counterparts, the same state
            // EffReset sets.
            if (_pos == 99) {
                for (int i = 0; i < 3; i++) {
                    imglights.GetChild(i).gameObject.SetActive(true);
                    imglights.GetChild(i + 3).gameObject.SetActive(false);
                }

                return;
            }
            // For the three turn-cost phases, the light for that phase is swapped for its
            // counterpart. Lights from earlier phases are left as they were.
            if (_pos < 3) { //回合费
                imglights.GetChild(_pos).gameObject.SetActive(false);
                imglights.GetChild(_pos + 3).gameObject.SetActive(true);
                return;
            }

            //白色费用
            for (int j = imglights.childCount, i = 0; i < j; i++) {
                imglights.GetChild(i).gameObject.SetActive(false);
            }
        }

        //每轮开始的时候遍历所有的费用显示
        public void EffReset()
        {
            // Puts both players' coinlights into the same state as the 99 case of BoutCostEff.
            Transform imglights = tran_playerInfo_self.Find("Coinback/coinlights");
            Transform imglights_other = tran_playerInfo_other.Find("Coinback/coinlights");
            for (int i = 0; i < 3; i++) {
                imglights.GetChild(i).gameObject.SetActive(true);
                imglights.GetChild(i + 3).gameObject.SetActive(false);

                imglights_other.GetChild(i).gameObject.SetActive(true);
                imglights_other.GetChild(i + 3).gameObject.SetActive(false);
            }

        }

        /// <summary>
        /// 设置回合倒计时
        /// </summary>
        /// <param name="_countDown">回合倒计时数据</param>
        /// <param name="_time">倒计时延后时间</param>
        public void SetCountDown(CountDown _countDown, int _time = 0)
        {
            // The running countdown is always stopped before a new one starts, so two timers never
            // overlap.
            model_Turnend.CountDownStop();
            // While the hand, tech or enemy window is shown, a sound also plays before the
            // countdown starts.
            if (combatManage.showWinType == CombatEum.ShowWinType.HandCard || combatManage.showWinType == CombatEum.ShowWinType.Tech
                || combatManage.showWinType == CombatEum.ShowWinType.Enemy) {
                AudioDeviceData.PalyAudioEffect("19", "3");
                model_Turnend.SetCountDown(_countDown, _time);
                return;
            }

            // Both branches start the countdown, so the turn timer runs whichever player owns the
            // countdown.
            if (GameStaticData.PlayerID == _countDown.Uid) {
                model_Turnend.SetCountDown(_countDown, _time);
            }
            else {
                //在电脑阶段也要算时间
                model_Turnend.SetCountDown(_countDown, _time);
            }
        }

        /// <summary>
        /// 回合倒计时相关动画
        /// </summary>
        /// <param name="_allTime">总动画时间</param>
        /// <param name="_time">动画播放时间</param>
        /// <param name="_type">动画类型，0到该时间点，1播放该时间后的动画</param>
        public void PlayCountDownAnim(CombatEum.PlayerType _playerType, float _allTime, float _time, int _type)
        {
            // Passes straight to the timer view. _type 0 seeks to _time; 1 plays from _time
            // onward, per the parameter notes.
            model_Turnend.PlayCountDownAnim(_playerType, _allTime, _time, _type);
        }

        public void CountDownStop()
        {
            model_Turnend.CountDownStop();
        }


        /// <summary>
        ///    + 获取UI移动坐标点: (动画相关)
        /// </summary>
        public Vector3 GetTranPos(CombatEum.PlayerType _playerType, int _type)
        {  //1.异次元  2.土地  3.手牌 4.编组区
            // Unknown _type values return Vector3.zero. The result is a localPosition, so it is
            // relative to that transform's parent.
            Vector3 _tranPos = Vector3.zero;
            switch (_type)
            {
                case 1:
                    // Case 1 ignores _playerType and always returns self's warp position; it is
                    // guarded by the warp button rather than by the position transform.
                    if (this.btn_yiciyuan_self != null) {
                        _tranPos = this.tran_yiciyuanPos_self.localPosition;
                    }
                    break;

                case 2:
                    if (_playerType == CombatEum.PlayerType.self) {
                        _tranPos = this.tran_mudiPos_self.localPosition;
                    }
                    else {
                        _tranPos = this.tran_mudiPos_other.localPosition;
                    }

                    break;

                case 3:
                    if (_playerType == CombatEum.PlayerType.self) {
                        _tranPos =  this.tran_handPos_self.localPosition;
                    }
                    else {
                        _tranPos = this.tran_handPos_other.localPosition;
                    }
                   
                    break;

                case 4:
                    if (_playerType == CombatEum.PlayerType.self) {
                        _tranPos = this.tran_groupPos_self.localPosition;
                    }
                    else {
                        _tranPos = this.tran_groupPos_other.localPosition;
                    }
                    break;
            }
           return _tranPos;
        }

        /// <summary>
        /// Uses the same _type codes and checks as GetTranPos but returns the Transform itself, or
        /// null for an unknown _type.
        /// </summary>
        public Transform GetTran(CombatEum.PlayerType _playerType, int _type)
        {  //1.异次元  2.土地  3.手牌 4.编组区
            Transform _tranPos = null;
            switch (_type)
            {
                case 1:
                    if (this.btn_yiciyuan_self != null) {
                        _tranPos = this.tran_yiciyuanPos_self;
                    }
                    break;

                case 2:
                    if (_playerType == CombatEum.PlayerType.self) {
                        _tranPos = this.tran_mudiPos_self;
                    }
                    else {
                        _tranPos = this.tran_mudiPos_other;
                    }

                    break;

                case 3:
                    if (_playerType == CombatEum.PlayerType.self) {
                        _tranPos = this.tran_handPos_self;
                    }
                    else {
                        _tranPos = this.tran_handPos_other;
                    }

                    break;

                case 4:
                    if (_playerType == CombatEum.PlayerType.self) {
                        _tranPos = this.tran_groupPos_self;
                    }
                    else {
                        _tranPos = this.tran_groupPos_other;
                    }
                    break;
            }
            return _tranPos;
        }
    }
}
