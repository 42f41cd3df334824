/*
 * Shows one guide step as a series of pages, each with an optional video clip, title and body
 * text, taken by position from the '|'-separated Video, Title and Text fields of a GuideItem.
 * SetGuideFourData resets the page index and fades the whole group in; when the first page has a
 * clip, it waits for the video player's prepareCompleted event. Each press of the button fades out
 * elements, and when the last of them has faded, ChangePicAndShowAni fills in the next page and
 * fades it in. Once runIndex reaches guideItem.Round, the group fades out and ac reports the end
 * to the owner.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using BrinoVex;
using Lorlania;

public class FunctionGuideFourView : AView
{
    public RawImage imageOne;

    public VideoPlayer videoPlayer;

    public TMPro.TextMeshProUGUI titleTxt;

    public TMPro.TextMeshProUGUI contentTxt;

    public Button nextBtn;



    /// <summary>
    /// Group on this view's own object; its alpha fades the whole page in and out.
    /// </summary>
    public CanvasGroup canBg;

    Texture oneTure;

    GuideItem guideItem;

    /// <summary>
    /// Page shown now, used as the index into pic1list, titlelist and contlist, so each of them
    /// must hold at least Round entries.
    /// </summary>
    public int runIndex;


    //有着几个文本
    List<int> havelist = new List<int>() { 0, 0, 0 };


    /// <summary>
    /// Per-page clip names, titles and texts split on '|'; an entry that is blank or "0" marks an
    /// element the page lacks.
    /// </summary>
    string[] pic1list;
    string[] titlelist;
    string[] contlist;



    public Action ac = null;
    /// <summary>
    /// Set once the last page is passed, so further button presses are ignored while the view fades
    /// out.
    /// </summary>
    bool isClose;

    Coroutine C;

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
        canBg = GetComponent<CanvasGroup>();
        // The RawImage and the VideoPlayer sit on the same child, and the player's texture is
        // copied into the image.
        imageOne = FindChild<RawImage>("RawImage");
        videoPlayer = FindChild<VideoPlayer>("RawImage");
        titleTxt = FindChild<TMPro.TextMeshProUGUI>("title");
        contentTxt = FindChild<TMPro.TextMeshProUGUI>("contentTxt");
        // The page button is the child named closeBtn; it turns pages and, after the last one,
        // closes the view.
        nextBtn = FindChild<Button>("closeBtn");
    }

    public void ElementInit()
    {
        try
        {
            // Fires when a clip has been prepared; InitVideoTextture then shows the frame and
            // fades elements in.
            videoPlayer.prepareCompleted += InitVideoTextture;
        }
        catch (Exception e)
        {
            Debug.LogError("Exception :" + e);
        }

        nextBtn.onClick.AddListener(() =>
        {
            if (isClose)
            {
                return;
            }
            // Example with Round 3: pages 0, 1 and 2 are shown, and the third press makes runIndex
            // 3, which closes.
            runIndex++;
            if (runIndex == guideItem.Round)
            {
                isClose = true;
                // Pending element hides are killed so their callbacks do not try to fill in a page
                // past the end.
                quenceHideImgOneAni?.Kill();
                quenceHideImgTweAni?.Kill();
                quenceHideImgThreeAni?.Kill();
                StartHideAni();
                return;
            }
            FindWhichChange();
        });
    }

    public void SetGuideFourData()
    {
        // Fills one page with fixed sample values and shows it without a GuideItem.
        pic1list = new string[1] { "xiaoguo" };
        titlelist = new string[1] { "动图" };
        contlist = new string[1] { "简单的动图" };
        InitObjState();
        SetGuideData();
        StartShowAni();
    }

    public void SetGuideFourData(GuideItem fuide, bool isHave = false)
    {
        IsShow = true;
        isClose = false;
        // The group starts transparent; isFirstShow marks that the first prepared clip should run
        // the full fade-in.
        canBg.alpha = 0;
        isFirstShow = true;

        runIndex = 0;
        guideItem = fuide;
        pic1list = fuide.Video.Split('|');
        titlelist = guideItem.Title.Split('|');
        contlist = guideItem.Text.Split('|');
        InitObjState();

        // SetGuideData sets IsStart when page 0 has a clip; without one, the fade-in starts now,
        // otherwise InitVideoTextture starts it once the clip is prepared.
        SetGuideData();
        if (!IsStart)
        {
            isFirstShow = false;
            StartShowAni();
        }
    }

    public void InitObjState()
    {
        // Every element goes transparent and the texts are switched off; SetGuideData switches
        // back on only those the page has.
        imageOne.color = new Color(imageOne.color.r, imageOne.color.g, imageOne.color.b, 0);
        titleTxt.color = new Color(titleTxt.color.r, titleTxt.color.g, titleTxt.color.b, 0);
        contentTxt.color = new Color(contentTxt.color.r, contentTxt.color.g, contentTxt.color.b, 0);
        titleTxt.gameObject.SetActive(false);
        contentTxt.gameObject.SetActive(false);
    }

    /// <summary>
    /// Reads the page now in runIndex and fades out each element that page uses; the last one in
    /// the order video, title, text gets the callback, so ChangePicAndShowAni runs once, after that
    /// fade.
    /// </summary>
    public void FindWhichChange()
    {
        // havelist holds the new page's flags in the order video, title, text: 1 unless the entry
        // is blank or "0".
        if (string.IsNullOrEmpty(pic1list[runIndex].Trim()) || pic1list[runIndex].Trim().Equals("0"))
        {
            havelist[0] = 0;
        }
        else
        {
            havelist[0] = 1;
        }
        if (string.IsNullOrEmpty(titlelist[runIndex].Trim()) || titlelist[runIndex].Trim().Equals("0"))
        {
            havelist[1] = 0;
        }
        else
        {
            havelist[1] = 1;
        }
        if (string.IsNullOrEmpty(contlist[runIndex].Trim()) || contlist[runIndex].Trim().Equals("0"))
        {
            havelist[2] = 0;
        }
        else
        {
            havelist[2] = 1;
        }
        // max ends as the highest flagged index. Example: entries "", "Tip", "More" give flags
        // [0,1,1] and max 2, so the title fades with no callback and the end of the text's fade
        // calls ChangePicAndShowAni.
        int max = 0;
        for (int i = 0; i < 3; i++)
        {
            if (havelist[i] == 1)
            {
                max = i;
            }
        }
        // If the new page has none of the three elements, nothing fades and ChangePicAndShowAni is
        // not reached.
        if (havelist[0] == 1)
        {
            if (max == 0) StartHideImgOne(true);
            else StartHideImgOne();
        }
        if (havelist[1] == 1)
        {
            if (max == 1) StartHideImgTwe(true);
            else StartHideImgTwe();
        }
        if (havelist[2] == 1)
        {
            if (max == 2) StartHideImgThree(true);
            else StartHideImgThree();
        }
    }

    /// <summary>
    /// Fills in the page now in runIndex. With no clip, the texts fade in here; with a clip,
    /// IsStart is true and InitVideoTextture fades them in once the clip is prepared, so video and
    /// text appear together.
    /// </summary>
    public void ChangePicAndShowAni()
    {
        SetGuideData();

        if (havelist[1] == 1 && !IsStart)
        {
            StartShowImgTwe();
        }

        if (havelist[2] == 1 && !IsStart)
        {
            StartShowImgThree();
        }
    }

    public void SetGuideData()
    {
        // A clip name is loaded from Resources under GuideMv/, and IsStart records that the texts
        // must wait for the clip to be prepared.
        if (!string.IsNullOrEmpty(pic1list[runIndex].Trim()) && !pic1list[runIndex].Trim().Equals("0"))
        {
            IsStart = true;
            var video = Resources.Load<VideoClip>("GuideMv/" +pic1list[runIndex].Trim());
            videoPlayer.clip = video;
        }
        else
        {
            IsStart = false;
        }
        // Texts are only switched on here; a page without a title or text keeps the previous one
        // active but at alpha 0 from its fade-out.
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
    /// isFirstShow: the next prepared clip starts the whole-view fade-in. IsStart: a clip is
    /// loading and the texts wait for it.
    /// </summary>
    bool isFirstShow = false;
    bool IsStart = false;
    public void InitVideoTextture(VideoPlayer source)
    {
        Debug.Log("++++++++++++++++++isFirstShow++++++++++:"+isFirstShow);
        // First page: the whole group fades in through StartShowAni rather than through the
        // single-element fades.
        if (isFirstShow)
        {
            isFirstShow = false;
            IsStart = false;
            imageOne.texture = videoPlayer.texture;
            IsNeedUpdate = true;
            StartShowAni();
            return;
        }
        // Later page: the texts held back by ChangePicAndShowAni fade in now, followed by the
        // video image.
        if (IsStart)
        {
            IsStart = false;
            if (havelist[1] == 1)
            {
                StartShowImgTwe();
            }
            if (havelist[2] == 1)
            {
                StartShowImgThree();
            }
        }
        imageOne.texture = videoPlayer.texture;
        IsNeedUpdate = true;
        StartShowImgOne();
    }
    public float _mSpeed = 5;
    public override void M_Update()
    {
        base.M_Update();
        // Until the player has a texture there is nothing to show; after that, each call copies
        // the current texture into the RawImage.
        if (videoPlayer.texture == null)
            return;
        imageOne.texture = videoPlayer.texture;
    }

    float _mTime = 0;

    Sequence quenceShowImgoneAni;
    Sequence quenceHideImgOneAni;

    Sequence quenceShowImgTweAni;
    Sequence quenceHideImgTweAni;


    Sequence quenceShowImgThreeAni;
    Sequence quenceHideImgThreeAni;

    #region 多个文本框的ui显示

    /// <summary>
    /// Each Start method here first kills both the show and the hide sequence of its element, so a
    /// fade in and a fade out never run on it at the same time.
    /// </summary>
    public void StartShowImgOne()
    {
        if (quenceShowImgoneAni != null)
        {
            quenceShowImgoneAni.Kill();
        }
        if (quenceHideImgOneAni != null)
        {
            quenceHideImgOneAni.Kill();
        }
        quenceShowImgoneAni = DOTween.Sequence();
        // The video image fades in over 0.3 s; the other element fades here take 0.5 s.
        quenceShowImgoneAni.Join(imageOne.DOFade(1, 0.3f));
        quenceShowImgoneAni.Play();
    }

    public void StartHideImgOne(bool ishaveAc = false)
    {
        if (quenceShowImgoneAni != null)
        {
            quenceShowImgoneAni.Kill();
        }
        if (quenceHideImgOneAni != null)
        {
            quenceHideImgOneAni.Kill();
        }

        quenceHideImgOneAni = DOTween.Sequence();
        // IsStart is cleared so that SetGuideData for the next page sets it afresh.
        IsNeedUpdate = false;
        IsStart = false;
        quenceHideImgOneAni.Join(imageOne.DOFade(0, 0.5f));
        if (ishaveAc)
        {
            quenceHideImgOneAni.AppendCallback(
            () =>
            {
                ChangePicAndShowAni();
            }
            );
        }
        quenceHideImgOneAni.Play();
    }

    public void StartShowImgTwe()
    {
        if (quenceShowImgTweAni != null)
        {
            quenceShowImgTweAni.Kill();
        }
        if (quenceHideImgTweAni != null)
        {
            quenceHideImgTweAni.Kill();
        }
        quenceShowImgTweAni = DOTween.Sequence();
        quenceShowImgTweAni.Join(titleTxt.DOFade(1, 0.5f));
        quenceShowImgTweAni.Play();
    }

    public void StartHideImgTwe(bool ishaveAc = false)
    {
        if (quenceShowImgTweAni != null)
        {
            quenceShowImgTweAni.Kill();
        }
        if (quenceHideImgTweAni != null)
        {
            quenceHideImgTweAni.Kill();
        }

        quenceHideImgTweAni = DOTween.Sequence();
        quenceHideImgTweAni.Join(titleTxt.DOFade(0, 0.5f));
        if (ishaveAc)
        {
            quenceHideImgTweAni.AppendCallback(
            () =>
            {
                ChangePicAndShowAni();
            }
            );
        }
        quenceHideImgTweAni.Play();
    }

    public void StartShowImgThree()
    {
        if (quenceShowImgThreeAni != null)
        {
            quenceShowImgThreeAni.Kill();
        }
        if (quenceHideImgThreeAni != null)
        {
            quenceHideImgThreeAni.Kill();
        }
        quenceShowImgThreeAni = DOTween.Sequence();
        quenceShowImgThreeAni.Join(contentTxt.DOFade(1, 0.5f));
        quenceShowImgThreeAni.Play();
    }

    public void StartHideImgThree(bool ishaveAc = false)
    {
        if (quenceShowImgThreeAni != null)
        {
            quenceShowImgThreeAni.Kill();
        }
        if (quenceHideImgThreeAni != null)
        {
            quenceHideImgThreeAni.Kill();
        }

        quenceHideImgThreeAni = DOTween.Sequence();
        quenceHideImgThreeAni.Join(contentTxt.DOFade(0, 0.5f));
        if (ishaveAc)
        {
            quenceHideImgThreeAni.AppendCallback(
            () =>
            {
                ChangePicAndShowAni();
            }
            );
        }
        quenceHideImgThreeAni.Play();
    }

    #endregion


    Sequence quenceShowAni;
    Sequence quenceHideAni;
    public void StartShowAni()
    {
        if (quenceShowAni != null)
        {
            quenceShowAni.Kill();
        }
        if (quenceHideAni != null)
        {
            quenceHideAni.Kill();
        }
        // The group's alpha is reset to 0, and all four fades are joined so they run together over
        // 0.5 s.
        quenceShowAni = DOTween.Sequence();
        canBg.gameObject.SetActive(true);
        canBg.alpha = 0;
        quenceShowAni.Join(imageOne.DOFade(1, 0.5f));
        quenceShowAni.Join(titleTxt.DOFade(1, 0.5f));
        quenceShowAni.Join(contentTxt.DOFade(1, 0.5f));
        quenceShowAni.Join(canBg.DOFade(1, 0.5f).SetEase(Ease.InOutSine));
        quenceShowAni.AppendCallback(
            () =>
            {
            }
        );

        quenceShowAni.Play();
    }

    public void StartHideAni()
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
        canBg.gameObject.SetActive(true);
        // The group is set fully visible and the video image is cleared at once, so only the
        // group's 0.5 s fade-out is seen.
        canBg.alpha = 1;
        imageOne.color = new Color(imageOne.color.r, imageOne.color.g, imageOne.color.b, 0);
        quenceHideAni.Join(canBg.DOFade(0, 0.5f));
        quenceHideAni.AppendCallback(
            () =>
            {
                // ac runs after IsShow turns false, so that the controller's next step may show
                // this view again.
                IsNeedUpdate = false;
                IsStart = false;
                IsShow = false;
                ac?.Invoke();
            }
        );

        quenceHideAni.Play();
    }

    public void Hide()
    {
        // Hides at once, without the fade and without invoking ac, so the owner is not told that
        // the step ended.
        IsShow = false;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
