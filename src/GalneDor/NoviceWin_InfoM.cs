/*
 * Shows one tutorial step as a panel of text, a hand sprite and an optional icon, faded in and out
 * with DOTween. Init loads the prefab once into a static cache and builds the view. SetData then
 * fills it from a NoviceData record: it picks Chinese or English text by GameStaticData.language,
 * places the panel and icon from underscore-separated coordinate strings through SwitchPos, and
 * fades the panel in. A tap on the back object, or a direct WinHide call, fades it out and then
 * runs the callback given to SetData. SetData can be called again on the same view; it resets the
 * click guard and restarts the fade.
 */
using UnityEngine;
using Zero;
using BrinoVex;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
using UnityEngine.EventSystems;

namespace GalneDor
{
    public class NoviceWin_InfoM : AView
    {
        //*******************  窗口资源  ***************************/
        static GameObject objItem;
        //*******************  窗口数据  ***************************/
        #region 窗口控件
        private Transform tran_text_infoItem;
        private Transform tran_text_tip;
        private Transform tran_img_hand;
        private Transform tran_img_back;
        private Transform tran_img_icon;
        private Transform tran_UI;
        private Transform tran_back;

        private Image img_hand;
        private TextMeshProUGUI text_info;
        private TextMeshProUGUI text_tip;
        public CanvasGroup canvasGroup;
        private Image img_icon;
        #endregion

        float animTime = 0.5f;

        NoviceData noviceData;
        System.Action event_back;
        bool isClick = false;
        /// <summary>
        /// The one running fade tween. Each new fade kills this one first, so the two fades never
        /// fight over alpha. Killing a fade-out before it ends also drops its onComplete, so
        /// event_back is not called for that fade.
        /// </summary>
        Sequence sequence;
        #region 窗口初始化
        /// <summary>
        /// The prefab is held in a static field, so the asset bundle load runs only for the first
        /// instance; later calls reuse the cached GameObject.
        /// </summary>
        public static NoviceWin_InfoM Init(Transform _parent, object data = null)
        {
            if (objItem == null)
            {
                objItem = Zero.ResMgr.Ins.Load<GameObject>("fight_novice.ab", "NoviceWin_InfoM.prefab");
            }
            return ViewFactory.Create<NoviceWin_InfoM>(objItem, _parent, data);
        }

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            // These lookups run after base.OnInit, and each tran_ field must already point at its
            // child object, or GetComponent throws here.
            canvasGroup = transform.GetComponent<CanvasGroup>();
            text_info = tran_text_infoItem.GetComponent<TextMeshProUGUI>();
            text_tip = tran_text_tip.GetComponent<TextMeshProUGUI>();
            img_hand = tran_img_hand.GetComponent<Image>();
            img_icon = tran_img_icon.GetComponent<Image>();
            // Clicks are taken from tran_back, not from the whole panel. Hiding that object
            // through the Tip value in SetData therefore also removes the tap-to-close path.
            AEventListener<PointerClickEventListener>.Get(tran_back.gameObject).onEvent += BackClick;
        }
        /// <summary>
        /// 设置窗口可交互性
        /// </summary>
        /// <param name="_isActivt"></param>
        public void SetInteractable(bool _isActivt)
        {
            if (canvasGroup != null)
            {
                canvasGroup.interactable = _isActivt;
            }
            // Both the CanvasGroup flag and the raycast target on the back object are toggled, so
            // a disabled panel neither reacts to its controls nor takes the closing tap.
            tran_back.GetComponent<TransparentRaycast>().raycastTarget = _isActivt;
        }

        #endregion

        public void SetData(NoviceData _noviceData, System.Action _event = null)
        {
            noviceData = _noviceData;
            event_back = _event;
            isClick = false;

            string str = "";
            if (GameStaticData.language == LanguageENUM.CH)
            {
                // The data stores line breaks as the two characters backslash and n; they are
                // turned into real newlines before display.
                str = noviceData.InfoText.Replace("\\n", "\n");
                text_info.text = str;
                text_tip.text = noviceData.Title.Replace("\\n", "\n");
            }
            else
            {
                str = noviceData.InfoTextEN.Replace("\\n", "\n");
                text_info.text = str;
                text_tip.text = noviceData.TitleEN.Replace("\\n", "\n"); ;
            }
            // The Schedule value is passed as text, so a value such as "2_1.2" picks the hand
            // sprite and its scale; see SetHand.
            SetHand(_noviceData.Schedule.ToString());
            SetShowIcon(_noviceData.TextureID);

            // Starts as (1,1,0), because Vector2.one converts to a Vector3 with z 0. SwitchPos
            // replaces it with a full size whenever InfoPos is not empty, and leaves it as is when
            // InfoPos is empty.
            Vector3 _size = Vector2.one;
            Vector3 _pos = SwitchPos(_noviceData.InfoPos, ref _size);
            tran_UI.localPosition = _pos;
            tran_UI.localScale = _size;

            // Tip "1" hides the back object and "2" shows it. Any other value, or an empty Tip,
            // keeps its state from the previous step.
            if (!string.IsNullOrEmpty(noviceData.Tip))
            {
                if (noviceData.Tip == "1")
                {
                    tran_back.gameObject.SetActive(false);
                }
                else if (noviceData.Tip == "2")
                {
                    tran_back.gameObject.SetActive(true);
                }
            }

            //播放动画
            if (sequence != null)
            {
                sequence.Kill();
                sequence = null;
            }
            // Alpha is reset to 0 first, so every SetData call fades in from fully transparent
            // over animTime (0.5 s).
            canvasGroup.alpha = 0f;
            sequence = DOTween.Sequence();
            sequence.Join(canvasGroup.DOFade(1f, animTime));
        }

        void BackClick(PointerEventData obj)
        {
            // isClick is set only here and cleared by SetData, so taps can close the panel at most once per SetData.
            if (isClick)
            {
                return;
            }
            isClick = true;
            WinHide();
        }

        public void WinHide()
        {
            if (sequence != null)
            {
                sequence.Kill();
                sequence = null;
            }
            // The fade to 0 only changes alpha; the object stays in the hierarchy, and anything
            // further, such as destroying it, is left to event_back.
            sequence = DOTween.Sequence();
            sequence.Join(canvasGroup.DOFade(0, animTime));
            sequence.onComplete = () =>
            {
                if (event_back != null)
                {
                    event_back(); 
                }
            };

        }

        /// <summary>
        /// 转换坐标
        /// </summary>
        /// <param name="_str"></param>
        /// <returns></returns>
        public Vector3 SwitchPos(string _str, ref Vector3 _size)
        {
            // Expects "x_y" with an optional x scale and y scale, for example "120_-40_1.5_0.8",
            // which gives position (120,-40,0) and scale (1.5,0.8,1). "120_-40" gives scale
            // (1,1,1). An empty string returns the origin and leaves _size as the caller passed
            // it.
            if (string.IsNullOrEmpty(_str))
            {
                return Vector3.zero;
            }
            string[] _strList = _str.Split(new char[] { '_' });
            _size = Vector3.one;
            if (_strList.Length >= 3)
            {
                _size.x = float.Parse(_strList[2]);
            }
            if (_strList.Length >= 4)
            {
                _size.y = float.Parse(_strList[3]);
            }
            // Fewer than two parts makes the index fail, and non-numeric parts make float.Parse
            // throw.
            return new Vector3(float.Parse(_strList[0]), float.Parse(_strList[1]), 0f);
        }

        /// <summary>
        /// 设置小手
        /// </summary>
        /// <param name="_str"></param>
        public void SetHand(string _str)
        {
            if (img_hand == null)
            {
                return;
            }
            // For "3_1.2" the sprite "img_hand_3" is loaded and scaled by 1.2. For plain "3" the
            // scale falls back to 1.4.
            string[] _strList = _str.Split(new char[] { '_' });
            string _path = "img_hand_" + _strList[0];
            Sprite _sprite = Zero.ResMgr.Ins.Load<Sprite>("fight_novice/newtetxture.ab", _path);
            img_hand.sprite = _sprite;
            // SetNativeSize is applied before scaling, so the scale multiplies the sprite's own
            // pixel size.
            img_hand.SetNativeSize();
            float _size = 1.4f;
            if (_strList.Length > 1)
            {
                _size = float.Parse(_strList[1]);
            }
            tran_img_hand.localScale = Vector3.one * _size;
        }

        /// <summary>
        /// 设置图标
        /// </summary>
        /// <param name="_str"></param>
        public void SetShowIcon(string _str)
        {
            if (string.IsNullOrEmpty(_str))
            {
                return;
            }
            if (img_icon == null)
            {
                return;
            }

            // Expects "id|position", for example "5|30_60_2", which loads "img_newhelp_img5" and
            // places it at (30,60,0) with scale (2,1,1). Without a '|', index 1 does not exist and
            // this throws.
            string[] _strList = _str.Split(new char[] { '|' });
            string[] _listPos = _strList[1].Split(new char[] { '_' });


            string _path = "img_newhelp_img" + _strList[0];
            Sprite _sprite = null;
            // The same sprite name is loaded from a different bundle for each language, so the
            // icon art can hold translated text.
            if (GameStaticData.language == LanguageENUM.CH)
            {
                _sprite = Zero.ResMgr.Ins.Load<Sprite>("fight_novice/newtetxture.ab", _path);
            }
            else
            {
                _sprite = Zero.ResMgr.Ins.Load<Sprite>("fight_novice/newtetxtureen.ab", _path);
            }
            img_icon.sprite = _sprite;
            img_icon.SetNativeSize();
            Vector3 _size = Vector3.one;
            Vector3 _pos = SwitchPos(_strList[1], ref _size);
            tran_img_icon.localPosition = _pos;
            tran_img_icon.localScale = _size;
            // The icon backdrop is only ever switched on here; when TextureID is empty, the method
            // returns early and its active state is left unchanged.
            tran_img_back.gameObject.SetActive(true);

        }
    }
}
