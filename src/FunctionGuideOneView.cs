/*
 * Shows a multi-page guide built from one Lorlania.GuideItem. Its Picture1, Picture2, Title and
 * Text fields each hold '|'-separated entries, and entry i of every field makes up page i.
 * SetGuideOneData resets the view, fills page 0 and fades the whole canvas in. Each click of the
 * button then advances runIndex and either cross-fades to the next page or, after the last page,
 * fades the canvas out and invokes ac. A page change first fades out the slots the new page uses,
 * and the last of those fades runs ChangePicAndShowAni, which loads the new entries and fades the
 * same slots back in; havelist carries the slot flags between these two steps.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class FunctionGuideOneView : BrinoVex.AView
{
    public Image imageOne;
    public Image imageTwe;
    public TextMeshProUGUI titleTxt;
    public TextMeshProUGUI contentTxt;
    public Button nextBtn;
    public CanvasGroup canBg;
    private Lorlania.GuideItem guideItem;
    /// <summary>
    /// Index of the page on screen, starting at 0. It indexes all four entry arrays and is compared
    /// with guideItem.Round to detect the end of the guide.
    /// </summary>
    public int runIndex;
    /// <summary>
    /// Per-page entries from splitting each field on '|'. Every array needs an entry for each page
    /// index below guideItem.Round, or indexing by runIndex throws.
    /// </summary>
    private string[] pic1list;
    private string[] pic2list;
    private string[] titlelist;
    private string[] contlist;
    /// <summary>
    /// Called at the end of the closing fade-out, right after IsShow is cleared.
    /// </summary>
    public Action ac;
    /// <summary>
    /// Set when the final click starts closing, so that clicks during the fade-out are ignored;
    /// SetGuideOneData clears it for the next guide.
    /// </summary>
    private bool isClose;
    /// <summary>
    /// There is one show and one hide sequence for each slot (image one, image two, title, content)
    /// and a pair for the whole canvas. Each Start method kills both sequences of its pair before
    /// it builds a new one, so two fades never drive the same alpha at once.
    /// </summary>
    private Sequence quenceShowImgoneAni;
    private Sequence quenceHideImgOneAni;
    private Sequence quenceShowImgTweAni;
    private Sequence quenceHideImgTweAni;
    private Sequence quenceShowImgThreeAni;
    private Sequence quenceHideImgThreeAni;
    private Sequence quenceShowImgFourAni;
    private Sequence quenceHideImgFourAni;
    private Sequence quenceShowAni;
    private Sequence quenceHideAni;

    /// <summary>
    /// Flags for the page being moved to: 1 when a slot's entry is non-blank and not "0".
    /// FindWhichChange writes them, and ChangePicAndShowAni reads them later, after the fade-outs
    /// end.
    /// </summary>
    private List<int> havelist = new List<int>{ 0, 0, 0, 0 };//图片1 图片2 标题 内容

    // Once: the controller hides the page on making it and shows it again for each guide.
    protected override void OnInit(object data)
    {
        base.OnInit(data);
        LoadResources();
        FindElement();
        ElementInit();
    }

    /// <summary>
    /// Binds the fields to the CanvasGroup on this object and to children found by name; everything
    /// else depends on these references.
    /// </summary>
    public void FindElement()
    {
        canBg               = GetComponent<CanvasGroup>();
        imageOne            = FindChild<Image>("image1");
        imageTwe            = FindChild<Image>("image2");
        titleTxt            = FindChild<TextMeshProUGUI>("title");
        contentTxt          = FindChild<TextMeshProUGUI>("contentTxt");
        nextBtn             = FindChild<Button>("closeBtn");
    } 

    public void ElementInit()
    {
        // Registered only once, from OnInit, so later SetGuideOneData calls reuse this same
        // listener.
        nextBtn.onClick.AddListener(() =>
        {
            if(isClose)
            {
                return;
            }
            // Advancing first makes runIndex name the page being moved to. For example, with Round
            // 3 the first two clicks take it to 1 and 2, and the third click makes it 3 and closes
            // the guide.
            runIndex++;
            if(runIndex==guideItem.Round)
            {
                isClose = true;
                // Killing the slot fade-outs without completing them stops a pending
                // ChangePicAndShowAni callback from loading a page while the canvas fades out.
                quenceHideImgOneAni?.Kill(false);
                quenceHideImgTweAni?.Kill(false);
                quenceHideImgThreeAni?.Kill(false);
                quenceHideImgFourAni?.Kill(false);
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
    public void SetGuideOneData(Lorlania.GuideItem fuide)
    {
        // Resets the per-guide state first, so a reused view starts at page 0 with clicks enabled.
        IsShow = false;
        isClose = false;
        runIndex = 0;
        guideItem = fuide;
        // For example, Picture1 "a|0| b" gives {"a","0"," b"}: page 0 shows sprite a, page 1 has
        // no first image, and page 2 shows b once the entry is trimmed.
        pic1list = fuide.Picture1.Split('|');
        pic2list = fuide.Picture2.Split('|');
        titlelist = guideItem.Title.Split('|');
        contlist = guideItem.Text.Split('|');

        // Order matters here. InitObjState hides every slot, SetGuideData then activates only the
        // slots page 0 fills, and the canvas fades in last.
        InitObjState();
        SetGuideData();
        StartShowAni();
    }
    
    public void InitObjState()
    {
        // Resets alpha to 1 so the first page shows fully even if an earlier run left the images
        // or texts faded out, and hides every slot, so that only what the new guide's first page
        // holds shows.
        imageOne.color = new Color(1f,1f,1f,1f);
        imageTwe.color = new Color(1f,1f,1f,1f);
        titleTxt.alpha = 1f;
        contentTxt.alpha = 1f;
        imageOne.gameObject.SetActive(false);
        imageTwe.gameObject.SetActive(false);
        titleTxt.gameObject.SetActive(false);
        contentTxt.gameObject.SetActive(false);
    }

    /// <summary>
    /// Runs with runIndex already on the new page. It fades out only the slots the new page fills;
    /// slots that the new page leaves empty are neither faded nor changed.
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
        if (!string.IsNullOrEmpty(pic2list[runIndex].Trim()) && !pic2list[runIndex].Trim().Equals("0"))
        {
            havelist[1] = 1;
        }
        else
        {
            havelist[1] = 0;
        }
        if (!string.IsNullOrEmpty(titlelist[runIndex].Trim()) && !titlelist[runIndex].Trim().Equals("0"))
        {
            havelist[2] = 1;
        }
        else
        {
            havelist[2] = 0;
        }
        if (!string.IsNullOrEmpty(contlist[runIndex].Trim()) && !contlist[runIndex].Trim().Equals("0"))
        {
            havelist[3] = 1;
        }
        else
        {
            havelist[3] = 0;
        }
        // lastIndex ends as the highest flagged slot. For example, flags {0,1,0,1} give 3, so the
        // content fade-out carries the callback and the image-two fade-out does not. All of these
        // fades last 0.5 s and start together, so one callback swaps the whole page. If no flag is
        // set, nothing fades and the page is not swapped.
        int lastIndex = 0;
        for(int j = 0;j<4;j++)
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
        if (havelist[3] == 1)
        {
            if (lastIndex == 3)
            {
                StartHideImgFour(true);
            }
            else
            {
                StartHideImgFour();
            }
        }
    }

    /// <summary>
    /// Runs from the callback of the last fade-out. It loads the new entries while the flagged
    /// slots are transparent and then fades those same slots back in, so new content appears only
    /// after the old content has faded.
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
        if (havelist[3] == 1)
        {
            StartShowImgFour();
        }
    }

    public void SetGuideData()
    {
        // A blank entry or the literal "0" means "nothing here". The element is only ever
        // activated here, never deactivated, so within one guide it keeps its previous sprite or
        // text.
        if (!string.IsNullOrEmpty(pic1list[runIndex].Trim()) && !pic1list[runIndex].Trim().Equals("0"))
        {
            imageOne.gameObject.SetActive(true);
            // The trimmed entry is used as the sprite name inside the guidepic bundle.
            imageOne.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/funcguideart/guidepic.ab", pic1list[runIndex].Trim());
        }
        if (!string.IsNullOrEmpty(pic2list[runIndex].Trim()) && !pic2list[runIndex].Trim().Equals("0"))
        {
            imageTwe.gameObject.SetActive(true);
            imageTwe.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/funcguideart/guidepic.ab", pic2list[runIndex].Trim());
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
    /// Fades image one to full alpha over 0.5 s, starting from whatever alpha it has now.
    /// Kill(false) stops the other fade where it is instead of jumping it to its end value.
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
    /// Fades image one out over 0.5 s. With ishaveAc true, the sequence then calls
    /// ChangePicAndShowAni; FindWhichChange passes true only for the last flagged slot.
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
    /// Same pattern as StartShowImgOne, applied to imageTwe.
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
        quenceShowImgTweAni.Join(imageTwe.DOFade(1f, 0.5f));
        quenceShowImgTweAni.Play();
    }

    /// <summary>
    /// Same pattern as StartHideImgOne, applied to imageTwe.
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
        quenceHideImgTweAni.Join(imageTwe.DOFade(0f, 0.5f));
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
    /// Fades titleTxt in over 0.5 s, after stopping either title fade.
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
        quenceShowImgThreeAni.Join(titleTxt.DOFade(1f, 0.5f));
        quenceShowImgThreeAni.Play();
    }

    /// <summary>
    /// Fades titleTxt out over 0.5 s, with the optional page-swap callback.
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
        quenceHideImgThreeAni.Join(titleTxt.DOFade(0f, 0.5f));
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
    /// Fades contentTxt in over 0.5 s, after stopping either content fade.
    /// </summary>
    public void StartShowImgFour()
    {
        if (quenceShowImgFourAni != null)
        {
            quenceShowImgFourAni.Kill(false);
        }
        if (quenceHideImgFourAni != null)
        {
            quenceHideImgFourAni.Kill(false);
        }
        quenceShowImgFourAni = DOTween.Sequence();
        quenceShowImgFourAni.Join(contentTxt.DOFade(1f, 0.5f));
        quenceShowImgFourAni.Play();
    }

    /// <summary>
    /// Fades contentTxt out over 0.5 s, with the optional page-swap callback.
    /// </summary>
    public void StartHideImgFour(bool ishaveAc = false)
    {
        if (quenceShowImgFourAni != null)
        {
            quenceShowImgFourAni.Kill(false);
        }
        if (quenceHideImgFourAni != null)
        {
            quenceHideImgFourAni.Kill(false);
        }
        quenceHideImgFourAni = DOTween.Sequence();
        quenceHideImgFourAni.Join(contentTxt.DOFade(0f, 0.5f));
        if (ishaveAc)
        {
            quenceHideImgFourAni.AppendCallback(()=>
            {
                ChangePicAndShowAni();
            });
        }
        quenceHideImgFourAni.Play();
    }

    /// <summary>
    /// Also kills a running close fade, so its callback never clears IsShow or invokes ac for the
    /// guide now being shown. Alpha is set to 0 first, so the InQuart fade always covers the full
    /// 0-to-1 range over 0.5 s and starts slowly.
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
    /// Stops a show fade still in progress and forces the canvas active at full alpha, so the 0.5 s
    /// fade-out runs its whole range.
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
        canBg.alpha = 1f;
        quenceHideAni.Join(canBg.DOFade(0f, 0.5f));
        quenceHideAni.AppendCallback(() =>
        {
            // Notifies the owner only after the fade completes and the page is hidden, so that the
            // guide's next page may show it again. Killing this sequence first skips the notification.
            IsShow = false;
            ac?.Invoke();
        });
        quenceHideAni.Play();
    }

    /// <summary>
    /// Clears IsShow at once, without a fade and without invoking ac.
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
