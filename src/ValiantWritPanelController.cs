/*
 * Runs a Unity panel for a leveled reward track with weekly tasks. Enabling it loads its prefab,
 * finds child widgets by path, wires button listeners and registers network handlers.
 * InitValiantData takes the server task list and fills the free-card icons, task progress, chip
 * counts, experience bar and reward items. The reward items call back into SetPropDescription and
 * ClosePropDes to show a tooltip. Two of the network handlers act only while IsShow is true:
 * StartValiantUpAni sets it, and InitValiantData and the end of the down animation clear it.
 * InitValiantData must run before SendReveiveTaskMessage, because that method reads the task list
 * InitValiantData stores.
 */
using DG.Tweening;
using Google.Protobuf;
using GalneDor;
using LitJson;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;
using Lorlania;

/// <summary>
/// A view built on AView; it relies on that base for FindChild, SetParent,
/// CreatElementWithGameObject, IsShow and IsNeedUpdate.
/// </summary>
public class ValiantWritPanelController : AView
{
    /// <summary>
    /// Set in OnEnable, so it always refers to the most recently enabled panel.
    /// </summary>
    public static ValiantWritPanelController Instance;

    /// <summary>
    /// UI界面元素
    /// </summary>
    public RectTransform thisRect;

    public Button heroBtn;
    /// <summary>
    /// Filled by FindElement with five hero icons; index i shows WeekFreeCards[i] in
    /// InitValiantData.
    /// </summary>
    public List<Image> heroSpList = new List<Image>();

    public Image propImg;
    /// <summary>
    /// Five progress markers: slots 0 to 2 show the normal task count and slots 3 and 4 show the
    /// boss count.
    /// </summary>
    public List<GameObject> itemList = new List<GameObject>();
    public GameObject itemBgGo;
    public Button taskRecvBtn;
    public Text taskRecvTxt;
    public Button propBaseBtn;
    public GameObject taskRecedGo;
    public Text taskRecedTxt;

    public Text cardNum1;
    public Text cardNum2;
    public Text cardNum3;
    public Text fragmentNum1;
    public Text fragmentNum2;
    public Text fragmentNum3;
    public Button rdcardBtn;
    public Button yinExBtn;
    public Button jinExBtn;
    public Button zuanExBtn;

    public GameObject friendContentGo;
    public GameObject friendItemGo;
    /// <summary>
    /// Pool of friend entries. CreateFriendItem grows it and nothing removes entries, so unused
    /// ones are hidden instead.
    /// </summary>
    public List<VWFrientItem> friendItemList = new List<VWFrientItem>();

    public Image expImg;
    public Text levelTxt;
    public Text expTxt;
    public Button buyBtn;

    public ScrollRect levelScrol;
    public GameObject valiantContent;
    public GameObject rewardItemGo;

    /// <summary>
    /// One item per fight order config entry; index i holds config key i + 1, which is why
    /// SetLevelContentPos reads level - 1.
    /// </summary>
    public List<VWRewardItem> rewardItemList = new List<VWRewardItem>();

    public Button reCurrentBtn;
    public GameObject lsContentGo;
    public GameObject levelBtnGo;

    /// <summary>
    /// Five tooltip backgrounds, indexed by the values ReturnIndex returns (0 to 4).
    /// </summary>
    private List<Sprite> dpBgList = new List<Sprite>();

    public GameObject descptionBg;
    public Image dpBgImg;
    public Text desTitleTxt;
    public Text desDetailTxt;
    public Text rareTxt;

    public Button subBtn;

    public CanvasGroup AniBgCanvas;
    public GameObject ValiantBg;

    /// <summary>
    /// Task list stored by InitValiantData; SendReveiveTaskMessage scans it, so it is null until
    /// InitValiantData has run.
    /// </summary>
    private GetFightOrderTaskList fightOrderRes;
    /// <summary>
    /// Zero-based level reached by experience: fighbraroTrop divided by the experience per level.
    /// The label shows this plus one.
    /// </summary>
    public int expLevel;
    /// <summary>
    /// Next level to claim, capped at the config count. Example: with 50 levels and 4 claimed it is
    /// 5; with all 50 claimed it stays 50.
    /// </summary>
    public int currentLevel;

    protected override void OnEnable()
    {
        base.OnEnable();
        Instance = this;
        // The order matters: ElementInit attaches listeners to the widgets FindElement has just
        // looked up, so FindElement must come first. ReceiveMessage registers its handlers again
        // on each enable.
        LoadResources();
        FindElement();
        ElementInit();
        ReceiveMessage();
    }

    public override void LoadResources()
    {
        base.LoadResources();

        if (gameObject != null)
        {
            // Unity's Destroy takes effect at the end of the frame, so the rest of this method and
            // of OnEnable still run on this object.
            Destroy(gameObject);
        }

        // Loads the panel prefab from its asset bundle and clones it; SetParent then puts this
        // view under the UIPanelMgr object.
        GameObject skillHint = ResMgr.Ins.Load<GameObject>("ui_prefab/valiantpanel.ab", "ValiantWritPanel.prefab");
        Instantiate(skillHint);
        SetParent(this, UIPanelMgr.Ins.gameObject);
    }

    public void FindElement()
    {
        // All paths are relative to the view's root, so renaming or moving a node in the prefab
        // breaks the matching lookup.
        thisRect = FindChild<RectTransform>("ValiantBg");
        AniBgCanvas = FindChild<CanvasGroup>("AniBg");
        ValiantBg = FindChild("ValiantBg");
        heroBtn = FindChild<Button>("ValiantBg/topbg/left/heroBtn");
        for (int i = 0; i < 5; i++)
        {
            // Prefab children are numbered from 1, so i = 0 resolves to herobg1.
            string path = "ValiantBg/topbg/left/heroBg/herobg" + (i + 1) + "/heroIcon";
            Image heroImg = FindChild<Image>(path);
            heroSpList.Add(heroImg);
        }
        propImg = FindChild<Image>("ValiantBg/topbg/middle/midtop/propbase/propImg");
        itemBgGo = FindChild("ValiantBg/topbg/middle/midtop/itemBg");
        for (int i = 0; i < 5; i++)
        {
            string path1 = "ValiantBg/topbg/middle/midtop/itemBg/item" + (i + 1) + "/winbg";
            GameObject itemGo = FindChild(path1);
            itemList.Add(itemGo);
        }
        taskRecvBtn = FindChild<Button>("ValiantBg/topbg/middle/midtop/taskRcBtn");
        taskRecvTxt = FindChild<Text>("ValiantBg/topbg/middle/midtop/taskRcBtn/Text");
        taskRecedGo = FindChild("ValiantBg/topbg/middle/midtop/taskRced");
        taskRecedTxt = FindChild<Text>("ValiantBg/topbg/middle/midtop/taskRced/Text");
        propBaseBtn = FindChild<Button>("ValiantBg/topbg/middle/midtop/propbase");

        cardNum1 = FindChild<Text>("ValiantBg/topbg/middle/midbot/rdcard1/numBg/numTxt");
        cardNum2 = FindChild<Text>("ValiantBg/topbg/middle/midbot/rdcard2/numBg/numTxt");
        cardNum3 = FindChild<Text>("ValiantBg/topbg/middle/midbot/rdcard3/numBg/numTxt");
        fragmentNum1 = FindChild<Text>("ValiantBg/topbg/middle/midbot/rdcard1/Text");
        fragmentNum2 = FindChild<Text>("ValiantBg/topbg/middle/midbot/rdcard2/Text");
        fragmentNum3 = FindChild<Text>("ValiantBg/topbg/middle/midbot/rdcard3/Text");
        // This button is the whole bottom-middle container, so a click anywhere on it opens the
        // same exchange view as the three exchange buttons.
        rdcardBtn = FindChild<Button>("ValiantBg/topbg/middle/midbot");
        yinExBtn = FindChild<Button>("ValiantBg/topbg/middle/midbot/rdcard1/exchangeBtn");
        jinExBtn = FindChild<Button>("ValiantBg/topbg/middle/midbot/rdcard2/exchangeBtn");
        zuanExBtn = FindChild<Button>("ValiantBg/topbg/middle/midbot/rdcard3/exchangeBtn");

        friendContentGo = FindChild("ValiantBg/topbg/right/Image/Scroll View/Viewport/Content");
        friendItemGo = FindChild("ValiantBg/topbg/right/friendItem");

        expImg = FindChild<Image>("ValiantBg/bottombg/bg/expbg/expImg");
        levelTxt = FindChild<Text>("ValiantBg/bottombg/bg/levelTxt");
        expTxt = FindChild<Text>("ValiantBg/bottombg/bg/expTxt");
        buyBtn = FindChild<Button>("ValiantBg/bottombg/bg/buyBtn");

        levelScrol = FindChild<ScrollRect>("ValiantBg/bottombg/bg/Scroll View");
        valiantContent = FindChild("ValiantBg/bottombg/bg/Scroll View/Viewport/Content");
        rewardItemGo = FindChild("ValiantBg/bottombg/bg/rewardItemBg");
        reCurrentBtn = FindChild<Button>("ValiantBg/bottombg/bg/reCutBtn");
        lsContentGo = FindChild("ValiantBg/bottombg/bg/levelBtnBg/Viewport/Content");
        levelBtnGo = FindChild("ValiantBg/bottombg/bg/levelBtn");

        subBtn = FindChild<Button>("ValiantBg/bottombg/bg/subBtn");

        descptionBg = FindChild("ValiantBg/descptionBg");
        // Same node as descptionBg; its Image takes the rarity background chosen in
        // SetPropDescription.
        dpBgImg = FindChild<Image>("ValiantBg/descptionBg");
        desTitleTxt = FindChild<Text>("ValiantBg/descptionBg/title");
        desDetailTxt = FindChild<Text>("ValiantBg/descptionBg/description");
        rareTxt = FindChild<Text>("ValiantBg/descptionBg/rareTxt");
    }

    public void ElementInit()
    {
        for (int i = 0; i < 5; i++)
        {
            // Loads description1Bg to description5Bg in that order, so list index k matches
            // ReturnIndex value k.
            string spName = "description" + (i + 1) + "Bg.png";

            Sprite sp = ResMgr.Ins.Load<Sprite>("ui_art/taskart.ab", spName);

            dpBgList.Add(sp);
        }

        heroBtn.onClick.AddListener(() =>
        {
            // Each listener plays the same click sound before it acts.
            AudioDeviceData.PalyAudioEffect("1", "3");
            OpenFreeCardView();
        });

        taskRecvBtn.onClick.AddListener(() =>
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            SendReveiveTaskMessage();
        });

        propBaseBtn.onClick.AddListener(() =>
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            MainHallPanelController.Instance.OpenTaskInventoryViewForValiantView();
        });

        rdcardBtn.onClick.AddListener(() =>
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            MainHallPanelController.Instance.OpenExchangeView();
        });

        yinExBtn.onClick.AddListener(() =>
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            MainHallPanelController.Instance.OpenExchangeView();
        });

        jinExBtn.onClick.AddListener(() =>
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            MainHallPanelController.Instance.OpenExchangeView();
        });

        zuanExBtn.onClick.AddListener(() =>
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            MainHallPanelController.Instance.OpenExchangeView();
        });

        buyBtn.onClick.AddListener(() =>
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            MainHallPanelController.Instance.OpenBuyLevelPgView(1, 0);
        });

        reCurrentBtn.onClick.AddListener(() =>
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            // Scrolls back to currentLevel, which InitValiantData and the user-info handler keep
            // up to date.
            SetLevelContentPos(currentLevel);
        });

        subBtn.onClick.AddListener(() =>
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            MainHallPanelController.Instance.OpenVWPopuView(2);
        });
    }
    /// <summary>
    /// 这是免费的卡片
    /// </summary>
    public void OpenFreeCardView()
    {
        MainHallPanelController.Instance.OpenFreeCardView();
    }

    public void InitValiantData(GetFightOrderTaskList fightOrderRes)
    {
        // Hides the view logically until StartValiantUpAni sets IsShow again; the reward and
        // user-info handlers ignore responses in between.
        IsShow = false;
        CloseFriendList();

        this.fightOrderRes = fightOrderRes;
        // The free-card icons show only while the system time is before the fight order end time
        // and free-card info exists; otherwise their parents are hidden.
        if (GameStaticData.SystemTime < UserInfoModel.Instance.fightOrderEndtime && GameStaticData.weekFreeCardInfo != null)
        {
            for (int i = 0; i < 5; i++)
            {
                heroSpList[i].transform.parent.gameObject.SetActive(true);
            }

            for (int i = 0; i < 5; i++)
            {
                // Offsets each icon 5 units further right than the one before it: i = 3 gives x =
                // 15.
                heroSpList[i].GetComponent<RectTransform>().anchoredPosition = new Vector2(i * 5, 0);

                // Reads the first five WeekFreeCards entries, so that list needs at least five.
                Card card = GameStaticData.GetCardBase(GameStaticData.weekFreeCardInfo.WeekFreeCards[i].Cid);

                heroSpList[i].sprite = CardDataTool.GetCardIcon<Sprite>(card.Cversion, card.Icon, 0);
            }
        }
        else
        {
            for (int i = 0; i < 5; i++)
            {
                heroSpList[i].transform.parent.gameObject.SetActive(false);
            }
        }

        for (int i = 0; i < fightOrderRes.TaskDetails.Count; i++)
        {
            TaskDetail detail = fightOrderRes.TaskDetails[i];

            TaskConfig config = GameStaticData.taskConfigDic[detail.Tid];
            // A Type 5 detail only sets the prop icon. Any other type drives the progress widgets,
            // and if several do, the last one in the list decides the final state.
            if (detail.Type == 5)
            {
                propImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/tasktypeimg.ab", config.icon + ".png");
            }
            else
            {
                Debug.Log("+++++++++++++++++ The detail FinshCount is:  " + detail.FinshCount);
                // Status 0 shows progress markers, 1 shows the receive button, 100 shows the
                // received label with one text, and any other value shows it with the other text.
                if (detail.Status == 0)
                {
                    // FinshCount packs two counts. The quotient by 10000 is the normal count and
                    // the remainder is the boss count. Example: 20001 gives 2 and 1, which turns
                    // on slots 0, 1 and 3.
                    int nowFinshCount = detail.FinshCount / 10000;
                    Debug.Log("+++++++++++++++  The detail FinshCount is:  " + nowFinshCount);
                    taskRecvBtn.gameObject.SetActive(false);
                    taskRecedGo.SetActive(false);
                    itemBgGo.SetActive(true);
                    int bossNum = detail.FinshCount % 10000;

                    for (int j = 0; j < 3; j++)
                    {
                        if (j < nowFinshCount)
                        {
                            itemList[j].SetActive(true);
                        }
                        else
                        {
                            itemList[j].SetActive(false);
                        }
                    }

                    // j - 3 maps slots 3 and 4 to boss counts 1 and 2.
                    for (int j = 3; j < 5; j++)
                    {
                        if ((j - 3) < bossNum)
                        {
                            itemList[j].SetActive(true);
                        }
                        else
                        {
                            itemList[j].SetActive(false);
                        }
                    }
                }
                else if (detail.Status == 1)
                {
                    itemBgGo.SetActive(false);
                    taskRecvBtn.gameObject.SetActive(true);
                    taskRecedGo.SetActive(false);
                }
                else if (detail.Status == 100)
                {
                    itemBgGo.SetActive(false);
                    taskRecvBtn.gameObject.SetActive(false);
                    taskRecedGo.SetActive(true);
                    taskRecedTxt.text = "奖励已领取";
                }
                else
                {
                    itemBgGo.SetActive(false);
                    taskRecvBtn.gameObject.SetActive(false);
                    taskRecedGo.SetActive(true);
                    taskRecedTxt.text = "任务已放弃";
                }

            }
        }
        Debug.Log("+++++++++The UserInfoModel.In stance.copperChip is:  " + UserInfoModel.Instance.copperChip + "  The globalKeys is:  " + GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.copper_chip_cover_card]);
        // The chip counts are strings, so int.Parse throws on non-numeric text. The quotient gives
        // whole cards and the remainder gives a fragment label. Example: copperChip "23" with a
        // threshold of 10 gives "2" and "3/10". A threshold of zero would throw on division.
        cardNum1.text = (int.Parse(UserInfoModel.Instance.copperChip) / GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.copper_chip_cover_card]).ToString();
        cardNum2.text = (int.Parse(UserInfoModel.Instance.silverChip) / GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.silver_chip_cover_card]).ToString();
        cardNum3.text = (int.Parse(UserInfoModel.Instance.goldChip) / GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.gold_chip_cover_card]).ToString();
        fragmentNum1.text = (int.Parse(UserInfoModel.Instance.copperChip) % GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.copper_chip_cover_card]) + "/" + GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.copper_chip_cover_card];
        fragmentNum2.text = (int.Parse(UserInfoModel.Instance.silverChip) % GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.silver_chip_cover_card]).ToString() + "/" + GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.silver_chip_cover_card];
        fragmentNum3.text = (int.Parse(UserInfoModel.Instance.goldChip) % GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.gold_chip_cover_card]).ToString() + "/" + GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.gold_chip_cover_card];
        // The bar shows progress within the current level. Example: fighbraroTrop 250 with 100 per
        // level gives a fill of 0.5, expLevel 2, label "3" and text "50/100".
        expImg.fillAmount = (float)(UserInfoModel.Instance.fighbraroTrop % GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.fight_order_level_exp]) / (float)GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.fight_order_level_exp];
        expLevel = UserInfoModel.Instance.fighbraroTrop / GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.fight_order_level_exp];
        levelTxt.text = (expLevel + 1).ToString();
        expTxt.text = (UserInfoModel.Instance.fighbraroTrop % GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.fight_order_level_exp]) + "/" + GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.fight_order_level_exp];

        // Compares the shown label (expLevel + 1) with the number of levels. Example: 50 levels,
        // 100 per level and fighbraroTrop 5000 give label 51, so the bar is pinned full, the label
        // becomes "50" and the text becomes "100/100".
        if (int.Parse(levelTxt.text) >= GameStaticData.fightOrderConfigDic.Count)
        {
            expImg.fillAmount = 1;
            levelTxt.text = GameStaticData.fightOrderConfigDic.Count.ToString();
            expTxt.text = GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.fight_order_level_exp] + "/" + GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.fight_order_level_exp];
        }




        if (UserInfoModel.Instance.fightOrderReceiveLevel == GameStaticData.fightOrderConfigDic.Count)
        {
            currentLevel = UserInfoModel.Instance.fightOrderReceiveLevel;
        }
        else
        {
            currentLevel = UserInfoModel.Instance.fightOrderReceiveLevel + 1;
        }


        // Reward items are built only on the first call; later calls just refresh their state
        // against expLevel.
        if (rewardItemList.Count != 0)
        {
            for (int i = 0; i < rewardItemList.Count; i++)
            {
                rewardItemList[i].UpDatePropbaseState(expLevel);
            }
        }
        else
        {
            InitValiantLevelData();
        }
    }

    public void CloseFriendList()
    {
        // Hides every entry; InitFriendData shows them again as it fills them.
        for (int i = 0; i < friendItemList.Count; i++)
        {
            friendItemList[i].IsShow = false;
        }
    }

    public void InitFriendData(GetFightOrderFriends friendInfoRes)
    {
        // Grows the pool when there are more friends than entries. Example: 3 entries and 5
        // friends create 2 more during the loop. With 5 entries and 2 friends, the last 3 are
        // hidden instead.
        if (friendInfoRes.FriendVos.Count > friendItemList.Count)
        {
            for (int i = 0; i < friendInfoRes.FriendVos.Count; i++)
            {
                if (i >= friendItemList.Count)
                {
                    // CreateFriendItem appends to the list, so index i exists right after this
                    // call.
                    CreateFriendItem();
                }
                friendItemList[i].InitFriendData(friendInfoRes.FriendVos[i]);
                friendItemList[i].IsShow = true;
            }
        }
        else
        {
            for (int i = 0; i < friendItemList.Count; i++)
            {
                if (i < friendInfoRes.FriendVos.Count)
                {
                    friendItemList[i].InitFriendData(friendInfoRes.FriendVos[i]);
                    friendItemList[i].IsShow = true;
                }
                else
                {
                    friendItemList[i].IsShow = false;
                }
            }
        }
    }

    public void SetLevelContentPos(int level)
    {
        RectTransform levelTransform = valiantContent.GetComponent<RectTransform>();
        // Forces a layout pass so the content size and item positions read below are current.
        LayoutRebuilder.ForceRebuildLayoutImmediate(levelTransform);
        // Levels 1 to 3 just reset the content's x to 0; later levels place the scrollbar based on
        // the reward item's x position.
        if (level <= 3)
        {
            levelTransform.anchoredPosition = new Vector2(0, levelTransform.sizeDelta.y);
        }
        else
        {
            float scorllWith = levelScrol.GetComponent<RectTransform>().sizeDelta.x;

            // If the space from the item to the content's end is narrower than the viewport, the
            // view scrolls fully to the end.
            if (levelTransform.sizeDelta.x - rewardItemList[level - 1].thisRect.anchoredPosition.x < scorllWith)
            {
                levelScrol.horizontalScrollbar.value = 1;
            }
            else
            {



                // Moves the target away from the item in proportion to how far the item is from
                // the middle of the content. Example: content 2000, viewport 800 and item x 600
                // give per 0.3, an offset of 800 * 0.2 = 160, ancP 440 and a scrollbar value of
                // 0.22.
                float per = rewardItemList[level - 1].thisRect.anchoredPosition.x / levelTransform.sizeDelta.x;

                float intervalForPer = 0;

                float ancP = rewardItemList[level - 1].thisRect.anchoredPosition.x;


                // At exactly 0.5 neither branch runs and the item's own position is used.
                if (per < 0.5f)
                {
                    intervalForPer = scorllWith * (0.5f - per);
                    ancP = ancP - intervalForPer;
                    if (ancP < 0)
                    {
                        ancP = 0;
                    }
                }
                else if (per > 0.5f)
                {
                    intervalForPer = scorllWith * (per - 0.5f);
                    ancP = ancP + intervalForPer;

                    // Clamps to the content width so the scrollbar value never goes above 1.
                    if (ancP > levelTransform.sizeDelta.x)
                    {
                        ancP = levelTransform.sizeDelta.x;
                    }
                }

                levelScrol.horizontalScrollbar.value = ancP / levelTransform.sizeDelta.x;
            }
        }
    }

    public void InitValiantLevelData()
    {
        // Same value InitValiantData stores in expLevel.
        int curLevel = UserInfoModel.Instance.fighbraroTrop / GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.fight_order_level_exp];
        // Config keys are read as 1 to Count, so they must be contiguous from 1 or the indexer
        // throws KeyNotFoundException.
        for (int i = 0; i < GameStaticData.fightOrderConfigDic.Count; i++)
        {
            CreateRewardItem();
            rewardItemList[i].InitRewardItem(GameStaticData.fightOrderConfigDic[i + 1], curLevel);
            // Only levels with keyLevel 1 get a shortcut button in the level strip.
            if (GameStaticData.fightOrderConfigDic[i + 1].keyLevel == 1)
            {
                // A for loop's variable is shared by every closure made in the loop, so the level
                // is copied into a local that each listener captures on its own.
                int mark = i + 1;
                GameObject levelGo = MonoBehaviour.Instantiate(levelBtnGo);
                levelGo.SetActive(true);
                levelGo.transform.SetParent(lsContentGo.transform);
                // Resets the scale after reparenting so the button keeps its template size.
                levelGo.transform.localScale = Vector3.one;
                levelGo.GetComponent<Button>().onClick.AddListener(() => {
                    AudioDeviceData.PalyAudioEffect("1", "3");
                    SetLevelContentPos(mark);
                });
                // The button's first child holds the level label.
                levelGo.transform.GetChild(0).GetComponent<Text>().text = mark.ToString();
            }
        }
    }

    public void CreateFriendItem()
    {
        // The local shadows the template field, so this. is needed to clone the template and not
        // the new object.
        GameObject friendItemGo = MonoBehaviour.Instantiate(this.friendItemGo);

        VWFrientItem item = CreatElementWithGameObject<VWFrientItem>(friendItemGo);
        item.IsShow = true;
        item.SetParent(friendContentGo);

        friendItemList.Add(item);
    }

    public void CreateRewardItem()
    {
        GameObject rewardItemGo = MonoBehaviour.Instantiate(this.rewardItemGo);

        VWRewardItem item = CreatElementWithGameObject<VWRewardItem>(rewardItemGo);
        item.SetParent(valiantContent);

        // Both callbacks are given the SetPropDescription method group; the compiler picks the
        // overload whose parameters match each delegate type.
        item.PropDesAc = SetPropDescription;
        item.BoxDesAc = SetPropDescription;
        item.closeDesAc = ClosePropDes;

        rewardItemList.Add(item);
        item.IsShow = true;
    }

    public void SetPropDescription(Vector3 propVector, PropItemConfig propConfig)
    {
        descptionBg.SetActive(true);
        desTitleTxt.text = propConfig.title;
        desDetailTxt.text = propConfig.description;
        // An empty rarity uses the first background and hides the rarity label; otherwise
        // ReturnIndex picks the background, and unknown text falls back to 0.
        if (string.IsNullOrEmpty(propConfig.reraDegree))
        {
            dpBgImg.sprite = dpBgList[0];
            rareTxt.gameObject.SetActive(false);
        }
        else
        {
            int index = ReturnIndex(propConfig.reraDegree);
            dpBgImg.sprite = dpBgList[index];
            rareTxt.gameObject.SetActive(true);
            rareTxt.text = "稀有度：" + propConfig.reraDegree;
        }

        // Puts the tooltip beside the item in world space: to its left when x is above 4.23,
        // otherwise to its right. The offset is 2 units when isPhoneShow is true and 1.5
        // otherwise. Example: x = 5 on phone gives 3.
        if (GameStaticData.configvo.isPhoneShow)
        {
            if (propVector.x > 4.23f)
            {
                descptionBg.transform.position = new Vector3(propVector.x - 2, propVector.y, propVector.z);
            }
            else
            {
                descptionBg.transform.position = new Vector3(propVector.x + 2, propVector.y, propVector.z);
            }
        }
        else
        {
            if (propVector.x > 4.23f)
            {
                descptionBg.transform.position = new Vector3(propVector.x - 1.5f, propVector.y, propVector.z);
            }
            else
            {
                descptionBg.transform.position = new Vector3(propVector.x + 1.5f, propVector.y, propVector.z);
            }
        }
    }

    /// <summary>
    /// Overload used for the card pack: it shows the current pack's name and description on the
    /// first background, without a rarity label, and places the tooltip the same way.
    /// </summary>
    public void SetPropDescription(Vector3 propVector)
    {
        descptionBg.SetActive(true);
        rareTxt.gameObject.SetActive(false);
        dpBgImg.sprite = dpBgList[0];
        desTitleTxt.text = GameStaticData.GetCardVersion_CN(GameStaticData.nowCardPack.PackName);
        desDetailTxt.text = GameStaticData.nowCardPack.Descript;

        if (GameStaticData.configvo.isPhoneShow)
        {
            if (propVector.x > 4.23f)
            {
                descptionBg.transform.position = new Vector3(propVector.x - 2, propVector.y, propVector.z);
            }
            else
            {
                descptionBg.transform.position = new Vector3(propVector.x + 2, propVector.y, propVector.z);
            }
        }
        else
        {
            if (propVector.x > 4.23f)
            {
                descptionBg.transform.position = new Vector3(propVector.x - 1.5f, propVector.y, propVector.z);
            }
            else
            {
                descptionBg.transform.position = new Vector3(propVector.x + 1.5f, propVector.y, propVector.z);
            }
        }
    }

    public void ClosePropDes()
    {
        descptionBg.SetActive(false);
    }

    /// <summary>
    /// Maps the five rarity strings to background indices 0 to 4; anything else maps to 0.
    /// </summary>
    public int ReturnIndex(string rera)
    {
        int num = 0;
        switch (rera)
        {
            case "原石":
                num = 0;
                break;
            case "黄铜":
                num = 1;
                break;
            case "铸银":
                num = 2;
                break;
            case "黄金":
                num = 3;
                break;
            case "宝钻":
                num = 4;
                break;
            default:
                num = 0;
                break;
        }
        return num;
    }

    public void SendReveiveOrderMessage(FightOrderLevelConfig fightOrderLevel)
    {
        ReceiveFightOrderLevelReward fightOrderLevelReward = new ReceiveFightOrderLevelReward();

        fightOrderLevelReward.FightOrderLevel = fightOrderLevel.level;

        // The response arrives through the handler registered in ReceiveMessage under the same
        // name.
        MainNetController.Ins.SendMessage<Lorlania.ReceiveFightOrderLevelReward>("ReceiveFightOrderLevelRewardHandler", fightOrderLevelReward, fightOrderLevelReward.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
    }

    public void SendReveiveTaskMessage()
    {
        ReceiveReward receiveReward = new ReceiveReward();

        // Uses the Id of the Type 6 detail; if there are several, the last one wins, and if there
        // are none, Tid keeps its default.
        for (int i = 0; i < fightOrderRes.TaskDetails.Count; i++)
        {
            TaskDetail detail = fightOrderRes.TaskDetails[i];
            TaskConfig config = GameStaticData.taskConfigDic[detail.Tid];

            if (detail.Type == 6)
            {
                receiveReward.Tid = detail.Id;
            }
        }
        MainNetController.Ins.SendMessage<Lorlania.ReceiveReward>("ReceiveRewardHandler", receiveReward, receiveReward.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
    }

    public void ReceiveMessage()
    {
        // The handler names match the strings the send methods pass to SendMessage, which is how
        // responses are routed here.
        MainNetController.Ins.AddMessage("ReceiveFightOrderLevelRewardHandler", (_msg) =>
        {
            // State "1" means success. The body is parsed with the protobuf parser only for
            // logging, and a popup built from word values is shown.
            if (_msg.State == "1")
            {
                Debug.Log("发送领取战令等级数据：ReceiveFightOrderLevelRewardHandler:  " + _msg.ToString());

                byte[] bodys1 = _msg.MessageBody.ToByteArray();
                System.IO.MemoryStream stream1 = new System.IO.MemoryStream(bodys1, 0, bodys1.Length);
                ReceiveFightOrderLevelRewardRes rev1 = ReceiveFightOrderLevelRewardRes.Parser.ParseFrom(stream1);
                Debug.Log("发送领取战令等级数据：ReceiveFightOrderLevelRewardHandler:  " + JsonMapper.ToJson(rev1.ToString()));

                AudioDeviceData.PalyAudioEffect("47", "3");
                PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(564), null, null, GameStaticData.GetWordValue(563));
            }
            else
            {
                Debug.Log("++++++++++++  ReceiveFightOrderLevelRewardHandler  is error +++++++++");
            }
        });

        MainNetController.Ins.AddMessage("ReceiveRewardHandler", (_msg) =>
        {
            // Responses that arrive while the view is hidden are dropped.
            if (IsShow == false)
            {
                return;
            }
            if (_msg.State == "1")
            {
                Debug.Log("发送领取数据：ReceiveRewardHandler:  " + _msg.ToString());

                byte[] bodys1 = _msg.MessageBody.ToByteArray();
                System.IO.MemoryStream stream1 = new System.IO.MemoryStream(bodys1, 0, bodys1.Length);
                ReceiveRewardRes rev1 = ReceiveRewardRes.Parser.ParseFrom(stream1);
                Debug.Log("发送领取数据：ReceiveRewardHandler:  " + JsonMapper.ToJson(rev1.ToString()));
                AudioDeviceData.PalyAudioEffect("47", "3");


                // Matches the Status 100 state set in InitValiantData.
                itemBgGo.SetActive(false);
                taskRecvBtn.gameObject.SetActive(false);
                taskRecedGo.SetActive(true);
                taskRecedTxt.text = "奖励已领取";
            }
            else
            {
                Debug.Log("++++++++++++  ReceiveRewardHandler  is error +++++++++");
            }
        });

        MainNetController.Ins.AddMessage("GetUserInfoHandler", (_msg) =>
        {
            // Acts only while the view is shown. It updates the shared UserInfoModel first, then
            // recomputes the same chip, experience and level values as InitValiantData.
            if (_msg.State == "1" && IsShow)
            {
                byte[] bodys = _msg.MessageBody.ToByteArray();
                System.IO.MemoryStream stream = new System.IO.MemoryStream(bodys, 0, bodys.Length);
                GetUserInfo rev = GetUserInfo.Parser.ParseFrom(stream);

                Debug.Log("ValiantWritPanelController请求更新玩家数据：GetUserInfoHandler:  " + JsonMapper.ToJson(rev.ToString()));

                UserInfoModel.Instance.UpDateUserDataInfo(rev);

                cardNum1.text = (int.Parse(UserInfoModel.Instance.copperChip) / GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.copper_chip_cover_card]).ToString();
                cardNum2.text = (int.Parse(UserInfoModel.Instance.silverChip) / GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.silver_chip_cover_card]).ToString();
                cardNum3.text = (int.Parse(UserInfoModel.Instance.goldChip) / GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.gold_chip_cover_card]).ToString();
                fragmentNum1.text = (int.Parse(UserInfoModel.Instance.copperChip) % GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.copper_chip_cover_card]) + "/" + GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.copper_chip_cover_card];
                fragmentNum2.text = (int.Parse(UserInfoModel.Instance.silverChip) % GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.silver_chip_cover_card]).ToString() + "/" + GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.silver_chip_cover_card];
                fragmentNum3.text = (int.Parse(UserInfoModel.Instance.goldChip) % GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.gold_chip_cover_card]).ToString() + "/" + GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.gold_chip_cover_card];
                // Keeps the previous experience level before it is overwritten, so that a level-up
                // can be detected.
                int nowLevel = expLevel;
                expImg.fillAmount = (float)(UserInfoModel.Instance.fighbraroTrop % GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.fight_order_level_exp]) / (float)GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.fight_order_level_exp];
                expLevel = UserInfoModel.Instance.fighbraroTrop / GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.fight_order_level_exp];
                levelTxt.text = (expLevel + 1).ToString();
                expTxt.text = (UserInfoModel.Instance.fighbraroTrop % GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.fight_order_level_exp]) + "/" + GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.fight_order_level_exp];

                // Shows the level-up popup only when the level rose, for example from 2 to 3.
                if(nowLevel < expLevel)
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(539), null, null, GameStaticData.GetWordValue(556));
                }

                if (int.Parse(levelTxt.text) >= GameStaticData.fightOrderConfigDic.Count)
                {
                    expImg.fillAmount = 1;
                    levelTxt.text = GameStaticData.fightOrderConfigDic.Count.ToString();
                    expTxt.text = GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.fight_order_level_exp] + "/" + GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.fight_order_level_exp];
                }

                if (UserInfoModel.Instance.fightOrderReceiveLevel == GameStaticData.fightOrderConfigDic.Count)
                {
                    currentLevel = UserInfoModel.Instance.fightOrderReceiveLevel;
                }
                else
                {
                    currentLevel = UserInfoModel.Instance.fightOrderReceiveLevel + 1;
                }

                // Refreshes the existing items; it never creates them, so before the first
                // InitValiantData there is nothing to update.
                for (int i = 0; i < rewardItemList.Count; i++)
                {
                    rewardItemList[i].UpDatePropbaseState(expLevel);
                }

            }
            else
            {
                Debug.Log("++++++++++++ValiantWritPanelController  GetUserInfoHandler  is error +++++++++");
            }
        });
    }

    public void SetGameObjectInitPos()
    {
        // Moves the panel root to y = 1080 in anchored units, away from its normal place.
        thisRect.anchoredPosition = new Vector2(0, 1080);
    }

    Sequence valiantUpQuence;

    public void StartValiantUpAni()
    {
        // Kills both sequences first so a running up or down animation cannot keep changing the
        // overlay.
        if (valiantUpQuence != null)
        {
            valiantUpQuence.Kill();
        }
        if (valiantDownQuence != null)
        {
            valiantDownQuence.Kill();
        }
        valiantUpQuence = DOTween.Sequence();
        // IsShow goes true as soon as the animation starts, not when it finishes.
        IsShow = true;
        ValiantBg.SetActive(true);
        AniBgCanvas.gameObject.SetActive(true);
        AniBgCanvas.alpha = 1;
        // The overlay fades from opaque to clear over 0.5 s with an InQuart ease, and the appended
        // callback hides it at the end.
        valiantUpQuence.Join(AniBgCanvas.DOFade(0, 0.5f).SetEase(Ease.InQuart));
        valiantUpQuence.AppendCallback(() => {
            AniBgCanvas.gameObject.SetActive(false);
        });
        valiantUpQuence.Play();
    }

    Sequence valiantDownQuence;
    public void StartValiantDownAni(bool haveac = false)
    {
        if (valiantUpQuence != null)
        {
            valiantUpQuence.Kill();
        }
        if (valiantDownQuence != null)
        {
            valiantDownQuence.Kill();
        }
        valiantDownQuence = DOTween.Sequence();

        float outTime = 0.5f;
        AniBgCanvas.gameObject.SetActive(true);
        AniBgCanvas.alpha = 0;
        // With haveac, the overlay fades in over 0.3 s, ValiantBg is hidden at 0.3 s, and the
        // overlay fades out from 0.3 s to 0.6 s. Without it, the overlay only fades in over 0.5 s.
        if (haveac)
        {
            outTime = 0.3f;
            valiantDownQuence.Join(AniBgCanvas.DOFade(1, outTime));
            valiantDownQuence.InsertCallback(outTime, () => {
                ValiantBg.SetActive(false);
            });
            valiantDownQuence.Insert(0.3f, AniBgCanvas.DOFade(0, outTime));
        }
        else
        {
            valiantDownQuence.Join(AniBgCanvas.DOFade(1, outTime));
        }

        // Runs after the last tween, at 0.6 s or 0.5 s. It hides the overlay, clears IsShow and
        // makes ValiantBg active again.
        valiantDownQuence.AppendCallback(() => {
            AniBgCanvas.gameObject.SetActive(false);
            IsShow = false;
            ValiantBg.SetActive(true);
        });
        valiantDownQuence.Play();
    }

    public override void OnDestroyGO()
    {
        // Stops updates before the base cleanup runs.
        IsNeedUpdate = false;
        base.OnDestroyGO();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
