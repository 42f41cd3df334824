/*
 * Shows a one-off "feature unlocked" panel and runs the action tied to that feature when the
 * player confirms. OnEnable loads and parents the panel prefab, then wires the confirm button.
 * InitData must be called next: it fades the panel in, looks up the feature's static data, may
 * report a save step, and instantiates the feature-specific content under the name "UnlockFun". On
 * confirm, `curdata.action` picks the behaviour: a novice fight, a nickname submission, default
 * card-group requests or tutorial steps. CloseView then fades out and clears `functionID` and
 * `IsShow` once the fade ends.
 */
using DG.Tweening;
using Google.Protobuf;

using UnityEngine;
using UnityEngine.UI;
using Lorlania;
using TMPro;
using BrinoVex;


namespace GalneDor
{
    public class FunctionUnlock : AView
    {
        //节点存储的时候需要，有别的节点在加
        private int[] saveNodeStepId = new int[] { 4, 5, 28, 31, 49, 71 };

        /// <summary>
        /// Set in OnEnable, which runs once per view, so it points at the most recently created panel.
        /// </summary>
        public static FunctionUnlock Instance;
        //确定按钮
        public Button AffirmBtn;
        //随机取名按钮
        public Button randomNameBtn;

        //当前的数据
        public GameStaticData.FunctionUnlockdata curdata;
        //功能Id    
        public int functionID = 0;

        //功能界面
        public GameObject unlockObj;

        /// <summary>
        /// Assigned in InitData from this view's own CanvasGroup, so CloseView's fade-out depends
        /// on InitData having run first.
        /// </summary>
        public CanvasGroup group;

        //动画 透明度
        private Sequence quenceShowAni;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            //加一个静态引用
            Instance = this;
            // Resources are loaded before InitElement, which then searches for the confirm button.
            LoadResources();
            InitElement();
        }

        //加载ui
        public override void LoadResources()
        {
            base.LoadResources();
            Debug.Log("+++++++++++++++++++++FunctionUnlock:LoadResources+++++++++++++++++++++");
            // The prefab comes from the asset bundle and is instantiated; SetParent then attaches
            // this view under the UI panel manager's object.
            GameObject prefab = Zero.ResMgr.Ins.Load<GameObject>("ui_prefab/functionunlock.ab", "FunctionUnLock.prefab");
            GameObject.Instantiate(prefab);
            SetParent(this, UIPanelMgr.Ins.gameObject);
        }

        //初始化控件
        public void InitElement()
        {
            //查找确定按钮
            AffirmBtn = FindChild<Button>("AffirmBtn");
            // InitElement runs once per view, from OnEnable, so the button gets one handler.
            AffirmBtn.onClick.AddListener(delegate ()
            {
                // The confirm handler re-checks that curdata's function id still resolves in the
                // static table; if it does not, nothing runs and the panel stays open.
                if (GameStaticData.GetfunctionUnlockData(curdata.functionid) != null)
                {
                    // An action value with no case, such as 9, does nothing here but still reaches
                    // CloseView below.
                    switch (curdata.action)
                    {
                        case 1:
                            // Any matchmaking is cancelled before entering novice fight 1; an open
                            // friends list is hidden and the top bar's friend-click flag is
                            // cleared so the two stay in step.
                            MainHallPanelController.Instance.topPanelView.UserCancelMatchBattle();
                            FightStaticData.ToFightScene_Novice(1, 1);
                            if (FriendsListPanelController.Instance != null && FriendsListPanelController.Instance.IsShow == true)
                            {
                                MainTopPanelView.Instance.isClickFriend = false;
                                FriendsListPanelController.Instance.IsShow = false;
                            }
                            break;
                        case 2:
                            // These paths rely on the content object being named "UnlockFun" in
                            // InitData, so they resolve only when the action-2 prefab with its
                            // input field was instantiated.
                            TMP_InputField nickInput = FindChild<TMP_InputField>("UnlockFun/InputField");
                            TextMeshProUGUI errInfo = FindChild<TextMeshProUGUI>("UnlockFun/inputerr");
                            Debug.Log(nickInput.text.Trim().Length);
                            // Trim is used only for the emptiness test; the sensitive-word check
                            // and the stored nickname both use the untrimmed text, so "  Ann "
                            // passes and is saved with its spaces.
                            if (nickInput.text.Trim().Length > 0)
                            {
                                if (!GameStaticData.IsSensitiveWord(nickInput.text))
                                {
                                    // The nickname is written to the user model before
                                    // SendUserInfoRequest is called.
                                    UserInfoModel.Instance.nickname = nickInput.text;
                                    LoginRegisterPanelControler.Instance.SendUserInfoRequest();
                                    errInfo.gameObject.SetActive(false);
                                    MainHallPanelController.Instance.NewPerform(1, 0);
                                }
                                else
                                {
                                    //敏感词提示
                                    errInfo.text = GameStaticData.GetWordValue(687);
                                    errInfo.gameObject.SetActive(true);
                                    // Returning here skips CloseView, so the panel stays open with
                                    // the error shown and the player can type again.
                                    return;
                                }
                            }
                            else
                            {
                                //昵称不能为空
                                errInfo.text = GameStaticData.GetWordValue(686);
                                errInfo.gameObject.SetActive(true);
                                // Same early return as the sensitive-word case: an empty or
                                // whitespace-only name keeps the panel open.
                                return;
                            }
                            break;
                        case 3:
                            Debug.Log("申请预组");
                            // Requests one default card group, id "1", for the current uid; the
                            // message is sent under its handler name together with its serialized
                            // bytes.
                            AddDefaultCardGroup cardGroupRequest = new AddDefaultCardGroup();
                            cardGroupRequest.Uid = UserInfoModel.Instance.uid;
                            UserCardGroup userInfocarddata = new UserCardGroup();
                            userInfocarddata.Id = "1";
                            cardGroupRequest.CardGroupIdList.Add(userInfocarddata);
                            MainNetController.Ins.SendMessage("AddDefaultCardGroupHandler", cardGroupRequest, cardGroupRequest.ToByteArray());
                            MainHallPanelController.Instance.NewPerform(2, 0);
                            break;
                        case 4:
                            MainHallPanelController.Instance.NewPlayerTeach(8, 0);
                            break;
                        case 5:
                            MainHallPanelController.Instance.NewPlayerTeach(9, 1);
                            break;
                        case 6:
                            MainHallPanelController.Instance.NewPlayerTeach(10, 0);
                            break;
                        case 7:
                            Debug.Log("进入第二关战斗引导");
                            FightStaticData.ToFightScene_Novice(2, 1);
                            if (FriendsListPanelController.Instance != null && FriendsListPanelController.Instance.IsShow == true)
                            {
                                MainTopPanelView.Instance.isClickFriend = false;
                                FriendsListPanelController.Instance.IsShow = false;
                            }
                            GameStaticData.isFirstGame=11;
                            break;
                        case 8:
                            // Bundles three default card groups, ids "2", "3" and "4", into one
                            // request, and then reports save step "86".
                            AddDefaultCardGroup cardGroupRequest2 = new AddDefaultCardGroup();
                            cardGroupRequest2.Uid = UserInfoModel.Instance.uid;
                            UserCardGroup userInfocarddata2 = new UserCardGroup();
                            userInfocarddata2.Id = "2";
                            cardGroupRequest2.CardGroupIdList.Add(userInfocarddata2);

                            // A fresh UserCardGroup is created before each Add, so the list gets
                            // three separate entries rather than one object added three times.
                            userInfocarddata2 = new UserCardGroup();
                            userInfocarddata2.Id = "3";
                            cardGroupRequest2.CardGroupIdList.Add(userInfocarddata2);

                            userInfocarddata2 = new UserCardGroup();
                            userInfocarddata2.Id = "4";
                            cardGroupRequest2.CardGroupIdList.Add(userInfocarddata2);

                            MainNetController.Ins.SendMessage("AddDefaultCardGroupHandler", cardGroupRequest2, cardGroupRequest2.ToByteArray());
                            GameStaticData.SendSaveStep("86");
                            break;

                    }
                    // CloseView only starts the fade-out; `IsShow` and `functionID` are reset when
                    // the fade completes, 0.4 s later.
                    this.CloseView();
                }
            });
        }

        //初始化数据
        public void InitData(int functionId)
        {
            //播放动画
            group = transform.GetComponent<CanvasGroup>();
            // Alpha is forced to 0 before fading to 1 over 0.4 s, so each opening fades in from
            // fully transparent.
            group.alpha = 0;
            group.DOFade(1, 0.4f);
            IsShow = true;
            //初始化
            curdata = GameStaticData.GetfunctionUnlockData(functionId);
            if (curdata != null)
            {
              
                //查找当前是否有存储节点
                CheckSaveNode(curdata.stepID);

                functionID = curdata.functionid;
                if (unlockObj != null)
                {
                    // The previous feature's content is destroyed before new content is created,
                    // so the panel is not left holding the old content object.
                    Destroy(unlockObj);
                }
                if (curdata.action == 2)
                {
                    //改名
                    GameObject prefab = Zero.ResMgr.Ins.Load<GameObject>("ui_prefab/functionunlock.ab", "UnCockFunction_" + curdata.functionid + ".prefab");
                    unlockObj = Instantiate(prefab, transform);
                    // Renamed so that the confirm handler and the lookups below can find it by the
                    // path "UnlockFun/...".
                    unlockObj.gameObject.name = "UnlockFun";
                    unlockObj.transform.Find("Text (TMP)").GetComponent<TextMeshProUGUI>().text = GameStaticData.GetWordValue(685);
                    unlockObj.transform.Find("randomNameBtn/Text (TMP)").GetComponent<TextMeshProUGUI>().text = GameStaticData.GetWordValue(684);
                    transform.Find("AffirmBtn/Text").GetComponent<Text>().text = GameStaticData.GetWordValue(16);

                    TMP_InputField nickInput = FindChild<TMP_InputField>("UnlockFun/InputField");
                    //随机取名
                    randomNameBtn = FindChild<Button>("UnlockFun/randomNameBtn");
                    // A click picks three random rows and joins columns 1, 2 and 3, each taken
                    // from its own row. Random.Range with ints excludes the upper bound, so with
                    // 50 rows it picks rows 1–49 and never row 0. The CSV is reloaded on every
                    // click.
                    randomNameBtn.onClick.AddListener(delegate ()
                    {
                        CVSController.GetInstance().loadFile(BrinoVex.ConfigMgr.Ins.ConfigsRootDir, "GameConfig/randomnick/RoleName.csv");
                        string randomValue = CVSController.GetInstance().getString(UnityEngine.Random.Range(1, CVSController.GetInstance().arrayData.Count), 1)+ CVSController.GetInstance().getString(UnityEngine.Random.Range(1, CVSController.GetInstance().arrayData.Count), 2)+ CVSController.GetInstance().getString(UnityEngine.Random.Range(1, CVSController.GetInstance().arrayData.Count), 3);
                        nickInput.text = randomValue;
                    });

                }
                else
                {
                    // On English, "_en" is appended, so function 3 loads
                    // "UnCockFunction_3_en.prefab".
                    string UncockType = curdata.functionid.ToString();
                    if (GameStaticData.language == LanguageENUM.EN)
                    {
                        UncockType += "_en";
                    }

                    GameObject prefab = Zero.ResMgr.Ins.Load<GameObject>("ui_prefab/functionunlock.ab", "UnCockFunction_" + UncockType + ".prefab");

                    unlockObj = Instantiate(prefab, transform);
                    unlockObj.gameObject.name = "UnlockFun";
                    transform.Find("AffirmBtn/Text").GetComponent<Text>().text = GameStaticData.GetWordValue(16);
                }

            }
            else
            {
                // With no static data for the id, no content is created and the panel goes
                // straight to the fade-out.
                CloseView();
            }
        }

        //查找当前是否有存储节点
        public void CheckSaveNode(string stepId)
        {
            // Each listed id is compared with the parsed stepId; the ids are distinct, so at most
            // one save is sent. For example, "28" is sent, while "27" sends nothing.
            foreach (int item in saveNodeStepId)
            {
                if (int.Parse(stepId) == item)
                {
                    GameStaticData.SendSaveStep(stepId);
                }
            }
        }
        //关闭面板
        public void CloseView()
        {
            // A new sequence is built on every call: a 0.4 s fade to 0, followed by the callback
            // that resets the panel state.
            quenceShowAni = DOTween.Sequence();
            quenceShowAni.Join(group.DOFade(0, 0.4f));
            quenceShowAni.AppendCallback(delegate ()
            {
                functionID = 0;
                IsShow = false;
            });
            quenceShowAni.Play();
          
        }
    }
}
