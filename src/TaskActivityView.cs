/*
 * Builds the activity tab's rows from the task list held by NewTaskInventoryPanel. OnInit finds
 * the row template and hides it. Each InitActivityData call destroys the rows of the previous
 * call, then clones the template once for each type 6 task that has a config. The empty text shows
 * when no row was made.
 */
using System.Collections.Generic;
using GalneDor;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

/// <summary>
/// Activity tab of the task inventory: the activity tasks of the current task list (TaskDetail
/// type 6), one row each with its progress.
/// </summary>
public class TaskActivityView : AView
{
    public GameObject itemGo;
    public GameObject contentGo;
    public Text emptyTxt;

    private List<GameObject> itemList = new List<GameObject>();

    protected override void OnInit(object data)
    {
        base.OnInit(data);
        itemGo = FindChild("activityItem");
        contentGo = FindChild("Scroll View/Viewport/Content");
        emptyTxt = FindChild<Text>("emptyTxt");
        itemGo.SetActive(false);
    }

    public void InitActivityData()
    {
        foreach (var go in itemList)
        {
            GameObject.Destroy(go);
        }
        itemList.Clear();
        // With no panel instance or no task list, no row is made and only the empty text shows.
        if (NewTaskInventoryPanel.Instance != null && NewTaskInventoryPanel.Instance.TaskListData != null)
        {
            foreach (var task in NewTaskInventoryPanel.Instance.TaskListData.TaskDetails)
            {
                // A task whose Tid has no entry in taskConfigDic is skipped rather than shown
                // without a title.
                if (task.Type != 6 || !GameStaticData.taskConfigDic.ContainsKey(task.Tid))
                {
                    continue;
                }
                TaskConfig config = GameStaticData.taskConfigDic[task.Tid];
                GameObject go = GameObject.Instantiate(itemGo, contentGo.transform);
                go.SetActive(true);
                go.transform.Find("titleTxt").GetComponent<Text>().text = config.title;
                // For example, FinshCount 3 with statisticCnt 5 reads "3/5".
                go.transform.Find("numTxt").GetComponent<Text>().text = task.FinshCount + "/" + config.statisticCnt;
                itemList.Add(go);
            }
        }
        emptyTxt.gameObject.SetActive(itemList.Count == 0);
    }
}
