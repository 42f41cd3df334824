/*
 * Runs a first-time screen where the player picks one of four faction card groups, and sends that
 * choice to the server. InitData fills CardGroupServerList from the server reply, keyed by group
 * Id. On enable, the view loads its prefab, then FindElement wires buttons and ElementInit builds
 * a PreDeckFlagController per faction card. Clicking a card toggles its group in a ListenerList;
 * when that list reaches one entry, its callback opens a confirmation panel. Confirm sends an
 * AddDefaultCardGroup message, and a success reply fades the screen out, destroys it and opens the
 * main hall. ListenerList is a List wrapper that calls one callback after each change.
 */
using DG.Tweening;
using Google.Protobuf;
using GalneDor;
using LitJson;
using Lorlania;
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

public class DefaultGroupUI : AView
{
    /// <summary>
    /// Set on every enable; the network reply handler reaches the view only through this static,
    /// not through a captured this.
    /// </summary>
    public static DefaultGroupUI Instance;
    public LoginRegisterPanelControler controller;
    public GameObject Human;
    public GameObject Undead;
    public GameObject Elf;
    public GameObject Demon;
    public Image Human_groupLight;
    public Image Undead_groupLight;
    public Image Elf_groupLight;
    public Image Demon_groupLight;
    public Button HumanSelect;
    public Button UndeadSelect;
    public Button ElfSelect;
    public Button DemonSelect;
    public Button SelectButton;
    public GameObject SelectionPanel;
    /// <summary>
    /// Shared by the fade routines: ShowFinPanel fills these from SelectionPanel, CloseFinPanel
    /// fades whatever they hold, and OnComplete refills them from the grid.
    /// </summary>
    List<Image> images = new List<Image>();
    List<TextMeshProUGUI> textMeshPros = new List<TextMeshProUGUI>();

    protected Dictionary<string, UserCardGroup> CardGroupList = new Dictionary<string, UserCardGroup>();
    /// <summary>
    /// Keyed by group Id; the faction handlers look up the fixed strings "1" to "4" here, so a
    /// faction the server did not return cannot be selected.
    /// </summary>
    protected Dictionary<string, UserCardGroup> CardGroupServerList = new Dictionary<string, UserCardGroup>();

    /// <summary>
    /// Both maps are keyed by a card's LimitCover object, so selectByGameObjectAndStr can reach the
    /// cancel button and the card controller from its single obj argument.
    /// </summary>
    private Dictionary<GameObject, GameObject> cover2CancelDic = new Dictionary<GameObject, GameObject>();
    private Dictionary<GameObject, PreDeckFlagController> cover2ControllerDic = new Dictionary<GameObject, PreDeckFlagController>();
    /// <summary>
    /// Maps a group Id to the prefab shown in the confirmation panel's Slot0.
    /// </summary>
    private Dictionary<string, GameObject> id2PrefabDic = new Dictionary<string, GameObject>();

    private Button Confirm;
    private Button Cancel;
    private GameObject Slot0;
    private GameObject Slot1;

    private Image BlackCan;
    private Image topBar;
    private TextMeshProUGUI topText;

    GameObject gridGroup;


    /// <summary>
    /// Holds the current selection; it is created in ElementInit, so the button lambdas added in
    /// FindElement depend on ElementInit having run before any click.
    /// </summary>
    ListenerList<UserCardGroup> cardGroupListener;

    /// <summary>
    /// 使用返回的牌组ID 和名称 加载数据
    /// </summary>
    /// <param name="res"></param>
    public virtual void InitData(GetDefaultGroup res)
    {
        //加载数据
        this.CardGroupServerList.Clear();
        // Add throws on a repeated Id within res.List; the Clear above makes a second call replace
        // the map rather than merge into it.
        foreach (var item in res.List)
        {

            this.CardGroupServerList.Add(item.Id, item);
        }
    }

    protected override void OnInit(object data)
    {
        base.OnInit(data);

    }

    protected override void OnEnable()
    {
        Instance = this;
        LoadResources();
        base.OnEnable();


        // FindElement must run before ElementInit, which uses the card objects, cover images and
        // SelectButton found there.
        FindElement();
        ElementInit();
    }

    public override void LoadResources()
    {
        base.LoadResources();
        GameObject newobj = ResMgr.Ins.Load<GameObject>("ui_prefab/defaultgroup.ab", "defaultgroup.prefab");
        Instantiate(newobj);
        SetParent(this, UIPanelMgr.Ins.gameObject);

        // Each key is added with Add, so a second LoadResources on the same instance would throw
        // on a duplicate key. OnEnable calls this once, when the view is made.
        id2PrefabDic.Add("1", ResMgr.Ins.Load<GameObject>("ui_prefab/defaultgroup/HumanPrefab.prefab"));
        id2PrefabDic.Add("2", ResMgr.Ins.Load<GameObject>("ui_prefab/defaultgroup/ElfPrefab.prefab"));
        id2PrefabDic.Add("3", ResMgr.Ins.Load<GameObject>("ui_prefab/defaultgroup/DemonPrefab.prefab"));
        id2PrefabDic.Add("4", ResMgr.Ins.Load<GameObject>("ui_prefab/defaultgroup/UndeadPrefab.prefab"));

    }

    public void FindElement()
    {
        Human = FindChild("GridGroup/Human/Human");
        Undead = FindChild("GridGroup/Undead/Ghost");
        Elf = FindChild("GridGroup/Elf/Elf");
        Demon = FindChild("GridGroup/Demon/Demon");

        Human.SetActive(false);

        // Each LimitCover image is the highlight shown on a selected card and also the key for
        // both cover dictionaries.
        Human_groupLight = this.FindChild<Image>("GridGroup/Human/Human/LimitCover");
        Undead_groupLight = this.FindChild<Image>("GridGroup/Undead/Ghost/LimitCover");
        Elf_groupLight = this.FindChild<Image>("GridGroup/Elf/Elf/LimitCover");
        Demon_groupLight = this.FindChild<Image>("GridGroup/Demon/Demon/LimitCover");

        SelectButton = this.FindChild<Button>("SelectButton");

        // A selected card shows its CancelButton; it calls the same toggle as the card
        // controller's button, so a second click deselects.
        HumanSelect = this.FindChild<Button>("GridGroup/Human/Human/Button/CancelButton");
        UndeadSelect = this.FindChild<Button>("GridGroup/Undead/Ghost/Button/CancelButton");
        ElfSelect = this.FindChild<Button>("GridGroup/Elf/Elf/Button/CancelButton");
        DemonSelect = this.FindChild<Button>("GridGroup/Demon/Demon/Button/CancelButton");

        Confirm = this.FindChild<Button>("SelectionPanel/RightPanel/Confirm");
        Cancel = this.FindChild<Button>("SelectionPanel/RightPanel/Cancel");
        BlackCan = this.FindChild<Image>("Black");
        BlackCan.gameObject.SetActive(false);
        Slot0 = FindChild("SelectionPanel/RightPanel/Slot0");
        Slot1 = FindChild("SelectionPanel/RightPanel/Slot1");
        topBar = this.FindChild<Image>("topPanel");
        topText = this.FindChild<TextMeshProUGUI>("topPanel/titleName");

        gridGroup = FindChild("GridGroup");

        // The request is built before CloseFinPanel runs, because CloseFinPanel calls ResetSelect,
        // which empties the selection list the message copies from.
        Confirm.onClick.AddListener(() =>
        {
            SendMessage_AddDefaultCardGroupHandler();
            CloseFinPanel();
        });
        Cancel.onClick.AddListener(() =>
        {
            CloseFinPanel();
        });


        SelectionPanel = FindChild("SelectionPanel");
        SelectionPanel.SetActive(false);

        // Faction to group Id: human "1", elf "2", demon "3", undead "4", matching the keys of
        // id2PrefabDic.
        HumanSelect.onClick.AddListener(() =>
        {
            selectByGameObjectAndStr(Human_groupLight.gameObject, "1");
        });

        UndeadSelect.onClick.AddListener(() =>
        {
            selectByGameObjectAndStr(Undead_groupLight.gameObject, "4");
        });

        ElfSelect.onClick.AddListener(() =>
        {
            selectByGameObjectAndStr(Elf_groupLight.gameObject, "2");
        });

        DemonSelect.onClick.AddListener(() =>
        {
            selectByGameObjectAndStr(Demon_groupLight.gameObject, "3");
        });

        // Add throws on a duplicate key, so FindElement can run only once per instance.
        cover2CancelDic.Add(Human_groupLight.gameObject, HumanSelect.gameObject);
        cover2CancelDic.Add(Undead_groupLight.gameObject, UndeadSelect.gameObject);
        cover2CancelDic.Add(Elf_groupLight.gameObject, ElfSelect.gameObject);
        cover2CancelDic.Add(Demon_groupLight.gameObject, DemonSelect.gameObject);

        // All cancel buttons start hidden and appear only while their card is selected.
        HumanSelect.gameObject.SetActive(false);
        UndeadSelect.gameObject.SetActive(false);
        ElfSelect.gameObject.SetActive(false);
        DemonSelect.gameObject.SetActive(false);
    }

    void selectByGameObjectAndStr(GameObject obj, string str)
    {
        // If the server list has no group for str, nothing changes. A group already selected is
        // deselected (cover faded out, cancel hidden, buy button shown, group removed); otherwise
        // the reverse happens. For example, with an empty selection, clicking the elf card adds
        // group "2", the count becomes 1, and OnCardreached2 opens the confirmation panel.
        if (CardGroupServerList.TryGetValue(str, out UserCardGroup card))
        {
            if (this.cardGroupListener.basicList.Contains(card))
            {
                CloseCover(obj);
                cover2CancelDic[obj].SetActive(false);
                cover2ControllerDic[obj].SetBuyButtonActive(true);
                cardGroupListener.RemoveElement(card);

            }
            else
            {
                ShowCover(obj);
                cover2CancelDic[obj].SetActive(true);
                cover2ControllerDic[obj].SetBuyButtonActive(false);
                cardGroupListener.AddElement(card);
            }

        }
        Debug.Log("CardGroupList.Count :" + CardGroupList.Count);
    }

    /// <summary>
    /// Remove-only version used by ResetSelect: it does nothing when the group is not selected, and
    /// it hides the cover at once instead of fading it.
    /// </summary>
    void CancelSelect(GameObject obj, string str)
    {
        if (CardGroupServerList.TryGetValue(str, out UserCardGroup card))
        {
            if (this.cardGroupListener.basicList.Contains(card))
            {
                obj.SetActive(false);
                cover2CancelDic[obj].SetActive(false);
                cover2ControllerDic[obj].SetBuyButtonActive(true);
                cardGroupListener.RemoveElement(card);
            }
        }
    }

    /// <summary>
    /// 初始化大图节点  出现开关
    /// </summary>
    public void ElementInit()
    {
        // OnCardreached2 is called after every add or remove made through the listener.
        this.cardGroupListener = new ListenerList<UserCardGroup>(OnCardreached2);
        Human_groupLight.gameObject.SetActive(false);
        Undead_groupLight.gameObject.SetActive(false);
        Elf_groupLight.gameObject.SetActive(false);
        Demon_groupLight.gameObject.SetActive(false);
        // The SelectButton lambda captures this local, so the assignment at the end of ElementInit
        // and the writes inside the lambda use the same variable.
        string str = "";
        PreDeckFlagController HumanP = this.CreateChildView<PreDeckFlagController>(Human, null);
        Debug.Log("damn");
        // Each card controller's button calls the same toggle as that card's CancelButton, with
        // the same cover and Id.
        HumanP.BindButtonAndAction(delegate
        {
            selectByGameObjectAndStr(Human_groupLight.gameObject, "1");
        });
        cover2ControllerDic.Add(Human_groupLight.gameObject, HumanP);

        PreDeckFlagController UndeadP = this.CreateChildView<PreDeckFlagController>(Undead, null);
        UndeadP.BindButtonAndAction(delegate
        {
            selectByGameObjectAndStr(Undead_groupLight.gameObject, "4");
        });
        cover2ControllerDic.Add(Undead_groupLight.gameObject, UndeadP);

        PreDeckFlagController ElfP = this.CreateChildView<PreDeckFlagController>(Elf, null);
        ElfP.BindButtonAndAction(delegate
        {
            selectByGameObjectAndStr(Elf_groupLight.gameObject, "2");
        });
        cover2ControllerDic.Add(Elf_groupLight.gameObject, ElfP);

        PreDeckFlagController DemonP = this.CreateChildView<PreDeckFlagController>(Demon, null);
        DemonP.BindButtonAndAction(delegate
        {
            selectByGameObjectAndStr(Demon_groupLight.gameObject, "3");
        });
        cover2ControllerDic.Add(Demon_groupLight.gameObject, DemonP);

        SelectButton.onClick.AddListener(() =>
        {
            Debug.Log("点击确定选择");
            Debug.Log("CardGroupList.Count :" + CardGroupList.Count);

            // Four groups list their names, appended with two spaces each, in a popup whose
            // callback sends the request; any other count shows only word 250.
            if (CardGroupList != null && CardGroupList.Count != 4)
            {
                str = GameStaticData.GetWordValue(250);
                PublicMethodUtils.Instance.SetPopupWindows(1, str);
            }
            else
            {
                str = GameStaticData.GetWordValue(251);
                foreach (var item in CardGroupList)
                {
                    str = str + "  " + item.Value.Name;
                };
                PublicMethodUtils.Instance.SetPopupWindows(1, str, SendMessage_AddDefaultCardGroupHandler);
            }
        });
        SelectButton.gameObject.SetActive(false);

        // This popup opens right away each time the view is initialised.
        str = GameStaticData.GetWordValue(252);
        PublicMethodUtils.Instance.SetPopupWindows(1, str);

        // The login panel stays hidden while this screen is up; the success handler shows it again
        // before destroying this view.
        this.controller = LoginRegisterPanelControler.Instance;
        Debug.Log("controller :"+controller);
        if (this.controller != null)
        {
            this.controller.SetActive(false);
        }
    }

    private void OnCardreached2(List<UserCardGroup> cardGroups)
    {
        // Only a count of exactly 1 opens the panel; removals also call this method, but a count
        // of 0 does nothing.
        if (cardGroups.Count == 1)
        {
            ShowFinPanel();
        }
    }

    #region Method1

    /// <summary>
    /// Shows the overlay, places the chosen prefab in Slot0 and collects the panel's graphics. A
    /// zero-length fade sets them to alpha 0; its completion activates the panel and fades
    /// everything in over 0.6 s, with the overlay only reaching 0.85.
    /// </summary>
    void ShowFinPanel()
    {
        BlackCan.gameObject.SetActive(true);
        InitSlotCard();
        images.Clear();
        images.AddRange(SelectionPanel.GetComponentsInChildren<Image>());
        textMeshPros.Clear();
        textMeshPros.AddRange(SelectionPanel.GetComponentsInChildren<TextMeshProUGUI>());
        topText.SetText("确认您的选择");

        // DOComplete finishes any tween still running on the overlay, so the new fade starts from
        // a settled state.
        BlackCan.DOComplete();
        BlackCan.DOFade(0, 0).onComplete = () =>
        {
            foreach (var image in images)
            {
                image.DOComplete();
                image.DOFade(0, 0);
            }
            foreach (var tmps in textMeshPros)
            {
                tmps.DOComplete();
                tmps.DOFade(0, 0);
            }

            SelectionPanel.SetActive(true);

            BlackCan.DOFade(0.85f, 0.6f);
            foreach (var image in images)
            {
                image.DOComplete();
                image.DOFade(1, 0.6f);
            }
            foreach (var tmps in textMeshPros)
            {
                tmps.DOComplete();
                tmps.DOFade(1, 0.6f);
            }
        };
    }
    /// <summary>
    /// The fade-out lasts 0.6 s and deactivates the overlay and panel only when it ends, then runs
    /// ac; ResetSelect runs at once, not after the fade.
    /// </summary>
    void CloseFinPanel(Action ac = null)
    {
        topText.SetText("选择一套预组");
        BlackCan.DOComplete();
        BlackCan.DOFade(0, 0.6f).onComplete = () =>
        {
            BlackCan.gameObject.SetActive(false);
            SelectionPanel.SetActive(false);
            ac?.Invoke();
        };
        foreach (var image in images)
        {
            image.DOComplete();
            image.DOFade(0, 0.6f);
        }
        foreach (var tmps in textMeshPros)
        {
            tmps.DOComplete();
            tmps.DOFade(0, 0.6f);
        }

        ResetSelect();

    }

    void InitSlotCard()
    {
        // Precondition: the selection has at least one entry, or the index throws; ShowFinPanel is
        // reached only when the count is 1.
        if (id2PrefabDic.TryGetValue(cardGroupListener.basicList[0].Id, out GameObject prefab))
        {
            Instantiate(prefab, Slot0.transform);
        }

    }
    #endregion

    #region Method2
    /// <summary>
    /// Set to "1" when the request is sent.
    /// </summary>
    public string Flag = "0";
    public void SendMessage_AddDefaultCardGroupHandler()
    {
       
        // The reply handler is registered before the send, so it is in place when the reply
        // arrives.
        Call_AddDefaultCardGroupHandler();
        AddDefaultCardGroup addDefaultCardGroup = new AddDefaultCardGroup();
        addDefaultCardGroup.Uid = UserInfoModel.Instance.uid;
        addDefaultCardGroup.CardGroupIdList.AddRange(this.cardGroupListener.basicList);
        Flag = "1";
        MainNetController.Ins.SendMessage<AddDefaultCardGroup>("AddDefaultCardGroupHandler", addDefaultCardGroup, addDefaultCardGroup.ToByteArray(), null, "");
    }

    public void Call_AddDefaultCardGroupHandler()
    {
        // Any earlier entry under this key is removed first, so AddMessage never meets an existing
        // one after repeated sends.
        if (MainNetController.Ins.protoDic.ContainsKey("AddDefaultCardGroupHandler"))
        {
            MainNetController.Ins.protoDic.Remove("AddDefaultCardGroupHandler");
        }

        MainNetController.Ins.AddMessage("AddDefaultCardGroupHandler", delegate (MessageResponse _msg)
        {
            Debug.Log("AddDefaultCardGroupHandler:  " + JsonMapper.ToJson(_msg.ToString()));
            // A State of "0" leaves the screen as it is; any other state runs the exit chain: grid
            // fade and popup, then black fade, then destroy and open the hall.
            if (_msg.State != "0")
            {

                Instance.OnComplete(delegate
                {
                    Instance.StartHideAnime(delegate
                    {
                        if (Instance.controller != null)
                        {
                            Instance.controller.SetActive(true);
                        }

                        GameObject.Destroy(Instance.gameObject);

                        GameStaticData.isFirstGame = 1;//老手引导开启

                        // The main hall's novice function is preferred; only when no hall instance
                        // exists does the login controller open the hall with argument 1.
                        if (MainHallPanelController.Instance != null)
                        {
                            MainHallPanelController.Instance.FunctionNovice();
                        } else if (LoginRegisterPanelControler.Instance != null)
                        {
                            LoginRegisterPanelControler.Instance.OpenMainHallController(1);
                        }
                    });

                });

            }
        });
    }

    /// <summary>
    /// Each CancelSelect removal calls the listener callback with a smaller count, for example 1 to
    /// 0, which opens nothing. Only the first child of each slot is destroyed; InitSlotCard adds
    /// one per ShowFinPanel.
    /// </summary>
    void ResetSelect()
    {

        Human_groupLight.gameObject.SetActive(false);
        Undead_groupLight.gameObject.SetActive(false);
        Elf_groupLight.gameObject.SetActive(false);
        Demon_groupLight.gameObject.SetActive(false);

        CancelSelect(Human_groupLight.gameObject, "1");
        CancelSelect(Undead_groupLight.gameObject, "4");
        CancelSelect(Elf_groupLight.gameObject, "2");
        CancelSelect(Demon_groupLight.gameObject, "3");


        if (Slot0.transform.childCount > 0)
        {
            GameObject.Destroy(Slot0.transform.GetChild(0).gameObject);
        }
        if (Slot1.transform.childCount > 0)
        {
            GameObject.Destroy(Slot1.transform.GetChild(0).gameObject);
        }
    }
    /// <summary>
    /// Moves the top bar up by its own height over 0.3 s while the grid graphics fade out. When the
    /// move ends, the grid is hidden and popup 253 opens, and its callback runs ac. NextNoviceLevel
    /// runs at once, not after the animation.
    /// </summary>
    public void OnComplete(Action ac = null)
    {
        images.Clear();
        images.AddRange(gridGroup.GetComponentsInChildren<Image>());
        textMeshPros.Clear();
        textMeshPros.AddRange(gridGroup.GetComponentsInChildren<TextMeshProUGUI>());

        topBar.DOComplete();
        topBar.transform.DOLocalMoveY(topBar.transform.localPosition.y + topBar.rectTransform.rect.height, 0.3f).SetEase(Ease.InOutQuart).onComplete = () =>
         {
             gridGroup.gameObject.SetActive(false);
             string str = GameStaticData.GetWordValue(253);
             PublicMethodUtils.Instance.SetPopupWindows(1, str, delegate
           {
               ac?.Invoke();
           }, null, "", 3);
         };
        foreach (var image in images)
        {
            image.DOComplete();
            image.DOFade(0, 0.3f);
        }
        foreach (var tmps in textMeshPros)
        {
            tmps.DOComplete();
            tmps.DOFade(0, 0.3f);
        }
        NoviceDataManage.NextNoviceLevel();
    }

    /// <summary>
    /// The overlay is set to alpha 0, then faded to 1 over 0.6 s; when that fade ends, this object
    /// is disabled and ac runs.
    /// </summary>
    public void StartHideAnime(Action ac)
    {
        BlackCan.gameObject.SetActive(true);
        BlackCan.DOFade(0, 0).onComplete = () =>
        {
            BlackCan.DOFade(1, 0.6f).SetEase(Ease.InOutQuart).onComplete = () =>
            {
                gameObject.SetActive(false);
                ac?.Invoke();
            };
        };
    }
    #endregion


    /// <summary>
    /// 显示遮罩
    /// </summary>
    /// <param name="obj">父节点</param>
    private void ShowCover(GameObject obj)
    {
        List<Image> images = new List<Image>();
        // Inactive images are included because the cover is still hidden when this runs; each is
        // zeroed first, and the parent is activated only in that fade's completion.
        images.AddRange(obj.GetComponentsInChildren<Image>(true));
        foreach (var Cover in images)
        {
            Cover.DOComplete();
            Cover.DOFade(0, 0.0f).onComplete = () =>
            {
                obj.gameObject.SetActive(true);
                Cover.DOFade(1, 0.2f).SetEase(Ease.InOutQuart);
            };

        }
    }

    /// <summary>
    /// 收回遮罩
    /// </summary>
    /// <param name="obj">父节点</param>
    private void CloseCover(GameObject obj)
    {
        List<Image> images = new List<Image>();
        // Only active images are collected; each fade-out completion deactivates obj, and if there
        // are none, obj stays active.
        images.AddRange(obj.GetComponentsInChildren<Image>());
        foreach (var Cover in images)
        {
            Cover.DOComplete();
            Cover.DOFade(0, 0.2f).SetEase(Ease.InOutQuart).onComplete = () =>
            {
                obj.gameObject.SetActive(false);
            };
        }
    }

    protected override void OnDisable()
    {

        base.OnDisable();

    }


    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}

/// <summary>
/// Every change made through AddElement, RemoveElement or ClearList passes the live list, not a
/// copy, to the callback; direct edits to basicList skip it.
/// </summary>
public class ListenerList<T>        // 带 回调事件 的List    T可以是任何List的数据类型
{
    public List<T> basicList = new List<T>();

    public Action<List<T>> eventAction;

    //  构造器 传递事件
    public ListenerList(Action<List<T>> newAction)
    {
        eventAction = newAction;
    }

    public void ClearList()
    {
        // The callback fires even when the list was already empty.
        basicList.Clear();
        eventAction?.Invoke(this.basicList);
    }

    //  添加事件
    public void AddAction(Action<List<T>> newAction)
    {
        // Replaces the constructor's callback; it does not add a second one.
        eventAction = newAction;
    }

    //  添加元素 并执行相应事件
    public List<T> AddElement(T newElement)
    {
        // Duplicates are accepted, and the returned list is the same instance as basicList.
        basicList.Add(newElement);
        eventAction?.Invoke(this.basicList);
        return basicList;
    }

    //  删除元素 并执行相应事件
    public bool RemoveElement(T targetElment)
    {
        // The callback fires only when an element was actually removed.
        bool temp = this.basicList.Remove(targetElment);
        if (temp)
        {
            eventAction?.Invoke(this.basicList);
            return temp;
        }
        return temp;
    }

}
