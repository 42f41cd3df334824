/*
 * A confirm-or-skip dialog offered before the tutorial. It fades in as soon as it is built. Cancel
 * destroys it and hands control to NoviceDataManage.ToAI. Confirm closes the friends list if it is
 * open, sets the tutorial step to 4 and starts the next tutorial step under the main hall or,
 * failing that, the login panel, and then destroys the dialog. PlayAnim does all the fading and
 * kills any fade still running before it starts a new one.
 */
using UnityEngine;
using Zero;
using BrinoVex;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
/*
 * 目前部分函数基于当前UI特殊化定制，可能改动UI后需要修改对应函数。
 */
namespace GalneDor
{
    public class NoviceWin_SelectLevel : AView
    {
        //*******************  窗口资源  ***************************/
        static GameObject objItem;
        //*******************  窗口数据  ***************************/
        #region 窗口控件
        private Transform tran_img_back;
        private Transform tran_btn_confirm;
        private Transform tran_btn_cancel;
        private Transform tran_text_info;
        private Transform tran_img_icon;

        private CanvasGroup canvasGroup;
        private TextMeshProUGUI text_info;
        private Button btn_concel;
        private Button btn_confirm;
        private Image img_icon;
        #endregion

        float animTime = 0.6f;
        Vector3 startPos = new Vector3(210f, 24f, 0f);
        Vector3 toPos = new Vector3(240f, 24f, 0f);
        Sequence sequence;
        #region 窗口初始化
        public static NoviceWin_SelectLevel Init(Transform _parent, object data = null)
        {
            if (objItem == null)
            {
                objItem = Zero.ResMgr.Ins.Load<GameObject>("fight_novice.ab", "NoviceWin_SelectLevel.prefab");
            }
            return ViewFactory.Create<NoviceWin_SelectLevel>(objItem, _parent, data);
        }

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            canvasGroup = transform.GetComponent<CanvasGroup>();
            text_info = tran_text_info.GetComponent<TextMeshProUGUI>();
            btn_concel = tran_btn_cancel.GetComponent<Button>();
            btn_confirm = tran_btn_confirm.GetComponent<Button>();
            img_icon = tran_img_icon.GetComponent<Image>();
            btn_concel.onClick.AddListener(OnClick_Concel);
            btn_confirm.onClick.AddListener(OnClick_Confirm);

            // Alpha starts at 0 so the dialog fades in from transparent over 0.6 s right after
            // creation.
            canvasGroup.alpha = 0f;
            PlayAnim(true);
        }
        #endregion

        //选择跳过
        public void OnClick_Concel()
        {
            Debug.Log(" ---------  跳过 -- ");
            // The view is destroyed before ToAI runs, so the dialog is already gone when the next
            // flow begins.
            Destroy();
            NoviceDataManage.ToAI();
        }
        //选择进入
        public void OnClick_Confirm()
        {
            Debug.Log(" ---------  进入 -- ");
            // ToNovice runs before Destroy, so the new tutorial view is created while this dialog
            // still exists.
            ToNovice(4);
            Destroy();
        }
        /// <summary>
        /// 进入新手引导
        /// </summary>
        public void ToNovice(int _level)
        {
            // Only when the friends list is showing is it hidden and the top panel's friend-click
            // flag cleared, so the tutorial does not open over that list.
            if (FriendsListPanelController.Instance != null
                && FriendsListPanelController.Instance.IsShow)
            {
                MainTopPanelView.Instance.isClickFriend = false;
                FriendsListPanelController.Instance.IsShow = false;
            }
            NoviceDataManage.SetNoviceLevelStep(4);
            Transform _parent = null;
            // The main hall is preferred as parent, then the login panel; when neither instance
            // exists, the parent passed to ToNextNovive is null.
            if (MainHallPanelController.Instance != null)
            {
                _parent = MainHallPanelController.Instance.transform;
            }
            else if (LoginRegisterPanelControler.Instance != null)
            {
                _parent = LoginRegisterPanelControler.Instance.transform;
            }
            NoviceDataManage.ToNextNovive(_parent);
        }

        public void PlayAnim(bool _isShow, System.Action _event = null)
        {
            if (canvasGroup == null)
            {
                return;
            }
            // true fades to 1 and false fades to 0, both over animTime, and _event runs when the
            // fade completes.
            float _a = 1f;
            if (!_isShow)
            {
                _a = 0f;
            }

            //播放动画
            if (sequence != null)
            {
                // Killing the previous sequence stops two fades running at once and also drops
                // that sequence's pending callback.
                sequence.Kill();
                sequence = null;
            }
            sequence = DOTween.Sequence();
            sequence.Join(canvasGroup.DOFade(_a, animTime));
            sequence.onComplete = () =>
            {
                if (_event != null)
                {
                    _event();
                }
            };
        }
    }

}
