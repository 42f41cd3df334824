/*
 * Builds a full-screen panel from a prefab in an asset bundle, slides it down into view and back
 * up, and switches its left-hand sub-views between numbered selection states. OnEnable runs
 * LoadResources, FindElement and ElementInit in that order. The fields FindElement resolves are
 * therefore ready when ElementInit wires the buttons and reads panelRect's resting position.
 * SetListData stores a task list, selects state 4 and fills a reusable pool of TaskCell_phone
 * cells. RefreshTaskDetail later updates those same cells from the stored list. Paired show/hide
 * methods share one DOTween sequence field each, and every method kills any running sequence
 * before it builds a new one.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Lorlania;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;

public class NewTaskInventoryPanel : AView
{
    /// <summary>
    /// Holds the most recently enabled panel, because OnEnable assigns it each time.
    /// </summary>
    public static NewTaskInventoryPanel Instance = null;
    public RectTransform panelRect;
    public CanvasGroup aniBgCanvas;


    public Button backBtn;

    // left part
    public Button qiandaoBtn;
    public GameObject qiandaoSelGo;
    public Button huodongBtn;
    public GameObject huodongSelGo;

    public Button shengyaBtn;
    public GameObject shengyaSelGo;

    public Button chengjiuBtn;
    public GameObject chengjiuSelGo;

    public Button zhanlingBtn;
    public GameObject zhanlingSelGo;

    public TextMeshProUGUI refreshTxt;


    public AchievementView achieveView;
    public TaskActivityView activityView;
    public CareerLevelView levelView;
    public TaskValiantView valiantView;



    //right part
    public GameObject taskContentGo;


    /// <summary>
    /// Pool reused across SetListData calls; cells beyond the current task count are hidden, not
    /// destroyed.
    /// </summary>
    public List<TaskCell_phone> taskcell_phoneList = new List<TaskCell_phone>();
    public List<TaskCell> taskcellList = new List<TaskCell>();

    public GameObject taskcellGo;

    //props bg
    public GameObject descptionBg;
    public Image dpBgImg;
    public Text desTitleTxt;
    public Text desDetailTxt;
    /// <summary>
    /// Five description backgrounds loaded in ElementInit and indexed 0–4 to match ReturnIndex, so
    /// ElementInit must run before either SetPropDescription overload.
    /// </summary>
    List<Sprite> dpBgList = new List<Sprite>();
    public Text rareTxt;

    public GameObject valiantLockGo;
    public Button valiantBtn;
    public Text valiantBtnTxt;



    /// <summary>
    /// Last list given to SetListData; SetRefreshTxt and RefreshTaskDetail read it, so SetListData
    /// must have run before them.
    /// </summary>
    public GetTaskList TaskListData = null;



    public Button CloseBack;

    public Text titleTxt;

    public TextMeshProUGUI leftTxt1;
    public TextMeshProUGUI leftTxt2;
    public TextMeshProUGUI leftTxt3;
    public TextMeshProUGUI leftTxt4;
    public TextMeshProUGUI leftTxt5;
    public TextMeshProUGUI leftTxt6;
    public TextMeshProUGUI leftTxt7;
    public TextMeshProUGUI leftTxt8;


    public CanvasGroup detailCardCanG;
    public GalneDor.NewCardItem cardDetailItem;

    /// <summary>
    /// Resting anchored position captured in ElementInit; the hidden position is the same x with y
    /// + 1080.
    /// </summary>
    public Vector2 taskInitVec;
    protected override void OnEnable()
    {
        base.OnEnable();
        Instance = this;
        LoadResources();
        FindElement();
        ElementInit();
    }
    public override void LoadResources()
    {
        base.LoadResources();

        Debug.Log("+++++++++++++++++++++TaskInventoryPanel:LoadResources+++++++++++++++++++++");
        // The loaded prefab is instantiated, and this view is then reparented under the UI panel
        // manager's object.
        var ps = Zero.ResMgr.Ins.Load<GameObject>("ui_prefab/taskprefab.ab", "NewTaskInventoryPanel_phone.prefab");

        GameObject.Instantiate(ps);
        this.SetParent(GalneDor.UIPanelMgr.Ins.gameObject);
    }

    /// <summary>
    /// Current left-toggle state. CleanButtonsState ignores a repeat of this value, and SetListData
    /// resets it to -1 so that its own call with 4 is always applied.
    /// </summary>
    int SelectIndex;

    /// <summary>
    /// Every path here must match the instantiated prefab hierarchy, because ElementInit and later
    /// methods use these fields directly.
    /// </summary>
    public void FindElement()
    {
        panelRect = FindChild("panelbg").GetComponent<RectTransform>();
        levelView = CreatElementWithGameObject<CareerLevelView>(FindChild("panelbg/leftpart/levelbg"));
        qiandaoBtn = FindChild<Button>("panelbg/leftpart/leftToggle/qiandao");
        qiandaoSelGo = FindChild("panelbg/leftpart/leftToggle/qiandao/Checkmark");

        huodongBtn = FindChild<Button>("panelbg/leftpart/leftToggle/huodong");
        huodongSelGo = FindChild("panelbg/leftpart/leftToggle/huodong/Checkmark");
        shengyaBtn = FindChild<Button>("panelbg/leftpart/leftToggle/shengya");
        shengyaSelGo = FindChild("panelbg/leftpart/leftToggle/shengya/Checkmark");
        chengjiuBtn = FindChild<Button>("panelbg/leftpart/leftToggle/chengjiu");
        chengjiuSelGo = FindChild("panelbg/leftpart/leftToggle/chengjiu/Checkmark");
        zhanlingBtn = FindChild<Button>("panelbg/leftpart/leftToggle/zhanling");
        zhanlingSelGo = FindChild("panelbg/leftpart/leftToggle/zhanling/Checkmark");
        refreshTxt = FindChild<TextMeshProUGUI>("panelbg/rightpart/inventoryBg/Text");


        achieveView = CreatElementWithGameObject<AchievementView>(FindChild("panelbg/leftpart/achievementView"));
        activityView = CreatElementWithGameObject<TaskActivityView>(FindChild("panelbg/leftpart/activityGo"));
        valiantView = CreatElementWithGameObject<TaskValiantView>(FindChild("panelbg/leftpart/valiantGo"));

        backBtn = FindChild<Button>("panelbg/rightpart/backBtn");

        taskcellGo = FindChild("panelbg/rightpart/inventoryBg/newtaskcell_phone");
        taskContentGo = FindChild("panelbg/rightpart/inventoryBg/Scroll View/Viewport/Content");

        descptionBg = FindChild("panelbg/leftpart/descptionBg");
        dpBgImg = FindChild<Image>("panelbg/leftpart/descptionBg");
        desTitleTxt = FindChild<Text>("panelbg/leftpart/descptionBg/title");
        desDetailTxt = FindChild<Text>("panelbg/leftpart/descptionBg/description");
        rareTxt = FindChild<Text>("panelbg/leftpart/descptionBg/rareTxt");

        valiantLockGo = FindChild("panelbg/rightpart/valiantBtn/Image");
        valiantBtn = FindChild<Button>("panelbg/rightpart/valiantBtn/Button");
        valiantBtnTxt = FindChild<Text>("panelbg/rightpart/valiantBtn/Button/Text");

        detailCardCanG = FindChild<CanvasGroup>("panelbg/cardDetailGo");

        cardDetailItem = CreatElementWithGameObject<GalneDor.NewCardItem>(FindChild("panelbg/cardDetailGo/NewCardItem"));

        CloseBack = FindChild<Button>("aniBg");
        aniBgCanvas = FindChild<CanvasGroup>("aniBg");

        titleTxt = FindChild<Text>("panelbg/rightpart/inventoryBg/Image/Text");

        // Each toggle has one label under Background and one under Checkmark, so ElementInit gives
        // both the selected and the unselected look the same word.
        leftTxt1 = FindChild<TextMeshProUGUI>("panelbg/leftpart/leftToggle/chengjiu/Background/Label");
        leftTxt2 = FindChild<TextMeshProUGUI>("panelbg/leftpart/leftToggle/chengjiu/Checkmark/Background/Label");

        leftTxt3 = FindChild<TextMeshProUGUI>("panelbg/leftpart/leftToggle/huodong/Background/Label");
        leftTxt4 = FindChild<TextMeshProUGUI>("panelbg/leftpart/leftToggle/huodong/Checkmark/Background/Label");
        leftTxt5 = FindChild<TextMeshProUGUI>("panelbg/leftpart/leftToggle/shengya/Background/Label");
        leftTxt6 = FindChild<TextMeshProUGUI>("panelbg/leftpart/leftToggle/shengya/Checkmark/Background/Label");
        leftTxt7 = FindChild<TextMeshProUGUI>("panelbg/leftpart/leftToggle/zhanling/Background/Label");
        leftTxt8 = FindChild<TextMeshProUGUI>("panelbg/leftpart/leftToggle/zhanling/Checkmark/Background/Label");



    }

    public void ElementInit()
    {
        titleTxt.text = GalneDor.GameStaticData.GetWordValue(140);

        leftTxt1.text = GalneDor.GameStaticData.GetWordValue(147);
        leftTxt2.text = GalneDor.GameStaticData.GetWordValue(147);

        leftTxt3.text = GalneDor.GameStaticData.GetWordValue(148);
        leftTxt4.text = GalneDor.GameStaticData.GetWordValue(148);

        leftTxt5.text = GalneDor.GameStaticData.GetWordValue(149);
        leftTxt6.text = GalneDor.GameStaticData.GetWordValue(149);

        leftTxt7.text = GalneDor.GameStaticData.GetWordValue(150);
        leftTxt8.text = GalneDor.GameStaticData.GetWordValue(150);

        // The valiant view opens and closes the shared card detail through these two callbacks.
        valiantView.cardDetailAc = SetCardItemDetails;
        valiantView.closeDetailAc = DetailHideAni;

        // Must be read before the offset below is applied, or the hidden position would be stored
        // as the resting one.
        taskInitVec = new Vector2(panelRect.anchoredPosition.x, panelRect.anchoredPosition.y);


        // Builds "description1Bg.png" through "description5Bg.png" in order, so list index 0 holds
        // file 1.
        for (int i = 0; i < 5; i++)
        {
            string path = "description" + (i + 1) + "Bg.png";
            Sprite sp = Zero.ResMgr.Ins.Load<Sprite>("ui_art/taskart.ab", path);
            dpBgList.Add(sp);
        }

        // Starts the panel 1080 units above rest so StartDownAniView can slide it down; for
        // example, a rest y of 0 starts at y 1080.
        panelRect.anchoredPosition = new Vector2(taskInitVec.x, taskInitVec.y + 1080);
        qiandaoBtn.onClick.AddListener(delegate
        {
            CleanButtonsState(1);
        });

        huodongBtn.onClick.AddListener(delegate
        {

            CleanButtonsState(2);
        });
        shengyaBtn.onClick.AddListener(delegate
        {

            CleanButtonsState(3);
        });
        chengjiuBtn.onClick.AddListener(delegate
        {

            CleanButtonsState(4);
        });
        zhanlingBtn.onClick.AddListener(delegate
        {
            return;
        });
        valiantBtn.onClick.AddListener(delegate
        {
            GalneDor.MainHallPanelController.Instance.OpenVWInTaskView();
        });





        backBtn.onClick.AddListener(delegate
        {
            // Plays a sound and asks the top panel to close the second view, passing CloseTaskView
            // as its callback.
            AudioDeviceData.PalyAudioEffect("1", "3");
            GalneDor.MainTopPanelView.Instance.CloseSecondView(GalneDor.MainHallPanelController.Instance.CloseTaskView, true);
        });

        // Closes the panel the same way as backBtn, except that when isFirstGame is 14 a running
        // slide animation makes the click do nothing.
        CloseBack.onClick.AddListener(delegate
        {
            if (GalneDor.GameStaticData.isFirstGame == 14)
            {
                if (quenAni.IsPlaying())
                {
                    return;
                }
            }
            AudioDeviceData.PalyAudioEffect("1", "3");
            GalneDor.MainTopPanelView.Instance.CloseSecondView(GalneDor.MainHallPanelController.Instance.CloseTaskView, true);
        });
    }

    /// <summary>
    /// Hides all five checkmarks and all four sub-views, then turns on one checkmark for states
    /// 1–5. States 2–5 also show and initialise the matching view. Any other value leaves
    /// everything hidden. Passing the current SelectIndex returns early, so clicking an already
    /// selected toggle does not re-initialise its view.
    /// </summary>
    public void CleanButtonsState(int index)
    {
        if (SelectIndex == index)
        {
            return;
        }
        SelectIndex = index;
        qiandaoSelGo.SetActive(false);
        huodongSelGo.SetActive(false);
        shengyaSelGo.SetActive(false);
        chengjiuSelGo.SetActive(false);
        zhanlingSelGo.SetActive(false);
        CleanPartsState();

        switch (SelectIndex)
        {
            case 1:
                qiandaoSelGo.SetActive(true);
                break;
            case 2:
                huodongSelGo.SetActive(true);
                activityView.IsShow = true;
                activityView.InitActivityData();
                break;
            case 3:
                shengyaSelGo.SetActive(true);
                levelView.IsShow = true;
                levelView.SetLevelPos();
                levelView.SetInitLevelData();
                break;
            case 4:
                chengjiuSelGo.SetActive(true);
                achieveView.IsShow = true;
                achieveView.ClearData();
                achieveView.SendMessageOfAchievement();
                break;
            case 5:
                valiantView.IsShow = true;
                zhanlingSelGo.SetActive(true);

                valiantView.SetInitValiantData();
                break;
            default:
                break;
        }
    }
    public void CleanPartsState()
    {
        achieveView.IsShow = false;
        levelView.IsShow = false;
        activityView.IsShow = false;
        valiantView.IsShow = false;

    }

    /// <summary>
    /// Main entry for a new list. It resets the selection so state 4 applies, hides the card
    /// detail, sets the lock label from the end time, then hides every pooled cell and fills the
    /// first taskCount cells. For example, 3 pooled cells and 5 tasks create 2 new cells; 5 pooled
    /// cells and 3 tasks leave cells 3 and 4 hidden.
    /// </summary>
    public void SetListData(GetTaskList taskList)
    {
        TaskListData = taskList;
        SelectIndex = -1;
        detailCardCanG.gameObject.SetActive(false);
        achieveView.SetShowDataFalse();
        CleanButtonsState(4);
        // Same rule as UpdataLockState: an end time earlier than the system time shows the lock
        // image and the first label.
        if (BrinoVex.UserInfoModel.Instance.fightOrderEndtime < GalneDor.GameStaticData.SystemTime)
        {
            valiantBtnTxt.text = "解锁战令";
            valiantLockGo.SetActive(true);
        }
        else
        {
            valiantBtnTxt.text = "进入战令";
            valiantLockGo.SetActive(false);
        }

        // TaskDetails must be non-null here; an empty list leaves every pooled cell hidden.
        int taskCount = taskList.TaskDetails.Count;
        for (int i = 0; i < taskcell_phoneList.Count; i++)
        {
            taskcell_phoneList[i].IsShow = false;
        }
        for (int i = 0; i < taskcellList.Count; i++)
        {
            taskcellList[i].IsShow = false;
        }
        
        // Must follow the TaskListData assignment above, since it reads RefreshCount from that
        // list.
        SetRefreshTxt();

        for (int i = 0; i < taskCount; i++)
        {
            // Cells are appended one at a time as i grows, so the pool always holds at least i + 1
            // cells before it is indexed.
            if (i >= taskcell_phoneList.Count)
            {
                CreateTaskItem_phone();
            }
            // Each cell receives its index, its task, the shared refresh count and two
            // TaskPanelController methods as callbacks.
            taskcell_phoneList[i].SetTaskData(i, taskList.TaskDetails[i], taskList.RefreshCount, TaskPanelController.Instance.SendRefreshDailyMessage, TaskPanelController.Instance.SendReveiveTaskMessage);
            taskcell_phoneList[i].IsShow = true;

        }
    }


    /// <summary>
    /// Clones the same template as CreateTaskItem_phone, keeps the result in taskcellList and adds
    /// its event triggers.
    /// </summary>
    public void CreateTaskItem()
    {
        TaskCell ttabj = CreatElementWithGameObject<TaskCell>(GameObject.Instantiate(taskcellGo));
        ttabj.SetParent(taskContentGo);
        taskcellList.Add(ttabj);

        ttabj.StartAddEventTrigger();
    }
    /// <summary>
    /// Clones the cell template under the scroll content and appends it to the pool that
    /// SetListData fills by index.
    /// </summary>
    public void CreateTaskItem_phone()
    {
        TaskCell_phone phone = CreatElementWithGameObject<TaskCell_phone>(GameObject.Instantiate(taskcellGo));
        phone.SetParent(taskContentGo);
        taskcell_phoneList.Add(phone);
    }

    public void SetRefreshTxt()
    {
        // Appends the count to word 141; for example, a RefreshCount of 2 adds "2".
        refreshTxt.text = GalneDor.GameStaticData.GetWordValue(141) + TaskListData.RefreshCount;
    }

    /// <summary>
    /// Updates existing cells in place and never creates new ones. Cells past the task count are
    /// hidden. If the list now has more tasks than cells, the extra tasks get no cell until
    /// SetListData runs. The level and valiant views are then re-initialised.
    /// </summary>
    public void RefreshTaskDetail()
    {
        SetRefreshTxt();
        for (int i = 0; i < taskcell_phoneList.Count; i++)
        {
            if (i < TaskListData.TaskDetails.Count)
            {
                taskcell_phoneList[i].UpDateTask(i, TaskListData.TaskDetails[i], TaskListData.RefreshCount);
            }
            else
            {
                taskcell_phoneList[i].IsShow = false;
            }
        }
        levelView.SetInitLevelData();
        valiantView.SetInitValiantData();
    }

    /// <summary>
    /// Shows the description box beside a prop, with title and text in the current language. A
    /// non-empty rarity picks one of the five backgrounds and shows a rarity line. An empty rarity
    /// uses background 0 and hides that line.
    /// </summary>
    public void SetPropDescription(Vector3 propVector, GalneDor.PropItemConfig propConfig)
    {
       
        descptionBg.SetActive(true);
     
        desTitleTxt.text = GalneDor.GameStaticData.language == GalneDor.LanguageENUM.EN ? GalneDor.GameStaticData.GetPropItem(propConfig.id).TitleEN : GalneDor.GameStaticData.GetPropItem(propConfig.id).Title;
        desDetailTxt.text = GalneDor.GameStaticData.language == GalneDor.LanguageENUM.EN ? GalneDor.GameStaticData.GetPropItem(propConfig.id).DescriptEN : GalneDor.GameStaticData.GetPropItem(propConfig.id).Descript;
        if (string.IsNullOrEmpty(propConfig.reraDegree))
        {
            dpBgImg.sprite = dpBgList[0];
            rareTxt.gameObject.SetActive(false);
        }
        else
        {
            // An unrecognised rarity maps to index 0 here and leaves raText empty below, so only
            // the word 721 prefix and the colon are shown.
            int index = ReturnIndex(propConfig.reraDegree);
            dpBgImg.sprite = dpBgList[index];

            rareTxt.gameObject.SetActive(true);

            string raText = "";
            switch (propConfig.reraDegree)
            {
                case "原石":
                    raText = GalneDor.GameStaticData.GetWordValue(174);
                    break;
                case "黄铜":
                    raText = GalneDor.GameStaticData.GetWordValue(173);
                    break;
                case "铸银":
                    raText = GalneDor.GameStaticData.GetWordValue(172);
                    break;
                case "黄金":
                    raText = GalneDor.GameStaticData.GetWordValue(171);
                    break;
                case "宝钻":
                    raText = GalneDor.GameStaticData.GetWordValue(170);
                    break;

            }
            rareTxt.text = GalneDor.GameStaticData.GetWordValue(721) + "：" + raText;
        }

     
        // Places the box to the right of the prop in world space, 28 units on phone layouts and 21
        // units otherwise.
        if (GalneDor.GameStaticData.configvo.isPhoneShow == true)
        {
            descptionBg.transform.position = new Vector3(propVector.x + 28f, propVector.y, propVector.z);
        }
        else
        {
            descptionBg.transform.position = new Vector3(propVector.x + 21f, propVector.y, propVector.z);
        }
     
    }

    /// <summary>
    /// Maps the five known rarity strings to 0–4 in the same order as dpBgList; any other string
    /// returns 0.
    /// </summary>
    public int ReturnIndex(string rera)
    {
        int  index = 0;
        switch (rera)
        {
            case "原石":
                index = 0;
                break;
            case "黄铜":
                index = 1;
                break;
            case "铸银":
                index = 2;
                break;
            case "黄金":
                index = 3;
                break;
            case "宝钻":
                index = 4;
                break;
            default:
                index = 0;
                break;
        }
        return index;
    }


    /// <summary>
    /// Card-pack variant: the title comes from the current pack's name in the chosen language, the
    /// detail text is cleared, and the rarity line stays hidden over background 0.
    /// </summary>
    public void SetPropDescription(Vector3 propVector)
    {
        descptionBg.SetActive(true);
        rareTxt.gameObject.SetActive(false);
        dpBgImg.sprite = dpBgList[0];
        Debug.LogError(GalneDor.GameStaticData.nowCardPack.PackName);
        desTitleTxt.text = GalneDor.GameStaticData.language == GalneDor.LanguageENUM.EN ? GalneDor.GameStaticData.GetCardVersion_EN(GalneDor.GameStaticData.nowCardPack.PackName) : GalneDor.GameStaticData.GetCardVersion_CN(GalneDor.GameStaticData.nowCardPack.PackName);
        desDetailTxt.text = "";



        if (GalneDor.GameStaticData.configvo.isPhoneShow == true)
        {
            descptionBg.transform.position = new Vector3(propVector.x + 28f, propVector.y, propVector.z);

        }
        else
        {
            descptionBg.transform.position = new Vector3(propVector.x + 21f, propVector.y, propVector.z);
        }
    }

    public void ClosePropDes()
    {
        descptionBg.SetActive(false);
    }

    /// <summary>
    /// Applies the same lock rule as SetListData to a given end time: a time earlier than the
    /// system time locks the button.
    /// </summary>
    public void UpdataLockState(long fightOrderEndtime)
    {
        if (fightOrderEndtime < GalneDor.GameStaticData.SystemTime)
        {
            valiantBtnTxt.text = "解锁战令";
            valiantLockGo.SetActive(true);
        }
        else
        {
            valiantBtnTxt.text = "进入战令";
            valiantLockGo.SetActive(false);
        }
    }


    /// <summary>
    /// Used as valiantView's cardDetailAc: it fills the detail card, then fades it in.
    /// </summary>
    public void SetCardItemDetails(CardProperty cardData, string iconName)
    {
        cardDetailItem.SetCardBaseData(cardData, iconName);
        cardDetailItem.SetEffShowWholeOrPart(true);
        DetailShowAni();
    }

    /// <summary>
    /// Kills both detail sequences first, so a fade-out still running cannot deactivate the card
    /// after this fade-in starts. Alpha is reset to 0 so every show fades in from transparent over
    /// 0.3 s.
    /// </summary>
    public void DetailShowAni()
    {
        if (detailShowAni != null)
        {
            detailShowAni.Kill();
        }
        if (detailHideAni != null)
        {
            detailHideAni.Kill();
        }
        detailShowAni = DOTween.Sequence();
        detailCardCanG.gameObject.SetActive(true);
        detailCardCanG.alpha = 0;
        detailShowAni.Join(detailCardCanG.DOFade(1, 0.3f));
        detailShowAni.Play();
    }
    /// <summary>
    /// Fades the card to 0 over 0.3 s and deactivates it only when the fade completes. Killing the
    /// show sequence first stops it from raising alpha during the fade-out.
    /// </summary>
    public void DetailHideAni()
    {
        if (detailShowAni != null)
        {
            detailShowAni.Kill();
        }
        if (detailHideAni != null)
        {
            detailHideAni.Kill();
        }
        detailHideAni = DOTween.Sequence();
        detailHideAni.Join(detailCardCanG.DOFade(0, 0.3f));
        detailHideAni.AppendCallback(() =>
        {
            detailCardCanG.gameObject.SetActive(false);
        });
        detailHideAni.Play();
    }
    /// <summary>
    /// Each field holds at most one live sequence, because every method that reassigns one kills
    /// the old one first.
    /// </summary>
    Sequence detailShowAni;
    Sequence detailHideAni;
    Sequence quenAni;
    /// <summary>
    /// Slides the panel from its hidden offset to taskInitVec.y while fading the background in over
    /// 0.5 s. IsShow is set before the motion so the panel is visible while it moves. On completion
    /// it may open guide 16 once, which is recorded in PlayGuideDic and sent. It also runs teach
    /// step 11 when isFirstGame is 14 and lets a shown achievement view run SetDataAniAfter.
    /// </summary>
    public void StartDownAniView()
    {
        if (quenAni != null)
        {
            quenAni.Kill();
        }
        quenAni = DOTween.Sequence();
        IsShow = true;
        AudioDeviceData.PalyAudioEffect("46", "3");
        aniBgCanvas.alpha = 0;

        quenAni.Join(aniBgCanvas.DOFade(1, 0.5f));
        quenAni.Join(panelRect.DOAnchorPosY(taskInitVec.y, 0.5f).SetEase(Ease.InOutQuart));
        quenAni.AppendCallback(() =>
        {
            if (GalneDor.MainHallPanelController.Instance.ReturnTaskGuideIsShow())
            {
                if (!GalneDor.GameStaticData.PlayGuideDic.ContainsKey(16))
                {
                    if (GalneDor.GameStaticData.strpid >= 10086)
                    {
                        GalneDor.MainHallPanelController.Instance.OpenFunctionGuideView(16, null);
                        GalneDor.GameStaticData.PlayGuideDic.Add(16, 1);
                        GalneDor.LoginRegisterPanelControler.Instance.SendCompleteGuide(16);
                    }
                   
                }
                GalneDor.MainHallPanelController.Instance.CloseTaskGuide();
            }
            if (GalneDor.GameStaticData.isFirstGame == 14)
            {
                GalneDor.MainHallPanelController.Instance.NewPlayerTeach(11, 0);
            }

            if (achieveView.IsShow)
            {
                achieveView.SetDataAniAfter();
            }
        });
        quenAni.Play();
    }

    /// <summary>
    /// Reverse slide: the panel moves up by 1080 while the background fades out, and IsShow becomes
    /// false only after the motion ends. Guide 17 opens once under the same PlayGuideDic and strpid
    /// checks, with SendIsHaveEmailMessage passed as its callback.
    /// </summary>
    public void StartUpAniView()
    {
        if (quenAni != null)
        {
            quenAni.Kill();
        }
        quenAni = DOTween.Sequence();
        aniBgCanvas.alpha = 1;
        quenAni.Join(aniBgCanvas.DOFade(0, 0.5f));
        quenAni.Join(panelRect.DOAnchorPosY(taskInitVec.y + 1080, 0.5f).SetEase(Ease.InOutQuart));
        quenAni.AppendCallback(() =>
        {
            IsShow = false;
            if (!GalneDor.GameStaticData.PlayGuideDic.ContainsKey(17))
            {
                if (GalneDor.GameStaticData.strpid >= 10086)
                {
                    GalneDor.MainHallPanelController.Instance.OpenFunctionGuideView(17, GalneDor.MainHallPanelController.Instance.SendIsHaveEmailMessage);
                    GalneDor.GameStaticData.PlayGuideDic.Add(17, 1);
                    GalneDor.LoginRegisterPanelControler.Instance.SendCompleteGuide(17);
                }
               
            }
        });
        quenAni.Play();
    }


    public override void OnDestroyGO()
    {
        IsNeedUpdate = false;

        base.OnDestroyGO();

    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

    }

}
