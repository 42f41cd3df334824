/*
 * Coordinates the task list view and the task inventory view around one shared GetTaskList payload
 * held in TaskListData. OnEnable publishes the instance, loads sprites and a prop prefab, and
 * registers the network reply handlers. An open request made before data exists only sets
 * isOpenList or isOpenInventory, and the GetTaskListHandler reply reruns the matching open method.
 * Refresh requests remember a slot in refreshIndex, so each reply replaces that slot in place.
 * Reward claims queue the claimed task objects, and each reply removes its task by reference.
 * Closing clears TaskListData, so the next open waits for a new list reply.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Google.Protobuf;
using GalneDor;
using UnityEngine;
using Zero;
using Object = UnityEngine.Object;
using BrinoVex;
using System.IO;
using Lorlania;
using LitJson;

/// <summary>
/// 任务界面管理控制器
/// </summary>
public class TaskPanelController : AView
{
    /// <summary>
    /// Set on each OnEnable, so it refers to the most recently enabled instance.
    /// </summary>
    public static TaskPanelController Instance;
    public TaskListPanelView taskListView;//背包
    public NewTaskInventoryPanel taskInventoryView;//任务面板
    /// <summary>
    /// Null until a successful list reply arrives, and reset to null by CloseTaskView; the send
    /// methods index into it and need it loaded.
    /// </summary>
    public Lorlania.GetTaskList TaskListData;
    /// <summary>
    /// A deferred-open flag: it is set when the list is asked for before data exists and cleared
    /// once the list is actually shown.
    /// </summary>
    public bool isOpenList;
    public bool isOpenInventory;

    public List<Sprite> taskTypeImgList = new List<Sprite>();
    public List<Sprite> sliderImgList = new List<Sprite>();
    public List<Sprite> levelTypeList = new List<Sprite>();

    /// <summary>
    /// Only one index is kept, so a refresh reply writes into whichever slot the latest refresh
    /// request named.
    /// </summary>
    public int refreshIndex = 0;
    /// <summary>
    /// Claimed tasks are kept in send order; each reward reply, successful or not, takes the oldest
    /// entry, which keeps later replies matched to their own requests.
    /// </summary>
    private Queue<TaskDetail> pendingReceive = new Queue<TaskDetail>();
    public GameObject propBaseGo;
    #region Unity回调
    protected override void OnEnable()
    {
        base.OnEnable();
        Instance = this;
        ElementInit();
        ReceiveMessage();
    }
    #endregion

    #region 逻辑方法

    public void ElementInit()
    {
        Sprite sprite = ResMgr.Ins.Load<Sprite>("ui_art/taskart.ab", "img_tasktype_baseA_default.png");
        // The order of the Add calls fixes each sprite's index in these lists, so reordering the
        // loads changes which sprite an index yields.
        taskTypeImgList.Add(sprite);
        Sprite sprite1 = ResMgr.Ins.Load<Sprite>("ui_art/taskart.ab", "img_tasktype_baseB_default.png");
        taskTypeImgList.Add(sprite1);


        Sprite sprite2 = ResMgr.Ins.Load<Sprite>("ui_art/taskart.ab", "img_task_progress_working.png");
        sliderImgList.Add(sprite2);
        Sprite sprite3 = ResMgr.Ins.Load<Sprite>("ui_art/taskart.ab", "img_task_progress_finish.png");
        sliderImgList.Add(sprite3);

        Sprite sprite4 = ResMgr.Ins.Load<Sprite>("ui_art/taskart.ab", "btn_task_levellistbasetaskC.png");
        levelTypeList.Add(sprite4);
        Sprite sprite5 = ResMgr.Ins.Load<Sprite>("ui_art/taskart.ab", "btn_task_levellistbasetaskA.png");
        levelTypeList.Add(sprite5);
        // The prop prefab variant is chosen once here from the configuration flag; propBaseGo
        // holds the loaded asset, not an instance.
        if (GameStaticData.configvo.isPhoneShow)
        {
            propBaseGo = ResMgr.Ins.Load<GameObject>("ui_prefab/taskprefab.ab", "propbase_phone.prefab");
        }
        else 
        {
            propBaseGo = ResMgr.Ins.Load<GameObject>("ui_prefab/taskprefab.ab", "propbase.prefab");
        }
    }
    /// <summary>
    /// Reading this property has a side effect: when the list view is open it calls
    /// CloseCoroutionAni before returning true.
    /// </summary>
    public bool TaskListIsOpen { get
        {
            bool  open = false;
            if (taskListView == null)
            {
                open = false;
            }
            else if (taskListView.isClose)
            {
                open = false;
            }
            else
            {
                taskListView.CloseCoroutionAni();
                open = true;
            }
            return open;
        } }
    #region 任务列表面板
    /// <summary>
    /// 设置任务列表数据
    /// </summary>
    public void SetTaskListViewData(Lorlania.GetTaskList taskList)
    {
        // The view controller is fetched lazily and then reused.
        if (taskListView == null)
        {
            taskListView = GameUIMgr.GetSingleController<TaskListPanelView>();
        }
        taskListView.SetListData(taskList);
    }

    /// <summary>
    /// 打开关闭任务列表界面
    /// </summary>
    public void OpenTaskListView()
    {
        // The pending refresh index is reset so that a later reply cannot touch a slot from an
        // earlier session.
        refreshIndex = 0;
        // With data cached, the list is filled and animated in at once, and the deferred flag is
        // cleared so a later list reply does not reopen it.
        if (TaskListData != null)
        {
            isOpenList = false;
            SetTaskListViewData(TaskListData);
            taskListView.StartDownAniView();
            return;
        }
        if (taskListView == null)
        {
            taskListView = GameUIMgr.GetSingleController<TaskListPanelView>();
        }
        // Nothing is shown yet; the flag is acted on when a successful GetTaskListHandler reply
        // arrives.
        isOpenList = true;
    }
    public void CloseTaskListView()
    {
        isOpenList = false;
        if (taskListView != null && taskListView.IsShow)
        {
            taskListView.StartUpAniView();
        }
    }
    #endregion

    #region 任务面板
    public void SetTaskInvertoryData(Lorlania.GetTaskList taskList)
    {
        if (taskInventoryView == null)
        {
            taskInventoryView = GameUIMgr.GetSingleController<NewTaskInventoryPanel>();
        }
        taskInventoryView.SetListData(taskList);
    }

    /// <summary>
        /// 打开关闭背包界面
        /// </summary>
    public void OpenTaskInvertoryView()
    {
        // The reset of refreshIndex mirrors OpenTaskListView.
        refreshIndex = 0;
        if (TaskListData != null)
        {
            isOpenInventory = false;
            // The list view is closed first, so opening the inventory never leaves both panels
            // animating in together.
            CloseTaskListView();
            SetTaskInvertoryData(TaskListData);
            taskInventoryView.StartDownAniView();
            return;
        }
        if (taskInventoryView == null)
        {
            taskInventoryView = GameUIMgr.GetSingleController<NewTaskInventoryPanel>();
        }
        isOpenInventory = true;
    }

    public void CloseTaskView(bool ishaveAc)
    {
        // Clearing the cached data makes both open methods wait for a new list reply next time.
        TaskListData = null;
        isOpenInventory = false;
        isOpenList = false;
        // If the inventory is not showing, only a visible list is closed.
        if (taskInventoryView == null || !taskInventoryView.IsShow)
        {
            if (taskListView != null && taskListView.IsShow)
            {
                if (ishaveAc) taskListView.StartCloseAni(); else taskListView.IsShow = false;
            }
            return;
        }
        if (ishaveAc)
        {
            if (taskListView != null && taskListView.IsShow)
            {
                taskListView.StartCloseAni();
            }
            if (taskInventoryView != null && taskInventoryView.IsShow)
            {
                taskInventoryView.StartUpAniView();
            }
        }
        else
        {
            if (taskListView != null && taskListView.IsShow)
            {
                taskListView.IsShow = false;
            }
            if (taskInventoryView != null && taskInventoryView.IsShow)
            {
                taskInventoryView.IsShow = false;
            }
            // The guide step runs only on the non-animated close with the inventory showing, and
            // only if step 17 is not yet recorded. It is added to the dictionary before the
            // completion message is sent, so it is not offered again while the dictionary holds
            // it.
            if (!GameStaticData.PlayGuideDic.ContainsKey(17) && GameStaticData.strpid >= 10086)
            {
                MainHallPanelController.Instance.OpenFunctionGuideView(17, null);
                GameStaticData.PlayGuideDic.Add(17, 1);
                LoginRegisterPanelControler.Instance.SendCompleteGuide(17);
            }
        }
    }


    /// <summary>
    /// 打开描述
    /// </summary>
    /// <param name="propVector"></param>
    public void OpenDescription(Vector3 propVector, PropItemConfig propConfig = null)
    {
        // A null config selects the overload without it, so the view is not handed a null
        // argument.
        if (propConfig == null)
        {
            taskInventoryView.SetPropDescription(propVector);
        }
        else
        {
            taskInventoryView.SetPropDescription(propVector, propConfig);
        }
    }

    /// <summary>
    /// 关闭描述
    /// </summary>
    public void CloseDescription()
    {
        taskInventoryView.ClosePropDes();
    }

    /// <summary>
    /// 发送刷新消息
    /// </summary>
    /// <param name="index"></param>
    public void SendRefreshDailyMessage(int index)
    {
        // The index is stored before sending so the reply handler knows which slot to replace;
        // TaskListData must be loaded and the index must be within TaskDetails.
        refreshIndex = index;
        Lorlania.RefreshDailyTask refreshDailyTask = new Lorlania.RefreshDailyTask();
        refreshDailyTask.Tid = TaskListData.TaskDetails[index].Id;

        MainNetController.Ins.SendMessage("RefreshDailyTaskHandler", refreshDailyTask, refreshDailyTask.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
    }

    /// <summary>
    /// 发送一键领取任务
    /// </summary>
    /// <param name="index"></param>
    public void SendReveiveTaskMessage(int index)
    {
        // The claimed task is queued; its reply removes that task, wherever it then sits.
        Lorlania.ReceiveReward receiveReward = new Lorlania.ReceiveReward();
        receiveReward.Tid = TaskListData.TaskDetails[index].Id;
        // The task object itself is queued, not its index, so the reply still finds it if earlier
        // removals shift positions.
        pendingReceive.Enqueue(TaskListData.TaskDetails[index]);

        MainNetController.Ins.SendMessage("ReceiveRewardHandler", receiveReward, receiveReward.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
    }

    /// <summary>
    /// Every success path checks State "1", copies MessageBody to bytes and parses the matching
    /// protobuf type from a stream.
    /// </summary>
    public void ReceiveMessage()
    {
        //任务列表
        MainNetController.Ins.AddMessage("GetTaskListHandler", _msg =>
        {
            if (_msg.State == "1")
            {
                Debug.Log("请求任务列表：GetTaskListHandler:  " + _msg.ToString());

                byte[] bytes = _msg.MessageBody.ToByteArray();
                MemoryStream memoryStream = new MemoryStream(bytes, 0, bytes.Length);
                Lorlania.GetTaskList rs = Lorlania.GetTaskList.Parser.ParseFrom(memoryStream);
                Debug.Log("请求任务列表：GetTaskListHandler:  " + JsonMapper.ToJson(rs.ToString()));
                // The reply replaces the cached list outright, so any references held in
                // pendingReceive point at objects no longer in it.
                TaskListData = rs;
                if (taskInventoryView != null && taskInventoryView.IsShow)
                {
                    // The open panel draws and edits the list the reply brings.
                    taskInventoryView.TaskListData = rs;
                    taskInventoryView.RefreshTaskDetail();
                }
                // Inventory takes precedence: if both flags are set, only the inventory is opened.
                // For example, tapping the inventory before data exists sets isOpenInventory, and
                // this reply then opens it with the new data.
                if (isOpenInventory)
                {
                    OpenTaskInvertoryView();
                }
                else if (isOpenList)
                {
                    OpenTaskListView();
                }
            }
            else
            {
                Debug.Log("++++++++++++  GetTaskListHandler  is error +++++++++");

            }
        });

        //刷新每日任务返回
        MainNetController.Ins.AddMessage("RefreshDailyTaskHandler", _msg =>
        {
            if (_msg.State == "1")
            {
                Debug.Log("请求刷新每日任务返回：RefreshDailyTaskHandler:  " + _msg.ToString());
                byte[] bytes = _msg.MessageBody.ToByteArray();
                MemoryStream memoryStream = new MemoryStream(bytes, 0, bytes.Length);
                Lorlania.RefreshDailyTaskRes rs = Lorlania.RefreshDailyTaskRes.Parser.ParseFrom(memoryStream);
                Debug.Log("请求刷新每日任务返回：RefreshDailyTaskHandler:  " + JsonMapper.ToJson(rs.ToString()));
                TaskListData.RefreshCount = rs.RefreshCount;
                // RemoveAt followed by Insert at the same index swaps one entry and keeps the
                // order; with five tasks and refreshIndex 2, entry 2 is replaced and the count
                // stays five.
                TaskListData.TaskDetails.RemoveAt(refreshIndex);
                TaskListData.TaskDetails.Insert(refreshIndex, rs.TaskDetail);
                // Only one view is redrawn, and the list view is checked first.
                if (taskListView != null && taskListView.IsShow)
                {
                    taskListView.RefreshTaskDetail();
                }
                else if (taskInventoryView != null && taskInventoryView.IsShow)
                {
                    taskInventoryView.RefreshTaskDetail();
                }
            }
            else
            {
                Debug.Log("++++++++++++  RefreshDailyTaskHandler  is error +++++++++");
            }


        });
        //发送领取奖励
        MainNetController.Ins.AddMessage("ReceiveRewardHandler", _msg =>
        {
            if (_msg.State == "1")
            {
                Debug.Log("发送领取数据：ReceiveRewardHandler:  " + _msg.ToString());

                byte[] bytes = _msg.MessageBody.ToByteArray();
                MemoryStream memoryStream = new MemoryStream(bytes, 0, bytes.Length);
                Lorlania.ReceiveRewardRes rs = Lorlania.ReceiveRewardRes.Parser.ParseFrom(memoryStream);
                Debug.Log("发送领取数据：ReceiveRewardHandler:  " + JsonMapper.ToJson(rs.ToString()));
                // With an empty queue, claimed is null, and the search below removes an entry only
                // if the list holds a null.
                TaskDetail claimed = pendingReceive.Count > 0 ? pendingReceive.Dequeue() : null;
                for (int i = 0; i < TaskListData.TaskDetails.Count; i++)
                {
                    // Matching is by reference identity; if a newer list reply replaced
                    // TaskListData after the claim was sent, nothing matches and no entry is
                    // removed.
                    if (object.ReferenceEquals(TaskListData.TaskDetails[i], claimed))
                    {
                        TaskListData.TaskDetails.RemoveAt(i);
                        break;
                    }
                }


                AudioDeviceData.PalyAudioEffect("47", "3");
                PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(415), null, null, GameStaticData.GetWordValue(414), 3, false);

                if (taskListView != null && taskListView.IsShow)
                {
                    taskListView.RefreshTaskDetail();
                }
                else
                {
                    if (taskInventoryView != null && taskInventoryView.IsShow)
                    {
                        taskInventoryView.RefreshTaskDetail();
                    }
                }
            }
            else
            {
                // A failed reply still consumes the oldest pending claim, keeping the queue
                // aligned with the replies that follow.
                if (pendingReceive.Count > 0) pendingReceive.Dequeue();
                Debug.Log("++++++++++++  ReceiveRewardHandler  is error +++++++++");
            }
        });

        //请求玩家个人信息
        MainNetController.Ins.AddMessage("GetUserInfoHandler", msg =>
        {
            // The else branch also logs on a successful reply whenever the inventory is not
            // showing.
            if (msg.State == "1" && taskInventoryView != null && taskInventoryView.IsShow)
            {
                byte[] bytes = msg.MessageBody.ToByteArray();
                MemoryStream memoryStream = new MemoryStream(bytes, 0, bytes.Length);
                Lorlania.GetUserInfo rs = Lorlania.GetUserInfo.Parser.ParseFrom(memoryStream);
                Debug.Log("TaskPanelController请求更新玩家数据：GetUserInfoHandler:  " + JsonMapper.ToJson(rs.ToString()));

                // Only the pass end time from the user data is passed on to the inventory's lock
                // state.
                taskInventoryView.UpdataLockState(rs.UserVo.FightOrderEndtime);
            }
            else
            {
                Debug.Log("++++++++++++TaskPanelController  GetUserInfoHandler  is error +++++++++");
            }
        });
    }

    #endregion
    #endregion
    #region 释放资源
    public override void OnDestroyGO()
    {
        // Updates are switched off before the base teardown runs.
        IsNeedUpdate = false;
        base.OnDestroyGO();
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
    #endregion
}
