/*
 * Shows a paged guide panel built from FunctionSix table rows. OnInit finds the child widgets and
 * indexes the table by Id into the static id2EntityDic. SetGuideSixData then turns a '|'-separated
 * id string into readyShowList, and SetReadyList draws the chosen page and fades the panel in.
 * RefreshByEntity fills one page, showing B3 alone, B0 alone, or the B1/B2 pair, and one of two
 * text layouts, depending on which fields are empty. On a click, the button's config string is
 * looked up by reflection as the name of a non-public instance method of this class. In
 * auto-change mode a coroutine advances pages every waitSeconds, in order or at random, until
 * CloseChangeCoroutine stops it.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class FunctionSixPanelView : AView
    {
        public Image cover;
        private Image AddonPic;
        private Image turnPic;
        public Button B0;
        public Button B1;
        public Button B2;
        public Button B3;
        public TextMeshProUGUI textSubTitle;
        public TextMeshProUGUI textSubContent;
        public TextMeshProUGUI textNoSubContent;
        public TextMeshProUGUI textTitle;
        private CanvasGroup canvasGroup; // 淡出动画
        private static readonly float waitSeconds = 2f; // 自动刷新的等待时间
        /// <summary>
        /// 存放当前显示的所有GuideSix实体的列表
        /// </summary>
        List<GameStaticData.FunctionSix> readyShowList = new List<GameStaticData.FunctionSix>();

        /// <summary>
        /// Static, so all instances share it; each OnInit clears it and refills it from the table.
        /// </summary>
        public static Dictionary<int, GameStaticData.FunctionSix> id2EntityDic = new Dictionary<int, GameStaticData.FunctionSix>();
        /// <summary>
        /// Handle of the running auto-change coroutine. SetReadyList and CloseChangeCoroutine keep
        /// it so they can stop that coroutine.
        /// </summary>
        private Coroutine changeCor;
        /// <summary>
        /// 是否需要发布者指定的自动跳转
        /// </summary>
        private bool isNeedAutoChange;
        private Image AniBg;
        /// <summary>
        /// Index into readyShowList of the page on screen. MoveNext, MoveNextCycle and
        /// MoveNextRandom only set it to values from 0 to Count-1.
        /// </summary>
        private int currentIndex;
        /// <summary>
        /// 完全隐藏回调
        /// </summary>
        public Action acReturn;
        #region Ani
        private Sequence quenceShowAni;
        private Sequence quenceHideAni;
        #endregion

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            // Widgets must exist before any refresh, and the dictionary must be filled before
            // SetGuideSixData can resolve ids.
            InitUIElement();
            InitData(GameStaticData.GetAllFunctionSix());
        }

        /// <summary>
        /// 初始化获取对象
        /// </summary>
        private void InitUIElement()
        {
            cover = FindChild<Image>("cover");
            B0 = FindChild<Button>("Button/B0");
            B1 = FindChild<Button>("Button/B1");
            B2 = FindChild<Button>("Button/B2");
            B3 = FindChild<Button>("Button/B3");
            AniBg = FindChild<Image>("AniBg");
            textTitle = FindChild<TextMeshProUGUI>("text/Title");
            textSubTitle = FindChild<TextMeshProUGUI>("text/SubExist/SubTitle");
            textSubContent = FindChild<TextMeshProUGUI>("text/SubExist/SubContent");
            textNoSubContent = FindChild<TextMeshProUGUI>("text/SubNotExist/Content");
            canvasGroup = gameObject.GetComponent<CanvasGroup>();
            AddonPic = FindChild<Image>("AddonPic");
            turnPic = FindChild<Image>("turnPic");
        }

        /// <summary>
        /// 从表中读取实体，载入到字典中
        /// </summary>
        private void InitData(List<GameStaticData.FunctionSix> inputList)
        {
            id2EntityDic.Clear();
            for (int i = 0; i < inputList.Count; i++)
            {
                // If the table holds an Id twice, the first row is kept and later ones are skipped
                // rather than letting Add throw.
                if (!id2EntityDic.ContainsKey(inputList[i].Id))
                {
                    id2EntityDic.Add(inputList[i].Id, inputList[i]);
                }
            }
        }

        /// <summary>
        /// 根据Id赋值ui
        /// </summary>
        /// <param name="id"></param>
        public void RefreshUIById(int id)
        {
            // An id missing from the dictionary leaves the page as it was.
            if (id2EntityDic.TryGetValue(id, out GameStaticData.FunctionSix functionSix))
            {
                RefreshByEntity(functionSix);
            }
        }

        /// <summary>
        /// 根据入参赋值页面
        /// </summary>
        /// <param name="functionSix"></param>
        public void RefreshByEntity(GameStaticData.FunctionSix functionSix)
        {
            // 获取按钮上的value
            // 赋值图片
            // 赋值Text文字
            switch (GetButtonType(functionSix))
            {
                // Case 0 means both ButtonFirst and ButtonSecond are empty: only B3 is shown,
                // driven by ButtonNone.
                case 0:
                    // TranslateButtonAction only adds listeners. Without this clear, every refresh
                    // would stack another click handler on the same button.
                    B3.onClick.RemoveAllListeners();
                    TranslateButtonAction(B3, functionSix.ButtonNone);
                    B3.gameObject.SetActive(true);
                    B0.gameObject.SetActive(false);
                    B1.gameObject.SetActive(false);
                    B2.gameObject.SetActive(false);
                    break;
                // One button: ButtonFirst goes to B0.
                case 1:
                    B0.onClick.RemoveAllListeners();
                    TranslateButtonAction(B0, functionSix.ButtonFirst);
                    B3.gameObject.SetActive(false);
                    B0.gameObject.SetActive(true);
                    B1.gameObject.SetActive(false);
                    B2.gameObject.SetActive(false);
                    break;
                // Two buttons: ButtonFirst goes to B1 and ButtonSecond to B2.
                case 2:
                    B1.onClick.RemoveAllListeners();
                    TranslateButtonAction(B1, functionSix.ButtonFirst);
                    B2.onClick.RemoveAllListeners();
                    TranslateButtonAction(B2, functionSix.ButtonSecond);
                    B3.gameObject.SetActive(false);
                    B0.gameObject.SetActive(false);
                    B1.gameObject.SetActive(true);
                    B2.gameObject.SetActive(true);
                    break;
                default:
                    break;
            }

            // In auto-change mode the pages advance by themselves, so B3 is hidden even when case
            // 0 has just shown it.
            if (isNeedAutoChange)
            {
                B3.gameObject.SetActive(false);
            }

            // The asset name is the row's Pic plus ".png". If the load yields null, cover keeps
            // its previous sprite and visibility.
            Sprite sprite = ResMgr.Ins.Load<Sprite>("ui_art/funcguideart/guidesix/bigimage.ab", functionSix.Pic + ".png");
            if (sprite != null)
            {
                this.cover.sprite = sprite;
                this.cover.gameObject.SetActive(true);
            }

            // An empty AddonPic hides the image so the last page's picture doesn't linger.
            if (!String.IsNullOrEmpty(functionSix.AddonPic))
            {
                AddonPic.overrideSprite = ResMgr.Ins.Load<Sprite>("ui_art/funcguideart/guidesix/addonimage.ab", functionSix.AddonPic + ".png");
                AddonPic.gameObject.SetActive(true);
            }
            else
                AddonPic.gameObject.SetActive(false);
            if (!String.IsNullOrEmpty(functionSix.AddonPic))
            {
                turnPic.overrideSprite = ResMgr.Ins.Load<Sprite>("ui_art/funcguideart/guidesix/addonimage.ab", functionSix.AddonPic + ".png");
                turnPic.gameObject.SetActive(true);
            }
            else
                turnPic.gameObject.SetActive(false);

            textTitle.SetText(functionSix.MainTitle);
            // A row with a SubTitle uses the sub-title plus content layout. Without one, the
            // content goes to the single text and the sub widgets are hidden.
            switch (GetTextType(functionSix))
            {
                case 0:
                    textNoSubContent.SetText(functionSix.Content);
                    textNoSubContent.gameObject.SetActive(true);
                    textSubContent.gameObject.SetActive(false);
                    textSubTitle.gameObject.SetActive(false);
                    break;
                case 1:
                    textSubTitle.SetText(functionSix.SubTitle);
                    textSubContent.SetText(functionSix.Content);
                    textSubTitle.gameObject.SetActive(true);
                    textSubContent.gameObject.SetActive(true);
                    textNoSubContent.gameObject.SetActive(false);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns 0 when SubTitle is null or empty, otherwise 1; RefreshByEntity switches on this.
        /// </summary>
        private Int32 GetTextType(GameStaticData.FunctionSix fun)
        {
            if (String.IsNullOrEmpty(fun.SubTitle))
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// 检查按钮数量
        /// </summary>
        /// <param name="functionSix"></param>
        public Int32 GetButtonType(GameStaticData.FunctionSix functionSix)
        {
            // A non-empty ButtonSecond gives 2 whatever ButtonFirst holds. Otherwise a non-empty
            // ButtonFirst gives 1, and both empty gives 0.
            if (string.IsNullOrEmpty(functionSix.ButtonSecond))
            {
                if (string.IsNullOrEmpty(functionSix.ButtonFirst))
                {
                    return 0;
                }
                return 1;
            }
            return 2;
        }

        /// <summary>
        ///  根据GuideItem赋值
        /// </summary>
        /// <param name="item"></param>
        /// <param name="isRandom"></param>
        public void SetGuideSixData(Lorlania.GuideItem item, bool isRandom = false, bool isNeedAutoChange = false)
        {
            // Picture1 holds '|'-separated ids: "3|x|7" yields 3 and 7, because pieces that aren't
            // integers are dropped. SetReadyList then also drops ids missing from the dictionary.
            var str = item.Picture1.Split('|');
            List<Int32> idlist = new List<Int32>();
            for (Int32 i = 0; i < str.Length; i++)
            {
                if (Int32.TryParse(str[i], out Int32 id))
                {
                    idlist.Add(id);
                }
            }
            SetReadyList(idlist, isRandom, isNeedAutoChange);
        }

        /// <summary>
        /// 解析按钮配置并绑定点击事件
        /// </summary>
        public void TranslateButtonAction(Button button, string str)
        {
            // 获取初始按钮text
            var btnText = button.GetComponentInChildren<TextMeshProUGUI>();
            // 将字段按'|'拆分
            var strList = str.Split('|').ToList();
            // The first '|' piece becomes the button label. For example, "Next|MoveNext" labels
            // the button Next.
            if (btnText != null)
            {
                btnText.SetText(strList[0]);
            }
            // 根据按钮将Action绑定到button的onclick中
            if (this.B3.Equals(button))
            {
                // For B3 the label itself is the method name, so ButtonNone must name a non-public
                // instance method here. A name that matches nothing makes the click only log.
                button.onClick.AddListener(() =>
                {
                    MethodInfo methodInfo = this.GetType().GetMethod(strList[0], BindingFlags.NonPublic | BindingFlags.Instance);
                    Debug.Log(strList[0]);
                    if (methodInfo == null)
                    {
                        return;
                    }
                    methodInfo.Invoke(this, null);
                });
            }
            else
            {
                // The other buttons use the second piece as the method name, looked up on each
                // click. A config without '|' gives a button that does nothing.
                button.onClick.AddListener(() =>
                {
                    if (strList.Count > 1)
                    {
                        MethodInfo methodInfo = this.GetType().GetMethod(strList[1], BindingFlags.NonPublic | BindingFlags.Instance);
                        Debug.Log(strList[1]);
                        if (methodInfo == null)
                        {
                            return;
                        }
                        methodInfo.Invoke(this, null);
                    }
                });
            }
        }

        #region 父物体显隐动画
        public void StartShowView(Action ac = null)
        {
            // Both sequences are killed without completing. This keeps a pending hide callback
            // from firing acReturn or clearing IsShow after this show has started.
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill(false);
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill(false);
            }
            quenceShowAni = DOTween.Sequence();
            // IsShow turns true before the fade runs, so the panel counts as shown while still
            // transparent.
            IsShow = true;
            canvasGroup.gameObject.SetActive(true);
            // Alpha is reset to 0 so the 0.5 s fade always starts from invisible, even if a hide
            // was cut off midway.
            canvasGroup.alpha = 0;
            quenceShowAni.Join(canvasGroup.DOFade(1, 0.5f).SetEase(Ease.InOutQuad));
            quenceShowAni.AppendCallback(() =>
            {
            });
            quenceShowAni.Play();
        }

        /// <summary>
        /// 父影子渐出
        /// </summary>
        public void StartHideView(Action ac = null)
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
            // ac runs at once, before the fade, not when it ends.
            if (ac != null)
            {
                ac.Invoke();
            }
            quenceHideAni.Join(canvasGroup.DOFade(0, 0.3f));
            // acReturn and IsShow = false happen only after the 0.3 s fade completes. A later show
            // that kills this sequence skips both.
            quenceHideAni.AppendCallback(() =>
            {
                acReturn?.Invoke();
                IsShow = false;
            });
            quenceHideAni.Play();
        }
        #endregion

        /// <summary>
        /// 根据当前序号前向增加
        /// </summary>
        private void MoveNext()
        {
            // On the last page this closes the guide instead of wrapping. For example, with 3
            // pages, index 2 calls Button_Hide.
            if (currentIndex < readyShowList.Count - 1)
            {
                currentIndex++;
                RefreshByEntity(readyShowList[currentIndex]);
            }
            else
            {
                Button_Hide();
            }
        }

        /// <summary>
        /// 设置待展示列表
        /// </summary>
        /// <param name="idList"></param>
        private void SetReadyList(List<Int32> idList, Boolean isRandom = false, Boolean isNeedAutoChange = false)
        {
            // Keeps idList order and skips ids not in id2EntityDic, so the list can be shorter
            // than idList.
            readyShowList.Clear();
            for (Int32 i = 0; i < idList.Count; i++)
            {
                if (id2EntityDic.TryGetValue(idList[i], out GameStaticData.FunctionSix functionSix))
                {
                    readyShowList.Add(functionSix);
                }
            }
            if (isRandom)
            {
                // The integer Random.Range excludes its upper bound, so the start page is 0 to
                // Count-1. With Count 0 it returns 0, and the early return below handles that
                // case.
                currentIndex = UnityEngine.Random.Range(0, readyShowList.Count);
            }
            else
            {
                currentIndex = 0;
            }

            // Stored before the refresh because RefreshByEntity reads it to hide B3.
            this.isNeedAutoChange = isNeedAutoChange;
            // With no id resolved there is no page to show, so the guide moves on.
            if (readyShowList.Count == 0)
            {
                acReturn?.Invoke();
                return;
            }
            RefreshByEntity(readyShowList[currentIndex]);
            IsShow = true;
            StartShowView();
            if (isNeedAutoChange)
            {
                // Stops the previous timer first so a second one isn't added alongside it.
                if (this.changeCor != null)
                {
                    StopCoroutine(this.changeCor);
                }
                if (isRandom)
                {
                    // Random mode keeps jumping to a different page. Sequential mode wraps around.
                    this.changeCor = StartCoroutine(AutoRefreshIE(MoveNextRandom));
                }
                else
                {
                    this.changeCor = StartCoroutine(AutoRefreshIE(MoveNextCycle));
                }
            }
        }

        /// <summary>
        /// 轮换
        /// </summary>
        private void MoveNextCycle()
        {
            // Wraps to the first page after the last. With 3 pages the order is 0, 1, 2, 0, and so
            // on.
            if (currentIndex < readyShowList.Count - 1)
            {
                currentIndex++;
                RefreshByEntity(readyShowList[currentIndex]);
            }
            else
            {
                currentIndex = 0;
                RefreshByEntity(readyShowList[currentIndex]);
            }
        }

        /// <summary>
        /// 注意权限控制
        /// </summary>
        private void Button_Hide()
        {
            // Fades this panel and also runs FunctionGuideController's hide animation. It can be
            // reached from a button config through reflection.
            StartHideView();
            FunctionGuideController.Instance.StartHideGuideAni();
        }

        /// <summary>
        /// 注意权限
        /// </summary>
        private void JumpToStore()
        {
            // Only fades the panel out; nothing else happens here.
            StartHideView();
        }

        /// <summary>
        /// 根据当前序号动态跳转
        /// </summary>
        private void MoveNextRandom()
        {
            // With a single page there is no other index to draw, and the loop below would never
            // exit.
            if (readyShowList.Count != 1)
            {
                Int32 current = currentIndex;
                currentIndex = UnityEngine.Random.Range(0, readyShowList.Count);
                // Redraws until the index differs, so no page shows twice in a row. With 2 pages
                // it simply toggles between 0 and 1.
                while (currentIndex == current)
                {
                    currentIndex = UnityEngine.Random.Range(0, readyShowList.Count);
                }
                RefreshByEntity(readyShowList[currentIndex]);
            }
        }

        /// <summary>
        /// 规定时间实体自动刷新
        /// </summary>
        /// <returns></returns>
        private IEnumerator AutoRefreshIE(Action ac)
        {
            // Loops until StopCoroutine or deactivation ends it. The first step comes only after a
            // full wait.
            while (true)
            {
                yield return new WaitForSeconds(waitSeconds);
                ac?.Invoke();
            }
        }

        public void CloseChangeCoroutine()
        {
            // Stops only the timer; the current page stays on screen.
            if (changeCor != null)
            {
                StopCoroutine(changeCor);
            }
        }
    }
}
