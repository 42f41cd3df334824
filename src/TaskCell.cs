using GalneDor;
using UnityEngine;
using UnityEngine.EventSystems;
using Zero;
using BrinoVex;

/// <summary>
/// Task row for the PC layout. Same row as TaskCell_phone, but swapping is offered as a yes/no
/// (canChange) instead of a count, and hovering the reward shows its tooltip in the task
/// inventory panel.
/// </summary>
public class TaskCell : TaskCell_phone
{
    public void SetTaskData(int index, Lorlania.TaskDetail taskdetail, bool canChange, System.Action<int> ac, System.Action<int> ac1)
    {
        SetTaskData(index, taskdetail, canChange ? 1 : 0, ac, ac1);
        SetChangeState(canChange);
    }

    public void UpDateTask(int index, Lorlania.TaskDetail taskdetail, bool canChange)
    {
        UpDateTask(index, taskdetail, canChange ? 1 : 0);
        SetChangeState(canChange);
    }

    private void SetChangeState(bool canChange)
    {
        changeTxt.text = canChange ? "今天还可更换" : "今天更换次数已用尽";
        changeBtn2.gameObject.SetActive(canChange);
    }

    /// <summary>
    /// Hovering the reward shows its tooltip (a prop, or the card pack when the reward is one);
    /// leaving it hides the tooltip.
    /// </summary>
    public void StartAddEventTrigger()
    {
        GameObject go = propBase.gameObject;
        AEventListener<PointerEnterEventListener>.Get(go).onEvent += (PointerEventData data) =>
        {
            if (NewTaskInventoryPanel.Instance == null)
            {
                return;
            }
            if (propBase.propConfig != null)
            {
                NewTaskInventoryPanel.Instance.SetPropDescription(go.transform.position, propBase.propConfig);
            }
            else
            {
                NewTaskInventoryPanel.Instance.SetPropDescription(go.transform.position);
            }
        };
        AEventListener<PointerExitEventListener>.Get(go).onEvent += (PointerEventData data) =>
        {
            if (NewTaskInventoryPanel.Instance != null)
            {
                NewTaskInventoryPanel.Instance.ClosePropDes();
            }
        };
    }
}
