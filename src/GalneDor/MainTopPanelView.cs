/*
 * Drives the main hall's top bar. It finds its child widgets by path, using different paths when
 * the phone layout flag is set, and wires the tab, back, settings, cancel and currency buttons. It
 * also runs a matchmaking panel with a ticking clock. Open secondary views are kept in reAcList,
 * an ordered map from title text to a callback: back removes the last entry and the title follows
 * the new last key. A one-second Timer drives the match clock. OnInit must run first, because Init
 * and ElementInit fill the widget fields and record the resting position that the slide animations
 * return to.
 */
using System;
using System.Linq;
using DG.Tweening;
using Google.Protobuf;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using BrinoVex;
using Random = UnityEngine.Random;
using Zero;
using Lorlania;
using System.Collections.Generic;

namespace GalneDor
{
    public class MainTopPanelView : AView
    {
        public int time = 24;
        private int countDown = 20;
        /// <summary>
        /// Ticks once per second while started. Its triggeredTimes count is what the match clock
        /// shows, and SetMatchSatae folds it into triggeredTimestemp.
        /// </summary>
        public Timer time1 = new Timer(1.0f);
        /// <summary>
        /// Set in both OnEnable and OnInit. The click lambdas and the title updates go through it,
        /// so it points at the most recently enabled or initialised instance.
        /// </summary>
        public static MainTopPanelView Instance;

        /// <summary>
        /// Used as a stack of open secondary views. The key is the title shown in titleName while
        /// that view is on top, and the value is called with true when closed by back (or by
        /// CloseSecondView with haveAc) and with false when closed by CloseAllSecondView.
        /// SetReAcListDic puts a new entry at the front instead of the end.
        /// </summary>
        public Dictionary<string, System.Action<bool>> reAcList = new Dictionary<string, Action<bool>>();
        RectTransform thisRect;

        #region UI控件

        //主界面
        public Button backBtn;
        public Button roomBtn;
        public Button friendBtn;
        public Button battleBtnTog;
        public Button collBtnTog;
        public Button communBtnTog;
        public Button shopBtnTog;
        public GameObject taskBtn;
        public Button setBtn;
        public Button exitBtn;
        public TextMeshProUGUI titleName;
        public TextMeshProUGUI GoldNumTxt;
        public TextMeshProUGUI SilverNumTxt;
        public TextMeshProUGUI chipNumTxt;
        public Text cardPackNumTxt;
        public GameObject battleBtnClickGo;
        public GameObject collBtnTogClickGo;
        public GameObject communBtnTogClickGo;
        public GameObject shopBtnTogClickGo;
        #endregion

        public GameObject matchTimBg;
        public Text timeTxt;
        public Button cancelBtn;
        public Text contentTxt;
        public RectTransform inImgGo;
        public Text MessageTxt;
        public Text CircleNumMessageTxt;
        private bool isStartTime = false;
        /// <summary>
        /// 1 means searching: the clock then adds triggeredTimestemp to the timer ticks. Other
        /// values show only the ticks since the last reset.
        /// </summary>
        private int stateIndextemp = 0;//状态
        /// <summary>
        /// Seconds carried over between resets of time1. SetMatchSatae(2) adds the current tick
        /// count to it, and OpenMatchTiming and the state-1 display add it back on.
        /// </summary>
        public int triggeredTimestemp = 0;
        /// <summary>
        /// Receives the tab number (1 to 4) when a tab is clicked while another tab is active and
        /// no hall animation is running.
        /// </summary>
        public Action<int> action;
        public Action<bool> AcRoom;
        public Button goldBtn;
        public Button silveBtn;

        public TextMeshProUGUI topTxt1;
        public TextMeshProUGUI topTxt2;
        public TextMeshProUGUI topTxt3;
        public TextMeshProUGUI topTxt4;
        public TextMeshProUGUI cancelBtnTxt;
        /// <summary>
        /// Resting anchored position, captured in ElementInit. StartDownAni returns the bar to its
        /// y value, while the other positioning methods park the bar at y = 86.
        /// </summary>
        public Vector2 localTran;
        public bool isClickReturn = false;
        public bool isClickSet = false;
        public bool isClickTask = false;
        /// <summary>
        /// The tab currently marked active. Only SetButtonData and SetClickButtonData write it, so
        /// SetButtonState alone does not stop a second click on the same tab from firing action
        /// again.
        /// </summary>
        public int changeIndex = 0;
        EventTrigger eventTrigger;

        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
        }

        /// <summary>
        /// Holds no state of its own. It reads and writes the flag on MainBottomPanelView.Instance,
        /// so both bars share one value.
        /// </summary>
        public bool isClickFriend
        {
            set => MainBottomPanelView.Instance.isClickFriend = value;
            get => MainBottomPanelView.Instance.isClickFriend;
        }

        public void Init()
        {
            // The phone layout has currency texts and uses the Background object as the tab
            // highlight. The other layout instead has room, task and exit buttons and highlights
            // with Background/Checkmark. ElementInit checks the same flag, so the fields it wires
            // are the ones filled here.
            if (GameStaticData.configvo.isPhoneShow)
            {
                GoldNumTxt = FindChild<TextMeshProUGUI>("GoldNumTxt");
                SilverNumTxt = FindChild<TextMeshProUGUI>("SilverNumTxt");
                chipNumTxt = FindChild<TextMeshProUGUI>("chipNumTxt");
                battleBtnClickGo = FindChild("battleBtn/Background");
                collBtnTogClickGo = FindChild("collBtn/Background");
                communBtnTogClickGo = FindChild("communBtn/Background");
                shopBtnTogClickGo = FindChild("shopBtn/Background");
                Canvas matchTim = FindChild<Canvas>("matchTimBg");
                // Puts the match panel's own Canvas on the "UI" sorting layer on the phone layout.
                matchTim.sortingLayerName = "UI";
            }
            else
            {
                roomBtn = FindChild<Button>("roomBtn");
                taskBtn = FindChild("taskBtn");
                exitBtn = FindChild<Button>("exitBtn");
                battleBtnClickGo = FindChild("battleBtn/Background/Checkmark");
                collBtnTogClickGo = FindChild("collBtn/Background/Checkmark");
                communBtnTogClickGo = FindChild("communBtn/Background/Checkmark");
                shopBtnTogClickGo = FindChild("shopBtn/Background/Checkmark");
            }
            // These paths are shared by both layouts. The goldBtn and silveBtn lookups also sit
            // under the phone-only GoldNumTxt and SilverNumTxt objects.
            backBtn = FindChild<Button>("backBtn");
            battleBtnTog = FindChild<Button>("battleBtn");
            collBtnTog = FindChild<Button>("collBtn");
            communBtnTog = FindChild<Button>("communBtn");
            shopBtnTog = FindChild<Button>("shopBtn");
            setBtn = FindChild<Button>("setBtn");

            matchTimBg = FindChild("matchTimBg");
            timeTxt = FindChild<Text>("matchTimBg/TimeTxt");
            cancelBtn = FindChild<Button>("matchTimBg/CancelBut");
            contentTxt = FindChild<Text>("matchTimBg/ContentTxt");
            inImgGo = FindChild<RectTransform>("matchTimBg/AmTimeImg/InImg");
            MessageTxt = FindChild<Text>("matchTimBg/MessageTxt");
            CircleNumMessageTxt = FindChild<Text>("matchTimBg/CircleNumMessageTxt");
            goldBtn = FindChild<Button>("GoldNumTxt/GoldIconImg");
            silveBtn = FindChild<Button>("SilverNumTxt/GoldIconImg");
            cancelBtnTxt = FindChild<TextMeshProUGUI>("matchTimBg/CancelBut/Text (TMP)");
            titleName = FindChild<TextMeshProUGUI>("titleName");
            topTxt1 = FindChild<TextMeshProUGUI>("battleBtn/Text");
            topTxt2 = FindChild<TextMeshProUGUI>("collBtn/Text");
            topTxt3 = FindChild<TextMeshProUGUI>("communBtn/Text");
            topTxt4 = FindChild<TextMeshProUGUI>("shopBtn/Text");
            topTxt1.text = GameStaticData.GetWordValue(47);
            topTxt2.text = GameStaticData.GetWordValue(48);
            topTxt3.text = GameStaticData.GetWordValue(49);
            topTxt4.text = GameStaticData.GetWordValue(50);
            // ElementInit must come before ClearData, because ClearData reads thisRect and
            // localTran, which ElementInit sets.
            ElementInit();
            ClearData();
        }
        /// <summary>
        /// Adds click listeners without removing old ones; Init runs once, when the view is set up.
        /// </summary>
        public void ElementInit()
        {
            thisRect = transform.GetComponent<RectTransform>();
            // Copies the current anchored position before ClearData moves the bar to y = 86, so
            // StartDownAni can slide it back later.
            localTran = new Vector3(thisRect.anchoredPosition.x, thisRect.anchoredPosition.y);
            cancelBtnTxt.text = GameStaticData.GetWordValue(15);
            if (!GameStaticData.configvo.isPhoneShow)
            {
                StartAddTaskEventTrigger();
                roomBtn.onClick.AddListener(() =>
                 {
                     AudioDeviceData.PalyAudioEffect("1", "3");
                     // Every handler here returns early while a friend trade is in progress, so
                     // the bar cannot navigate during one.
                     if (MainHallPanelController.Instance.isFriendTrade) return;
                     Debug.Log("点击回主界面按钮");
                     // The room button only asks to go back when someone has assigned AcRoom and
                     // the hall reports no running animation. It passes false.
                     if (AcRoom != null && !MainHallPanelController.Instance.RetrunAniState())
                     {
                         AcRoom(false);
                     }
                 });
                exitBtn.onClick.AddListener(() =>
                 {

                     AudioDeviceData.PalyAudioEffect("1", "3");
                     Debug.Log("点击关闭游戏");
                     Application.Quit();
                 });
            }
            backBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                Debug.Log("点击返回按钮");
                if (MainHallPanelController.Instance.isFriendTrade) return;
                // Back does nothing with an empty stack. Otherwise it removes the last entry
                // before calling its callback with true, so the callback sees the stack without
                // itself.
                if (reAcList.Count == 0) return;
                Action<bool> ac = reAcList.Last().Value;
                Debug.Log("reAcList.Last().Key:  " + reAcList.Last().Key);
                Debug.Log("The ac Name is:  " + ac.ToString());
                reAcList.Remove(reAcList.Last().Key);
                ac(true);
                if (Instance != null)
                {
                    // Three collection-related titles all lead back to the same collection title.
                    // For any other title the bar shows the key of the new last entry, and it
                    // keeps its old text when the stack is now empty.
                    if (Instance.titleName.text.Equals("卡组构建"))
                    {
                        Instance.titleName.text = "收藏";
                    }
                    else if (Instance.titleName.text.Equals("卡牌收藏"))
                    {
                        Instance.titleName.text = "收藏";
                    }
                    else if (Instance.titleName.text.Equals("卡组编辑"))
                    {
                        Instance.titleName.text = "收藏";
                    }
                    else
                    {
                        if (reAcList.Count > 0)
                        {
                            Instance.titleName.text = reAcList.Last().Key;
                        }
                    }
                }
            });
            battleBtnTog.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("3", "3");
                AudioDeviceData.PlayBackBGM(false);
                if (MainHallPanelController.Instance.isFriendTrade) return;
                // Hides the friends list, and clears the shared friend-click flag, before
                // switching tabs.
                if (FriendsListPanelController.Instance != null)
                {
                    if (FriendsListPanelController.Instance.IsShow)
                    {
                        Instance.isClickFriend = false;
                        FriendsListPanelController.Instance.IsShow = false;
                    }
                }

                // A new tab highlights itself and hands 1 to action. Clicking the active tab while
                // secondary views are open closes the popup and returns to the battle view. Both
                // paths are skipped while RetrunAniState is true. The mail check request is sent
                // in every case except the early trade return.
                if (action != null && changeIndex != 1 && !MainHallPanelController.Instance.RetrunAniState())
                {
                    SetButtonState(1);
                    action(1);
                }
                else if (reAcList.Count > 0 && !MainHallPanelController.Instance.RetrunAniState())
                {
                    MainHallPanelController.Instance.CloseSecondPopup();
                    MainHallPanelController.Instance.OtherViewToBattleView(true);
                }
                LoginRegisterPanelControler.Instance.SendIsHaveEmailMessage(0);
            });
            collBtnTog.onClick.AddListener(() =>
             {
                 AudioDeviceData.PalyAudioEffect("3", "3");
                 AudioDeviceData.PlayBackBGM(false);
                 if (MainHallPanelController.Instance.isFriendTrade) return;
                 if (FriendsListPanelController.Instance != null)
                 {
                     if (FriendsListPanelController.Instance.IsShow)
                     {
                         Instance.isClickFriend = false;
                         FriendsListPanelController.Instance.IsShow = false;
                     }
                 }

                 // Same pattern as the battle tab, with index 2 and a return to the collection
                 // view.
                 if (action != null && changeIndex != 2 && !MainHallPanelController.Instance.RetrunAniState())
                 {
                     SetButtonState(2);
                     action(2);
                 }
                 else if (reAcList.Count > 0 && !MainHallPanelController.Instance.RetrunAniState())
                 {
                     MainHallPanelController.Instance.CloseSecondPopup();
                     MainHallPanelController.Instance.OtherViewToCollView(true);
                 }
                 LoginRegisterPanelControler.Instance.SendIsHaveEmailMessage(0);
             });
            communBtnTog.onClick.AddListener(() =>
             {
                 AudioDeviceData.PalyAudioEffect("3", "3");
                 AudioDeviceData.PlayBackBGM_JiaoYiHang(false);
                 if (MainHallPanelController.Instance.isFriendTrade) return;
                 // The trade tab also refuses to open while a battle match is running.
                 if (MainHallPanelController.Instance.isBattleMatch) return;
                 if (FriendsListPanelController.Instance != null)
                 {
                     if (FriendsListPanelController.Instance.IsShow)
                     {
                         Instance.isClickFriend = false;
                         FriendsListPanelController.Instance.IsShow = false;
                     }
                 }
                 // Unlike the first two tabs, clicking the already active trade tab (or having no
                 // action assigned) just closes the second popup, whatever the stack holds.
                 if (!MainHallPanelController.Instance.RetrunAniState())
                 {
                     if (action != null && changeIndex != 3)
                     {
                         SetButtonState(3);
                         action(3);
                     }
                     else
                     {
                         MainHallPanelController.Instance.CloseSecondPopup();
                     }
                 }
             });
            shopBtnTog.onClick.AddListener(() =>
             {
                 AudioDeviceData.PalyAudioEffect("3", "3");
                 AudioDeviceData.PlayBackBGM_Store(false);
                 if (MainHallPanelController.Instance.isFriendTrade) return;
                 if (FriendsListPanelController.Instance != null)
                 {
                     if (FriendsListPanelController.Instance.IsShow)
                     {
                         Instance.isClickFriend = false;
                         FriendsListPanelController.Instance.IsShow = false;
                     }
                 }
                 if (!MainHallPanelController.Instance.RetrunAniState())
                 {
                     // Same pattern as the trade tab, with index 4.
                     if (action != null && changeIndex != 4)
                     {
                         SetButtonState(4);
                         action(4);
                     }
                     else
                     {
                         MainHallPanelController.Instance.CloseSecondPopup();
                     }
                 }
             });
            setBtn.onClick.AddListener(() =>
              {
                  AudioDeviceData.PalyAudioEffect("1", "3");
                  Debug.Log("点击设置按钮");

                  // isClickSet toggles. While it is true, the settings view's close method is
                  // looked up in reAcList and called with false. ClearData and InitData reset the
                  // flag to false.
                  if (isClickSet)
                  {
                      CloseSecondView(MainHallPanelController.Instance.CloseSetView);
                  }
                  else
                  {
                      MainHallPanelController.Instance.OpenSetView();
                      isClickSet = true;
                  }
              });
            cancelBtn.onClick.AddListener(() =>
              {
                  AudioDeviceData.PalyAudioEffect("1", "3");
                  UserCancelMatchBattle();
              });


            // Both currency icons send the same withdraw-info request and differ only in
            // CurrencyType: 1 for the gold icon, 2 for the silver icon.
            goldBtn.onClick.AddListener(() =>
            {
                GetWithdrawInfoRequest withdrawInfo = new GetWithdrawInfoRequest();
                withdrawInfo.CurrencyType = 1;
                MainNetController.Ins.SendMessage<GetWithdrawInfoRequest>("GetWithdrawInfoHandler", withdrawInfo,
                    withdrawInfo.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
            });
            silveBtn.onClick.AddListener(() =>
            {
                GetWithdrawInfoRequest withdrawInfo = new GetWithdrawInfoRequest();
                withdrawInfo.CurrencyType = 2;
                MainNetController.Ins.SendMessage<GetWithdrawInfoRequest>("GetWithdrawInfoHandler", withdrawInfo,
                    withdrawInfo.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
            });
        }

        public void StartAddTaskEventTrigger()
        {
            // Adds a new EventTrigger to taskBtn on each call. Hovering opens the task list,
            // leaving closes it, and clicking opens the task inventory view.
            eventTrigger = taskBtn.AddComponent<EventTrigger>();
            EventTrigger.Entry entry1 = new EventTrigger.Entry();
            entry1.eventID = EventTriggerType.PointerEnter;
            entry1.callback.AddListener((data) =>
            {
                if (MainHallPanelController.Instance.isFriendTrade) return;
                Debug.Log("++++++++++++++++++++PointerEnter  taskBtn+++++++++++++");
                MainHallPanelController.Instance.OpenTaskListView();
            });
            eventTrigger.triggers.Add(entry1);
            EventTrigger.Entry entry2 = new EventTrigger.Entry();
            entry2.eventID = EventTriggerType.PointerExit;
            entry2.callback.AddListener((data) =>
            {
                if (MainHallPanelController.Instance.isFriendTrade) return;
                MainHallPanelController.Instance.CloseTaskListView();
            });
            eventTrigger.triggers.Add(entry2);
            //点击回调函数
            EventTrigger.Entry entry3 = new EventTrigger.Entry();
            entry3.eventID = EventTriggerType.PointerClick;
            entry3.callback.AddListener((data) =>
            {
                if (MainHallPanelController.Instance.isFriendTrade) return;
                MainHallPanelController.Instance.OpenTaskInventoryView();
            });
            eventTrigger.triggers.Add(entry3);

        }

        public void SetData()
        {
            if (GameStaticData.configvo.isPhoneShow)
            {
                // Only the phone layout looks up the currency texts, so nothing is shown
                // elsewhere. UpDateUserInfo performs the same copy.
                GoldNumTxt.text = UserInfoModel.Instance.goldenMoney;
                SilverNumTxt.text = UserInfoModel.Instance.silverMoney;
                chipNumTxt.text = UserInfoModel.Instance.chipMoney;
            }
        }

        public void UpDateUserInfo()
        {
            if (GameStaticData.configvo.isPhoneShow)
            {
                GoldNumTxt.text = UserInfoModel.Instance.goldenMoney;
                SilverNumTxt.text = UserInfoModel.Instance.silverMoney;
                chipNumTxt.text = UserInfoModel.Instance.chipMoney;
            }
        }

        /// <summary>
        /// 请求取消匹配对暂
        /// </summary>
        public void UserCancelMatchBattle()
        {
            UserCancelMatchBattleRequest message = new UserCancelMatchBattleRequest();
            message.UserName = UserInfoModel.Instance.userName;
            // Sends only the user name, with empty strings for the two identity arguments that the
            // currency requests fill.
            MainNetController.Ins.SendMessage<UserCancelMatchBattleRequest>("UserCancelMatchBattleHandler", message, message.ToByteArray(), "", "");
        }

        /// <summary>
        /// 关闭所有打开的界面
        /// </summary>
        public void CloseAllSecondView()
        {
            // Runs once per entry present at the start, each time removing the last remaining
            // entry and calling its non-null callback with false. With entries A, B, C, it closes
            // C, then B, then A. The title follows each new last key but keeps its last value once
            // the stack is empty.
            for (int i = reAcList.Count; i > 0; i--)
            {
                Action<bool> ac = reAcList.Last().Value;
                Debug.Log("The ac Name is:  " + reAcList.Last().Key);
                reAcList.Remove(reAcList.Last().Key);
                if (ac != null)
                {
                    ac(false);
                }
                if (Instance != null)
                {
                    if (reAcList.Count > 0)
                    {
                        Instance.titleName.text = reAcList.Last().Key;
                    }
                }
            }
        }

        /// <summary>
        /// 判断是否有二级页面打开
        /// </summary>
        public bool IsHaveSecondView()
        {
            bool isOk = false;
            // Returns true only with two or more entries. A single entry counts as no secondary
            // view open.
            if (reAcList.Count > 1)
            {
                isOk = true;
            }
            else
            {
                isOk = false;
            }
            return isOk;
        }

        /// <summary>
        /// 关闭指定界面
        /// </summary>
        /// <param name="ac"></param>
        public void CloseSecondView(Action<bool> ac, bool haveAc = false)
        {
            // Scans from the end and removes only the last entry whose callback equals ac
            // (delegate equality, same target and method). It calls that callback with true when
            // haveAc is set and with false otherwise. No match means no call and no change. The
            // title is not updated here.
            for (int i = reAcList.Count - 1; i >= 0; i--)
            {
                if (ac == reAcList.ToList()[i].Value)
                {
                    Action<bool> action = reAcList.ToList()[i].Value;
                    Debug.Log("The ac Name is:  " + action);
                    reAcList.Remove(reAcList.ToList()[i].Key);
                    if (haveAc)
                    {
                        action(true);
                    }
                    else
                    {
                        action(false);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// 移除字典中出现的指定字段
        /// </summary>
        /// <param name="acKey"></param>
        public void RemoveSecondView(string acKey)
        {
            // Unlike CloseSecondView, it removes the entry without calling its callback. It then
            // sets the title to the new last key, or to the battle title when the stack is empty.
            if (!reAcList.ContainsKey(acKey))
            {
                return;
            }
            reAcList.Remove(acKey);
            if (Instance != null)
            {
                if (reAcList.Count == 0)
                {
                    Instance.titleName.text = "对战";
                    return;
                }
                Instance.titleName.text = reAcList.Last().Key;
                if (GameStaticData.configvo.isPhoneShow)
                {
                    // On the phone layout, going back to the deck editing view slides the bar up
                    // out of view.
                    if (reAcList.Last().Key.Equals("卡组编辑"))
                    {
                        StartUpAni();
                    }

                }
            }
        }
        /// <summary>
        /// 开启匹配计时
        /// </summary>
        public void OpenMatchTiming()
        {
            matchTimBg.SetActive(true);
            cancelBtn.gameObject.SetActive(true);
            isStartTime = false;
            // Spins the spinner image with endless relative -60 degree steps of 0.1 s each.
            inImgGo.DOLocalRotate(new Vector3(0, 0, -60), 0.1f, RotateMode.Fast).SetRelative().SetLoops(-1, LoopType.Incremental);
            contentTxt.text = GameStaticData.GetWordValue(584);
            // Shows the carried-over seconds right away, before the first tick. With
            // triggeredTimestemp = 75 it shows "01:15".
            timeTxt.text = sec_to_hms(triggeredTimestemp);
            time1.Reset(1.0f);
            stateIndextemp = 1;
            // Restarts the ticking with stateIndextemp = 1, so each tick shows ticks plus the
            // carried-over seconds.
            Time_count();
            AudioDeviceData.PalyAudioEffect("17","3");
        }

        /// <summary>
        /// 关闭匹配计时
        /// </summary>
        public void CloseMatchTiming()
        {
            // Does nothing when the panel is already hidden. Otherwise it stops the clock, sends a
            // cancel request to the server, clears the hall's match flag and blanks both message
            // texts.
            if (matchTimBg.activeSelf)
            {
                time1.Reset(1.0f);
                time1.Stop();
                matchTimBg.SetActive(false);
                UserCancelMatchBattle();
                MainHallPanelController.Instance.isBattleMatch = false;
                MessageTxt.text = "";
                CircleNumMessageTxt.text = "";

                matchTimBg.SetActive(false);
            }
        }

        public void SetMatchSatae(int stateIndex)
        {
            // State 1 is searching (cancel allowed). State 2 is found: it adds the elapsed ticks
            // to triggeredTimestemp, hides cancel and, with the cheat flag on, shows the stored
            // last match text. State 3 hides cancel with a different message. Any other value only
            // clears isStartTime.
            stateIndextemp = stateIndex;
            if (stateIndex == 1)
            {
                isStartTime = false;
                cancelBtn.gameObject.SetActive(true);
                contentTxt.text = GameStaticData.GetWordValue(584);
            }
            else if (stateIndex == 2)
            {
                // Example: 30 ticks since the last reset plus a carried 10 gives 40, kept even
                // though time1 is reset below.
                triggeredTimestemp += (int)time1.triggeredTimes;
                isStartTime = true;
                cancelBtn.gameObject.SetActive(false);
                contentTxt.text = GameStaticData.GetWordValue(585);
                if (GameStaticData.configvo.isOpenCheat) GetMessageTxt(MessageTxt);
            }
            else if (stateIndex == 3)
            {
                isStartTime = false;
                cancelBtn.gameObject.SetActive(false);
                contentTxt.text = GameStaticData.GetWordValue(586);
            }
            else
            {
                isStartTime = false;
            }
            // Each state change restarts the clock display at zero. Only state 1 later adds
            // triggeredTimestemp back on.
            timeTxt.text = "00:00:00";
            time1.Reset(1.0f);
            Time_count();
        }


        /// <summary>
        /// 获取匹配到的对手文本
        /// </summary>
        public void GetMessageTxt(Text MessageTxtGameObject)
        {
            string textBack = "";
            if (MessageTxtGameObject != null)
            {
                // Reads the per-user PlayerPrefs entry for chooseState 5 or 6. Any other state, or
                // a missing key, leaves the text empty. A null Text is ignored.
                if (LoginRegisterPanelControler.Instance.chooseState == 5)
                {
                    if (PlayerPrefs.HasKey(UserInfoModel.Instance.userName + "_5"))
                    {
                        textBack = PlayerPrefs.GetString(UserInfoModel.Instance.userName + "_5");
                    }
                }
                else if (LoginRegisterPanelControler.Instance.chooseState == 6)
                {
                    if (PlayerPrefs.HasKey(UserInfoModel.Instance.userName + "_6"))
                    {
                        textBack = PlayerPrefs.GetString(UserInfoModel.Instance.userName + "_6");
                    }
                }
                MessageTxtGameObject.text = textBack;
            }
        }

        /// <summary>
        /// 清除匹配到的对手文本
        /// </summary>
        public void CleanMessageTxt()
        {
            // Writes an empty string instead of deleting the key, so HasKey stays true and
            // SetMessageTxtDateTime still appends to it.
            if (LoginRegisterPanelControler.Instance.chooseState == 5)
            {
                PlayerPrefs.SetString(UserInfoModel.Instance.userName + "_5", "");
            }
            else if (LoginRegisterPanelControler.Instance.chooseState == 6)
            {
                PlayerPrefs.SetString(UserInfoModel.Instance.userName + "_6", "");
            }
        }

        /// <summary>
        ///  设置扩圈次数文本
        /// </summary>
        /// <param name="CircleNumMessageTxtGameObject"></param>
        public void SetCircleNumMessageTxt(Text CircleNumMessageTxtGameObject, string circleNum = "0")
        {
            string textBack = "通过扩圈次数：";
            // Only chooseState 6 writes the count. In every other state the Text keeps whatever it
            // showed before.
            if (LoginRegisterPanelControler.Instance.chooseState == 6)
            {
                CircleNumMessageTxtGameObject.text = textBack + circleNum;
            }
        }

        public void SetMessageTxt(string OtherUserName)
        {
            //匹配到的对手
            string textBack = "上一局匹配信息：";
            if (LoginRegisterPanelControler.Instance.chooseState == 5)
            {
                // Stores the fixed prefix, the opponent name and a "|" separator.
                // SetMessageTxtDateTime then appends the time, giving prefix + name + "|" + date.
                PlayerPrefs.SetString(UserInfoModel.Instance.userName + "_5", textBack + OtherUserName + "|");
            }
            else if (LoginRegisterPanelControler.Instance.chooseState == 6)
            {
                PlayerPrefs.SetString(UserInfoModel.Instance.userName + "_6", textBack + OtherUserName + "|");
            }
        }

        public void SetMessageTxtDateTime()
        {
            if (LoginRegisterPanelControler.Instance.chooseState == 5)
            {
                if (PlayerPrefs.HasKey(UserInfoModel.Instance.userName + "_5"))
                {
                    // Appends DateTime.Now in the "G" format (general date and long time for the
                    // current culture) to the existing entry. No entry means nothing is written.
                    PlayerPrefs.SetString(UserInfoModel.Instance.userName + "_5", PlayerPrefs.GetString(UserInfoModel.Instance.userName + "_5") + DateTime.Now.ToString("G"));
                }
                return;
            }
            else if (LoginRegisterPanelControler.Instance.chooseState == 6)
            {
                if (PlayerPrefs.HasKey(UserInfoModel.Instance.userName + "_6"))
                {
                    PlayerPrefs.SetString(UserInfoModel.Instance.userName + "_6", PlayerPrefs.GetString(UserInfoModel.Instance.userName + "_6") + DateTime.Now.ToString("G"));
                }
                return;
            }
        }
        void Time_count()
        {
            // Adds another handler to time1.onTriggered on each call, then starts the timer. In
            // state 1 a tick shows ticks plus carried seconds. In every other state it shows only
            // the ticks since the last reset.
            time1.onTriggered += (timer) =>
            {
                if (stateIndextemp == 1)
                {
                    timeTxt.text = sec_to_hms(time1.triggeredTimes + triggeredTimestemp);
                }
                else
                {
                    timeTxt.text = sec_to_hms(time1.triggeredTimes);
                }
            };

            time1.Start(0);
        }

        /// <summary>
        /// 时分秒转换
        /// </summary>
        /// <param name="duration"></param>
        /// <returns></returns>
        string sec_to_hms(long duration)
        {
            // Convert.ToInt32 throws OverflowException for values beyond the int range. Beyond an
            // hour the minutes are shown as total minutes, with as many digits as they need: 6000
            // s is 1 h 40 min, so minutesNum = 100, the format is D3 and the result is "100:00".
            TimeSpan sp = new TimeSpan(0, 0, Convert.ToInt32(duration));
            string timeText = "";
            if (sp.Hours > 0)
            {
                int minutesNum = sp.Hours * 60 + sp.Minutes;
                if (minutesNum.ToString().Length <= 2)
                {
                    timeText = string.Format("{0:00}", sp.Minutes) + ":" + string.Format("{0:00}", sp.Seconds);
                }
                else
                {
                    timeText = string.Format("{0:D" + minutesNum.ToString().Length + "}", sp.Hours * 60 + sp.Minutes) + ":" + string.Format("{0:00}", sp.Seconds);
                }
            }
            // Under an hour the result is zero-padded mm:ss: 125 s gives "02:05", and 45 s falls
            // to the next branch and gives "00:45".
            if (sp.Hours == 0 && sp.Minutes > 0)
            {
                timeText = string.Format("{0:00}", sp.Minutes) + ":" + string.Format("{0:00}", sp.Seconds);
            }
            if (sp.Hours == 0 && sp.Minutes == 0)
            {
                timeText = "00:" + string.Format("{0:00}", sp.Seconds);
            }
            return timeText;
        }

        public void InitTopupData()
        {
            // Parks the bar at y = 86 without animating. StartDownAni later brings it to the
            // resting y captured in ElementInit.
            thisRect.anchoredPosition = new Vector2(localTran.x, 86f);
        }

        public void StartDownAni()
        {
            // Needs ElementInit to have run first, since thisRect and localTran are set there.
            thisRect.DOAnchorPosY(localTran.y, 0.35f).SetEase(Ease.Linear);
        }

        public void StartUpAni()
        {
            // Returns to the same y = 86 used by ClearData, InitData and InitTopupData, over a
            // longer eased tween.
            thisRect.DOAnchorPosY(86f, 0.5f).SetEase(Ease.InOutQuart);
        }

        public void ClearData()
        {
            // Also hides the match panel and stops the timer. It does not touch reAcList,
            // changeIndex or triggeredTimestemp.
            thisRect.anchoredPosition = new Vector2(localTran.x, 86f);
            isClickReturn = false;
            isClickSet = false;
            isClickTask = false;
            MessageTxt.text = "";
            CircleNumMessageTxt.text = "";

            matchTimBg.SetActive(false);
            time1.Reset(1.0f);
            time1.Stop();
        }
        public void InitData()
        {
            // Same reset as ClearData without clearing the match texts, panel or timer.
            thisRect.anchoredPosition = new Vector2(localTran.x, 86f);
            isClickReturn = false;
            isClickSet = false;
            isClickTask = false;
        }
        public override void OnDestroyGO()
        {
            // OnDestroy repeats this timer shutdown, so the timer is stopped whichever teardown
            // path runs.
            time1.Reset(1.0f);
            time1.Stop();
            base.OnDestroyGO();
        }
        public void SetButtonState(int index)
        {
            // Turns all four highlights off, then turns exactly one on. Any index other than 2, 3
            // or 4 lights the battle tab. changeIndex is not changed here.
            battleBtnClickGo.SetActive(false);
            collBtnTogClickGo.SetActive(false);
            communBtnTogClickGo.SetActive(false);
            shopBtnTogClickGo.SetActive(false);
            if (index == 1)
            {
                battleBtnClickGo.SetActive(true);
            }
            else if (index == 2)
            {
                collBtnTogClickGo.SetActive(true);
            }
            else if (index == 3)
            {
                communBtnTogClickGo.SetActive(true);
            }
            else if (index == 4)
            {
                shopBtnTogClickGo.SetActive(true);
            }
            else
            {
                battleBtnClickGo.SetActive(true);
            }
        }
        /// <summary>
        /// 设置底边栏状态
        /// </summary>
        /// <param name="index"></param>
        public void SetButtonData(int index)
        {
            // Records the index before highlighting, so the tab click handlers treat this tab as
            // the current one. An index outside 1 to 4 is stored as given but lights the battle
            // tab.
            changeIndex = index;
            Debug.Log("++++++++++++++++++++++++++++++++++++++++++The index is:  " + index);
            battleBtnClickGo.SetActive(false);
            collBtnTogClickGo.SetActive(false);
            communBtnTogClickGo.SetActive(false);
            shopBtnTogClickGo.SetActive(false);
            if (index == 1)
            {
                battleBtnClickGo.SetActive(true);
            }
            else if (index == 2)
            {
                collBtnTogClickGo.SetActive(true);
            }
            else if (index == 3)
            {
                communBtnTogClickGo.SetActive(true);
            }
            else if (index == 4)
            {
                shopBtnTogClickGo.SetActive(true);
            }
            else
            {
                battleBtnClickGo.SetActive(true);
            }
        }

        /// <summary>
        /// 设置字典内容
        /// </summary>
        /// <param name="str"></param>
        /// <param name="ac"></param>
        public void SetReAcListDic(string str, Action<bool> ac)
        {
            // Moves every entry into a temporary map, then adds str first and re-adds the old
            // entries in their previous order. After this, enumeration puts the new entry first,
            // so back and CloseAllSecondView remove it last.
            Dictionary<string, Action<bool>> dic = new Dictionary<string, Action<bool>>();
            int num = reAcList.Count;
            for (int i = 0; i < num; i++)
            {
                dic.Add(reAcList.First().Key, reAcList.First().Value);
                reAcList.Remove(reAcList.First().Key);
            }
            reAcList.Clear();
            reAcList.Add(str, ac);
            for (int i = 0; i < num; i++)
            {
                reAcList.Add(dic.First().Key, dic.First().Value);
                dic.Remove(dic.First().Key);
            }
            dic.Clear();
        }

        public void SetClickButtonData(int index)
        {
            Debug.Log("+++++++++++++++++SetClickButtonData+++++++++++++++++++++++");
            // SetButtonData writes changeIndex too. The extra step here is closing the hall's
            // second popup.
            changeIndex = index;
            SetButtonData(index);
            MainHallPanelController.Instance.CloseSecondPopup();
        }

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            // Sets Instance before Init, because the click handlers and title updates reach the
            // view through Instance.
            Instance = this;
            Init();
        }

        protected override void OnDisable()
        {
            base.OnDisable();
        }

        protected override void OnDestroy()
        {
            time1.Reset(1.0f);
            time1.Stop();
            base.OnDestroy();
        }
    }
}
