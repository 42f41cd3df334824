/*
 * Full-screen transition panel that shows a background image and text, fades, and then destroys
 * itself. Static Init loads the prefab once, creates the panel and keeps it in Instance. Static
 * SetStateData stores the image, text and mode so the no-argument SetData can use them later. Mode
 * 0 fades out from the current alpha; any other mode fades in, holds, then fades out. After the
 * fade the callback runs and the panel is destroyed.
 */
using DG.Tweening;
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;
using Zero;

namespace GalneDor
{
    /// <summary>
    /// 全局的切换 界面  - 淡入 - 淡出
    /// </summary>
    public class Panle_CutTo : AView
    {
        /// <summary>
        /// Each Init call overwrites this with the panel it just created.
        /// </summary>
        public static Panle_CutTo Instance;

        /// <summary>
        /// Static, so a caller can set them before the panel exists; the no-argument SetData reads
        /// them.
        /// </summary>
        public static string imgPath = "";
        public static string info = "";
        public static int animType = 0;
        float animTime = 1;
        private static GameObject mgeObj = null;
        private Transform rectTran;
        private Transform tran_img_back;
        private Transform tran_text_info;
        private CanvasGroup canvasGroup;
        private Image img_back;
        private TextMeshProUGUI text_info;
        private Sequence sequence;

        private Action animEvent;

        /// <summary>
        /// 创建切换界面
        /// </summary>
        /// <param name="_parent"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Panle_CutTo Init(Transform _parent, object data = null)
        {
            // The prefab is cached in a static field, so every later Init reuses the first load.
            if(mgeObj == null)
            {
                mgeObj = ResMgr.Ins.Load<GameObject>("combat.ab", "Panle_CutTo.prefab");
            }
            Instance = ViewFactory.Create<Panle_CutTo>(mgeObj, _parent, data);
            return Instance;
        }

        public static void SetStateData(string _imgPath, string _info, int _animType = 0)
        {
            imgPath = _imgPath;
            info = _info;
            animType = _animType;
        }



        protected override void OnInit(object data)
        {
            base.OnInit(data);
            img_back = tran_img_back.GetComponent<Image>();
            text_info = tran_text_info.GetComponent<TextMeshProUGUI>();
            canvasGroup = gameObject.GetComponent<CanvasGroup>();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            animEvent = null;
        }

        /// <summary>
        /// 设置 界面显示 已经 显示类型
        /// </summary>
        /// <param name="_imgPath"></param>
        /// <param name="_info"></param>
        /// <param name="_animType">0：淡入淡出 1：完全显示 - 淡出</param>
        public void SetData(string _imgPath, string _info, int _animType, Action _event = null)
        {
            SetImgBack(_imgPath);
            SetInfo(_info);
            animEvent = _event;
            // 0 runs ToHide; any other value runs ShowToHide.
            if(_animType == 0)
            {
                ToHide();
            }
            else
            {
                ShowToHide();
            }
        }

        public void SetData(Action _event = null)
        {
            SetImgBack(imgPath);
            SetInfo(info);
            animEvent = _event;
            if (animType == 0)
            {
                ToHide();
            }
            else
            {
                ShowToHide();
            }
        }

        /// <summary>
        /// 设置 背景图片
        /// </summary>
        /// <param name="_path">由调用方自行set 背景 与 文字均为空</param>
        public void SetImgBack(string _path)
        {
            // The sprite is always loaded from the "ui_art/matching.ab" bundle, by the given asset
            // name.
            Sprite _sprite = ResMgr.Ins.Load<Sprite>("ui_art/matching.ab", _path);
            img_back.sprite = _sprite;
        }

        /// <summary>
        /// 设置 文字信息  由调用方自行set 背景 与 文字均为空
        /// </summary>
        /// <param name="_info"></param>
        public void SetInfo(string _info)
        {
            text_info.text = _info;
        }

        public void ToHide()
        {
            Debug.Log("fade");
            // The earlier sequence is killed without completing, so its callback and Destroy do
            // not run; only the new sequence finishes.
            if (sequence != null)
            {
                sequence.Kill(false);
                sequence = null;
            }
            sequence = DOTween.Sequence();
            // Fades from the current alpha to 0 over animTime (1s).
            sequence.Join(canvasGroup.DOFade(0f, animTime));
            sequence.onComplete = () =>
            {
                // The callback is invoked before Destroy, because OnDestroy clears animEvent.
                animEvent?.Invoke();
                Destroy();
            };

        }
        public void ShowToHide()
        {
            Debug.Log("fade");
            if (sequence != null)
            {
                sequence.Kill(false);
                sequence = null;
            }
            // Alpha is reset to 0 so the fade-in always starts from invisible.
            canvasGroup.alpha = 0;
            sequence = DOTween.Sequence();
            sequence.Join(canvasGroup.DOFade(1f, animTime));
            // The interval is appended after the fade-in. The fade-out is then appended after
            // that interval, so the panel is held fully visible before the alpha begins to drop
            // and the sequence lasts about 1 + 1.6 + 1 seconds.
            sequence.AppendInterval(1.6f);
            sequence.Append(canvasGroup.DOFade(0f, animTime));
            sequence.onComplete = () =>
            {
                animEvent?.Invoke();
                Destroy();
            };

        }
    }
}
