/*
 * Shows one fight speech bubble. SetData fills in the portrait, name and full text, sets the panel
 * to zero alpha and places it in one of four corners through SetDirection. The caller then fades
 * it in with TranAnim_Down and starts the typewriter with AnimInfo. A per-frame hook registered in
 * OnInit drives OnStartWriter, which shows a growing prefix of the text until StopAnimInfo shows
 * all of it. TranAnim_Hide fades the panel out and can destroy it, and PlayerCompare tests whether
 * the current speaker matches a portrait key.
 */
using DG.Tweening;
using System;
using Lorlania;
using TMPro;
using UnityEngine;
using Zero;
using BrinoVex;
using UnityEngine.UI;

namespace GalneDor
{
    public class Panel_Dialogue_Fight : AView
    {
        #region 控件
        private Transform tran_info;//对话
        private Transform tran_text_name;//名字
        private Transform tran_text_info;//内容
        private Transform tran_img_player;//头像

        private TextMeshProUGUI text_name;//名字
        private TextMeshProUGUI text_info;//内容
        private Image img_player;//头像
        #endregion

        #region 数据
        private float animTime = 0.6f;//动画时间
        private AdventureSpecialEventResponse specialData;//对话数据
        private Action event_back;                      //返回事件
        private int currIndex;//当前索引
        private SpecialEvent specialEvent;
        #endregion

        // 逐字效果
        private float charsPerSecond = 8;//逐字效果快慢
        private string words = "";
        private bool isComplete;

        // 动画
        private Sequence sequence;
        private CanvasGroup group_item;
        private float timer;
        private bool isActive;

        /// <summary>
        /// Registers OnStartWriter on the object's update listener, so it runs every frame while
        /// the panel lives but does nothing until isActive is set.
        /// </summary>
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            group_item = GetComponent<CanvasGroup>();
            text_name = tran_text_name.GetComponent<TextMeshProUGUI>();
            text_info = tran_text_info.GetComponent<TextMeshProUGUI>();
            img_player = tran_img_player.GetComponent<Image>();
            isComplete = false;
            AEventListener<UpdateEventListener>.Get(gameObject).onUpdate += OnStartWriter;
        }

        /// <summary>
        /// The text starts empty and the panel at zero alpha, so nothing shows until a fade and the
        /// writer run. TitleTwo values other than "2", "3" or "4" fall back to layout 1.
        /// </summary>
        public void SetData(SpecialEvent _data,Action _clickEvent)//1  上方 2  上方 3 下方 4 下方 ，左人 右人
        {
            specialEvent = _data;
            event_back = _clickEvent;

            string str_playHead = "img_playerIcon_";
            // The sprite name is the prefix plus Hand, so a Hand of 5 loads img_playerIcon_5 from
            // the dialogue bundle.
            img_player.sprite = ResMgr.Ins.Load<Sprite>("combat/dialogue/art.ab", str_playHead + _data.Hand);
            img_player.SetNativeSize();

            text_info.text = "";
            text_name.text = _data.HandName;

            // 逐字内容
            words = _data.Content;

            group_item.alpha = 0;
            gameObject.SetActive(true);
            int _type = 1;
            if (_data.TitleTwo == "2")
            {
                _type = 2;
            }
            else if(_data.TitleTwo == "3")
            {
                _type = 3;
            }
            else if (_data.TitleTwo == "4")
            {
                _type = 4;
            }
            SetDirection(_type);
        }

        /// <summary>
        /// 设置方向
        /// </summary>
        /// <param name="_type"></param>
        public void SetDirection(int _type)
        {
            // Odd layouts put the portrait and name on the left at normal scale. Even layouts move
            // them to the right and mirror them by setting the x scale to -1. Layouts 1 and 2 sit
            // high at y 230, and 3 and 4 sit low at y -360. Any other value changes no position.
            if (_type == 1 || _type == 3)
            {
                tran_text_name.localPosition = new Vector3(-230, 100, 0);
                tran_text_name.localScale = Vector3.one;

                tran_img_player.localPosition = new Vector3(-500, 77, 0);
                tran_img_player.localScale = Vector3.one;
            }
            else if (_type == 2 || _type == 4)
            {
                tran_text_name.localPosition = new Vector3(230, 100, 0);
                tran_text_name.localScale = new Vector3(-1, 1, 1);

                tran_img_player.localPosition = new Vector3(500, 77, 0);
                tran_img_player.localScale = new Vector3(-1, 1, 1);
            }

            if (_type == 1)
            {
                // 再设置整体的位置和缩放
                transform.localPosition = new Vector3(-450f, 230f, 0f);
            }
            else if (_type == 2)
            {
                // 再设置整体的位置和缩放
                transform.localPosition = new Vector3(450f, 230f, 0f);
            }
            else if (_type == 3)
            {
                // 再设置整体的位置和缩放
                transform.localPosition = new Vector3(-450f, -360f, 0f);
            }
            else if (_type == 4)
            {
                // 再设置整体的位置和缩放
                transform.localPosition = new Vector3(450f, -360f, 0f);
            }
        }

        /// <summary>
        /// True only when an event has been set and its Hand equals the given key by ordinal string
        /// comparison.
        /// </summary>
        public bool PlayerCompare(string _str)
        {
            if (specialEvent == null)
            {
                return false;
            }
            if (specialEvent.Hand == _str)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 淡入动画
        /// </summary>
        public void TranAnim_Down(Action _event)
        {
            // Killing the previous sequence stops a running fade from fighting the new one.
            // SetAsLastSibling then draws this bubble above its siblings.
            if (sequence != null)
            {
                sequence.Kill();
                sequence = null;
            }
            transform.SetAsLastSibling();
            float _time = 0.4f;
            sequence = DOTween.Sequence();
            sequence.Join(group_item.DOFade(1, _time));
            // The callback fires only when the fade finishes, not when a later fade kills this
            // sequence first.
            sequence.onComplete = () => { if (_event != null) { _event(); } };
        }

        /// <summary>
        /// 隐藏动画
        /// </summary>
        /// <param name="_isDis">是否销毁</param>
        public void TranAnim_Hide(bool _isDis)
        {
            if (sequence != null)
            {
                sequence.Kill();
                sequence = null;
            }

            float _time = 0.4f;
            sequence = DOTween.Sequence();
            sequence.Join(group_item.DOFade(0, _time));
            // Without _isDis the panel stays active at zero alpha, so SetData and TranAnim_Down
            // can reuse it.
            if (_isDis)
            {
                sequence.onComplete = Destroy;
            }
        }

        //动画
        public void AnimInfo()
        {
            isActive = true;
        }
        //停止动画
        public void StopAnimInfo()
        {
            // Shows the whole text at once and resets timer, so a later AnimInfo restarts the
            // reveal from the first character.
            isComplete = true;
            text_info.text = words;
            isActive = false;

            timer = 0;
        }

        //逐渐显示
        void OnStartWriter()
        {
            if (isActive)
            {
                try
                {
                    // The prefix length is the shared rate times the elapsed seconds, truncated.
                    // At a rate of 8 and 0.5 s, 4 characters show. timer grows after the
                    // substring, so the first frame shows nothing. Once the length passes the end
                    // of the text, Substring throws and the catch finishes the reveal through
                    // StopAnimInfo.
                    text_info.text = words.Substring(0, (int)(Panel_PlotManage.charsPerSecond * timer));
                    timer += Time.deltaTime;
                }
                catch (Exception)
                {
                    StopAnimInfo();
                }
            }
        }
    }
}
