/*
 * Shows a feature guide panel over several rounds, each with a picture, a title and a body text,
 * taken from a GuideItem's '|'-separated lists. SetGuideTweData resets the state, fills round 0
 * and fades the whole panel in through its CanvasGroup. Each click of the button advances
 * runIndex. FindWhichChange fades out the slots the next round fills, and the last of those fades
 * calls ChangePicAndShowAni, which loads that round's values and fades the slots back in. When
 * runIndex reaches the guide's round count, the panel fades out and ac runs. The panel and each
 * slot keep one show and one hide DOTween sequence, and every starter kills both before it builds
 * a new one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Zero;
using Lorlania;
using GalneDor;
using BrinoVex;

namespace GalneDor
{
    public class FunctionGuideTweView : AView
    {
        public Image imageOne;

        public TextMeshProUGUI titleTxt;
        public TextMeshProUGUI contentTxt;
        public Button nextBtn;
        /// <summary>
        /// 最底层的canvasgroup
        /// </summary>
        public CanvasGroup canBg;

        #region 设计数据

        private GuideItem guideItem;
        /// <summary>
        /// One flag per slot for the round being shown, in the order picture, title, body: 1 when
        /// that round's entry is non-blank and not "0", else 0. FindWhichChange fills it, and
        /// ChangePicAndShowAni reads it again after the fade, so it must not change in between.
        /// </summary>
        private List<int> havelist = new List<int>() { 0, 0, 0 };
        //当前正在执行的轮次
        public int runIndex = 0;
        /// <summary>
        /// Per-round values split from the GuideItem; index i holds round i, and an entry that
        /// trims to empty or to "0" means the slot has nothing that round.
        /// </summary>
        private string[] pic1list;
        private string[] titlelist;
        private string[] contlist;


        /// <summary>
        /// Runs when the closing fade ends, after IsShow is cleared, so that the guide's next page
        /// may show this panel again.
        /// </summary>
        public Action ac;
        #endregion

        #region 标记数据
        /// <summary>
        /// Set once the final click starts the closing fade, so later clicks are ignored until
        /// SetGuideTweData clears it for the next guide.
        /// </summary>
        private bool isClose = false;
        #endregion

        private Sequence quenceShowImgoneAni;
        private Sequence quenceHideImgOneAni;

        private Sequence quenceShowImgTweAni;
        private Sequence quenceHideImgTweAni;

        private Sequence quenceShowImgThreeAni;
        private Sequence quenceHideImgThreeAni;

        private Sequence quenceShowAni;
        private Sequence quenceHideAni;

        // Once: the controller hides the page on making it and shows it again for each guide.
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            LoadResources();
            FindElement();
            ElementInit();
        }

        /// <summary>
        /// 获取节点
        /// </summary>
        public void FindElement()
        {
            canBg = GetComponent<CanvasGroup>();
            this.imageOne = this.FindChild<Image>("image1");
            this.titleTxt = this.FindChild<TextMeshProUGUI>("title");
            this.contentTxt = this.FindChild<TextMeshProUGUI>("contentTxt");
            this.nextBtn = this.FindChild<Button>("closeBtn");
        }

        /// <summary>
        /// 元素初始化
        /// </summary>
        public void ElementInit()
        {
            // Advances one round per click. Example with Round 3: the first two clicks take
            // runIndex to 1 and 2 and swap the content; the third makes it 3, equal to Round, and
            // starts closing.
            nextBtn.onClick.AddListener(() =>
            {
                if (isClose)
                {
                    return;
                }

                runIndex++;
                if (runIndex == guideItem.Round)
                {
                    isClose = true;
                    // Killing the pending slot fades stops their callbacks, since DOTween's Kill
                    // does not complete a tween by default; otherwise ChangePicAndShowAni would
                    // index the lists at runIndex equal to Round.
                    quenceHideImgOneAni?.Kill();
                    quenceHideImgTweAni?.Kill();
                    quenceHideImgThreeAni?.Kill();
                    StartHideAni();
                }
                else
                {
                    FindWhichChange();
                }

            });
        }

        /// <summary>
        /// 设置引导数据
        /// </summary>
        /// <param name="fuide"></param>
        public void SetGuideTweData(GuideItem fuide)
        {
            IsShow = false;
            this.isClose = false;
            this.runIndex = 0;
            this.guideItem = fuide;
            // Each list needs an entry for every round from 0 to Round-1, and Split gives one more
            // entry than there are '|' characters. Example: "a|0|b" gives three rounds, with that
            // slot empty in round 1.
            this.pic1list = fuide.Picture1.Split('|');
            this.titlelist = guideItem.Title.Split('|');
            this.contlist = guideItem.Text.Split('|');
            // Forces the picture and texts fully opaque, since a previous guide may have left them
            // faded, and hides them, so that only what this guide's first round holds shows.
            InitObjState();
            SetGuideData();
            //执行效果
            StartShowAni();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void InitObjState()
        {
            this.imageOne.color = new Color(1, 1, 1, 1);
            this.titleTxt.alpha = 1;
            this.contentTxt.alpha = 1;
            this.imageOne.gameObject.SetActive(false);
            this.titleTxt.gameObject.SetActive(false);
            this.contentTxt.gameObject.SetActive(false);
        }

        /// <summary>
        /// 确认哪个图片被隐藏
        /// </summary>
        public void FindWhichChange()
        {
            // The click handler has already advanced runIndex, so havelist describes the new
            // round. Only the slots that round fills are faded out; slots it leaves empty keep
            // their old state.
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

            // one ends as the highest index of a filled slot, so only that slot's hide fade gets
            // the callback, and the fades run in parallel over 0.5 s. Example: picture and title
            // filled, body empty gives {1,1,0} and one = 1. The image fades out plainly, and the
            // title's fade then calls ChangePicAndShowAni.
            var one = 0;
            for (int i = 0; i < 3; i++)
            {
                if (havelist[i] == 1)
                {
                    one = i;
                }
            }
            if (havelist[0] == 1)
            {
                if (one == 0)
                {
                    StartHideImgOne(true);
                }
                else
                {
                    StartHideImgOne(false);
                }
            }

            if (havelist[1] == 1)
            {
                if (one == 1)
                {
                    StartHideImgTwe(true);
                }
                else
                {
                    StartHideImgTwe(false);
                }
            }

            if (havelist[2] == 1)
            {
                if (one == 2)
                {
                    StartHideImgThree(true);
                }
                else
                {
                    StartHideImgThree(false);
                }
            }
        }

        /// <summary>
        /// 修改资源显示隐藏动画
        /// </summary>
        public void ChangePicAndShowAni()
        {
            // Runs from the hide callback, so the new sprite and text are set while the slots sit
            // at alpha 0, and only then are they faded back to 1, using havelist as
            // FindWhichChange left it.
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

        /// <summary>
        /// 设置第几轮的数据
        /// </summary>
        public void SetGuideData()
        {
            // Absent slots are neither hidden nor cleared here; within a guide they keep the
            // previous round's content at whatever alpha the hide fades left.
            if (!string.IsNullOrEmpty(pic1list[runIndex].Trim()) && !pic1list[runIndex].Trim().Equals("0"))
            {
                imageOne.gameObject.SetActive(true);
                // The sprite name is the trimmed entry, loaded through ResMgr from a fixed asset
                // bundle path.
                imageOne.sprite = ResMgr.Ins.Load<Sprite>("ui_art/funcguideart/guidepic.ab", pic1list[runIndex].Trim());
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

        #region 单个节点动画

        #region 展示图片
        /// <summary>
        /// Both image sequences are killed first, so a running fade-out cannot keep lowering alpha
        /// or fire its callback once this fade-in has begun.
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
            quenceShowImgoneAni.Join(this.imageOne.DOFade(1, 0.5f));

            quenceShowImgoneAni.Play();
        }

        /// <summary>
        /// With ishaveAc, ChangePicAndShowAni is appended after the 0.5 s fade; FindWhichChange
        /// passes true for just one slot, so the next round is set up once.
        /// </summary>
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
            quenceHideImgOneAni.Join(this.imageOne.DOFade(0, 0.5f));
            if (ishaveAc)
            {
                quenceHideImgOneAni.AppendCallback(() =>
                {
                    //设置对应数据 展示对应图片 播放动画
                    this.ChangePicAndShowAni();
                });
            }


            quenceHideImgOneAni.Play();
        }
        #endregion

        #region 展示文字
        /// <summary>
        /// Same pattern as the image fades, driving the title's alpha.
        /// </summary>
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
            quenceShowImgTweAni.Join(this.titleTxt.DOFade(1, 0.5f));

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
            quenceHideImgTweAni.Join(this.titleTxt.DOFade(0, 0.5f));
            if (ishaveAc)
            {
                quenceHideImgTweAni.AppendCallback(() =>
                {
                    //设置对应数据 展示对应图片 播放动画
                    this.ChangePicAndShowAni();
                });
            }

            quenceHideImgTweAni.Play();
        }
        #endregion

        #region 展示描述
        /// <summary>
        /// Same pattern again, driving the body text's alpha.
        /// </summary>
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
            quenceShowImgThreeAni.Join(this.contentTxt.DOFade(1, 0.5f));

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
            quenceHideImgThreeAni.Join(this.contentTxt.DOFade(0, 0.5f));
            if (ishaveAc)
            {
                quenceHideImgThreeAni.AppendCallback(() =>
                {
                    //设置对应数据 展示对应图片 播放动画
                    this.ChangePicAndShowAni();
                });
            }

            quenceHideImgThreeAni.Play();
        }


        #endregion

        #region 背景图片
        /// <summary>
        /// Killing quenceHideAni keeps a closing fade from later clearing IsShow or invoking ac.
        /// The CanvasGroup then restarts from alpha 0 and reaches 1 after 0.5 s with InQuart
        /// easing.
        /// </summary>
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

            quenceShowAni = DOTween.Sequence();
            this.IsShow = true;
            this.canBg.gameObject.SetActive(true);
            this.canBg.alpha = 0;
            quenceShowAni.Join(this.canBg.DOFade(1, 0.5f).SetEase(Ease.InQuart));
            //最后添加回调
            quenceShowAni.AppendCallback(() =>
            {
            });
            quenceShowAni.Play();
        }

        /// <summary>
        /// Alpha is snapped to 1 before fading to 0, so the close always lasts the full 0.5 s, and
        /// killing quenceShowAni stops an unfinished fade-in from fighting it.
        /// </summary>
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
            this.canBg.gameObject.SetActive(true);
            this.canBg.alpha = 1;
            quenceHideAni.Join(this.canBg.DOFade(0, 0.5f));
            quenceHideAni.AppendCallback(() =>
            {
                IsShow = false;
                ac?.Invoke();
            });
            quenceHideAni.Play();
        }
        #endregion
        #endregion

        /// <summary>
        /// Only clears IsShow; running sequences continue, so a pending hide callback can still
        /// invoke ac.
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
}
