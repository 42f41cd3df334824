/*
 * Runs a function's guide as a chain of steps. SetGuideData looks up the function's '|'-separated
 * list of guide ids, fades in the background and asks the matching child view to show the first
 * step. Each child view calls StartShowGuide back through its callback when it finishes, which
 * moves howIndex to the next id. When the list runs out, StartHideGuideAni fades the background
 * away. The child views are found and wired in OnEnable, and Instance points at the controller
 * enabled last.
 */
using System;
using DG.Tweening;
using Lorlania;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;
using GalneDor;
using Zero;

public class FunctionGuideController : AView
{
    public static FunctionGuideController Instance;

    FunctionGuideOneView oneView;

    FunctionGuideTweView tweView;

    FunctionGuideThreeView threeView;

    FunctionGuideFourView fourView;

    FunctionSixPanelView sixView;

    private Image funcBg;
    private FunctionItem funcItem;

    private string[] idList;
    /// <summary>
    /// Position in idList of the step on screen; SetGuideData sets it to -1 so that the first
    /// StartShowGuide lands on 0.
    /// </summary>
    private int howIndex = 0;
    /// <summary>
    /// Invoked by StartHideGuideAni when the chain ends, before the background fade starts.
    /// </summary>
    public Action ac = null;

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
        Debug.Log("+++++++++++++++++++++FunctionGrideController:LoadResources+++++++++++++++++++++");
        // Loads the panel prefab from the asset bundle and makes a copy of it; SetParent then
        // attaches this view under UIPanelMgr's object.
        GameObject prefab = ResMgr.Ins.Load<GameObject>("ui_prefab/funcguidepre.ab", "FunctionGuidePanel.prefab");
        var rt = Instantiate(prefab);
        SetParent(this, UIPanelMgr.Ins.gameObject);
    }

    public void FindElement()
    {
        oneView = AView.CreatElementWithGameObject<FunctionGuideOneView>(FindChild("funcBg/funcone"));
        tweView = AView.CreatElementWithGameObject<FunctionGuideTweView>(FindChild("funcBg/functwe"));
        threeView = AView.CreatElementWithGameObject<FunctionGuideThreeView>(FindChild("funcBg/functhree"));
        fourView = AView.CreatElementWithGameObject<FunctionGuideFourView>(FindChild("funcBg/funcfour"));
        sixView = CreateChildView<FunctionSixPanelView>(FindChild("funcBg/funcsix"));
        funcBg = FindChild<Image>("funcBg");
    }

    public void ElementInit()
    {
        // Every child view reports its end to StartShowGuide, which is what advances the chain;
        // the six view does so through acReturn.
        oneView.ac = StartShowGuide;
        tweView.ac = StartShowGuide;
        threeView.ac = StartShowGuide;
        fourView.ac = StartShowGuide;
        sixView.acReturn = StartShowGuide;

        // All child views start hidden, and each becomes visible only when StartShowGuide hands it
        // a step.
        oneView.IsShow = false;
        tweView.IsShow = false;
        threeView.IsShow = false;
        fourView.IsShow = false;
        sixView.IsShow = false;
    }


    public void SetGuideData(int key)
    {
        howIndex = -1;
        funcItem = GameStaticData.GetFuncitonItem(key);
        // A missing function, or an id list that is blank after trimming, hides the controller and
        // starts nothing.
        if (funcItem == null ||((funcItem!=null)&&string.IsNullOrEmpty(funcItem.Idlist.Trim())))
        {
            IsShow = false;
            return;
        }
        // Example: "12|15|" gives ["12","15",""], so two steps run and the empty third entry ends
        // the chain.
        idList = funcItem.Idlist.Split('|');
        closeAllView();
        StartShowGuideAni();
    }

    public void SetFuncSixData(int key)
    {
        // Shows the full-screen view for one id directly, outside the idList chain.
        sixView.RefreshUIById(key);
        sixView.IsShow = true;
    }

    //关闭所有的闪烁视图
    public void closeAllView()
    {
        oneView.IsShow = false;
        tweView.IsShow = false;
        threeView.IsShow = false;
        fourView.IsShow = false;
        sixView.IsShow = false;
    }

    public void StartShowGuide()
    {
        Debug.Log("The howindex is:  " + howIndex);
        howIndex++;
        // The chain ends when the index passes the last entry or meets an empty one; the Length
        // check comes first so idList[howIndex] is never read out of range.
        if (howIndex == idList.Length||string.IsNullOrEmpty(idList[howIndex]))
        {
            StartHideGuideAni();
            return;
        }
        // Each entry is parsed as a guide id, and int.Parse throws if it is not a number.
        GuideItem guideItem = GameStaticData.GetGuideItem(int.Parse(idList[howIndex]));

        // Type picks the child view; type 5, and any type not listed, shows nothing, so no
        // callback arrives to move to the next step.
        switch (guideItem.Type)
        {
            //闪烁框文本
            case 1:
                oneView.SetGuideOneData(guideItem);
                break;
            //闪烁框图片
            case 2:
                tweView.SetGuideTweData(guideItem);
                break;
            //闪烁框视频
            case 3:
                threeView.SetGuideThreeData(guideItem);
                break;
            //视频讲解
            case 4:
                fourView.SetGuideFourData(guideItem);
                break;
            //全屏功能讲解
            case 6:
                sixView.SetGuideSixData(guideItem);
                break;
            case 5:
                break;
        }
    }

    private Sequence quenceShowAni;
    private Sequence quenceHideAni;
    public void StartShowGuideAni()
    {
        // Killing both sequences stops an earlier hide callback from setting IsShow false after
        // this show.
        if (quenceShowAni != null)
        {
            quenceShowAni.Kill();
        }
        if (quenceHideAni != null)
        {
            quenceHideAni.Kill();
        }
        quenceShowAni = DOTween.Sequence();
        // Alpha is reset to 0 so the fade to 0.63 over 0.5 s always starts from transparent.
        funcBg.color = new Color(funcBg.color.r, funcBg.color.g, funcBg.color.b, 0);
        IsShow = true;
        funcBg.DOFade(0.63f, 0.5f);
        // The first step is shown at once, while the background is still fading in.
        StartShowGuide();
        quenceShowAni.Play();
    }

    public void StartHideGuideAni(Action ac1 = null)
    {
        if (quenceShowAni != null)
        {
            quenceShowAni.Kill();
        }
        if (quenceHideAni != null)
        {
            quenceHideAni.Kill();
        }

        quenceHideAni = DOTween.Sequence();
        
        // The outside callback runs right away, before the 0.3 s fade, while ac1 waits for the end
        // of the fade.
        ac?.Invoke();
        quenceHideAni.Join(funcBg.DOFade(0, 0.3f));
        quenceHideAni.AppendCallback(
            () =>
            {
                IsShow = false;
                ac1?.Invoke();
            }
            );
        quenceHideAni.Play();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
