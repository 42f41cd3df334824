/*
 * Shows a multi-page guide from one Lorlania.GuideItem with three slots: Picture1 feeds imageOne,
 * Title feeds titleTxt and Text feeds contentTxt. Each field is split on '|', so entry i of each
 * field belongs to page i. SetGuideThreeData starts at page 0 and fades the canvas in. Each click
 * advances runIndex and either swaps the page or, once runIndex reaches guideItem.Round, fades the
 * canvas out and invokes ac. A swap fades out the slots the new page fills, and the last of those
 * fades calls ChangePicAndShowAni to load the new entries and fade them back in; havelist carries
 * the flags between the two steps.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class FunctionGuideThreeView : BrinoVex.AView
{
    public Image imageOne;
    public TextMeshProUGUI titleTxt;
    public TextMeshProUGUI contentTxt;
    public Button nextBtn;
    public CanvasGroup canBg;
    private Lorlania.GuideItem guideItem;
    /// <summary>
    /// Page on screen, starting at 0. It indexes the three entry arrays and is compared with
    /// guideItem.Round to detect the end of the guide.
    /// </summary>
    public int runIndex;
    /// <summary>
    /// Each array needs an entry for every page index below guideItem.Round, or indexing by
    /// runIndex throws.
    /// </summary>
    private string[] pic1list;
    private string[] titlelist;
    private string[] contlist;
    /// <summary>
    /// Called when the closing fade-out ends, right after IsShow is cleared.
    /// </summary>
    public Action ac;
    /// <summary>
    /// Blocks clicks once closing has begun; SetGuideThreeData clears it.
    /// </summary>
    private bool isClose;
    /// <summary>
    /// These are show/hide pairs per slot. The ImgOne pair drives imageOne, the ImgTwe pair drives
    /// titleTxt and the ImgThree pair drives contentTxt; the last pair drives the whole canvas.
    /// </summary>
    private Sequence quenceShowImgoneAni;
    private Sequence quenceHideImgOneAni;
    private Sequence quenceShowImgTweAni;
    private Sequence quenceHideImgTweAni;
    private Sequence quenceShowImgThreeAni;
    private Sequence quenceHideImgThreeAni;
    private Sequence quenceShowAni;
    private Sequence quenceHideAni;

    /// <summary>
    /// Flags for the page being moved to, set by FindWhichChange and read back by
    /// ChangePicAndShowAni after the fade-outs end.
    /// </summary>
    private List<int> havelist = new List<int>{ 0, 0, 0 };//图片1 标题 内容

    // Once: the controller hides the page on making it and shows it again for each guide.
    protected override void OnInit(object data)
    {
        base.OnInit(data);
        LoadResources();
        FindElement();
        ElementInit();
    }

    public void FindElement()
    {
        canBg               = GetComponent<CanvasGroup>();
        imageOne            = FindChild<Image>("image1");
        titleTxt            = FindChild<TextMeshProUGUI>("title");
        contentTxt          = FindChild<TextMeshProUGUI>("contentTxt");
        nextBtn             = FindChild<Button>("closeBtn");
    } 

    public void ElementInit()
    {
        // Added once from OnInit, so later SetGuideThreeData calls reuse this same listener.
        nextBtn.onClick.AddListener(() =>
        {
            if(isClose)
            {
                return;
            }
            // With Round 2, the first click moves to page 1 and the second click makes runIndex 2,
            // which starts closing.
            runIndex++;
            if(runIndex==guideItem.Round)
            {
                isClose = true;
                // Killing these without completing them drops any pending page-swap callback, so
                // no page loads during the close.
                quenceHideImgOneAni?.Kill(false);
                quenceHideImgTweAni?.Kill(false);
                quenceHideImgThreeAni?.Kill(false);
                StartHideAni();
            }
            else
            {
                FindWhichChange();
            }
        });
    }

    /// <summary>
    /// 解析guide
    /// </summary>
    public void SetGuideThreeData(Lorlania.GuideItem fuide,bool isHave=false)
    {
        // Resets the per-guide state, so a reused view restarts at page 0 with clicks enabled.
        IsShow = false;
        isClose = false;
        runIndex = 0;
        guideItem = fuide;
        // For example, Title "Hi|0" gives page 0 the title "Hi" and gives page 1 no new title.
        pic1list = fuide.Picture1.Split('|');
        titlelist = guideItem.Title.Split('|');
        contlist = guideItem.Text.Split('|');

        // InitObjState hides all slots, SetGuideData activates only those page 0 fills, and the
        // canvas fade-in comes last.
        InitObjState();
        SetGuideData();
        StartShowAni();
    }
    
    public void InitObjState()
    {
        // Restores full alpha so a reused view does not start with a faded image or text, and
        // hides them, so that only what the new guide's first page holds shows.
        imageOne.color = new Color(1f,1f,1f,1f);
        titleTxt.alpha = 1f;
        contentTxt.alpha = 1f;
        imageOne.gameObject.SetActive(false);
        titleTxt.gameObject.SetActive(false);
        contentTxt.gameObject.SetActive(false);
    }

    /// <summary>
    /// Runs with runIndex already on the new page, and fades out only the slots that page fills.
    /// </summary>
    public void FindWhichChange()
    {
        if (!string.IsNullOrEmpty(pic1list[runIndex].Trim()) && !pic1list[runIndex].Trim().Equals("0"))
        {
            havelist[0] = 1;
        }
        else
        {
            havelist[0] = 0;
        }
        if (!string.IsNullOrEmpty(titlelist[runIndex].Trim()) && !titlelist[runIndex].Trim().Equals("0"))
        {
            havelist[1] = 1;
        }
        else
        {
            havelist[1] = 0;
        }
        if (!string.IsNullOrEmpty(contlist[runIndex].Trim()) && !contlist[runIndex].Trim().Equals("0"))
        {
            havelist[2] = 1;
        }
        else
        {
            havelist[2] = 0;
        }
        // lastIndex is the highest flagged slot. For example, flags {1,0,1} give 2, so only the
        // content fade-out carries the callback. The fades share a 0.5 s length, so that callback
        // fires as they all finish. With no flags set, nothing fades and the page stays as it was.
        int lastIndex = 0;
        for(int j = 0;j<3;j++)
        {
            if(havelist[j] == 1)
            {
                lastIndex = j;
            }
        }

        if (havelist[0]==1)
        {
            if (lastIndex == 0)
            {
                StartHideImgOne(true);
            }
            else
            {
                StartHideImgOne();
            }
        }
        if (havelist[1] == 1)
        {
            if (lastIndex == 1)
            {
                StartHideImgTwe(true);
            }
            else
            {
                StartHideImgTwe();
            }
        }
        if (havelist[2] == 1)
        {
            if (lastIndex == 2)
            {
                StartHideImgThree(true);
            }
            else
            {
                StartHideImgThree();
            }
        }
    }

    /// <summary>
    /// Loads the new entries while the flagged slots are transparent, then fades those slots back
    /// in.
    /// </summary>
    public void ChangePicAndShowAni()
    {
        SetGuideData();
        if (havelist[0] == 1)
        {
            StartShowImgOne();
        }
        if (havelist[1] == 1)
        {
            StartShowImgTwe();
        }
        if (havelist[2] == 1)
        {
            StartShowImgThree();
        }
    }

    public void SetGuideData()
    {
        // Blank or "0" means empty. Elements are never deactivated here, so within a guide an
        // empty slot keeps old content.
        if (!string.IsNullOrEmpty(pic1list[runIndex].Trim()) && !pic1list[runIndex].Trim().Equals("0"))
        {
            imageOne.gameObject.SetActive(true);
            imageOne.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/funcguideart/guidepic.ab", pic1list[runIndex].Trim());
        }
        if (!string.IsNullOrEmpty(titlelist[runIndex].Trim()) && !titlelist[runIndex].Trim().Equals("0"))
        {
            titleTxt.gameObject.SetActive(true);
            titleTxt.text = titlelist[runIndex].Trim();
        }
        if (!string.IsNullOrEmpty(contlist[runIndex].Trim()) && !contlist[runIndex].Trim().Equals("0"))
        {
            contentTxt.gameObject.SetActive(true);
            contentTxt.text = contlist[runIndex].Trim();
        }
    }

    /// <summary>
    /// Fades imageOne to full alpha over 0.5 s from its current alpha; Kill(false) leaves the
    /// stopped fade where it was.
    /// </summary>
    public void StartShowImgOne()
    {
        if (quenceShowImgoneAni != null)
        {
            quenceShowImgoneAni.Kill(false);
        }
        if (quenceHideImgOneAni != null)
        {
            quenceHideImgOneAni.Kill(false);
        }
        quenceShowImgoneAni = DOTween.Sequence();
        quenceShowImgoneAni.Join(imageOne.DOFade(1f, 0.5f));
        quenceShowImgoneAni.Play();
    }

    /// <summary>
    /// Fades imageOne out over 0.5 s; with ishaveAc true, it then swaps the page.
    /// </summary>
    public void StartHideImgOne(bool ishaveAc=false)
    {
        if (quenceShowImgoneAni != null)
        {
            quenceShowImgoneAni.Kill(false);
        }
        if (quenceHideImgOneAni != null)
        {
            quenceHideImgOneAni.Kill(false);
        }
        quenceHideImgOneAni = DOTween.Sequence();
        quenceHideImgOneAni.Join(imageOne.DOFade(0f, 0.5f));
        if(ishaveAc)
        {
            quenceHideImgOneAni.AppendCallback(()=>
            {
                ChangePicAndShowAni();
            });
        }
        quenceHideImgOneAni.Play();
    }

    /// <summary>
    /// Fades titleTxt in over 0.5 s.
    /// </summary>
    public void StartShowImgTwe()
    {
        if (quenceShowImgTweAni != null)
        {
            quenceShowImgTweAni.Kill(false);
        }
        if (quenceHideImgTweAni != null)
        {
            quenceHideImgTweAni.Kill(false);
        }
        quenceShowImgTweAni = DOTween.Sequence();
        quenceShowImgTweAni.Join(titleTxt.DOFade(1f, 0.5f));
        quenceShowImgTweAni.Play();
    }

    /// <summary>
    /// Fades titleTxt out over 0.5 s, with the optional page-swap callback.
    /// </summary>
    public void StartHideImgTwe(bool ishaveAc = false)
    {
        if (quenceShowImgTweAni != null)
        {
            quenceShowImgTweAni.Kill(false);
        }
        if (quenceHideImgTweAni != null)
        {
            quenceHideImgTweAni.Kill(false);
        }
        quenceHideImgTweAni = DOTween.Sequence();
        quenceHideImgTweAni.Join(titleTxt.DOFade(0f, 0.5f));
        if (ishaveAc)
        {
            quenceHideImgTweAni.AppendCallback(()=>
            {
                ChangePicAndShowAni();
            });
        }
        quenceHideImgTweAni.Play();
    }


    /// <summary>
    /// Fades contentTxt in over 0.5 s.
    /// </summary>
    public void StartShowImgThree()
    {
        if (quenceShowImgThreeAni != null)
        {
            quenceShowImgThreeAni.Kill(false);
        }
        if (quenceHideImgThreeAni != null)
        {
            quenceHideImgThreeAni.Kill(false);
        }
        quenceShowImgThreeAni = DOTween.Sequence();
        quenceShowImgThreeAni.Join(contentTxt.DOFade(1f, 0.5f));
        quenceShowImgThreeAni.Play();
    }

    /// <summary>
    /// Fades contentTxt out over 0.5 s, with the optional page-swap callback.
    /// </summary>
    public void StartHideImgThree(bool ishaveAc = false)
    {
        if (quenceShowImgThreeAni != null)
        {
            quenceShowImgThreeAni.Kill(false);
        }
        if (quenceHideImgThreeAni != null)
        {
            quenceHideImgThreeAni.Kill(false);
        }
        quenceHideImgThreeAni = DOTween.Sequence();
        quenceHideImgThreeAni.Join(contentTxt.DOFade(0f, 0.5f));
        if (ishaveAc)
        {
            quenceHideImgThreeAni.AppendCallback(()=>
            {
                ChangePicAndShowAni();
            });
        }
        quenceHideImgThreeAni.Play();
    }

    /// <summary>
    /// Killing the close fade also drops its notification. Alpha starts at 0, so the InQuart fade
    /// always covers the full range over 0.5 s.
    /// </summary>
    public void StartShowAni()
    {
        if (quenceShowAni != null)
        {
            quenceShowAni.Kill(false);
        }
        if (quenceHideAni != null)
        {
            quenceHideAni.Kill(false);
        }
        quenceShowAni = DOTween.Sequence();
        IsShow = true;
        canBg.gameObject.SetActive(true);
        canBg.alpha = 0f;
        quenceShowAni.Join(canBg.DOFade(1f, 0.5f).SetEase(Ease.InQuart));
        quenceShowAni.AppendCallback(() =>
        {
            
        });
        quenceShowAni.Play();
    }

    /// <summary>
    /// Stops a show fade in progress so that it cannot keep raising alpha during the fade-out.
    /// </summary>
    public void StartHideAni()
    {
        if (quenceShowAni != null)
        {
            quenceShowAni.Kill(false);
        }
        if (quenceHideAni != null)
        {
            quenceHideAni.Kill(false);
        }
        quenceHideAni = DOTween.Sequence();

        canBg.gameObject.SetActive(true);
        // The fade-out always starts from full opacity, then the owner is notified in the
        // callback, once the page is hidden, so that the guide's next page may show it again.
        canBg.alpha = 1f;
        quenceHideAni.Join(canBg.DOFade(0f, 0.5f));
        quenceHideAni.AppendCallback(() =>
        {
            IsShow = false;
            ac?.Invoke();
        });
        quenceHideAni.Play();
    }

    /// <summary>
    /// Clears IsShow at once, with no fade and no call to ac.
    /// </summary>
    public void Hide()
    {
        IsShow = false;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
