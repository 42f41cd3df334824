/*
 * Drives a reusable message popup that fades in and out through a CanvasGroup. Callers set its
 * buttons, type, text and callbacks. When the view is enabled, it loads the popup prefab, looks up
 * its child controls, loads four icon and four background sprites and binds the click handlers.
 * Callers configure the popup and then call SetContent, which re-arms the click guard and starts
 * the fade-in. A button press starts StartHideAni and runs that button's callback, while a
 * background press closes the popup only after SetBgButtonCanClick(true). The show and hide
 * sequences kill each other, so only one runs at a time.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;

namespace GalneDor
{
    public class PopupWindowsController : AView
    {
        /// <summary>
        /// Indexes 0 to 3 hold tip types 1 to 4 in the order ElementInit loads them, and SetTipType
        /// reads them with tipType - 1.
        /// </summary>
        public List<Sprite> tipImgList = new List<Sprite>();//1:报错 2:警告 3:询问 4:通知
        public List<Sprite> imgBgList = new List<Sprite>();//1:报错 2:警告 3:询问 4:通知


        //面板变量
        public static PopupWindowsController Instance;
        /// <summary>
        /// Its alpha is what StartShowAni and StartHideAni animate. FindElement takes it from the
        /// view's own object.
        /// </summary>
        public CanvasGroup canvasBg;
        private Image Imgbg;
        private Image TipImg;
        private TextMeshProUGUI HeadTxt;
        private Text SubtitleTxt;
        private TextMeshProUGUI ContentTxt;
        private Button MiddleBut;
        private TextMeshProUGUI middleTxt;
        private Button ReightBut;
        private TextMeshProUGUI reftbtnTxt;
        private Button LeftBut;
        private TextMeshProUGUI leftTxt;
        private Button closeBtn;


        //功能变量
        public Action middleButFun;//显示方法1
        public Action leftButFun;
        public Action reightButFun;
        /// <summary>
        /// Click guard: the first press sets it, so further presses during the 0.5 s fade-out do
        /// nothing. Only SetContent clears it.
        /// </summary>
        bool isClick = false;
        /// <summary>
        /// Decides whether the whole-panel button closes the popup. It is false by default and
        /// changed only through SetBgButtonCanClick.
        /// </summary>
        bool isHaveBgAc = false;

        /// <summary>
        /// Both sequences are kept so that each new show or hide can kill the one still running.
        /// </summary>
        Sequence quenceShowAni;
        Sequence quenceHideAni;

        /// <summary>
        /// Runs once per view, as the view loads its own prefab here, so the lists, the prefab
        /// instance and the click listeners are added once.
        /// </summary>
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
            Debug.Log("+++++++++++++++++++++PopupWindowsController:LoadResources+++++++++++++++++++++");
            GameObject loginRegister = Zero.ResMgr.Ins.Load<GameObject>("ui_prefab/popupwonidows.ab", "PopupWindowsPanel.prefab");
            // The instantiated copy is not stored or referenced. The view then attaches itself
            // under the UIPanelMgr object.
            GameObject.Instantiate(loginRegister);
            AView.SetParent(this, UIPanelMgr.Ins.gameObject);

        }

        /// <summary>
        /// 查找所有元素
        /// </summary>
        public void FindElement()
        {
            //面板变量
            canvasBg = this.GetComponent<CanvasGroup>();
            Imgbg = this.FindChild<Image>("Imgbg");
            TipImg = this.FindChild<Image>("TipImg");
            HeadTxt = this.FindChild<TextMeshProUGUI>("HeadTxt");
            SubtitleTxt = this.FindChild<Text>("Subtitle");
            ContentTxt = this.FindChild<TextMeshProUGUI>("ContentTxt");
            MiddleBut = this.FindChild<Button>("MiddleBut");
            middleTxt = this.FindChild<TextMeshProUGUI>("MiddleBut/MiddleTxt");
            ReightBut = this.FindChild<Button>("ReightBut");
            reftbtnTxt = this.FindChild<TextMeshProUGUI>("ReightBut/ReftBut");
            LeftBut = this.FindChild<Button>("LeftBut");
            leftTxt = this.FindChild<TextMeshProUGUI>("LeftBut/leftTxt");
            // closeBtn is a Button on the view's own object, so it receives presses that no child
            // button takes, such as on the background.
            closeBtn = this.GetComponent<Button>();
        }

        public void ElementInit()
        {
            leftTxt.text = GameStaticData.GetWordValue(WordID.WORD_40015);
            middleTxt.text = GameStaticData.GetWordValue(WordID.WORD_40016);
            // The middle and right labels share the same word entry.
            reftbtnTxt.text = GameStaticData.GetWordValue(WordID.WORD_40016);

            //贴图加载，先预加载
            for (int i = 0; i < 4; i++)
            {
                // i runs from 0 to 3, so the files are numbered 1 to 4. For example, i = 2 loads
                // typeicon3, which SetTipType uses for tipType 3.
                string path = "bgd_normalpopupbox_typeicon" + (i + 1) + ".png";
                Sprite sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/popupwindows.ab", path);
                tipImgList.Add(sprite);
            }
            for (int i = 0; i < 4; i++)
            {
                string path = "bgd_normalpopupbox_typebgd" + (i + 1) + ".png";
                Sprite sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/popupwindows.ab", path);
                imgBgList.Add(sprite);
            }



            //按键事件绑定
            MiddleBut.onClick.AddListener(() =>
            {

                // Each button checks and sets isClick before doing anything else, so only the
                // first press after SetContent counts.
                if (isClick)
                {
                    return;
                }
                isClick = true;
                // The fade-out starts before the callback runs. If the callback opens a new popup
                // through SetContent, StartShowAni kills this hide sequence, so its completion
                // step (guide check and IsShow = false) never runs.
                StartHideAni();
                middleButFun?.Invoke();
                AudioDeviceData.PalyAudioEffect("10", "3");

            });
            ReightBut.onClick.AddListener(() =>
            {
                if (isClick)
                {
                    return;
                }
                isClick = true;
                StartHideAni();
                reightButFun?.Invoke();
                AudioDeviceData.PalyAudioEffect("10", "3");
            });
            LeftBut.onClick.AddListener(() =>
            {
                if (isClick)
                {
                    return;
                }
                isClick = true;
                StartHideAni();
                leftButFun?.Invoke();
                AudioDeviceData.PalyAudioEffect("10", "3");
            });
            closeBtn.onClick.AddListener(() =>
            {
                // Closes without invoking any callback, and only when SetBgButtonCanClick enabled
                // it.
                if (isHaveBgAc)
                {
                    if (isClick)
                    {
                        return;
                    }
                    isClick = true;
                    StartHideAni();
                    AudioDeviceData.PalyAudioEffect("10", "3");
                }

            });
        }


        /// <summary>
        /// 设置按钮数量 
        /// num =1 优先显示中按钮
        /// num =2 优先显示左右按钮
        /// </summary>
        /// <param name="_num"></param>
        public void SetSelfButNum(int _num)
        {
            // Any value other than 1 or 2 leaves the three buttons as they were.
            switch (_num)
            {
                case 1:
                    MiddleBut.gameObject.SetActive(true);
                    ReightBut.gameObject.SetActive(false);
                    LeftBut.gameObject.SetActive(false);
                    break;
                case 2:
                    MiddleBut.gameObject.SetActive(false);
                    ReightBut.gameObject.SetActive(true);
                    LeftBut.gameObject.SetActive(true);
                    break;

            }
        }
        /// <summary>
        /// 背景可以点击退出
        /// </summary>
        /// <param name="isCan"></param>
        public void SetBgButtonCanClick(bool isCan = false)
        {
            // Nothing else resets this flag, so the setting carries over to later popups until it
            // is changed again.
            isHaveBgAc = isCan;
        }
        /// <summary>
        /// 设置弹出框文本
        /// </summary>
        /// <param name="_contentTxt"></param>
        public void SetContent(string _contentTxt, string subtitleTxt)
        {
            // Re-arms the buttons for this popup. Call this after the other setters, because it
            // also starts the fade-in.
            isClick = false;
            ContentTxt.text = _contentTxt;
            // The subtitle is shown in HeadTxt. A null or empty subtitle hides the header object
            // instead of showing it blank.
            if (string.IsNullOrEmpty(subtitleTxt))
            {
                HeadTxt.gameObject.SetActive(false);
            }
            else
            {
                HeadTxt.gameObject.SetActive(true);
                HeadTxt.text = subtitleTxt;
            }
            StartShowAni();
        }

        /// <summary>
        /// 1:报错 2:警告 3:询问 4:通知
        /// </summary>
        /// <param name="tipType"></param>
        public void SetTipType(int tipType)
        {
            // tipType 1 to 4 maps to indexes 0 to 3. A tipType of 0 or less gives a negative index
            // and the list throws ArgumentOutOfRangeException.
            Imgbg.sprite = imgBgList[tipType-1];
            TipImg.sprite= tipImgList[tipType-1];
        }

        /// <summary>
        /// 打开背景
        /// </summary>
        public void StartShowAni()
        {
            // Both sequences are killed first, so a hide that is still running cannot finish after
            // this show and set IsShow back to false.
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill();
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill();
            }
            quenceShowAni = DOTween.Sequence();
            // Alpha restarts at 0 even if the popup is already visible, so every show fades in
            // from transparent over 0.5 s.
            canvasBg.alpha = 0;
            // IsShow becomes true at once, whereas the hide clears it only after its fade has
            // finished.
            IsShow = true;
            quenceShowAni.Join(canvasBg.DOFade(1, 0.5f).SetEase(Ease.InQuart));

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
            quenceHideAni.Join(canvasBg.DOFade(0, 0.5f).SetEase(Ease.InQuart));
            // Runs after the 0.5 s fade. While the first-game guide is at step BG_PLAYER_16,
            // closing the popup also presses the battle toggle and calls UnlockFunction(6) on the
            // hall controller.
            quenceHideAni.AppendCallback(() =>
            {
                //引导执行
                if (GameStaticData.isFirstGame == GameConfig.BEFOREGAME_1_GUIDE.BG_PLAYER_16)
                {
                    MainTopPanelView.Instance.battleBtnTog.onClick.Invoke();
                    MainHallPanelController.Instance.UnlockFunction(6);
                }

                IsShow = false;
            });
            quenceHideAni.Play();
        }

        protected override void OnDisable()
        {
            base.OnDisable();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
    }
}
