/*
 * Runs the task list panel, which slides down when the pointer enters while it is closed and
 * slides back up shortly after the pointer leaves. On enable it registers itself as Instance,
 * loads and parents the prefab, looks up widgets, adds listeners and hover triggers, and parks the
 * list 900 units above its resting position. SetListData fills the three top bars and sizes a pool
 * of TaskCell rows, and RefreshTaskDetail later repaints those rows. Slides share one DOTween
 * sequence, and the delayed close shares one coroutine handle.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Zero;
using BrinoVex;
using DG.Tweening;
using GalneDor;

/// <summary>
/// 任务总页面
/// </summary>
public class TaskListPanelView : AView
{
    /// <summary>
    /// Set on every OnEnable, so it points at the most recently enabled panel.
    /// </summary>
    public static TaskListPanelView Instance;
    #region UI组件
    public RectTransform listRect;
    
    public Text oneNameTxt;
    public Slider oneSlider;
    public Text oneSliderTxt;
    public Button oneDetailBtn;
    public Button oneReceiveBtn;

    public Text tweNameTxt;
    public Slider tweSlider;
    public Text tweSliderTxt;
    public Button tweDetailBtn;
    public Button tweReceiveBtn;

    public Text threeNameTxt;
    public Slider threeSlider;
    public Text threeSliderTxt;

    public GameObject taskContentGo;
    public GameObject taskcellGo;

    EventTrigger eventTrigger;
    Coroutine showViewCor;
    #endregion
    #region public 数据
    /// <summary>
    /// Resting anchored position of the list, captured in ElementInit before the list is moved
    /// off-screen; both slide tweens aim at it or at 900 above it.
    /// </summary>
    public Vector2 ListInitVec;
    public Lorlania.GetTaskList TaskListData;
    public List<TaskCell> taskcellList = new List<TaskCell>();

    /// <summary>
    /// True once a slide-up has started; PointerEnter only slides the panel down while it is set.
    /// </summary>
    public bool isClose=false;
    #endregion
    Sequence quenAni;
    #region 生命周期函数
    protected override void OnEnable()
    {
        base.OnEnable();
        Instance = this;
        LoadResources();
        FindElement();
        ElementInit();
    }
    #endregion
    #region 加载资源
    public override void LoadResources()
    {
        base.LoadResources();
        Debug.Log("+++++++++++++++++++++TaskListPanelView:LoadResources+++++++++++++++++++++");
        var ob = Zero.ResMgr.Ins.Load<GameObject>("ui_prefab/taskprefab.ab", "TaskListPanel.prefab");
        GameObject.Instantiate(ob);
        this.SetParent(GalneDor.UIPanelMgr.Ins.gameObject);
    }
    #endregion
    #region 组件查询
    public void FindElement()
    {
        listRect = FindChild("listBg").GetComponent<RectTransform>();
        oneNameTxt = FindChild<Text>("listBg/topbg/newbieTaskBg/Text");
        oneSlider = FindChild<Slider>("listBg/topbg/newbieTaskBg/Slider");
        oneSliderTxt = FindChild<Text>("listBg/topbg/newbieTaskBg/Slider/num");
        oneDetailBtn = FindChild<Button>("listBg/topbg/newbieTaskBg/detailBtn");
        oneReceiveBtn = FindChild<Button>("listBg/topbg/newbieTaskBg/receiveBtn");

        tweNameTxt = FindChild<Text>("listBg/topbg/valiantWritBg/Text");
        tweSlider = FindChild<Slider>("listBg/topbg/valiantWritBg/Slider");
        tweSliderTxt = FindChild<Text>("listBg/topbg/valiantWritBg/Slider/num");
        tweDetailBtn = FindChild<Button>("listBg/topbg/valiantWritBg/detailBtn");
        tweReceiveBtn = FindChild<Button>("listBg/topbg/valiantWritBg/receiveBtn");

        threeNameTxt = FindChild<Text>("listBg/topbg/dailyTaskBg/Text");
        threeSlider = FindChild<Slider>("listBg/topbg/dailyTaskBg/Slider");
        threeSliderTxt = FindChild<Text>("listBg/topbg/dailyTaskBg/Slider/num");

        taskContentGo = FindChild("listBg/bottombg/Scroll View/Viewport/Content");
        taskcellGo = FindChild("listBg/bottombg/taskcell");

        // The receive buttons for the top two bars start hidden, and no code in this class shows
        // them.
        oneReceiveBtn.gameObject.SetActive(false);
        tweReceiveBtn.gameObject.SetActive(false);
    }
    #endregion
    #region 初始化UI
    public void ElementInit()
    {
        StartAddEventTrigger();
        oneDetailBtn.onClick.AddListener(delegate ()
        {
            return;
        });
        oneReceiveBtn.onClick.AddListener(delegate ()
        {
            return;
        });
        tweDetailBtn.onClick.AddListener(delegate ()
        {
            MainHallPanelController.Instance.OpenVWInTaskView();
            return;
        });
        tweReceiveBtn.onClick.AddListener(delegate ()
        {
            return;
        });
        // The resting position must be read before the offset is applied, or the tweens would
        // treat the parked position as home.
        ListInitVec = new Vector2(listRect.anchoredPosition.x, listRect.anchoredPosition.y);
        listRect.anchoredPosition = new Vector2(ListInitVec.x, ListInitVec.y + 900);
    }
    public void StartAddEventTrigger()
    {
        eventTrigger = listRect.gameObject.AddComponent<EventTrigger>();
        EventTrigger.Entry entry = new EventTrigger.Entry();
        entry.eventID = EventTriggerType.PointerEnter;
        // Entering cancels a pending delayed close, so leaving and coming back within 0.2 seconds
        // keeps the panel down.
        entry.callback.AddListener((data) =>
        {
            if (showViewCor != null)
            {
                StopCoroutine(showViewCor);
            }
            if (isClose)
            {
                StartDownAniView();
            }
            return;
        });
        eventTrigger.triggers.Add(entry);
        EventTrigger.Entry entry1 = new EventTrigger.Entry();
        entry1.eventID = EventTriggerType.PointerExit;
        entry1.callback.AddListener((data) =>
        {
            StartCloseAni();
            return;
        });
        eventTrigger.triggers.Add(entry1);
    }
    #endregion


    #region 数据相关
    /// <summary>
    /// canChange is true only when RefreshCount is above zero, and every row gets the same value.
    /// </summary>
    public void SetListData(Lorlania.GetTaskList taskList)
    {
        TaskListData = taskList;
        bool canChange = false;
        if (taskList.RefreshCount > 0)
        {
            canChange = true;
        }
        else
        {
            canChange = false;
        }
        for (int i = 0; i < taskList.TaskStatistics.Count; i++)
        {
            var item = taskList.TaskStatistics[i];
            // Statistics types 1, 2 and 3 feed the three top bars, and other types are ignored;
            // FinshCount 3 of SumCount 5 shows "3/5" and a value of 0.6.
            switch (item.Type)
            {
                case 1:
                    oneSliderTxt.text = item.FinshCount + "/"+item.SumCount;
                    oneSlider.value = (float)item.FinshCount / (float)item.SumCount;
                    break;
                case 2:
                    tweSliderTxt.text = item.FinshCount + "/" + item.SumCount;
                    tweSlider.value = (float)item.FinshCount / (float)item.SumCount;
                    break;
                case 3:
                    threeSliderTxt.text = item.FinshCount + "/" + item.SumCount;
                    threeSlider.value = (float)item.FinshCount / (float)item.SumCount;
                    break;
            }
        }
        // All pooled rows are hidden, then rows are created only when the pool is short. With 4
        // rows and 6 details, two are created and all six shown; with 6 rows and 3 details, the
        // last three stay hidden.
        int max = taskList.TaskDetails.Count;
        for (int i = 0; i < taskcellList.Count; i++)
        {
            taskcellList[i].IsShow = false;
        }
        for (int i = 0; i < max; i++)
        {
            if (i >= taskcellList.Count)
            {
                CreateTaskItem();
            }
            taskcellList[i].SetTaskData(i, taskList.TaskDetails[i], canChange, TaskPanelController.Instance.SendRefreshDailyMessage, TaskPanelController.Instance.SendReveiveTaskMessage);
            taskcellList[i].IsShow = true;
        }
    }
    public void CreateTaskItem()
    {
        // Each row is a clone of the taskcellGo template placed under the scroll content; its pool
        // index equals its index in TaskDetails.
        TaskCell taskItem = CreatElementWithGameObject<TaskCell>(GameObject.Instantiate(taskcellGo));
        taskItem.SetParent(taskContentGo);
        taskcellList.Add(taskItem);
    }
    /// <summary>
    /// Repaints from the stored TaskListData without creating rows or touching the top bars, so it
    /// relies on SetListData having sized the pool; details beyond the pool are not shown.
    /// </summary>
    public void RefreshTaskDetail()
    {
        bool canChange = false;
        if (TaskListData.RefreshCount > 0)
        {
            canChange = true;
        }
        else
        {
            canChange = false;
        }
        for (int i = 0; i < taskcellList.Count; i++)
        {
            if (i < TaskListData.TaskDetails.Count)
            {
                taskcellList[i].UpDateTask(i, TaskListData.TaskDetails[i], canChange);
            }
            else
            {
                taskcellList[i].IsShow = false;
            }
        }
    }
    #endregion

    #region 界面和动效操控
    public void CloseCoroutionAni()
    {
        if (showViewCor != null)
        {
            StopCoroutine(showViewCor);
        }
    }
    public void StartCloseAni()
    {
        if (showViewCor != null)
        {
            StopCoroutine(showViewCor);
        }
        showViewCor = StartCoroutine(CloseViewIEnum());
    }
    /// <summary>
    /// The 0.2 second wait is the window in which PointerEnter can still cancel the close.
    /// </summary>
    public System.Collections.IEnumerator CloseViewIEnum()
    {
        yield return new WaitForSeconds(0.2f);
        StartUpAniView();
    }
    public void StartDownAniView()
    {
        // Kill(false) stops the running slide without jumping it to its end, so the new tween
        // starts from wherever the list currently is.
        if (quenAni != null)
        {
            quenAni.Kill(false);
        }
        quenAni = DOTween.Sequence();
        // IsShow is set before the tween so the panel is visible while it slides in.
        IsShow = true;
        isClose = false;
        quenAni.Join(listRect.DOAnchorPosY(ListInitVec.y, 0.5f).SetEase(Ease.InOutQuart));
        quenAni.Play();
    }
    public void StartUpAniView()
    {
        if (quenAni != null)
        {
            quenAni.Kill(false);
        }
        quenAni = DOTween.Sequence();
        isClose = true;
        quenAni.Join(listRect.DOAnchorPosY(ListInitVec.y + 900, 0.5f).SetEase(Ease.InOutQuart));
        // Appended after the joined tween, so the panel is hidden only once it has finished
        // sliding up; killing the sequence first skips this callback.
        quenAni.AppendCallback(() =>
        {
            IsShow = false;
            return;
        });
        quenAni.Play();
    }
    #endregion

    #region 销毁相关
    public override void OnDestroyGO()
    {
        IsNeedUpdate = false;
        base.OnDestroyGO();
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
    #endregion
}
