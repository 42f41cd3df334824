using System;
using DG.Tweening;
using Lorlania;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// 引导窗口: the tutorial overlay of one guide step. It darkens the battlefield except for a
    /// light spot over the place the step is about, and shows that step's text in one of its
    /// boxes (M box, tip box with portrait, right-hand box, centred "moji" caption). Reading a
    /// box through moves the owner's guide script on.
    /// </summary>
    public class NoviceWin : AView
    {
        /// <summary> CombatManage or CombatManage_Novice. </summary>
        private object owner;
        private NoviceData noviceData;
        private int noviceIndex;
        private Action<int> nextEvent;

        /// <summary> Length of WinCloseAnim; owners wait at least this long before the next step. </summary>
        public float _closeTime = 0.3f;
        public Image img_light;

        private CanvasGroup canvasGroup;
        private Button btn_next;
        private GameObject tran_info, tran_infoR, tran_infoTip, tran_tip, tran_moji, tran_type, tran_card, tran_tech;
        private Text text_info, text_infoR, text_infoTip, text_tip, text_moji, text_type, text_card, text_cardInfo, text_tech;
        private Image img_infoR;
        private Action clickEvent;
        private Sequence winSequence;

        public static NoviceWin Init(Transform _parent, object data = null)
        {
            return ViewFactory.Create<NoviceWin>(ResMgr.Ins.Load<GameObject>("fight_novice.ab", "NoviceWin.prefab"), _parent, data);
        }

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            owner = data;

            canvasGroup = AudoGetComponent<CanvasGroup>();
            img_light = FindChild<Image>("img_light");
            btn_next = FindChild<Button>("btn_next");
            tran_info = FindChild("tran_info");
            text_info = FindChild<Text>("tran_info/text_info");
            tran_infoR = FindChild("tran_infoR");
            text_infoR = FindChild<Text>("tran_infoR/text_info");
            img_infoR = FindChild<Image>("tran_infoR/img_head");
            tran_infoTip = FindChild("tran_infoTip");
            text_infoTip = FindChild<Text>("tran_infoTip/text_info");
            tran_tip = FindChild("tran_tip");
            text_tip = FindChild<Text>("tran_tip/text_tip");
            tran_moji = FindChild("tran_moji");
            text_moji = FindChild<Text>("tran_moji/text_info");
            tran_type = FindChild("tran_type");
            text_type = FindChild<Text>("tran_type/text_info");
            tran_card = FindChild("tran_card");
            text_card = FindChild<Text>("tran_card/text_name");
            text_cardInfo = FindChild<Text>("tran_card/text_info");
            tran_tech = FindChild("tran_tech");
            text_tech = FindChild<Text>("tran_tech/text_info");

            // One full-screen button reads every box through; what it does is set per box.
            btn_next.onClick.AddListener(() =>
            {
                Action _event = clickEvent;
                clickEvent = null;
                if (_event != null)
                {
                    AudioDeviceData.PalyAudioEffect("1", "3");
                    _event.Invoke();
                }
            });
        }

        public void SetNoviceData(NoviceData _noviceData, int _index, Action<int> _next, int _type = 0)
        {
            noviceData = _noviceData;
            noviceIndex = _index;
            nextEvent = _next;
            if (winSequence != null)
            {
                winSequence.Kill();
                winSequence = null;
            }
            canvasGroup.alpha = 1;
            img_light.gameObject.SetActive(false);
            HideBoxes();
            SetBtnActive(false);
        }

        private void HideBoxes()
        {
            clickEvent = null;
            tran_info.SetActive(false);
            tran_infoR.SetActive(false);
            tran_infoTip.SetActive(false);
            tran_tip.SetActive(false);
            tran_moji.SetActive(false);
            tran_type.SetActive(false);
            tran_card.SetActive(false);
            tran_tech.SetActive(false);
        }

        private static string Text_Of(NoviceData _data)
        {
            string str = GameStaticData.language == LanguageENUM.CH ? _data.InfoText : _data.InfoTextEN;
            return string.IsNullOrEmpty(str) ? "" : str.Replace("\\n", "\n");
        }

        /// <summary>
        /// Ends this step: the owner closes the window and runs the next guide entry.
        /// </summary>
        private void ToNext()
        {
            if (owner is CombatManage_Novice)
            {
                ((CombatManage_Novice)owner).NextNoviceManage();
            }
            else if (owner is CombatManage)
            {
                ((CombatManage)owner).NextNoviceManage();
            }
            else if (nextEvent != null)
            {
                nextEvent.Invoke(noviceIndex);
            }
        }

        private void ShowBox(GameObject _box, Action _event)
        {
            _box.SetActive(true);
            clickEvent = _event;
            SetBtnActive(_event != null);
        }

        #region 光圈
        /// <summary>
        /// Light spot of the given size at a world position (positions and sizes in world units).
        /// </summary>
        public void SetLightPos(int _type, Vector2 _size, Vector2 _pos, bool _isShow)
        {
            img_light.gameObject.SetActive(_isShow);
            img_light.transform.position = new Vector3(_pos.x, _pos.y, img_light.transform.position.z);
            img_light.transform.localScale = new Vector3(_size.x, _size.y, 1);
        }

        public void SetLightPos_Tran(int _type, Vector3 _pos)
        {
            img_light.gameObject.SetActive(true);
            img_light.transform.position = _pos;
            img_light.transform.localScale = Vector3.one;
        }

        /// <summary>
        /// Light spot over a battlefield site of one side.
        /// </summary>
        public void SetLightPos_Fight(CombatEum.PlayerType _playerType, int _type, int _site)
        {
            if (CombatDataManage.Self == null)
            {
                return;
            }
            var _dic = _playerType == CombatEum.PlayerType.self ? CombatDataManage.Self.posItem_self : CombatDataManage.Self.posItem_other;
            if (_dic.ContainsKey(_site))
            {
                SetLightPos_Tran(_type, _dic[_site].transform.position);
            }
        }
        #endregion

        #region 信息框
        /// <summary>
        /// Hint of the given type (e.g. "1005" attack, "1007" move) at InfoPos ("x_y", local).
        /// </summary>
        public void SetNoviceType(string _type, string _infoPos, string _str)
        {
            tran_type.SetActive(true);
            text_type.text = _str;
            if (!string.IsNullOrEmpty(_infoPos))
            {
                string[] _strs = _infoPos.Split('_');
                float x, y;
                if (_strs.Length > 1 && float.TryParse(_strs[0], out x) && float.TryParse(_strs[1], out y))
                {
                    tran_type.transform.localPosition = new Vector3(x, y, 0);
                }
            }
        }

        /// <summary> M box with the step's text; reading it ends the step. </summary>
        public void SetInfo(NoviceData _data)
        {
            text_info.text = Text_Of(_data);
            ShowBox(tran_info, ToNext);
        }

        /// <summary> Extra text shown while the player drags; it does not end the step. </summary>
        public void SetInfo(int _type, string _str)
        {
            text_info.text = _str;
            tran_info.SetActive(true);
        }

        public void SetInfoR(NoviceData _data, bool _isShowImage)
        {
            text_infoR.text = Text_Of(_data);
            img_infoR.gameObject.SetActive(_isShowImage);
            ShowBox(tran_infoR, ToNext);
        }

        public void SetInfoTip(NoviceData _data)
        {
            text_infoTip.text = Text_Of(_data);
            ShowBox(tran_infoTip, ToNext);
        }

        /// <summary>
        /// Centred caption that fades in, stays a moment and fades out, then runs the callback.
        /// </summary>
        public void SetInfoMoJi(NoviceData _data, Action _event)
        {
            text_moji.text = Text_Of(_data);
            tran_moji.SetActive(true);
            CanvasGroup _group = tran_moji.GetComponent<CanvasGroup>();
            _group.alpha = 0;
            if (winSequence != null)
            {
                winSequence.Kill();
            }
            winSequence = DOTween.Sequence();
            winSequence.Append(_group.DOFade(1, 0.5f));
            winSequence.AppendInterval(1.5f);
            winSequence.Append(_group.DOFade(0, 0.5f));
            winSequence.AppendCallback(() =>
            {
                tran_moji.SetActive(false);
                if (_event != null)
                {
                    _event.Invoke();
                }
            });
            winSequence.Play();
        }

        /// <summary>
        /// Tip before the step's text. With _skip the whole screen reads it through, otherwise only
        /// the tip box itself does.
        /// </summary>
        public void SetTip(string _str, bool _skip, Action _event)
        {
            text_tip.text = _str.Replace("\\n", "\n");
            Action _done = () =>
            {
                tran_tip.SetActive(false);
                if (_event != null)
                {
                    _event.Invoke();
                }
            };
            tran_tip.SetActive(true);
            clickEvent = _done;
            SetBtnActive(_skip);
            Button _btn = tran_tip.GetComponent<Button>();
            _btn.onClick.RemoveAllListeners();
            _btn.onClick.AddListener(() =>
            {
                if (clickEvent == _done)
                {
                    clickEvent = null;
                    _done();
                }
            });
        }

        /// <summary> Shows the card of the step; a click on it runs the callback. </summary>
        public void CardShow(string _cid, Action _event)
        {
            text_card.text = CardName(_cid);
            text_cardInfo.text = "";
            ShowBox(tran_card, () =>
            {
                if (_event != null)
                {
                    _event.Invoke();
                }
            });
        }

        public void ShowCardInfo(string _cid)
        {
            tran_card.SetActive(true);
            int cid;
            if (int.TryParse(_cid, out cid))
            {
                Card card = GameStaticData.GetCardBase(cid);
                if (card != null)
                {
                    CardProperty property = GameStaticData.GetCardProperty(card.Cpid);
                    if (property != null)
                    {
                        text_cardInfo.text = property.Name;
                    }
                }
            }
        }

        private static string CardName(string _cid)
        {
            int cid;
            if (int.TryParse(_cid, out cid))
            {
                Card card = GameStaticData.GetCardBase(cid);
                if (card != null)
                {
                    CardProperty property = GameStaticData.GetCardProperty(card.Cpid);
                    if (property != null)
                    {
                        return property.Name;
                    }
                }
            }
            return _cid;
        }

        /// <summary> Tech (potion) panel of the step; a click on it runs the callback. </summary>
        public void SetTechPanel(NoviceData _data, Action _event)
        {
            text_tech.text = Text_Of(_data);
            ShowBox(tran_tech, () =>
            {
                tran_tech.SetActive(false);
                if (_event != null)
                {
                    _event.Invoke();
                }
            });
        }
        #endregion

        public void SetBtnActive(bool _isActive)
        {
            btn_next.gameObject.SetActive(_isActive);
        }

        /// <summary>
        /// Fades the window out over _closeTime, then runs the callback.
        /// </summary>
        public void WinCloseAnim(Action _event)
        {
            if (winSequence != null)
            {
                winSequence.Kill();
            }
            clickEvent = null;
            winSequence = DOTween.Sequence();
            winSequence.Append(canvasGroup.DOFade(0, _closeTime));
            winSequence.AppendCallback(() =>
            {
                if (_event != null)
                {
                    _event.Invoke();
                }
            });
            winSequence.Play();
        }

        protected override void OnDestroy()
        {
            if (winSequence != null)
            {
                winSequence.Kill();
                winSequence = null;
            }
            base.OnDestroy();
        }
    }
}
