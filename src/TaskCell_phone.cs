/*
 * Drives one row of a task list. A setup call stores the row index, the task record and two index
 * callbacks, then paints the row from the task's status and from static config chosen by task
 * type. Status decides which buttons show and which sprites come from TaskPanelController. Type
 * decides whether title, icon, progress and reward come from the task table or the level table.
 * Receive and swap clicks only report cellIndex through ReceiveAc and RefreshAc; tapping the item
 * area opens the swap panel and the return button closes it.
 */
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;

public class TaskCell_phone : AView
{
    #region UI组件
    public Image bgImg;
    public Text taskTitleTxt;
    public Text taskContentTxt;
    public Image taskschedule;
    public Image taskTypeImg;
    public Button checkBtn;
    public Text checkBtnTxt;
    public Button receiveBtn;
    public Text receiveBtnTxt;
    public Button changeBtn1;
    public PropBase propBase;
    public GameObject rewardBgGo;
    public Button returnBtn;
    public Text changeTxt;
    public Button changeBtn2;
    public GameObject reveivedBgGo;
    #endregion
    /// <summary>
    /// Row position in the owner's list, and the only value passed back through RefreshAc and
    /// ReceiveAc, so it must match the index of taskDetail there.
    /// </summary>
    public int cellIndex;
    public Lorlania.TaskDetail taskDetail;
    public System.Action<int> RefreshAc;
    public System.Action<int> ReceiveAc;
    #region 生命周期函数
    /// <summary>
    /// References are looked up and listeners are added once, when the row is made: a row reused
    /// for another list is enabled again.
    /// </summary>
    protected override void OnInit(object data)
    {
        base.OnInit(data);
        FindElement();
        ElementInit();
    }
    #endregion

    #region 组件查询
    public void FindElement()
    {
        bgImg = gameObject.GetComponent<Image>();
        taskTitleTxt = FindChild<Text>("Text");
        taskContentTxt = FindChild<Text>("num");
        taskschedule = FindChild<Image>("SliderImg");
        taskTypeImg = FindChild<Image>("itemBg/tasktype");
        checkBtn = FindChild<Button>("checkBtn");
        checkBtnTxt = FindChild<Text>("checkBtn/Text");
        receiveBtn = FindChild<Button>("receiveBtn");
        receiveBtnTxt = FindChild<Text>("receiveBtn/Text");
        changeBtn1 = FindChild<Button>("itemBg");
        propBase = CreatElementWithGameObject<PropBase>(FindChild("propbase"));
        rewardBgGo = FindChild("rewardBg");
        returnBtn = FindChild<Button>("rewardBg/returnBtn");
        changeTxt = FindChild<Text>("rewardBg/changeTxt");
        changeBtn2 = FindChild<Button>("rewardBg/changeBtn");
        reveivedBgGo = FindChild("receivedBg");
    }
    #endregion

    #region 初始化UI
    /// <summary>
    /// Listeners read cellIndex and the callbacks when clicked, not when added, so later
    /// SetTaskData or UpDateTask calls retarget them without registering again.
    /// </summary>
    public void ElementInit()
    {
        checkBtn.onClick.AddListener(delegate ()
        {
            return;
        });
        receiveBtn.onClick.AddListener(delegate ()
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            ReceiveAc?.Invoke(cellIndex);
            return;
        });
        // changeBtn1 is the item area; SetTaskState disables its Button for statuses 1 and 100,
        // which blocks opening the swap panel in those states.
        changeBtn1.onClick.AddListener(delegate ()
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            rewardBgGo.SetActive(true);
            return;
        });
        returnBtn.onClick.AddListener(delegate ()
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            rewardBgGo.SetActive(false);
            return;
        });
        changeBtn2.onClick.AddListener(delegate ()
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            RefreshAc?.Invoke(cellIndex);
            return;
        });
    }
    #endregion
    #region 数据相关

    /// <summary>
    /// Besides the row data, this stores both callbacks, which UpDateTask keeps as they are; until
    /// this runs, RefreshAc and ReceiveAc are null and the ?.Invoke calls in the listeners do
    /// nothing.
    /// </summary>
    public void SetTaskData(int index, Lorlania.TaskDetail taskdetail, int changeNum, System.Action<int> ac, System.Action<int> ac1)
    {
        cellIndex = index;
        taskDetail = taskdetail;
        RefreshAc = ac;
        ReceiveAc = ac1;
        // Hiding the swap panel before repainting keeps a panel opened for the previous task from
        // showing over the new one.
        rewardBgGo.SetActive(false);
        SetTaskState(taskdetail.Status);
        InitTaskData(changeNum);
    }
    public void UpDateTask(int index, Lorlania.TaskDetail taskdetail, int changeNum)
    {
        cellIndex = index;
        taskDetail = taskdetail;
        rewardBgGo.SetActive(false);
        SetTaskState(taskdetail.Status);
        InitTaskData(changeNum);
    }
    /// <summary>
    /// Types 3, 5 and 6 read taskConfigDic and type 4 reads levelExpConfigDic, both keyed by Tid,
    /// and a Tid missing from the table throws KeyNotFoundException. A Tid of 0 returns early and
    /// so also skips the swap-count text; any other type skips straight to that text.
    /// </summary>
    public void InitTaskData(int changeNum)
    {
        if (taskDetail.Type == 3 || taskDetail.Type == 5 || taskDetail.Type == 6)
        {
            if (taskDetail.Tid == 0)
                return;
            GalneDor.TaskConfig taskCfg = GalneDor.GameStaticData.taskConfigDic[taskDetail.Tid];
            taskTypeImg.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/tasktypeimg.ab", taskCfg.icon + ".png");
            taskTitleTxt.text = taskCfg.title + "(进度：" + taskDetail.FinshCount + "/" + taskCfg.statisticCnt + ")";
            taskContentTxt.text = taskCfg.description;
            // Zero is set directly; otherwise the fill is the finished share, e.g. 2 of 5 gives
            // 0.4.
            if (taskDetail.FinshCount == 0)
            {
                taskschedule.fillAmount = 0;
            }
            else
            {
                taskschedule.fillAmount = ((float)taskDetail.FinshCount) / (float)taskCfg.statisticCnt;
            }

            if (string.IsNullOrEmpty(taskCfg.reward))
            {
                propBase.IsShow = false;
            }
            else
            {
                // Only the first comma-separated reward is shown: "101:5,102:1" gives id 101 and
                // the string "5". A non-numeric id makes int.Parse throw, and an entry without a
                // colon makes prize[1] throw.
                string[] prize = taskCfg.reward.Split(',')[0].Split(':');
                propBase.IsShow = true;
                propBase.SetPropData(int.Parse(prize[0]), prize[1]);
            }
        }
        else if (taskDetail.Type == 4)
        {
            if (taskDetail.Tid == 0)
                return;
            GalneDor.LevelExpConfig taskCfg = GalneDor.GameStaticData.levelExpConfigDic[taskDetail.Tid];
            taskTypeImg.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/tasktypeimg.ab", "iconA13" + ".png");
            taskTitleTxt.text = taskCfg.level + "级等级奖励";
            taskContentTxt.text = "";
            // Level rewards have no progress, so in this branch the bar is full and the content
            // text is empty.
            taskschedule.fillAmount = 1;
            if (taskCfg.cardPackageCount != 0)
            {
                propBase.IsShow = true;
                propBase.SetCardBagData(taskCfg.cardPackageCount);
            }
            else
            {
                propBase.IsShow = false;
            }
        }
        // changeNum 2 gives "今天还可更换2次" and shows the swap button; 0 or a negative count shows the
        // exhausted text and hides the button, so RefreshAc cannot be reached.
        if (changeNum > 0)
        {
            changeTxt.text = "今天还可更换" + changeNum + "次";
            changeBtn2.gameObject.SetActive(true);
        }
        else
        {
            changeTxt.text = "今天更换次数已用尽";
            changeBtn2.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Only statuses 0, 1, 99 and 100 change anything, and each of them hides reveivedBgGo. Cases
    /// 99 and 100 leave the background and bar sprites as the previous state set them.
    /// </summary>
    public void SetTaskState(int stateIndex)
    {
        switch (stateIndex)
        {
            case 0:
                checkBtn.gameObject.SetActive(true);
                checkBtnTxt.text = "进行中";
                // Index 0 of TaskPanelController's lists serves status 0 and index 1 serves status
                // 1, so both lists need at least two entries.
                bgImg.sprite = TaskPanelController.Instance.taskTypeImgList[0];
                taskschedule.sprite = TaskPanelController.Instance.sliderImgList[0];
                receiveBtn.gameObject.SetActive(false);
                reveivedBgGo.gameObject.SetActive(false);
                changeBtn1.enabled = true;
                break;
            case 1:
                checkBtn.gameObject.SetActive(false);
                bgImg.sprite = TaskPanelController.Instance.taskTypeImgList[1];
                taskschedule.sprite = TaskPanelController.Instance.sliderImgList[1];
                receiveBtn.gameObject.SetActive(true);
                reveivedBgGo.gameObject.SetActive(false);
                changeBtn1.enabled = false;
                break;
            case 99:
                checkBtn.gameObject.SetActive(true);
                checkBtnTxt.text = "已放弃";
                receiveBtn.gameObject.SetActive(false);
                reveivedBgGo.gameObject.SetActive(false);
                changeBtn1.enabled = true;
                break;
            case 100:
                checkBtn.gameObject.SetActive(true);
                checkBtnTxt.text = "已领取";
                receiveBtn.gameObject.SetActive(false);
                reveivedBgGo.gameObject.SetActive(false);
                changeBtn1.enabled = false;
                break;
        }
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
