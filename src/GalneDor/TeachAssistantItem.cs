/*
 * Drives one tutorial dialog box: it shows a step's title, text and assistant art, and turns a tap
 * on its next button into the scripted game action that step names. UpDateView loads a step
 * record, fades the box in and stores the step's action code. TeachAct then runs that action,
 * mostly by invoking other panels' buttons or methods, and asks NewPlayerTeachPanel to advance.
 * The private canUse flag links the two: it is false while the fade-in runs and true once it ends,
 * so taps during the fade do nothing. Init must run first, because it wires the button and finds
 * the child widgets.
 */
using System.Linq;
using DG.Tweening;
using Lorlania;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;
using Object = UnityEngine.Object;


namespace GalneDor
{
    public class TeachAssistantItem : AView
    {
        public int step = 0;

        /// <summary>
        /// Copy of the last step record's assistantType, written at the end of UpDateView.
        /// </summary>
        public int assistantType = 0;

        public TextMeshProUGUI infoTile;
        public TextMeshProUGUI infoContent;
        /// <summary>
        /// Action code of the current step, matched as a string against "1" to "33" in TeachAct;
        /// null or empty means a tap only advances the step.
        /// </summary>
        public string teachAction;
        public Button teachButton;
        public Image assistant;
        public CanvasGroup group;

        /// <summary>
        /// Second set of widgets under the "behind" child, found and filled only for steps whose
        /// assistantType is above 30 and whose handPos is set.
        /// </summary>
        public TextMeshProUGUI infoTile_behind;
        public TextMeshProUGUI infoContent_behind;
        public Image assistant_behind;

        /// <summary>
        /// False from the start of each UpDateView until its fade-in ends; TeachAct returns at once
        /// while it is false.
        /// </summary>
        bool canUse;
        // Once: the teaching panel hides the assistant at its end and shows it again when it restarts.
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Init();
        }
        private Sequence quenceShowAni;

        /// <summary>
        /// Counts taps on action "31"; UpDateView sets it back to 0, so each step counts from zero.
        /// </summary>
        private int clickTimes = 0;
        public void Init()
        {
            infoTile = FindChild<TextMeshProUGUI>("infotile_bg/Text");
            infoContent = FindChild<TextMeshProUGUI>("info_bg/info");
            teachButton = FindChild<Button>("next_btn");
            assistant = FindChild<Image>("assistant");

            // Taps go through TeachAct, which applies the canUse guard.
            teachButton.onClick.AddListener(() =>
            {
                TeachAct();
            });
            // Stays hidden until UpDateView shows it for a step whose isForce is true.
            teachButton.gameObject.SetActive(false);
        }
        public void UpDateView(GameStaticData.NewPlayerTeachData data)
        {
            // Cleared before the fade starts, so a tap that arrives while the new step is still
            // fading in cannot run its action.
            canUse = false;
            quenceShowAni = DOTween.Sequence();
            // CloseView uses the group found here.
            group = transform.GetComponent<CanvasGroup>();
            quenceShowAni.Join(group.DOFade(1, 0.4f));
            quenceShowAni.AppendCallback(() =>
            {
                canUse = true;
            });
            quenceShowAni.Play();
            if (GameStaticData.language==LanguageENUM.CH)
            {
                if (infoTile != null)
                {
                    infoTile.text = data.teachTile;
                }

                if (infoContent != null)
                {
                    infoContent.text = data.teachContent;
                }
            }
            else
            {
                if (infoTile != null)
                {
                    infoTile.text = data.teachTileEN;
                }

                if (infoContent != null)
                {
                    infoContent.text = data.teachContentEN;
                }
            }

            if (teachButton != null)
            {
                // The next button is visible only on forced steps; on all other steps it stays
                // hidden.
                teachButton.gameObject.SetActive(data.isForce);
            }
            if(assistant!=null)
            {
                // The art is picked by the CH title in both languages.
                assistant.sprite = ResMgr.Ins.Load<Sprite>("ui_art/newplayerteachart.ab", data.teachTile);
                assistant.SetNativeSize();

            }

            // The behind layout is filled only when assistantType is above 30 and handPos is set;
            // otherwise its widgets are not touched.
            if (data.assistantType>30 && data.handPos != null)
            {
                //行为模式替换
                infoTile_behind = FindChild<TextMeshProUGUI>("behind/behind_infotile_bg/behind_Text");
                infoContent_behind = FindChild<TextMeshProUGUI>("behind/behind_info_bg/behind_info");
                assistant_behind = FindChild<Image>("behind/behind_assistant");
                // handPos and handPosEN are each split on '|', with part 0 as the title and part 1
                // as the content, so both strings need at least two parts. For example, "A|B"
                // gives the title A and the content B.
                string[] texts = data.handPos.Split('|');
                string[] textsEN = data.handPosEN.Split('|');
                if (GameStaticData.language==LanguageENUM.CH)
                {
                    if (infoTile_behind != null)
                    {
                        infoTile_behind.text = texts[0];
                    }

                    if (infoContent_behind != null)
                    {
                        infoContent_behind.text = texts[1];
                    }
                }
                else
                {
                    if (infoTile_behind != null)
                    {
                        infoTile_behind.text = textsEN[0];
                    }

                    if (infoContent_behind != null)
                    {
                        infoContent_behind.text = textsEN[1];
                    }
                }

               
                if (assistant_behind != null)
                {
                    // The behind art is chosen by the CH title part in both languages.
                    assistant_behind.sprite = ResMgr.Ins.Load<Sprite>("ui_art/newplayerteachart.ab", texts[0]);
                    assistant_behind.SetNativeSize();
                }
            }
            // TeachAct reads the teachAction stored here on the next allowed tap.
            clickTimes = 0;
            assistantType = data.assistantType;
            teachAction = data.teachAction;
        }

        /// <summary>
        /// Runs the current step's action and usually advances the tutorial. A null or empty
        /// teachAction only advances. A known code runs its action, most of them by calling
        /// onClick.Invoke on another panel's button so the game reacts as if the player had tapped
        /// it. A code that is not listed runs nothing and does not advance, so the tutorial stays
        /// on this step.
        /// </summary>
        public void TeachAct()
        {
            if (!canUse)
            {
                return;
            }
            if (teachAction !="" && teachAction != null)
            {
                Debug.Log("执行操作" + teachAction);
                // In most cases the action runs first and SetNextTeachStep after it. Codes "9",
                // "15", "19", "20", "21", "24", "26" and "27" advance first, "23" advances between
                // its two calls, and "6" and "14" do not call SetNextTeachStep at all.
                switch (teachAction)
                {
                    case "1":
                        {
                            //解锁建设职能
                            MainHallPanelController.Instance.UnlockFunction(1);
                            NewPlayerTeachPanel.Instance.SetNextTeachStep();
                            break;
                        }
                    case "2":
                        {
                            //解锁军事职能
                            MainHallPanelController.Instance.UnlockFunction(2);
                            NewPlayerTeachPanel.Instance.SetNextTeachStep();
                            break;
                        }
                    case "3":
                        {
                            //切换到卡牌组
                            MainMiddlePanelView.Instance.rightThreeBtn.onClick.Invoke();
                            NewPlayerTeachPanel.Instance.SetNextTeachStep();
                            break;
                        }
                    case "4":
                        {
                            //冒险  
                            AdventurePanelController.Instanse.SetTeachNodeItem();
                            NewPlayerTeachPanel.Instance.SetNextTeachStep();
                            break;
                        }
                    case "5":
                        {
                            //进入响应路线
                            AdventureBattleArea.Instance.enterBtn.onClick.Invoke();
                            NewPlayerTeachPanel.Instance.SetNextTeachStep();
                            break;
                        }
                    // Starts another tutorial sequence with NewPlayerTeach(12, 0) and does not
                    // call SetNextTeachStep.
                    case "6":
                        {
                            //弹出模板测试
                            MainHallPanelController.Instance.NewPlayerTeach(12, 0);
                            break;
                        }
                    case "7":
                        {
                            //解锁外交让看一下
                            MainHallPanelController.Instance.UnlockFunction(3);
                            NewPlayerTeachPanel.Instance.SetNextTeachStep();
                            break;
                        }
                    case "8":
                        {
                            //进入卡组
                            AdventureBattleArea.Instance.selectcardGroup.onClick.Invoke();
                            NewPlayerTeachPanel.Instance.SetNextTeachStep();

                            break;
                        }
                    case "9":
                        {
                            NewPlayerTeachPanel.Instance.SetNextTeachStep();
                            MainHallPanelController.Instance.NewPlayerTeach(11, 0);
                            break;
                        }
                    case "10":
                        {
                            //显示冒险按钮
                            MainHallPanelController.Instance.UnlockFunction(4);
                            NewPlayerTeachPanel.Instance.SetNextTeachStep();
                            break;
                        }
                    case "11":
                        {
                            //退出建设页面
                            MainTopPanelView.Instance.battleBtnTog.onClick.Invoke();
                            NewPlayerTeachPanel.Instance.SetNextTeachStep();
                            break;
                        }
                    case "12":
                        {
                            GameStaticData.isFirstGame = 12;
                            Message mes = new Message();
                            // nameof yields the plain member name "GuideOpenCardPackHandler",
                            // which is passed as a string together with an empty Message.
                            MainNetController.Ins.SendMessage(nameof(MainNetController.Ins.GuideOpenCardPackHandler),
                                mes);

                            MainBottomPanelView.Instance.saveCardBtm.onClick.Invoke();
                            NewPlayerTeachPanel.Instance.SetNextTeachStep();
                            break;
                        }
                    case "13":
                        {
                            //打开组卡页面
                            MainTopPanelView.Instance.collBtnTog.onClick.Invoke();
                            NewPlayerTeachPanel.Instance.SetNextTeachStep();
                            break;
                        }
                    // Unlike the other codes, this one closes the tutorial panel instead of
                    // advancing it, after setting isFirstGame to 15 and invoking rightTweBtn.
                    case "14":
                        {
                            GameStaticData.isFirstGame = 15;
                            MainMiddlePanelView.Instance.rightTweBtn.onClick.Invoke();
                            NewPlayerTeachPanel.Instance.CloseView();
                            break;
                        }
                    case "15":
                        {
                            //点击完成
                            NewPlayerTeachPanel.Instance.SetNextTeachStep();
                            MakeCardGroupController_phone.Instance.finishBtn.onClick.Invoke();
                            break;
                        }
                    case "16":
                        {
                            //打开任务
                            GameStaticData.isFirstGame = 14;
                            MainHallPanelController.Instance.OpenTaskInventoryViewForValiantView();
                            NewPlayerTeachPanel.Instance.SetNextTeachStep();
                            break;
                        }
                    case "17":
                        {
                            //勇士任务按钮
                            NewTaskInventoryPanel.Instance.CleanButtonsState(3);
                            NewPlayerTeachPanel.Instance.SetNextTeachStep();
                            break;
                        }
                    case "18":
                        {
                            MainTopPanelView.Instance.battleBtnTog.onClick.Invoke();
                            NewPlayerTeachPanel.Instance.SetNextTeachStep();
                            break;
                        }
                    case "19":
                        {
                            NewPlayerTeachPanel.Instance.SetNextTeachStep();
                            MainHallPanelController.Instance.UnlockFunction(7);
                            break;
                        }
                    case "20":
                        {
                            NewPlayerTeachPanel.Instance.SetNextTeachStep();
                            MainHallPanelController.Instance.UnlockFunction(8);
                            break;
                        }
                    case "21":
                        {
                            //弹出模板测试
                            NewPlayerTeachPanel.Instance.SetNextTeachStep();
                            MainHallPanelController.Instance.NewPlayerTeach(14, 0);

                            break;
                        }
                    // Runs the same steps as PerformPanel's AddAc action "1" (start the novice
                    // fight, hide the friends list if it is open, set isFirstGame to 7) and then
                    // advances the tutorial.
                    case "22":
                        {
                            FightStaticData.ToFightScene_Novice(3, 1);
                            // The friends list is closed only when its controller exists and is
                            // showing; the null check keeps this from failing when the list was
                            // never created.
                            if (FriendsListPanelController.Instance != null && FriendsListPanelController.Instance.IsShow)
                            {
                                MainTopPanelView.Instance.isClickFriend = false;
                                FriendsListPanelController.Instance.IsShow = false;
                            }
                            GameStaticData.isFirstGame = 7;
                            NewPlayerTeachPanel.Instance.SetNextTeachStep();
                            break;
                        }
                    case "23":
                        {
                            NewTaskInventoryPanel.Instance.backBtn.onClick.Invoke();
                            NewPlayerTeachPanel.Instance.SetNextTeachStep();
                            MainHallPanelController.Instance.NewPlayerTeach(15,0);
                            break;
                        }
                    case "24":
                        {
                            NewPlayerTeachPanel.Instance.SetNextTeachStep();
                            GameStaticData.SendSaveStep("86");
                            break;
                        }
                    case "25":
                        {
                            CardGroupManageController.Instance.ClickGroupButton(0);
                            NewPlayerTeachPanel.Instance.SetNextTeachStep();


                            break;
                        }
                    case "26":
                        {
                            //解锁常规解包
                            NewPlayerTeachPanel.Instance.SetNextTeachStep();
                            MainHallPanelController.Instance.UnlockFunction(5);
                            break;
                        }
                    case "27":
                        {
                            NewPlayerTeachPanel.Instance.SetNextTeachStep();
                            MainHallPanelController.Instance.NewPlayerTeach(13, 0);
                            break;
                        }
                    case "28":
                        {
                            CardGroupManageController.Instance.editBtn.onClick.Invoke();
                            NewPlayerTeachPanel.Instance.SetNextTeachStep();
                            break;
                        }
                    case "29":
                        {
                            //点击换牌
                            MakeCardGroupController_phone.Instance.ChangeColCardOrder(82);
                            MakeCardGroupController_phone.Instance.ClickBackPackCard(55,"100055");
                            NewPlayerTeachPanel.Instance.SetNextTeachStep();

                            break;
                        }
                    case "30":
                        {
                            MakeCardGroupController_phone.Instance.ClickBackPackCard(53, "100053");
                            NewPlayerTeachPanel.Instance.SetNextTeachStep();
                            break;
                        }
                    // Each tap calls ClickGroupCardOfCard with the same arguments, but the step
                    // advances only on the third tap: clickTimes goes 1, 2, 3, and only 3 passes
                    // the > 2 test. groupCardItemList must hold at least one item, because entry 0
                    // supplies the callback.
                    case "31":
                        {
                            MakeCardGroupController_phone.Instance.ClickGroupCardOfCard(39,"100039", MakeCardGroupController_phone.Instance.groupCardItemList[0].ClickGroupCardReturn);
                            clickTimes += 1;
                            if (clickTimes>2)
                            {
                                NewPlayerTeachPanel.Instance.SetNextTeachStep();
                            }
                                    break;
                        }
                    case "32":
                        {
                            MakeCardGroupController_phone.Instance.ChangeColCardOrder(84);
                            NewPlayerTeachPanel.Instance.SetNextTeachStep();
                            break;
                        }
                    case "33":
                        {
                            MakeCardGroupController_phone.Instance.ChangeGroupCardOrder(12);
                            NewPlayerTeachPanel.Instance.SetNextTeachStep();
                            break;
                        }

                }
            }
            else
            {
                // With no action code, the tap only moves the tutorial on.
                NewPlayerTeachPanel.Instance.SetNextTeachStep();
            }
        }

        /// <summary>
        /// Hides the box by alpha alone; the GameObject stays active, and the next UpDateView fades
        /// it back to 1.
        /// </summary>
        public void CloseView()
        {
            group.alpha = 0;
        }


    }
}
