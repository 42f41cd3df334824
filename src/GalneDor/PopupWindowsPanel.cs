/*
 * Shows a popup with up to three buttons and is placed beside the login panel. OnInit caches its
 * text, image and button components, hooks the three buttons, hides every button and the tip
 * image, and resets the rect to its anchors. The static Init creates the view from the popup
 * prefab when there is no usable instance, and otherwise reactivates the existing one. Callers
 * choose one or two buttons with SetSelfButNum, set the text and assign the callback fields. Each
 * press runs its callback, if one is set, and then deactivates the panel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// UI管理类
    /// </summary>
    public class PopupWindowsPanel : AView
    {
        private Transform PopupImg;
        private Transform HeadTxt;
        private Transform TipImg;
        private Transform ContentTxt;
        private Transform MiddleBut;
        private Transform MiddleTxt;
        private Transform ReightBut;
        private Transform ReftBut;
        private Transform LeftBut;
        private Transform leftTxt;

        private Image _popupImg;
        private Text _headTxt;
        private Image _tipImg;
        private Text _contentTxt;
        private Button _middleBut;
        private Text _middleTxt;
        private Button _reightBut;
        private Text _reftBut;
        private Button _leftBut;
        private Text _leftTxt;

        public static PopupWindowsPanel Instance;

        public Action middleButFun;//显示方法1
        public Action leftButFun;
        public Action reightButFun;

        /// <summary>
        /// Becomes true in OnInit and is never set back to false in this class.
        /// </summary>
        public static bool isExist = false;

        #region IU



        public void PopupOnce() { }

        public void PopupAll() { }

        public void BindEvent() { }

        public void Hide() { }

        public void Close() { }

        #endregion

        /// <summary>
        /// 获取子视图
        /// </summary>
        /// <param name="data"></param>
        protected override void OnInit(object data)
        {
            base.OnInit(data);

            isExist = true;

            Instance = this;

            _popupImg = PopupImg.GetComponent<Image>();
            _headTxt = HeadTxt.GetComponent<Text>();
            _tipImg = TipImg.GetComponent<Image>();
            _contentTxt = ContentTxt.GetComponent<Text>();
            _middleBut = MiddleBut.GetComponent<Button>();
            _middleBut.onClick.AddListener(_middleBut_OnClickEvent);
            _middleTxt = MiddleTxt.GetComponent<Text>();
            _reightBut = ReightBut.GetComponent<Button>();
            _reightBut.onClick.AddListener(_reightBut_OnClickEvent);
            _reftBut = ReftBut.GetComponent<Text>();
            _leftBut = LeftBut.GetComponent<Button>();
            _leftBut.onClick.AddListener(_leftBut_OnClickEvent);
            _leftTxt = leftTxt.GetComponent<Text>();

            SetInit();
            // SetInit hides every button, so a caller has to call SetSelfButNum before any button
            // appears.
            SetPosInit();
        }


        public static void Init()
        {
            if (Instance == null)
            {
                GameObject go = Zero.ResMgr.Ins.Load<GameObject>("ui_prefab/popupwonidows.ab", "PopupWindowsPanel.prefab");
                // Creates the panel from the prefab under LoginRegisterPanel's parent and gives
                // the new object exactly the prefab's name.
                ViewFactory.Create<PopupWindowsPanel>(go, LoginRegisterPanel.Instance.transform.parent).gameObject.name = go.name;
                return;
            }
            Debug.Log(Instance.gameObject);
            // Handles an Instance whose GameObject is gone by creating a fresh panel instead of
            // reactivating it.
            if (Instance.gameObject == null)
            {
                GameObject go = Zero.ResMgr.Ins.Load<GameObject>("ui_prefab/popupwonidows.ab", "PopupWindowsPanel.prefab");
                ViewFactory.Create<PopupWindowsPanel>(go, LoginRegisterPanel.Instance.transform.parent).gameObject.name = go.name;
                return;
            }
            // Shows the existing panel again, keeping whatever text, buttons and left callback the
            // last caller set.
            Instance.SetActive(true);
        }

        /// <summary>
        /// 设置自无按钮
        /// </summary>
        /// <param name="_num"></param>
        public void SetSelfButNum(int _num)
        {
            // Values other than 1 and 2 change nothing, which on a fresh panel leaves the
            // all-hidden state from SetInit.
            switch (_num)
            {
                case 1:
                    _middleBut.gameObject.SetActive(true);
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
        /// 设置弹出框文本
        /// </summary>
        /// <param name="_contentTxt"></param>
        public void SetContent(string _contentTxt)
        {
            // Only the content text changes, and the header and tip image keep their previous
            // state.
            this._contentTxt.text = _contentTxt;
        }

        /// <summary>
        /// 中间按钮点击事件
        /// </summary>
        public void _middleBut_OnClickEvent()
        {
            // With no callback, the press only closes the panel. Otherwise the callback runs
            // first, while the panel is still active.
            if (middleButFun == null)
            {
                this.gameObject.SetActive(false);
                return;
            }
            middleButFun();
            this.gameObject.SetActive(false);
        }
        /// <summary>
        /// 右边按钮点击事件
        /// </summary>
        public void _reightBut_OnClickEvent()
        {
            if (reightButFun == null)
            {
                this.gameObject.SetActive(false);
                return;
            }
            reightButFun();
            this.gameObject.SetActive(false);
        }
        /// <summary>
        /// 左边按钮点击事件
        /// </summary>
        public void _leftBut_OnClickEvent()
        {
            if (leftButFun == null)
            {
                this.gameObject.SetActive(false);
                return;
            }
            leftButFun();
            this.gameObject.SetActive(false);
        }

        /// <summary>
        /// 基础设置
        /// </summary>
        private void SetInit()
        {
            MiddleBut.gameObject.SetActive(false);
            TipImg.gameObject.SetActive(false);
            ReightBut.gameObject.SetActive(false);
            LeftBut.gameObject.SetActive(false);
        }
        /// <summary>
        /// 基础UI显示位置重置
        /// </summary>
        private void SetPosInit()
        {
            // Zero offsets put the rect's edges on its anchors, and a zero anchored position
            // removes any shift from them.
            this.transform.GetComponent<RectTransform>().offsetMax = new Vector3(0, 0, 0);
            this.transform.GetComponent<RectTransform>().offsetMin = new Vector3(0, 0, 0);
            this.transform.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(0, 0, 0);
            this.transform.localScale = new Vector3(1, 1, 1);
            // Scale and world rotation are reset as well, so the popup sits flat at normal size
            // under any parent.
            this.transform.rotation = Quaternion.Euler(0, 0, 0);
        }

        /// <summary>
        /// 登录账号报错
        /// </summary> 
        public void LoginFailed()
        {
            // Only the message text changes, and the visible buttons stay as previously set.
            _contentTxt.text = "输入的账号密码有误，请重新输入";

        }
        /// <summary>
        /// 登录账号报错
        /// </summary> 
        public void LoginFailedBut()
        {
            this.gameObject.SetActive(false);
        }


        /// <summary>
        /// 解绑委托
        /// </summary>
        private void RelieveBindAction()
        {
            // The middle callback is cleared whenever any handler is attached, so no handler
            // survives the close.
            if (middleButFun != null && middleButFun.GetInvocationList().Length > 0)
            {
                // The handlers are copied out first and removed one at a time, which leaves
                // middleButFun null once all of them are gone.
                Delegate[] _middleButDelegate = middleButFun.GetInvocationList().Clone() as Delegate[];
                for (int i = 0; i < _middleButDelegate.Length; i++)
                {
                    middleButFun -= _middleButDelegate[i] as Action;
                }
            }
            // Removes the right callback the same way. leftButFun is not touched here, so it keeps
            // its handlers across closes.
            if (reightButFun != null && reightButFun.GetInvocationList().Length > 0)
            {
                Delegate[] _middleButDelegate = reightButFun.GetInvocationList();
                for (int i = 0; i < _middleButDelegate.Length; i++)
                {
                    reightButFun -= _middleButDelegate[i] as Action;
                }
            }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            // Runs after the base disable, so each close drops the middle and right callbacks set
            // for that showing.
            RelieveBindAction();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
    }
}
