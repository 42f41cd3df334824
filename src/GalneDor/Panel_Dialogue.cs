/*
 * Shows one speaker's line of dialogue as a bubble with a portrait, a name and typed-out text.
 * SetData fills the bubble from a SpecialEvent and places it left or right through SetDirection;
 * OnInit must run first, because it resolves the text and image components that SetData writes to.
 * The three TranAnim methods share one DOTween sequence and kill any running one before starting,
 * so only the latest move or fade is active. AnimInfo starts a typewriter that the per-frame
 * update registered in OnInit advances, and StopAnimInfo ends it by showing the full text.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;
using Lorlania;
using TMPro;

namespace GalneDor
{
    /// <summary>
    /// 对白类型
    /// </summary>
    public class Panel_Dialogue : AView
    {
        float animTime = 0.6f;

        float charsPerSecond = 6f;

        /// <summary>
        /// Full text of the current line; the typewriter shows growing prefixes of it, and
        /// StopAnimInfo shows all of it.
        /// </summary>
        string words = "";

        Transform tran_info;

        Transform tran_name;

        Transform tran_text_name;

        Transform tran_text_info;

        Transform tran_img_player;

        TextMeshProUGUI text_name;

        TextMeshProUGUI text_info;

        Image img_player;

        CanvasGroup group_item;

        AdventureSpecialEventResponse specialData;

        Action event_back;

        int currIndex;

        SpecialEvent specialEvent;

        bool isComplete;

        Sequence sequence;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            group_item = transform.GetComponent<CanvasGroup>();
            text_name = tran_text_name.GetComponent<TextMeshProUGUI>();
            text_info = tran_text_info.GetComponent<TextMeshProUGUI>();
            img_player = tran_img_player.GetComponent<Image>();
            isComplete = false;
            // OnStartWriter is called every frame but does nothing until AnimInfo sets isActive.
            AEventListener<UpdateEventListener>.Get(gameObject).onUpdate += OnStartWriter;
        }

        public void SetData(SpecialEvent _data, Action _clickEvent)
        {
            specialEvent = _data;
            event_back = _clickEvent;
            string _path = "img_playerIcon_";
            // The portrait sprite name is the prefix plus the event's Hand, loaded from the
            // dialogue art bundle.
            img_player.sprite = ResMgr.Ins.Load<Sprite>("combat/dialogue/art.ab", _path + _data.Hand);
            img_player.SetNativeSize();
            text_info.text = "";
            text_name.text = _data.HandName;
            words = _data.Content;
            this.gameObject.SetActive(true);
            // Only TitleTwo "2" selects the right-side layout; any other value, including null,
            // uses the left one.
            int _index = 1;
            if (_data.TitleTwo == "2")
            {
                _index = 2;
            }
            SetDirection(_index);
        }

        public void SetDirection(int _type)
        {
            if (_type == 1)
            {
                tran_name.localPosition = new Vector3(-130f, 150f, 0);
                tran_name.localScale = Vector3.one * 0.8f;
                tran_img_player.localPosition = new Vector3(-590f, 77f, 0);
                tran_img_player.localScale = Vector3.one;
            }
            else if (_type == 2)
            {
                tran_name.localPosition = new Vector3(130f, 150f, 0);
                tran_name.localScale = Vector3.one * 0.8f;
                tran_img_player.localPosition = new Vector3(590f, 77f, 0);
                // The negative x scale mirrors the portrait horizontally for the right-side
                // layout.
                tran_img_player.localScale = new Vector3(-1f, 1f, 1f);
            }
            // Types other than 1 and 2 leave the name and portrait where they were, but the text
            // block is scaled to 1.2 in every case.
            tran_info.localScale = Vector3.one * 1.2f;
        }

        /// <summary>
        /// Returns true only when an event is set and its Hand equals _str. The manager uses this
        /// to decide whether a bubble can be reused for the same speaker.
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

        public GameObject InsObj(GameObject _obj, Transform _parent, Vector3 _pos)
        {
            GameObject _go = Instantiate(_obj);
            _go.transform.parent = _parent;
            _go.transform.localEulerAngles = Vector3.zero;
            _go.transform.localPosition = _pos;
            _go.transform.localScale = Vector3.one;
            return _go;
        }

        public void TranAnim_UP()
        {
            if (sequence != null)
            {
                // Killing without completing drops the old sequence's onComplete, so a pending
                // destroy or callback from an earlier animation does not fire.
                DG.Tweening.TweenExtensions.Kill(sequence, false);
                sequence = null;
            }
            float _animTime = 0.4f;
            sequence = DOTween.Sequence();
            // DOLocalMove targets an absolute local position, so the bubble ends at y 80 wherever
            // it started. It is also dimmed to 0.4 alpha as an older line.
            sequence.Join(transform.DOLocalMove(Vector3.up * 80, _animTime));
            sequence.Join(group_item.DOFade(0.4f, _animTime));
        }

        public void TranAnim_Down(Action _event)
        {
            if (sequence != null)
            {
                DG.Tweening.TweenExtensions.Kill(sequence, false);
                sequence = null;
            }
            // Moving to the last sibling draws this bubble above the others in its list.
            transform.SetAsLastSibling();
            float _animTime = 0.4f;
            sequence = DOTween.Sequence();
            sequence.Join(transform.DOLocalMove(Vector3.up * -80, _animTime));
            sequence.Join(group_item.DOFade(1, _animTime));
            // The manager passes AnimInfo here, so typing starts only after the 0.4s slide and
            // fade-in finish.
            sequence.onComplete = () =>
            {
                if (_event != null) { 
                    _event();
                }
            }; 
        }

        public void TranAnim_Hide(bool _isDis)
        {
            if (sequence != null)
            {
                DG.Tweening.TweenExtensions.Kill(sequence, false);
                sequence = null;
            }
            float _animTime = 0.4f;
            sequence = DOTween.Sequence();
            sequence.Join(group_item.DOFade(0, _animTime));
            if (_isDis)
            {
                // Destroy runs only if the fade completes; a later TranAnim call kills this
                // sequence first, and then the bubble survives.
                sequence.onComplete += Destroy;
            }
        }




        public void AnimInfo()
        {
            isActive = true;
        }

        public void StopAnimInfo()
        {
            isComplete = true;
            text_info.text = words;
            isActive = false;
            // Resetting timer to 0 lets a later AnimInfo retype the line from an empty string.
            timer = 0;
        }

        float timer;

        bool isActive;

        private void OnStartWriter()
        {
            if (isActive)
            {
                try
                {
                    // Shows the first charsPerSecond × timer characters, using the manager's
                    // shared rate of 8; at timer 0.5 that is 4 characters. Once the count passes
                    // words.Length, Substring throws, and the catch ends typing through
                    // StopAnimInfo.
                    text_info.text = words.Substring(0, (int)(Panel_PlotManage.charsPerSecond * timer));
                    timer = timer + Time.deltaTime;
                }
                catch (Exception)
                {
                    StopAnimInfo();
                }
            }
        }
    }

}
