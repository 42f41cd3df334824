using System.Collections.Generic;
using System.IO;
using DG.Tweening;
using GalneDor;
using Google.Protobuf;
using Lorlania;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

/// <summary>
/// Achievements tab of the task inventory: one AchievementCell per row of the achievement table,
/// with the player's progress (a TaskDetail whose Tid is the achievement's ID). The rows are
/// filled at once and faded in after the panel has slid into place.
/// </summary>
public class AchievementView : AView
{
    public GameObject cellGo;
    public GameObject contentGo;
    public CanvasGroup contentCanvas;

    private List<AchievementCell> cellList = new List<AchievementCell>();
    private Dictionary<int, AchieveDetail> detailDic = new Dictionary<int, AchieveDetail>();
    private bool isAddMessage;
    private Sequence showAni;

    protected override void OnInit(object data)
    {
        base.OnInit(data);
        cellGo = FindChild("achievementCell");
        contentGo = FindChild("Scroll View/Viewport/Content");
        contentCanvas = contentGo.GetComponent<CanvasGroup>();
        if (contentCanvas == null)
        {
            contentCanvas = contentGo.AddComponent<CanvasGroup>();
        }
        cellGo.SetActive(false);
    }

    public void ClearData()
    {
        for (int i = 0; i < cellList.Count; i++)
        {
            cellList[i].OnDestroyGO();
            GameObject.Destroy(cellList[i].gameObject);
        }
        cellList.Clear();
    }

    /// <summary>
    /// Asks the server for the task list, which carries the achievement progress, and shows the rows with what is known now
    /// (the task list's details); the answer refreshes them.
    /// </summary>
    public void SendMessageOfAchievement()
    {
        if (!isAddMessage)
        {
            isAddMessage = true;
            MainNetController.Ins.AddMessage("GetTaskListHandler", (_msg) =>
            {
                if (_msg.State != "1")
                {
                    return;
                }
                byte[] b = _msg.MessageBody.ToByteArray();
                GetTaskList list = GetTaskList.Parser.ParseFrom(new MemoryStream(b, 0, b.Length));
                SetDetails(list);
                if (IsShow)
                {
                    ClearData();
                    SetItems();
                }
            });
        }
        if (NewTaskInventoryPanel.Instance != null && NewTaskInventoryPanel.Instance.TaskListData != null)
        {
            SetDetails(NewTaskInventoryPanel.Instance.TaskListData);
        }
        SetItems();
        Message msg = new Message();
        MainNetController.Ins.SendMessage("GetTaskListHandler", msg, msg.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
    }

    private void SetDetails(GetTaskList list)
    {
        foreach (var task in list.TaskDetails)
        {
            if (GameStaticData.AchievementDic.ContainsKey(task.Tid))
            {
                AchieveDetail detail = new AchieveDetail();
                detail.FinshCount = task.FinshCount;
                detail.Status = task.Status;
                detailDic[task.Tid] = detail;
            }
        }
    }

    private void SetItems()
    {
        foreach (var kv in GameStaticData.AchievementDic)
        {
            AchieveDetail detail;
            if (!detailDic.TryGetValue(kv.Key, out detail))
            {
                detail = new AchieveDetail();
            }
            GameObject go = GameObject.Instantiate(cellGo, contentGo.transform);
            go.SetActive(true);
            AchievementCell cell = CreatElementWithGameObject<AchievementCell>(go);
            cell.SetItemData(kv.Value, detail);
            cellList.Add(cell);
        }
    }

    /// <summary>
    /// Keeps the rows hidden while the panel slides in.
    /// </summary>
    public void SetShowDataFalse()
    {
        contentCanvas.alpha = 0;
    }

    /// <summary>
    /// Fades the rows in once the panel is in place.
    /// </summary>
    public void SetDataAniAfter()
    {
        if (showAni != null)
        {
            showAni.Kill();
        }
        showAni = DOTween.Sequence();
        showAni.Join(contentCanvas.DOFade(1, 0.3f));
        showAni.Play();
    }
}
