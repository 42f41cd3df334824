/*
 * Loads the ILContent root from its asset bundle, then fetches the task list panel's single
 * controller. The test checks that the controller is registered as the instance, parented under
 * the panel manager, and has its cell child bound. It also checks that the up and down animations
 * hide and then show the panel.
 */
using BrinoVex;
using GalneDor;
using UnityEngine;
using Xunit;

// The engine stand-in is one global player loop: tests that run frames must not run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ViewLifecycleTests
{
    [Fact]
    public void TaskListPanelLoadsItsPrefabFindsItsChildrenShowsAndHides()
    {
        ViewFactory.Create<ILContent>(Zero.ResMgr.Ins.Load<GameObject>("root_assets.ab", "ILContent.prefab"), null);

        TaskListPanelView view = GameUIMgr.GetSingleController<TaskListPanelView>();

        Assert.Same(view, TaskListPanelView.Instance);
        Assert.Equal("TaskListPanel(Clone)", view.gameObject.name);
        Assert.Same(UIPanelMgr.Ins.transform, view.transform.parent);
        Assert.Same(view.transform.Find("listBg/bottombg/taskcell").gameObject, view.taskcellGo);
        // The up animation ends hidden and the down animation shows the panel at once, then
        // returns the list to its initial y within three decimal places.
        view.StartUpAniView();
        PlayerLoop.RunSeconds(0.6f);
        Assert.False(view.IsShow);
        view.StartDownAniView();
        Assert.True(view.IsShow);
        PlayerLoop.RunSeconds(0.6f);
        Assert.Equal(view.ListInitVec.y, view.listRect.anchoredPosition.y, 3);
    }
}
