/*
 * Shows the end-of-match result panel and walks the player through a chain of reveal stages: the
 * win or loss banner, the rank flag when MatchType is 1, per-task rewards, the experience bar,
 * paged reward items, and finally the action buttons. SetData(Settle) picks the banner and the
 * local player's SettleUser and sets settleStage to 1. Each click on the background image reads
 * settleStage and calls SetAwardStage, which sets the next settleStage and starts that stage's
 * tweens; the task list, the exp bar and the reward pages can also advance on their own when their
 * data or animation runs out. Gold and experience gains build up in addGold and addExpNum and are
 * redrawn into the two counter texts. Both buttons and some background clicks leave through
 * FightStaticData.ToMainScene and destroy the panel, and some paths first re-queue a match or
 * reopen the deck chooser.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Lorlania;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// An AView, so OnInit, OnDestroy, Destroy and CreateChildView come from the base view class.
    /// </summary>
    public class Panle_GameOver : AView
    {
        /// <summary>
        /// Assigned in OnInit and set back to null in OnDestroy, so it points at the latest created
        /// panel while that panel is alive.
        /// </summary>
        public static Panle_GameOver Self;
        GameObject obj_victory, obj_defeat, obj_taskItem;
        Transform tran_eff_gold;
        Animator animator;
        /// <summary>
        /// These public transforms are not looked up in OnInit, which calls GetComponent on them at
        /// once, so they must already be assigned when the view is created.
        /// </summary>
        public Transform tran_img_back, tran_UIInfo, tran_panleExp, tran_list_gold, tran_list_btn;
        public CanvasGroup canvasGroup_uiInfo, canvasGroup_panleExp, canvasGroup_listGold, canvasGroup_listBtn;
        Transform tran_node_exp, tran_node_zhanjie, tran_node_gold, tran_text_back, tran_text_exp, tran_text_jieti, tran_text_gold;
        TextMeshProUGUI text_exp, text_jieti, text_gold, text_fightType;
        Transform tran_btn_1, tran_btn_2;
        Button btn_1, btn_2;
        TextMeshProUGUI text_exp_name, text_gold_name;
        public Transform tran_img_hand, tran_img_exp, tran_text_lv, tran_text_currExp;
        Transform fx_yinbi, fx_jiangbei;
        TextMeshProUGUI text_lv, text_currExp;
        Image img_exp, img_hand;
        Transform tran_flag, tran_star_1, tran_star_2, tran_star_3, tran_img_icon_1, tran_img_icon_2, tran_text_name, tran_text_flagLv, tran_levelUp, tran_levelDown;
        CanvasGroup canvasGroup_flag;
        Animator anim_flag;
        Image img_icon_1, img_icon_2;
        TextMeshProUGUI text_flagName, text_flagLv;
        Transform tran_list_award;
        public CanvasGroup canvasGroup_listAward;
        /// <summary>
        /// The match result passed to SetData; the button handlers and the stage logic read
        /// MatchType from it and return early while it is null.
        /// </summary>
        public Settle settle;
        /// <summary>
        /// Entry of settle.Users whose Uid equals GameStaticData.PlayerID; the task, rank, exp and
        /// award stages all read it.
        /// </summary>
        public SettleUser settleUser;
        Action event_click;
        /// <summary>
        /// Stage that the next background click finishes: 1 banner, 2 rank flag, 3 tasks, 4
        /// experience, 5 reward pages, 6 buttons shown. Only SetData and SetAwardStage write it.
        /// </summary>
        public int settleStage;
        public bool isSkipAnim;
        /// <summary>
        /// Shared by SetAwardStage, SetAddExp and CloseExp. SetAwardStage kills it without
        /// completing it, so an unfinished exp-panel fade cannot run its onComplete after the stage
        /// has moved on.
        /// </summary>
        Sequence tween_showAnim;
        /// <summary>
        /// Rewards queued for the paged display; AwardAdd appends to it and SetAward reads it five
        /// entries at a time.
        /// </summary>
        public List<AwardDataItem> awardList = new List<AwardDataItem>();
        /// <summary>
        /// Fully transparent white, used by StarShowClear to hide stars.
        /// </summary>
        Color color_000 = new Color(1, 1, 1, 0);
        /// <summary>
        /// Pending delayed reveals from AwardShow, kept so AwardShowClear can kill the ones that
        /// have not fired yet.
        /// </summary>
        List<Tween> list_awardTween = new List<Tween>();
        /// <summary>
        /// Loads the panel prefab from the combat.ab bundle and builds it through
        /// ViewFactory.Create, passing data through; new hides a base Init with the same name.
        /// </summary>
        public static new Panle_GameOver Init(Transform _parent, System.Object data = null)
        {
            FightDebug.Log(" ------------- ********************* Panle_GameOver  ");
            return ViewFactory.Create<Panle_GameOver>(ResMgr.Ins.Load<GameObject>("combat.ab", "Panle_GameOver.prefab"), _parent, data);
        }
        /// <summary>
        /// Caches components from the public transforms, hooks both buttons, attaches the
        /// background click that drives the stages, resolves the rank flag nodes and fills the
        /// localized counter labels.
        /// </summary>
        protected override void OnInit(System.Object data)
        {
            base.OnInit(data);
            Self = this;
            //-----------------------tran-------------------------
            canvasGroup_uiInfo = tran_UIInfo.GetComponent<CanvasGroup>();
            canvasGroup_panleExp = tran_panleExp.GetComponent<CanvasGroup>();
            canvasGroup_listGold = tran_list_gold.GetComponent<CanvasGroup>();
            canvasGroup_listBtn = tran_list_btn.GetComponent<CanvasGroup>();
            img_hand = tran_img_hand.GetComponent<Image>();
            img_exp = tran_img_exp.GetComponent<Image>();
            text_lv = tran_text_lv.GetComponent<TextMeshProUGUI>();
            text_currExp = tran_text_currExp.GetComponent<TextMeshProUGUI>();
            text_exp = tran_text_exp.GetComponent<TextMeshProUGUI>();
            text_gold = tran_text_gold.GetComponent<TextMeshProUGUI>();
            text_fightType = tran_text_back.GetComponent<TextMeshProUGUI>();
            btn_1 = tran_btn_1.GetComponent<Button>();
            btn_2 = tran_btn_2.GetComponent<Button>();
            btn_1.onClick.AddListener(OnClick_btn1);
            btn_2.onClick.AddListener(OnClick_btn2);

            // OnClick_Confirm only fires while tran_img_back's RawImage takes raycasts, which
            // ActiveBtn switches on and off.
            AEventListener<PointerClickEventListener>.Get(tran_img_back.gameObject).onEvent += OnClick_Confirm;

            // Must run before SetFighter, which uses canvasGroup_flag, anim_flag, the icons and
            // the star transforms set here.
            FlagTranInit();
            //------------------------- 初始化数据 ---------------------

            canvasGroup_listAward = tran_list_award.GetComponent<CanvasGroup>();


            // Both labels are found by fixed child paths under tran_list_gold, and WordLanguage
            // writes to them right after.
            text_exp_name = tran_list_gold.Find("jiangbei/Text (TMP)_jiangbei").GetComponent<TextMeshProUGUI>();
            text_gold_name = tran_list_gold.Find("baiyinbi/Text (TMP)_baiyinbi").GetComponent<TextMeshProUGUI>();
            WordLanguage();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Clearing the static reference lets other code see that no result panel is alive.
            Self = null;
        }

        /// <summary>
        /// Fills the exp and gold counter captions from GameStaticData by fixed word IDs.
        /// </summary>
        public void WordLanguage()
        {
            text_exp_name.text = GameStaticData.GetWordValue(643);
            text_gold_name.text = GameStaticData.GetWordValue(644);
        }

        /// <summary>
        /// For MatchType 0 or 9, 1 and 19 it schedules OpenCardGroup after 0.6 s with chooser 5, 6
        /// or 7 (the last with the AI flag), then calls ToMainScene at once, which destroys this
        /// panel. The delayed lambdas only pass constants to the static OpenCardGroup, so they do
        /// not use this destroyed instance. MatchType 8 and any other value only return to the main
        /// scene.
        /// </summary>
        private void OnClick_btn2()
        {
            if (settle == null)
                return;
            if (settle.MatchType == 0 || settle.MatchType == 9)
            {
                Debug.Log("-- 完成 --- 返回至普通匹配的卡组选择界面 -- ");
                DOVirtual.DelayedCall(0.6f, () =>
                {
                    OpenCardGroup(5);
                });
            }
            else if (settle.MatchType == 1)
            {
                Debug.Log("-- 完成 --- 返回至天梯匹配的卡组选择界面。 -- ");
                DOVirtual.DelayedCall(0.6f, () =>
                {
                    OpenCardGroup(6);
                });
            }
            else if (settle.MatchType == 8)
            {
                Debug.Log("-- 完成 --- 返回至对战界面 -- ");
            }
            else if (settle.MatchType == 19)
            {
                Debug.Log("-- 完成 --- 返回至ai的卡组选择界面。 -- ");
                DOVirtual.DelayedCall(0.6f, () =>
                {
                    OpenCardGroup(7, true);
                });
            }
            ToMainScene();
        }
        /// <summary>
        /// MatchType 0, 9 and 1 ask LoginRegisterPanelControler to send the deck choice again when
        /// that controller exists. MatchType 19 opens the loading view and, 0.6 s later, sends a
        /// GetArtificialIntelligenceHandler request with an empty Message. Every path then leaves
        /// through ToMainScene, so these requests go out while the panel is being destroyed.
        /// </summary>
        private void OnClick_btn1()
        {
            if (settle == null)
                return;
            Debug.Log("settle.MatchType:"+ settle.MatchType);
            if (settle.MatchType == 0)
            {
                Debug.Log("-- 继续排位 --- 以当前卡组继续进行一次排位。 -- ");
                if (LoginRegisterPanelControler.Instance != null)
                    LoginRegisterPanelControler.Instance.SendChooseCard_Again();
            }
            else if (settle.MatchType == 9)
            {
                Debug.Log("-- 继续匹配 --- 以当前卡组继续进行一次匹配 -- ");
                if (LoginRegisterPanelControler.Instance != null)
                    LoginRegisterPanelControler.Instance.SendChooseCard_Again();
            }
            if (settle.MatchType == 1)
            {
                Debug.Log("-- 继续匹配 --- 以当前卡组继续进行一次匹配 -- ");
                if (LoginRegisterPanelControler.Instance != null)
                    LoginRegisterPanelControler.Instance.SendChooseCard_Again();
            }
            else if (settle.MatchType == 8)
            {
                Debug.Log("-- 重新挑战 --- 退出至对战界面后，重新发起一次好友对战邀请 -- ");
            }
            else if (settle.MatchType == 19)
            {
                Debug.Log("-- 再次邀请 --- 以当前卡组，重新挑战一次当前种族和难度的ai -- ");
                Debug.Log(" ------------------------------------------------------------------------------------------ ");
                GameUIMgr.GetSingleController<LoadingController>().OpenView("");
                DOVirtual.DelayedCall(0.6f, () =>
                {
                    MainNetController.Ins.SendMessage(ServiceEnum.GetArtificialIntelligenceHandler, new Message(), "");
                });
            }
            ToMainScene();
        }
        /// <summary>
        /// Static, and it reads only singleton controllers, so a delayed call can run it after the
        /// panel is gone. With _isAI it sets MainHallPanelController.isAICombat to true and
        /// LoginRegisterPanelControler.isAICombat to false. It then cancels any pending match,
        /// opens the deck chooser with _num, and closes the friends list if it is showing, clearing
        /// MainTopPanelView.isClickFriend to match.
        /// </summary>
        public static void OpenCardGroup(int _num, bool _isAI = false)
        {
            if (_isAI)
            {
                MainHallPanelController.Instance.isAICombat = true;
                LoginRegisterPanelControler.Instance.isAICombat = false;
            }

            MainHallPanelController.Instance.topPanelView.UserCancelMatchBattle();

            MainHallPanelController.Instance.OpenChooseDeckForMatch(_num);
            if (FriendsListPanelController.Instance != null)
            {
                if (FriendsListPanelController.Instance.IsShow)
                {
                    MainTopPanelView.Instance.isClickFriend = false;
                    FriendsListPanelController.Instance.IsShow = false;
                }
            }
        }
        /// <summary>
        /// Switches scene first and then destroys this view; OnDestroy then clears Self.
        /// </summary>
        public void ToMainScene()
        {
            FightStaticData.ToMainScene();
            Destroy();
        }
        /// <summary>
        /// Sets both button captions from word IDs chosen by MatchType; the second button gets 421
        /// for every listed type, and any unlisted type keeps the prefab captions. The captions are
        /// read as legacy UI Text in the button children, not TextMeshPro.
        /// </summary>
        public void BtnTextShow()
        {
            if (settle == null)
                return;
            Text text_btn1 = tran_btn_1.GetComponentInChildren<Text>();
            Text text_btn2 = tran_btn_2.GetComponentInChildren<Text>();
            Debug.Log("settle.MatchType:" + settle.MatchType);
            if (settle.MatchType == 0)
            {
                text_btn1.text = GameStaticData.GetWordValue(634);
                text_btn2.text = GameStaticData.GetWordValue(421);
            }
            if (settle.MatchType == 9)
            {
                text_btn1.text = GameStaticData.GetWordValue(634);
                text_btn2.text = GameStaticData.GetWordValue(421);
            }
            else if (settle.MatchType == 1)
            {
                text_btn1.text = GameStaticData.GetWordValue(635);
                text_btn2.text = GameStaticData.GetWordValue(421);
            }
            else if (settle.MatchType == 8)
            {
                text_btn1.text = GameStaticData.GetWordValue(636);
                text_btn2.text = GameStaticData.GetWordValue(421);
            }
            else if (settle.MatchType == 19)
            {
                text_btn1.text = GameStaticData.GetWordValue(637);
                text_btn2.text = GameStaticData.GetWordValue(421);
            }
        }

        #region --- 天梯 ---

        /// <summary>
        /// Finds the rank flag nodes by fixed paths under panelrankflag; anim_flag is the first
        /// Animator found on the flag or its children.
        /// </summary>
        public void FlagTranInit()
        {
            tran_flag = transform.Find("panelrankflag");
            tran_star_1 = transform.Find("panelrankflag/di/star/star1");
            tran_star_2 = transform.Find("panelrankflag/di/star/star2");
            tran_star_3 = transform.Find("panelrankflag/di/star/star3");
            tran_img_icon_1 = transform.Find("panelrankflag/di/star1");
            tran_img_icon_2 = transform.Find("panelrankflag/di/star2");
            tran_text_name = transform.Find("panelrankflag/di/duanwei/rank");
            tran_text_flagLv = transform.Find("panelrankflag/di/duanwei/cent");
            tran_levelUp = transform.Find("panelrankflag/di/star/fx_up");
            tran_levelDown = transform.Find("panelrankflag/di/star/fx_flag");
            canvasGroup_flag = tran_flag.GetComponent<CanvasGroup>();
            anim_flag = tran_flag.GetComponentInChildren<Animator>();
            img_icon_1 = tran_img_icon_1.GetComponent<Image>();
            img_icon_2 = tran_img_icon_2.GetComponent<Image>();
            text_flagName = tran_text_name.GetComponent<TextMeshProUGUI>();
            text_flagLv = tran_text_flagLv.GetComponent<TextMeshProUGUI>();
        }
        #endregion

        #region ---- 动画逻辑处理 ----
        /// <summary>
        /// Advances the reveal chain. In watch mode it restores PlayerID and UserName from
        /// UserInfoModel and leaves, and fightType -1 leaves at once. Otherwise stage 1 hides the
        /// banner and 0.4 s later opens the rank flag for MatchType 1 or the tasks for any other
        /// type; stage 2 fades the flag and starts tasks; stage 3 drops the running task item and
        /// starts exp; stage 4 starts rewards; stage 5 skips to the end; any other value reruns the
        /// final stage.
        /// </summary>
        void OnClick_Confirm(PointerEventData obj)
        {
            FightDebug.Log(" --------------  游戏结算  转跳主场景 ---------- settleStage = "+ settleStage);
            if (GameStaticData.IsWatchCombat)
            {
                UnityEngine.Debug.LogError("1111111111111111111111111111111111111111111111111111");
                GameStaticData.PlayerID = UserInfoModel.Instance.uid;
                GameStaticData.UserName = UserInfoModel.Instance.userName;
                FightStaticData.ToMainScene();
                Destroy();
                return;
            }
            if (FightStaticData.fightType == -1)
            {
                FightStaticData.ToMainScene();
                Destroy();
                return;
            }
            if (settleStage == 1)//胜负结果动画后一半
            {
                if (animator != null)
                    animator.SetTrigger("toHide");
                DOVirtual.DelayedCall(0.4f, () =>
                {
                    // settle is read when the delayed call runs, 0.4 s after the click, not at
                    // click time.
                    if (settle.MatchType == 1)// 天梯直接到排位展示
                        SetAwardStage(3);
                    else
                        SetAwardStage(2);
                });
            }
            else if (settleStage == 2)//排位信息动画
            {
                InfoShow(0.6f);
                SetFighterAnim();
                SetAwardStage(2);
            }
            else if (settleStage == 3)//任务信息动画
            {
                InfoShow(0.6f);
                SkipTask();
                SetAwardStage(1);
            }
            else if (settleStage == 4)//经验动画
            {
                InfoShow(0.6f);
                SetAwardStage(4);
            }
            else if (settleStage == 5)//奖励获取动画
            {
                // Page 999999 is past the last page, so after the fade the chain reaches
                // SetAwardStage(5). The next line shows the final stage at once, and the chain
                // later runs that same final branch again.
                SetAwardHide(0, 999999);
                SetAwardStage(6);
            }
            else
                SetAwardStage(6);
        }
        /// <summary>
        /// With false, clicks pass through the background image and no longer reach
        /// OnClick_Confirm; the final stage does this once the buttons are shown.
        /// </summary>
        public void ActiveBtn(bool _isActive)
        {
            if (tran_img_back == null)
                return;
            tran_img_back.GetComponent<RawImage>().raycastTarget = _isActive;
        }
        /// <summary>
        /// Activates the info area and fades its group to opaque over 0.8 s after _waitTime, then
        /// waits 0.2 s more before calling _event. Later calls start another fade toward the same
        /// alpha of 1.
        /// </summary>
        public void InfoShow(float _waitTime, Action _event = null)
        {
            if (tran_UIInfo == null)
                return;
            tran_UIInfo.gameObject.SetActive(true);
            Sequence seq = DOTween.Sequence();
            seq.Join(canvasGroup_uiInfo.DOFade(1, 0.8f).SetDelay(_waitTime));
            seq.AppendInterval(0.2f);
            seq.onComplete += () =>
            {
                if (_event != null)
                    _event();
            };
        }
        /// <summary>
        /// Sets the info group opaque at once, then crossfades over 0.6 s: type 0 shows the gold
        /// list and any other value shows the buttons. Only the incoming list is activated; the
        /// outgoing one stays active at alpha 0.
        /// </summary>
        public void InfoSwitch(int _type)
        {
            if (tran_UIInfo == null)
                return;
            canvasGroup_uiInfo.alpha = 1;
            if (_type == 0)
            {
                canvasGroup_listGold.gameObject.SetActive(true);
                canvasGroup_listGold.DOFade(1, 0.6f);
                canvasGroup_listBtn.DOFade(0, 0.6f);
            }
            else
            {
                canvasGroup_listBtn.gameObject.SetActive(true);
                canvasGroup_listGold.DOFade(0, 0.6f);
                canvasGroup_listBtn.DOFade(1, 0.6f);
            }
        }
        /// <summary>
        /// Fades the info group to 0 over 0.4 s without deactivating it.
        /// </summary>
        public void InfoClose()
        {
            if (tran_UIInfo == null)
                return;
            Sequence seq = DOTween.Sequence();
            seq.Join(canvasGroup_uiInfo.DOFade(0, 0.4f));
        }
        /// <summary>
        /// An EventParame of "1" plays sound 35 and shows the victory banner, and anything else
        /// plays 36 and shows defeat. It stores _event and turns the background click on, but sets
        /// neither settle nor settleStage.
        /// </summary>
        public void SetData(NoviceData noviceData, Action _event = null)
        {
            event_click = _event;
            if (noviceData.EventParame == "1")
            {
                AudioDeviceData.PalyAudioEffect("35", "3");
                WinInit_Victory(null);
            }
            else
            {
                AudioDeviceData.PalyAudioEffect("36", "3");
                WinInit_Defeat(null);
            }
            ActiveBtn(true);
        }
        /// <summary>
        /// The local player counts as the winner when settle.Uid equals PlayerID. After the banner
        /// it finds the local SettleUser, sets the button captions and hides the award slots. In
        /// watch mode it only turns the background click on and leaves settleStage as it was;
        /// otherwise it sets stage 1 and shows the match-type caption.
        /// </summary>
        public void SetData(Settle _settle)
        {
            settle = _settle;

            if (GameStaticData.PlayerID == _settle.Uid)
            {
                AudioDeviceData.PalyAudioEffect("35", "3");
                WinInit_Victory(settle);
            }
            else
            {
                AudioDeviceData.PalyAudioEffect("36", "3");
                WinInit_Defeat(settle);
            }
            // If no user matches, settleUser keeps its previous value, which is null on a new
            // panel, and the stages that need it jump ahead.
            foreach (var user in _settle.Users)
            {
                if (GameStaticData.PlayerID == user.Uid)
                {
                    settleUser = user;
                    break;
                }
            }
            BtnTextShow();
            AwardShowClear();
            if (GameStaticData.IsWatchCombat)
            {
                ActiveBtn(true);
                return;
            }
            settleStage = 1;
            setFightTypeShow();
        }
        /// <summary>
        /// Writes the match-type caption by MatchType, with 0 and 9 sharing the same word; any
        /// other type leaves the text unchanged.
        /// </summary>
        public void setFightTypeShow()
        {
            if (text_fightType == null)
                return;
            if (settle.MatchType == 0)
            {
                text_fightType.text = GameStaticData.GetWordValue(638);
            }
            else if (settle.MatchType == 1)
            {
                text_fightType.text = GameStaticData.GetWordValue(639);
            }
            else if (settle.MatchType == 8)
            {
                text_fightType.text = GameStaticData.GetWordValue(86);
            }
            else if (settle.MatchType == 9)
            {
                text_fightType.text = GameStaticData.GetWordValue(638);
            }
            else if (settle.MatchType == 19)
            {
                text_fightType.text = GameStaticData.GetWordValue(641);
            }
        }

        /// <summary>
        /// Redraws both counters from the running totals; it does nothing until settleUser is set.
        /// </summary>
        public void SetAllAwardShow()
        {
            if (settleUser == null)
                return;
            AddGoldUpdate();
            AddExpNumUpdate();
        }
        #endregion

        #region --- 动画阶段 --- 
        /// <summary>
        /// _stage names the stage to start, not the new settleStage: 1 starts exp (settleStage 4),
        /// 2 starts tasks (3), 3 starts the rank flag (2), 4 starts reward pages (5), and any other
        /// value shows the final view (6). It first kills the shared show tween and redraws the
        /// counters, so each stage starts from the current totals.
        /// </summary>
        public void SetAwardStage(int _stage)
        {
            Debug.Log(" ----------  设置奖励显示阶段 --- settleUser = " + settleUser);
            if (tween_showAnim != null)
            {
                tween_showAnim.Kill(false);
                tween_showAnim = null;
            }
            SetAllAwardShow();
            if (_stage == 1)//PVP奖励获取动画
            {
                InfoShow(0.6f);
                settleStage = 4;
                SetAddExp(settleUser);
                ActiveBtn(true);
            }
            else if (_stage == 2)// 经验
            {
                InfoShow(0.6f);
                settleStage = 3;

                // Tasks start from index 0 only when the exp panel has faded out, so killing
                // tween_showAnim before then also cancels the task start.
                tween_showAnim = DOTween.Sequence();
                tween_showAnim.Join(canvasGroup_panleExp.DOFade(0, 0.4f));
                tween_showAnim.onComplete += () =>
                {
                    if (tran_panleExp != null)
                        tran_panleExp.gameObject.SetActive(false);
                    SetTask(settleUser, 0);
                };
            }
            else if (_stage == 3)//排位动画
            {
                settleStage = 2;
                SetFighter(settleUser, 0);
            }
            else if (_stage == 4)// 任务动画
            {
                settleStage = 5;
                CloseExp();
                SetAwardAnim(settleUser, 0);
            }
            else
            {
                // Final view: closes the exp panel, switches the info area to the buttons, stops
                // background clicks and replays the banner animator's winShow state from
                // normalized time 0.6.
                settleStage = 6;
                CloseExp();
                InfoSwitch(1);
                ActiveBtn(false);
                if (animator != null)
                    animator.Play("winShow", 0, 0.6f);
            }
        }
        #endregion


        #region --- 经验 ---
        /// <summary>
        /// Sets levelExp_old and lastexp_old from settleUser.Exp, with negatives clamped to 0,
        /// through GetLevelByExp, which returns the level config and puts the exp inside that level
        /// in its out value. It then loads the head picture and fades the exp panel in after 0.6 s.
        /// With a non-zero Exp the bar starts from that state and, once visible, animates to Exp +
        /// DeExp while DeExp is added to the exp counter. With Exp 0 the bar shows the account's
        /// exp modulo CareerLevelAllExp and no gain is animated.
        /// </summary>
        public void SetAddExp(SettleUser settleUser)
        {
            Debug.Log(" --------- 999 --- settleUser = " + settleUser);
            if (settleUser == null)
                return;
            int lastexp_new = settleUser.Exp;
            bool _isAi = false;
            lastexp_old = 0;
            if (lastexp_new < 0)
                lastexp_new = 0;
            levelExp_old = UserInfoModel.Instance.GetLevelByExp(lastexp_new, out lastexp_old);
            SetShow_Hand(settleUser.UserHeadPicture);

            if (settleUser.Exp != 0)
            {
                _isAi = false;
                ExpShowUpdate(levelExp_old.level, lastexp_old, levelExp_old.exp);
            }
            else
            {
                //------ AI --
                _isAi = true;

                int ai_lastexp = UserInfoModel.Instance.exp % GameStaticData.CareerLevelAllExp;
                LevelExpConfig ai_levelExp_new = UserInfoModel.Instance.GetLevelByExp(ai_lastexp, out lastexp_old);
                ExpShowUpdate(ai_levelExp_new.level, lastexp_old, ai_levelExp_new.exp);
            }

            canvasGroup_panleExp.alpha = 0;
            tran_panleExp.gameObject.SetActive(true);
            tween_showAnim = DOTween.Sequence();
            tween_showAnim.Join(canvasGroup_panleExp.DOFade(1, 0.6f).SetDelay(0.6f));
            tween_showAnim.onComplete += () =>
            {
                if (!_isAi)
                {
                    // 增加的经验值  是 后端存储的经验值, 金币是合并计算
                    SetAddExp(settleUser.Exp + settleUser.DeExp);
                    SetAddExpNum(settleUser.DeExp);
                }
            };
        }
        /// <summary>
        /// Fades the exp panel out over 0.4 s and then deactivates it. It reuses tween_showAnim, so
        /// a later SetAwardStage can kill the fade before the deactivation runs.
        /// </summary>
        public void CloseExp()
        {
            if (canvasGroup_panleExp == null)
                return;
            tween_showAnim = DOTween.Sequence();
            tween_showAnim.Join(canvasGroup_panleExp.DOFade(0, 0.4f));
            tween_showAnim.onComplete += () =>
            {
                tran_panleExp.gameObject.SetActive(false);
            };
        }

        /// <summary>
        /// The bar's current level config and the exp already shown inside it; SetAddExp(int)
        /// starts from them and SetNextLevel moves them up one level at a time.
        /// </summary>
        LevelExpConfig levelExp_old;
        int lastexp_old;
        int addExp;
        /// <summary>
        /// The only bar-fill tween; ExpAnim kills the previous one before starting a new fill.
        /// </summary>
        Sequence tween_expAnim;
        /// <summary>
        /// When _level has a config, it redraws the bar empty at that level at once. After
        /// _waitTime it hides the bar's first child, which SetAddExp shows on overflow. With no
        /// config for _level it starts the reward pages and adds _exp to the exp counter with a
        /// flying effect. Otherwise it makes _level the current state at 0 and calls
        /// SetAddExp(_exp, false) to keep filling; false stops crossed-level rewards from being
        /// queued again.
        /// </summary>
        public void SetNextLevel(int _level, int _exp, float _waitTime = 0)
        {
            LevelExpConfig nextLevel = UserInfoModel.GetLevelData(_level);
            if (nextLevel != null)
                ExpShowUpdate(_level, 0, nextLevel.exp);
            DOVirtual.DelayedCall(_waitTime, () =>//等力量条展示下一级
            {
                tran_img_exp.GetChild(0).gameObject.SetActive(false);
                if (nextLevel == null)
                {
                    SetAwardStage(4);
                    InitAwardEff(tran_panleExp.localPosition, tran_node_exp.localPosition, 2, _exp);
                }
                else
                {
                    ExpShowUpdate(nextLevel.level, 0, nextLevel.exp);
                    lastexp_old = 0;
                    levelExp_old = nextLevel;
                    SetAddExp(_exp, false);
                }
            });
        }
        /// <summary>
        /// Animates the bar from lastexp_old to the reward total _exp. It reads levelExp_old and
        /// lastexp_old as the bar's current state, so those must be set before the call. If _exp
        /// stays in the same level it fills once and ends. Otherwise it fills to the top and calls
        /// SetNextLevel, which moves to the next level and calls this again without _addAward.
        /// </summary>
        public void SetAddExp(int _exp, bool _addAward = true)
        {
            int last_lastexp_new = 0;
            // _exp is a running total; the call returns its level and puts the exp left inside
            // that level in last_lastexp_new.
            LevelExpConfig levelExp_last = UserInfoModel.Instance.GetLevelByExp(_exp, out last_lastexp_new);
            Debug.Log(" ---------------- levelExp_old = " + levelExp_old.level);
            // ------------ 预防 tran_img_exp 报错
            if (levelExp_last == null)
            {
                Debug.Log(" --------------  levelExp  ==  null --- ");
                return;
            }
            Debug.Log(" ---------------- levelExp = " + levelExp_last.level);
            if (levelExp_old.level == levelExp_last.level)
            {
                // Same level: the bar fills from lastexp_old to the remainder, and the callback
                // calls InitAwardEff with a count of 0, which adds nothing and flies no effect, so
                // the stage then waits for a click.
                ExpShowUpdate(levelExp_old.level, lastexp_old, levelExp_old.exp);

                ExpAnim(lastexp_old, last_lastexp_new, levelExp_last,(float _val)=> {
                    Debug.Log("奖励金币特效 ------ ");
                    InitAwardEff(tran_panleExp.localPosition, tran_node_exp.localPosition, 2, 0);
                });
            }
            else
            {
                // Example: state level 3 at 40 of 100, and _exp lands on level 5 with 30 left. The
                // bar fills 40 to 100, then SetNextLevel(4) restarts at 0 and calls back; level 4
                // still differs from 5, so it fills to level 4's top and steps to 5, where the
                // levels match and it fills 0 to 30.
                ExpAnim(lastexp_old, levelExp_old.exp, levelExp_old, (float _val) =>
                {
                    tran_img_exp.GetChild(0).gameObject.SetActive(true);
                    SetNextLevel(levelExp_old.level + 1, _exp, 1);
                });

                // The first call queues the reward of every level crossed, from the one after the
                // old level up to the new level. Missing level configs are skipped.
                for (int i = levelExp_old.level + 1; _addAward && i <= levelExp_last.level; i++)
                {
                    LevelExpConfig levelExp = UserInfoModel.GetLevelData(i);
                    if (levelExp != null)
                    {
                        AwardAdd(levelExp.reward);
                    }
                }
            }
        }
        /// <summary>
        /// Tweens the shown value from _startNum (negatives clamped to 0) to _toNum over 1.4 s
        /// through ExpShowUpdate, then snaps to _toNum and calls _event with _toNum / levelExp.exp.
        /// A new fill kills the running one without completing it, so an interrupted level-up chain
        /// stops. Without the bar image it skips the tween and calls _event at once, so SetAddExp's
        /// chain still goes on.
        /// </summary>
        public void ExpAnim(float _startNum, float _toNum, LevelExpConfig levelExp, Action<float> _event = null)
        {
            float _val = _toNum / levelExp.exp;
            if (tran_img_exp == null || img_exp == null)
            {
                Debug.Log(" ************  经验动画 --- tran_img_exp 为空 --- ");
                if (_event != null)
                    _event(_val);
                return;
            }
            if (tween_expAnim != null)
            {
                tween_expAnim.Kill(false);
                tween_expAnim = null;
            }
            if (_startNum < 0)
                _startNum = 0;
            float _currNum = _startNum;
            tween_expAnim = DOTween.Sequence();
            tween_expAnim.Append(
                DOTween.To((value) =>
                {
                    _currNum = value;
                    ExpShowUpdate(levelExp.level, value, levelExp.exp);
                }, _currNum, _toNum, 1.4f));
            tween_expAnim.onComplete += () =>
            {
                ExpShowUpdate(levelExp.level, _toNum, levelExp.exp);
                if (_event != null)
                    _event(_val);
            };
        }
        /// <summary>
        /// Clamps the value to the maximum and shows it truncated to an int: 130 of 100 gives
        /// "100/100" and fill 1, and 25.7 of 100 gives "25/100" and fill 0.257.
        /// </summary>
        public void ExpShowUpdate(int _level, float _value, float _maxVal)
        {
            if (_value > _maxVal)
                _value = _maxVal;
            float _val = _value / _maxVal;
            text_currExp.text = (int)_value + "/" + _maxVal;
            img_exp.fillAmount = _val;
            if (text_lv != null)
                text_lv.text = _level.ToString();
        }
        /// <summary>
        /// Paths that CardDataTool.IsIntgerger rejects, or that are shorter than six characters,
        /// fall back to a fixed default sprite; any other path loads _path + ".png" from
        /// playerhand.ab. After SetNativeSize the image is scaled to a height of 200 with its
        /// aspect kept, so a 300×150 sprite has rate 2 and ends at 400×200.
        /// </summary>
        public void SetShow_Hand(string _path)
        {
            Sprite _sp_hand = null;
            if (!CardDataTool.IsIntgerger(_path) || _path.Length < 6)
                _sp_hand = ResMgr.Ins.Load<Sprite>("playerhand.ab", "100080.png");
            else
                _sp_hand = ResMgr.Ins.Load<Sprite>("playerhand.ab", _path + ".png");
            img_hand.sprite = _sp_hand;
            img_hand.SetNativeSize();
            RectTransform _rect = img_hand.GetComponent<RectTransform>();
            Vector2 _vector2 = _rect.sizeDelta;
            float _rate = _vector2.x / _vector2.y;
            _rect.sizeDelta = new Vector2(200 * _rate, 200);
        }
        #endregion

        /// <summary>
        /// Runs SetTask at once when _waitTime is 0 or less, and otherwise after that many seconds.
        /// </summary>
        public void SetTask_Wait(SettleUser settleUser, float _waitTime, int _index = 0)
        {
            if (_waitTime <= 0)
            {
                SetTask(settleUser, _index);
            }
            else
            {
                DOVirtual.DelayedCall(_waitTime, () =>
                {
                    SetTask(settleUser, _index);
                });
            }
        }

        #region --- 任务 ---
        /// <summary>
        /// Index of the task being shown, and the latest task item view, which SkipTask destroys.
        /// </summary>
        int currTaskIndex;
        Panle_TaskItem currTaskItem;
        /// <summary>
        /// Shows settleUser.TaskCount one entry at a time; each task item calls back through its
        /// SetData callback, which calls SetTask for the next index. Entries with Tid 14 or no
        /// TaskConfig are skipped by recursing at once. A null or exhausted list moves on to the
        /// exp stage through SetAwardStage(1). The task prefab is loaded once and cached.
        /// </summary>
        public void SetTask(SettleUser settleUser, int _index = 0)
        {
            if (settleUser == null || settleUser.TaskCount == null)
            {
                SetAwardStage(1);
                return;
            }
            currTaskIndex = _index;
            if (currTaskIndex >= settleUser.TaskCount.Count)
            {
                Debug.Log(" ------  任务处理完 --- ");
                SetAwardStage(1);
                return;
            }
            if (obj_taskItem == null)
                obj_taskItem = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "jiesuan.prefab");
            SettleUserTaskCount _taskCount = settleUser.TaskCount[currTaskIndex];
            TaskConfig taskConfig = UserInfoModel.Instance.GetTaskConfig(_taskCount.Tid);
            if (_taskCount.Tid == 14 || taskConfig == null)
            {
                SetTask(settleUser, ++currTaskIndex);
            }
            else
            {
                // Each item is instantiated under the panel at 0.8 scale and 200 units below the
                // centre, and its eventInsEff goes to InitAwardEff so its rewards fly to the
                // counters.
                GameObject _tempObj = IntObj(obj_taskItem, transform, Vector3.one * 0.8f, Vector3.up * -200);
                Panle_TaskItem panle_TaskItem = CreateChildView<Panle_TaskItem>(_tempObj);
                panle_TaskItem.eventInsEff += InitAwardEff;
                // The post-increment passes the current index and bumps the field. The callback
                // passes the field and bumps it again, but SetTask resets currTaskIndex from its
                // argument, so index 0 is followed by index 1.
                panle_TaskItem.SetData(_taskCount, currTaskIndex++, (int _value) =>
                {
                    SetTask(settleUser, currTaskIndex++);
                });
                currTaskItem = panle_TaskItem;
            }
        }
        /// <summary>
        /// Destroys the current item through DesObj; the reference itself is left as it is.
        /// </summary>
        public void SkipTask()
        {
            if (currTaskItem != null)
                currTaskItem.DesObj();
        }
        #endregion

        #region --- 排位 ---
        /// <summary>
        /// Shows the rank change from settleUser.Level to Level + DeLevel. Both levels go through
        /// GetFighterLevelConfigByLevel for the name and Description, and through getLadderLevel
        /// for the rank and star count. A missing settleUser, TaskCount or flag group skips
        /// straight to the reward pages through SetAwardStage(4).
        /// </summary>
        public void SetFighter(SettleUser settleUser, int _index = 0)
        {
            if (settleUser == null || settleUser.TaskCount == null)
            {
                SetAwardStage(4);
                return;
            }
            if (canvasGroup_flag == null)
            {
                SetAwardStage(4);
                return;
            }
            string szdes_old = "";
            string szdes_cuur = "";
            int level = settleUser.Level;
            FighterLevelConfig fighterConfig_old = UserInfoModel.Instance.GetFighterLevelConfigByLevel(level, out szdes_old);
            FighterLevelConfig fighterConfig_new = UserInfoModel.Instance.GetFighterLevelConfigByLevel(settleUser.Level + settleUser.DeLevel, out szdes_cuur);

            int star = 0;
            int star_new = 0;
            int rank_old = UserInfoModel.Instance.getLadderLevel(level, out star);
            int rank_new = UserInfoModel.Instance.getLadderLevel(settleUser.Level + settleUser.DeLevel, out star_new);
            img_icon_1.sprite = ResMgr.Ins.Load<Sprite>(GetRankPath(rank_old));
            img_icon_2.sprite = ResMgr.Ins.Load<Sprite>(GetRankPath(rank_new));

            float _time = 1;
            int _type = 1;
            if (rank_old == rank_new)//没有升级降级只显示星级增加变化
            {
                text_flagName.text = fighterConfig_new.Name;
                // Description is parsed as an int and turned into a Roman numeral; a Description
                // that is not an integer makes int.Parse throw.
                text_flagLv.text = GetLevelProm(int.Parse(fighterConfig_new.Description));
                // When the count rises, for example from 1 to 2, SetStarShow(3) fills stars 1 and
                // 2 and flies star 3 in. Otherwise, equal counts included, SetStarHide(star + 1)
                // shows that many stars and fades the last one.
                if (star < star_new)//星级增加
                {
                    SetStarShow(star_new + 1, _time);
                }
                else//星级减少
                {
                    SetStarHide(star + 1, _time);
                }
                _type = 1;
            }
            else //播放升级、降级特效
            {
                // On a rank change the old name shows first, and 2.1 s later the new name appears
                // with the level-up effect when the rank rose or the level-down effect otherwise.
                text_flagName.text = fighterConfig_old.Name;
                text_flagLv.text = GetLevelProm(int.Parse(fighterConfig_old.Description));
                int levelNum = rank_new - rank_old;
                DOVirtual.DelayedCall(_time + 1.1f, () =>
                {
                    text_flagName.text = fighterConfig_new.Name;
                    text_flagLv.text = GetLevelProm(int.Parse(fighterConfig_new.Description));
                    if (levelNum > 0)
                    {
                        // Turning the effect object off and then on restarts it even if it is
                        // already active.
                        tran_levelUp.gameObject.SetActive(false);
                        tran_levelUp.gameObject.SetActive(true);
                    }
                    else
                    {
                        tran_levelDown.gameObject.SetActive(false);
                        tran_levelDown.gameObject.SetActive(true);
                    }
                });
                // The new rank's Reward string is queued for the reward pages only when the rank
                // changes.
                AwardAdd(fighterConfig_new.Reward);
                _type = 3;
                if (levelNum > 0)//星级增加
                {
                    SetStarShow(star_new + 1, _time);
                }
                else//星级降低
                {
                    SetStarHide(star + 1, _time);
                    DOVirtual.DelayedCall(_time + 1, () =>
                    {
                        // On a drop, 2 s in, all three stars are set opaque with no fade.
                        SetStarHide(3, 0, false);
                    });
                }
            }
            canvasGroup_flag.alpha = 1;
            canvasGroup_flag.gameObject.SetActive(true);
            // The animator gets type 1 when the rank stays the same and 3 when it changes, then
            // the toAnim trigger.
            anim_flag.SetInteger("type", _type);
            anim_flag.SetTrigger("toAnim");
        }
        /// <summary>
        /// Makes stars 1 to _star opaque white at scale 1, then, when _isAnim is set, fades star
        /// _star to transparent over 0.6 s after time. Values outside 1 to 3 change nothing.
        /// </summary>
        public void SetStarHide(int _star, float time, bool _isAnim = true)
        {
            Transform _tran_star = null;// 晋升星星
            if (_star == 1)
            {
                tran_star_1.GetComponent<Image>().color = Color.white;
                tran_star_1.localScale = Vector3.one;
                _tran_star = tran_star_1;
            }
            else if (_star == 2)
            {
                tran_star_1.GetComponent<Image>().color = Color.white;
                tran_star_1.localScale = Vector3.one;
                tran_star_2.GetComponent<Image>().color = Color.white;
                tran_star_2.localScale = Vector3.one;
                _tran_star = tran_star_2;
            }
            else if (_star == 3)
            {
                tran_star_1.GetComponent<Image>().color = Color.white;
                tran_star_1.localScale = Vector3.one;
                tran_star_2.GetComponent<Image>().color = Color.white;
                tran_star_2.localScale = Vector3.one;
                tran_star_3.GetComponent<Image>().color = Color.white;
                tran_star_3.localScale = Vector3.one;
                _tran_star = tran_star_3;
            }
            if (_isAnim && _tran_star != null)
            {
                Image _img_star = _tran_star.GetComponent<Image>();
                _tran_star.localScale = Vector3.one;
                Sequence seq = DOTween.Sequence();
                seq.Join(_img_star.DOFade(0, 0.6f).SetDelay(time));
            }
        }
        /// <summary>
        /// Makes the stars below _star opaque, then animates star _star in: it starts at 20× scale,
        /// waits 0.6 s, fades in over 0.4 s while shrinking to 1 over 1 s, and at the end enables
        /// its first child. _star 1 touches no other star, and values outside 1 to 3 do nothing.
        /// </summary>
        public void SetStarShow(int _star, float time)
        {
            Transform _tran_star = null;// 晋升星星
            if (_star == 1)
            {
                _tran_star = tran_star_1;
            }
            else if (_star == 2)
            {
                tran_star_1.GetComponent<Image>().color = Color.white;
                tran_star_1.localScale = Vector3.one;
                _tran_star = tran_star_2;
            }
            else if (_star == 3)
            {
                tran_star_1.GetComponent<Image>().color = Color.white;
                tran_star_1.localScale = Vector3.one;
                tran_star_2.GetComponent<Image>().color = Color.white;
                tran_star_2.localScale = Vector3.one;
                _tran_star = tran_star_3;
            }
            if (_tran_star != null)
            {
                Image _img_star = _tran_star.GetComponent<Image>();
                _tran_star.localScale = Vector3.one * 20;
                Sequence seq = DOTween.Sequence();
                seq.AppendInterval(0.6f);
                seq.Append(_img_star.DOFade(1, 0.4f));
                seq.Join(_tran_star.DOScale(Vector3.one, 1));
                seq.onComplete += () =>
                {
                    _tran_star.GetChild(0).gameObject.SetActive(true);
                };
            }
        }
        /// <summary>
        /// Puts all three stars back to transparent at scale 1 with their first child off.
        /// </summary>
        public void StarShowClear()
        {
            tran_star_1.GetComponent<Image>().color = color_000;
            tran_star_1.localScale = Vector3.one;
            tran_star_1.GetChild(0).gameObject.SetActive(false);
            tran_star_2.GetComponent<Image>().color = color_000;
            tran_star_2.localScale = Vector3.one;
            tran_star_2.GetChild(0).gameObject.SetActive(false);
            tran_star_3.GetComponent<Image>().color = color_000;
            tran_star_3.localScale = Vector3.one;
            tran_star_3.GetChild(0).gameObject.SetActive(false);
        }
        /// <summary>
        /// Kills any tween on the flag group, fades it out over 0.4 s and then deactivates it.
        /// </summary>
        public void SetFighterAnim()
        {
            if (canvasGroup_flag == null)
                return;
            canvasGroup_flag.DOKill();
            canvasGroup_flag.DOFade(0, 0.4f).onComplete += () =>
            {
                canvasGroup_flag.gameObject.SetActive(false);
            };
        }
        #endregion

        #region ---- 奖励展示 ----
        /// <summary>
        /// Award page to show once the list has faded in.
        /// </summary>
        int currAwardIndex;
        /// <summary>
        /// Resets the award list to transparent, activates it and fades it in over 0.4 s, then
        /// shows page currAwardIndex. DOKill first stops a running SetAwardHide fade on this group,
        /// whose onComplete would call this method again.
        /// </summary>
        public void SetAwardAnim(SettleUser settleUser, int _index = 0)
        {
            currAwardIndex = _index;
            canvasGroup_listAward.alpha = 0;
            tran_list_award.gameObject.SetActive(true);
            canvasGroup_listAward.DOKill();
            canvasGroup_listAward.DOFade(1, 0.4f).onComplete += () =>
            {
                SetAward(settleUser, currAwardIndex);
            };
        }
        /// <summary>
        /// Fades the list out over 0.6 s after _time, clears the slots and pending reveals, and
        /// reopens it on page _index. With no settleUser or an empty queue it goes straight to
        /// SetAwardStage(5).
        /// </summary>
        public void SetAwardHide(float _time, int _index)
        {
            if (settleUser == null || awardList == null || awardList.Count == 0)
            {
                SetAwardStage(5);
                return;
            }
            canvasGroup_listAward.DOFade(0, 0.6f).SetDelay(_time).onComplete += () =>
            {
                AwardShowClear();
                SetAwardAnim(settleUser, _index++);
            };
        }
        /// <summary>
        /// Shows up to five awards from page _index in the first five slots, revealing slot i after
        /// i × 0.6 s, then schedules the fade to the next page. maxPage is Count / 5, so 12 awards
        /// give pages 0, 1 and 2 with 5, 5 and 2 items, and page 3 ends with SetAwardStage(5).
        /// </summary>
        public void SetAward(SettleUser settleUser, int _index = 0)
        {
            if (settleUser == null || awardList == null || awardList.Count == 0)
            {
                SetAwardStage(5);
                return;
            }
            int maxPage = awardList.Count / 5;
            if (_index > maxPage)
            {
                SetAwardStage(5);
                return;
            }
            // _num ends at the last index the loop reached: a full page leaves 4, giving a 3.8 s
            // wait, and two items break at i = 2, giving 2.6 s.
            int _num = 0;
            int _page = 5 * _index;
            for (int i = 0; i < 5; i++)
            {
                _num = i;
                int index = i + _page;
                if (index >= awardList.Count)
                    break;
                if (i < tran_list_award.childCount)
                    tran_list_award.GetChild(i).gameObject.SetActive(true);
                AwardShow(i * 0.6f, awardList[index], tran_list_award.GetChild(i));
            }
            // The increment inside the log and the post-increment in the call hand SetAwardHide
            // _index + 1, so the following page comes next.
            Debug.Log(" ----------  设置奖励显示阶段 ---  999 ---11 -- _num = " + _index++);
            SetAwardHide(_num * 0.6f + 1.4f, _index++);
        }
        /// <summary>
        /// After _waitTime it writes the count as "X n" into slot _tran, sets the icon named by the
        /// prop config, and, for a non-zero quality from CardDataTool.GetQualityID, sets a frame
        /// from GetQuality. It then activates the slot and triggers its animator with type 1. The
        /// delayed call is stored so AwardShowClear can cancel it.
        /// </summary>
        public void AwardShow(float _waitTime, AwardDataItem dataItem, Transform _tran)
        {
            if (list_awardTween == null)
                list_awardTween = new List<Tween>();
            list_awardTween.Add(DOVirtual.DelayedCall(_waitTime, () =>
            {
                PropItemConfig _config = SetPropData(dataItem.ID);
                Animator _anim = _tran.GetComponent<Animator>();
                _tran.GetChild(0).GetChild(0).GetComponent<TextMeshProUGUI>().text = "X " + dataItem.Num;
                _tran.GetChild(0).GetChild(1).GetComponent<Image>().sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", _config.icon + ".png");
                int _quality = CardDataTool.GetQualityID(_config.reraDegree);
                if (_quality != 0)
                {
                    _tran.GetChild(0).GetComponent<Image>().sprite = ResMgr.Ins.Load<Sprite>("ui_art/userinfoart_phone.ab", GetQuality(_quality));
                }
                _tran.gameObject.SetActive(true);
                _anim.SetInteger("type", 1);
                _anim.SetTrigger("toAnim");
            }));
        }
        /// <summary>
        /// Maps qualities 1 to 5 onto five frame sprite names; any other value gets the name used
        /// for 1.
        /// </summary>
        public string GetQuality(int _quality)
        {
            string path = "btn_itemcaseA.png";
            switch(_quality)
            {
                case 1:path="btn_itemcaseA.png";break;
                case 2:path = "btn_itemcaseB.png";break;
                case 3:path = "btn_itemcaseC.png";break;
                case 4:path = "btn_itemcaseD.png";break;
                case 5:path = "btn_itemcaseE.png";break;
                default:break;
            }
            return path;
        }
        /// <summary>
        /// Deactivates the first five slots, resets their animators with type 0 and toAnim, and
        /// kills every reveal still waiting, so a late call cannot refill a cleared page.
        /// tran_list_award needs at least five children.
        /// </summary>
        public void AwardShowClear()
        {
            for (int i = 0; i < 5; i++)
            {
                GameObject _tempObj = tran_list_award.GetChild(i).gameObject;
                _tempObj.SetActive(false);
                Animator _anim = _tempObj.GetComponent<Animator>();
                _anim.SetInteger("type", 0);
                _anim.SetTrigger("toAnim");
            }
            if (list_awardTween != null)
            {
                for (int i = 0; i < list_awardTween.Count; i++)
                    list_awardTween[i].Kill(false);
                list_awardTween.Clear();
            }
        }
        /// <summary>
        /// Parses comma-separated "id:num" pairs and appends one AwardDataItem per pair, keeping
        /// the raw pair in str, so "3:10,5:2" adds (3, 10) and (5, 2). Repeated IDs become separate
        /// entries, and null or empty input adds nothing. A pair without a colon or with a
        /// non-integer part throws from the index or int.Parse.
        /// </summary>
        public void AwardAdd(string _str)
        {
            if (string.IsNullOrEmpty(_str))
                return;
            string[] datastr = _str.Split(',');
            if (awardList == null)
                awardList = new List<AwardDataItem>();
            for (int i = 0; i < datastr.Length; i++)
            {
                string[] msgdata = datastr[i].Split(':');
                AwardDataItem dataItem = new AwardDataItem();
                dataItem.ID = int.Parse(msgdata[0]);
                dataItem.Num = int.Parse(msgdata[1]);
                dataItem.str = datastr[i];
                awardList.Add(dataItem);
            }
        }
        #endregion

        #region ---- 奖励结算 ----
        /// <summary>
        /// 任务奖励结算
        /// </summary>
        public void InitAwardEff(TaskConfig taskConfig, Vector3 _startPos)
        {
            if (taskConfig == null)
                return;
            if (tran_eff_gold == null)
                return;
            // Only the first reward's ID picks the effect type, looked up in propItemConfigDic; an
            // unknown ID does nothing.
            int _awardID = int.Parse(taskConfig.reward.Split(',')[0].Split(':')[0]);
            if (!GameStaticData.propItemConfigDic.ContainsKey(_awardID))
                return;
            var data = GameStaticData.propItemConfigDic[_awardID];
            if (data == null)
            {
                Debug.Log(" ----- 未找到对应任务数据 ------------_awardID = " + _awardID);
                return;
            }
            string[] datastr = taskConfig.reward.Split(',');
            int _num = 0;
            Vector3 _toPos = Vector3.zero;
            // Under icon 101 every amount with ID 2 goes to the gold counter, and under 107 every
            // amount with ID 8 goes to exp; for example "2:50,8:5,2:30" in the 101 branch gives
            // 80.
            if (data.icon == "101")//金币
            {
                for (int i = 0; i < datastr.Length; i++)
                {
                    string[] msgdata = datastr[i].Split(':');
                    if (msgdata[0] == "2")
                    {
                        _num += int.Parse(msgdata[1]);
                    }
                }
                _toPos = tran_node_gold.localPosition;
                InitAwardEff(_startPos, _toPos, 1, _num);
            }
            else if (data.icon == "107")//经验
            {
                for (int i = 0; i < datastr.Length; i++)
                {
                    string[] msgdata = datastr[i].Split(':');
                    if (msgdata[0] == "8")
                    {
                        _num += int.Parse(msgdata[1]);
                    }
                }
                _toPos = tran_node_exp.localPosition;
                InitAwardEff(_startPos, _toPos, 2, _num);
            }
            else
            {
                // Any other icon queues the prop config's own reward string for the award pages,
                // not the task's reward string.
                AwardAdd(data.reward);
            }
        }

        /// <summary>
        /// Adds _num to the gold total for _type 1 and to the exp total for any other type before
        /// any early return, so the counter catches up on its next redraw even when no effect
        /// plays. With an effect template and a positive _num it flies a copy from _startPos to
        /// _toPos over 1 s. At 0.8 s it restarts the target's fx object, redraws that counter, and
        /// destroys the copy 0.2 s later.
        /// </summary>
        public void InitAwardEff(Vector3 _startPos, Vector3 _toPos, int _type, int _num)
        {
            Transform _effTran = null;
            if (_type == 1)
            {
                SetAddGold(_num);
                _effTran = fx_yinbi;
            }
            else
            {
                SetAddExpNum(_num);
                _effTran = fx_jiangbei;
            }
            if (tran_eff_gold == null)
                return;
            if (_num <= 0)
                return;
            GameObject _effObj = IntObj(tran_eff_gold.gameObject, transform, Vector3.one, _startPos);
            _effObj.SetActive(true);
            Sequence seq = DOTween.Sequence();
            seq.Join(_effObj.transform.DOLocalMove(_toPos, 1f));
            seq.Join(DOVirtual.DelayedCall(0.8f, () =>
            {
                _effTran.gameObject.SetActive(false);
                _effTran.gameObject.SetActive(true);
                if (_type == 1)
                {
                    AddGoldUpdate();
                }
                else
                {
                    AddExpNumUpdate();
                }
                GameObject.Destroy(_effObj, 0.2f);
            }));
        }
        /// <summary>
        /// Running totals that are only ever added to, through SetAddGold and SetAddExpNum.
        /// </summary>
        int addGold, addExpNum;
        public void SetAddGold(int _value)
        {
            addGold += _value;
        }
        public void AddGoldUpdate()
        {
            // Shows the total with a plus sign, so 80 becomes "+80".
            text_gold.text = "+" + addGold;
        }
        public void SetAddExpNum(int _value)
        {
            addExpNum += _value;
        }
        public void AddExpNumUpdate()
        {
            text_exp.text = "+" + addExpNum;
        }

        /// <summary>
        /// Instantiates _objP under _parent, zeroes its local rotation, then sets its local
        /// position and scale.
        /// </summary>
        public GameObject IntObj(GameObject _objP, Transform _parent, Vector3 _size, Vector3 _pos)
        {
            GameObject Obj = Instantiate(_objP, _parent);
            Obj.transform.localEulerAngles = Vector3.zero;
            Obj.transform.localPosition = _pos;
            Obj.transform.localScale = _size;
            return Obj;
        }
        #endregion


        #region ---- 胜负结果预设加载 ----
        /// <summary>
        /// Loads the victory prefab once and caches it, adds a new copy as the panel's child at
        /// sibling index 2, and keeps its Animator for the toHide trigger in OnClick_Confirm and
        /// the final winShow replay.
        /// </summary>
        public void WinInit_Victory(Settle settle)
        {
            if (obj_victory == null)
                obj_victory = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "Victory.prefab");
            GameObject _tempObj = IntObj(obj_victory, transform, Vector3.one, Vector3.zero);
            _tempObj.transform.SetSiblingIndex(2);
            animator = _tempObj.GetComponent<Animator>();
        }
        /// <summary>
        /// Same as the victory path with the defeat prefab; each call adds another instance and
        /// replaces animator.
        /// </summary>
        public void WinInit_Defeat(Settle settle)
        {
            if (obj_defeat == null)
                obj_defeat = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "Defeat.prefab");
            GameObject _tempObj = IntObj(obj_defeat, transform, Vector3.one, Vector3.zero);
            _tempObj.transform.SetSiblingIndex(2);
            animator = _tempObj.GetComponent<Animator>();
        }
        /// <summary>
        /// Shows only the banner, without touching settle or settleStage.
        /// </summary>
        public void SetInfo(bool iswin)
        {
            if (iswin)
                WinInit_Victory(null);
            else
                WinInit_Defeat(null);
        }
        #endregion

        /// <summary>
        /// 获得段位图片路径
        /// </summary>
        /// <param name="_level"></param>
        /// <returns>返回段位图片路径</returns>
        public string GetRankPath(int _level)
        {
            string path = "ui_art/choosecardart/img_rank_chess_rkA.png";
            switch (_level)
            {
                case 1:
                    path = "ui_art/choosecardart/img_rank_chess_rkA.png"; break;
                case 2:
                    path = "ui_art/choosecardart/img_rank_chess_rkB.png"; break;
                case 3:
                    path = "ui_art/choosecardart/img_rank_chess_rkC.png"; break;
                case 4:
                    path = "ui_art/choosecardart/img_rank_chess_rkD.png"; break;
                case 5:
                    path = "ui_art/choosecardart/img_rank_chess_rkE.png"; break;
                case 6:
                    path = "ui_art/choosecardart/img_rank_chess_rkF.png"; break;
                default:
                    path = "ui_art/choosecardart/img_rank_chess_rkA.png"; break;
            }
            return path;
        }

        public string GetLevelProm(int _level)
        {
            string str = "";
            switch (_level)
            {
                case 1: str = "Ⅰ"; break;
                case 2: str = "Ⅱ"; break;
                case 3: str = "Ⅲ"; break;
                case 4: str = "Ⅳ"; break;
                case 5: str = "Ⅴ"; break;
                default: break;
            }
            return str;
        }


        /// <summary>
        /// 根据 奖励道具的 ID 获取对应的配置数据
        /// </summary>
        /// <param name="id">the reward's prop's id</param>
        /// <returns>返回 prop's config</returns>
        public PropItemConfig SetPropData(int id)
        {
            if (GameStaticData.propItemConfigDic == null)
                return null;
            if (!GameStaticData.propItemConfigDic.ContainsKey(id))
                return null;
            return GameStaticData.propItemConfigDic[id];
        }
    }
}
