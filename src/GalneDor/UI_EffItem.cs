/*
 * Renders one effect row of the card detail panel and animates it. SetData picks sprites, colours
 * and text/list positions by effect kind, writes the localized effect text, clones the
 * tran_effInfoItem template once per '|'-separated feature entry into tran_list, and resizes the
 * row. SetClickEvent stores a callback and runs TestEffIconAnim, which pulses the icon while the
 * effect is usable; a click stops the pulse, blocks raycasts and forwards the effect. AnimPlay
 * fades the row in and AnimPlay_User scales and fades it out. SetData appends icons without
 * clearing, so ClearTranEffItem empties tran_list between uses.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;
using Lorlania;
using System;
using TMPro;

namespace GalneDor
{
    /// <summary>
    /// 卡牌详细信息界面 ---- 效果
    /// </summary>
    public class UI_EffItem : AView
    {
        // MoveObj   tran_back(隐藏节点)  /img_back
        // EffInfoObj   img_eff_icon(效果图标)   text_Info

        // 组件
        private Transform tran_back;
        private Transform tran_img_back;
        private Transform tran_effInfoItem;
        private Transform tran_img_eff_back;
        private Transform tran_img_eff_icon;
        private Transform tran_text_Info;
        private Transform tran_text_name;
        private Transform tran_list;
        private RectTransform rectTran;
        private RectTransform rectTran_bbb;
        private RectTransform rectTran_back;
        private Image img_back;
        private Image img_icon;
        private TextMeshProUGUI text_info;
        private TextMeshProUGUI text_name;
        private CanvasGroup canvasGroup;

        //  回调
        private Action<CardPropertyEffect> onCleckEvent;
        // 临时数据
        private CardPropertyEffect mCardPropertyEffect;

        private HorizontalLayoutGroup horizontalLayout;

        //动画组件
        private Tween tween;
        /// <summary>
        /// The fade-in sequence from AnimPlay; mAnimPlay_User kills it so it can't fight the
        /// fade-out.
        /// </summary>
        private Sequence quence;
        private Sequence quence_user;
        //动画坐标
        private Vector3 _toPos_icon = new Vector3(-370, 17, 0);
        private Vector3 _toPos_back = Vector3.zero;
        /// <summary>
        /// Fade-in duration in seconds, used by AnimPlay.
        /// </summary>
        private float _time = 0.12f;

        #region ==== 组件数据 ====


        protected override void OnInit(object data)
        {
            base.OnInit(data);
            DataInit();
            // The hidden node stays off until SetTranBackPos or AnimPlay turns it on.
            tran_back.gameObject.SetActive(false);

        }

        private void DataInit()
        {
            img_back = tran_img_eff_back.GetComponent<Image>();
            img_icon = tran_img_eff_icon.GetComponent<Image>();
            text_info = tran_text_Info.GetComponent<TextMeshProUGUI>();
            text_name = tran_text_name.GetComponent<TextMeshProUGUI>();
            rectTran = transform.GetComponent<RectTransform>();
            rectTran_bbb = tran_img_back.GetComponent<RectTransform>();
            rectTran_back = tran_img_eff_back.GetComponent<RectTransform>();
            horizontalLayout = tran_list.GetComponent<HorizontalLayoutGroup>();

            canvasGroup = transform.GetComponent<CanvasGroup>();

            img_icon.raycastTarget = true;
            // The listener is added once here, so the stored callback can be swapped without
            // stacking listeners.
            tran_img_eff_icon.GetComponent<Button>().onClick.AddListener(UI_EffItem_onEvent);
        }

        private void UI_EffItem_onEvent()
        {
            Debug.Log(" -----------  卡牌详细 ---  效果点击 --- ");
            // Raycasts are turned off so the icon can't be clicked again until TestEffIconAnim
            // turns them back on.
            img_icon.raycastTarget = false;
            CloseAnim();
            if (onCleckEvent != null)
                onCleckEvent(mCardPropertyEffect);
        }
        #endregion

        #region ==== 启动效果 按钮动画 =====

        public void TestEffIconAnim(string _cid)
        {
            // With no effect stored (a fresh view, or one filled only by SetData_P), the pulse is
            // stopped and nothing else changes.
            if (mCardPropertyEffect == null)
            {
                CloseAnim();
                return;
            }
            // 判定启动效果是否点亮
            if (FightStaticData.isEffActivate(_cid, mCardPropertyEffect.Id) &&
                FightStaticData.operateType == CombatEum.PlayerType.self)
            {
                PlayAnim();
                if (img_icon != null)
                {
                    img_icon.raycastTarget = true;
                }
            }
            else
            {
                CloseAnim();
            }
        }
        /// <summary>
        /// 点击激活动画
        /// </summary>
        public void PlayAnim()
        {
            // Kills any running tween first so repeated calls don't stack loops. Starting from the
            // 1.5 resting scale set there, the icon then yoyos between 1.5 and 2 every 0.4 s
            // without end.
            CloseAnim();
            tween = tran_img_eff_icon.DOScale(Vector3.one * 2, 0.4f).SetLoops(-1, LoopType.Yoyo);
        }
        // 关闭激活动画类型
        public void CloseAnim()
        {
            if (tween != null)
            {
                tween.Kill();
                tween = null;
            }
            if (tran_img_eff_icon != null)
            {
                // The resting scale is 1.5, not 1, and PlayAnim's pulse starts from it.
                tran_img_eff_icon.localScale = Vector3.one * 1.5f;
            }
        }
        #endregion

        #region ==== 设置界面数据 ====

        /// <summary>
        /// 设置点击事件
        /// </summary>
        public void SetClickEvent(string _cid, Action<CardPropertyEffect> _onCleckEvent)
        {
            onCleckEvent = _onCleckEvent;

            // Evaluated at once so the pulse matches the current state as soon as the callback is
            // set.
            TestEffIconAnim(_cid);
        }
        /// <summary>
        ///     进阶职业各种效果
        /// </summary>
        public void SetData_P(CardProperty _cardProperty, string _str)
        {
            // Promotion rows leave mCardPropertyEffect unchanged, so clicks and TestEffIconAnim
            // act on whatever effect was stored earlier, or none.
            img_icon.sprite = ResMgr.Ins.Load<Sprite>("newcard/efficon.ab", "btn_cardeff_jinsheng.png");
            img_back.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "guanghuan_bgd.png");

            img_back.SetNativeSize();
            img_icon.SetNativeSize();
            text_info.text = _str;
            text_name.text = CardDataTool.GetLevelProm(_cardProperty.PromotionClass);
            // SetData never hides this label, so it stays visible if the row is reused.
            tran_text_name.gameObject.SetActive(true);
        }


        /// <summary>
        /// 设置界面数据  是否正反效果类型
        /// </summary>
        public void SetData(CardPropertyEffect cardPropertyEffect)
        {
            // A null input returns before anything changes, keeping the previous content.
            if (cardPropertyEffect == null)
                return;

            mCardPropertyEffect = cardPropertyEffect;

            // strs drives the icon list, while only its first entry picks the effect kind.
            string[] strs = cardPropertyEffect.EffectFeature.Split('|');

            // White is kept when the first entry matches no branch below; in that case the sprites
            // also keep their previous values.
            Color effTextColor = Color.white;
            Color effIconColor = Color.white;

            string str_eff = CardDataTool.GetEffName(cardPropertyEffect.EffectFeature.Split('|')[0]);
            if (str_eff == "13" ||
                str_eff == "14" ||
                str_eff == "15" ||
                str_eff == "16" ||
                str_eff == "17")//  启动
            {
                img_back.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "qidong_bgd.png");
                img_icon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "qidong.png");
                effTextColor = FightStaticData.color_effect_qidong_text;
                effIconColor = FightStaticData.color_effect_qidong_icon;
                img_icon.gameObject.SetActive(true);
            }
            else if (str_eff == "8")//  持续
            {
                img_back.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "chixu_bgd.png");
                img_icon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "chixu.png");
                effTextColor = FightStaticData.color_effect_chixu_text;
                effIconColor = FightStaticData.color_effect_chixu_icon;
                img_icon.gameObject.SetActive(true);
            }
            else if (str_eff == "9")//  触发
            {
                img_back.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "chufa_bgd.png");
                img_icon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "chufa.png");
                effTextColor = FightStaticData.color_effect_chufa_text;
                effIconColor = FightStaticData.color_effect_chufa_icon;
                img_icon.gameObject.SetActive(true);
            }
            else if (str_eff == "7")//  光环
            {
                img_back.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "guanghuan_bgd.png");
                img_icon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "guanghuan.png");
                effTextColor = FightStaticData.color_effect_guanghuan_text;
                effIconColor = FightStaticData.color_effect_guanghuan_icon;
                img_icon.gameObject.SetActive(true);
            }
            else if (str_eff == "10")//  进化
            {
                // Kinds 10, 12 and 25 hide the main icon and use the plain color05 background.
                img_back.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "color05.png");
                img_icon.gameObject.SetActive(false);
                effTextColor = FightStaticData.color_effect_qidong_text;
                effIconColor = FightStaticData.color_effect_qidong_icon;
            }
            else if (str_eff == "12" || str_eff == "25")//  荣誉 || 闪过
            {
                img_back.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "color05.png");
                img_icon.gameObject.SetActive(false);
                effTextColor = FightStaticData.color_effect_guanghuan_text;
                effIconColor = FightStaticData.color_effect_guanghuan_icon;
            }

            img_back.SetNativeSize();
            img_icon.SetNativeSize();

            // Without a main icon, the text and icon list move left: the text's x goes from 140 to
            // -70, and the list's x from 74 to -130.
            if (str_eff == "10" || str_eff == "12" || str_eff == "25")//   进化
            {
                text_info.rectTransform.localPosition = new Vector3(-70, -76, 0);
                tran_list.localPosition = new Vector3(-130, 70, 0);
            }
            else
            {
                text_info.rectTransform.localPosition = new Vector3(140, -76, 0);
                tran_list.localPosition = new Vector3(74, 70, 0);
            }

            string str_efffectName = cardPropertyEffect.Effect;
            // English uses EffectEn, and SetNodeHeight measures this same string.
            if (GameStaticData.language == LanguageENUM.EN)
            {
                str_efffectName = cardPropertyEffect.EffectEn;
            }

            text_info.color = effTextColor;
            text_info.text = str_efffectName;
            // 设置效果行为图标
            for (int i = 0; i < strs.Length; i++)
            {
                // Each entry becomes its own icon, in order, so a feature with two '|'-separated
                // entries yields two clones. English sprites load from a separate bundle.
                string sprName = CardDataTool.GetEffName(strs[i]);
                string _bundle = "card/effinfoicon.ab";
                if (GameStaticData.language == LanguageENUM.EN)
                {
                    _bundle = "card/effinfoiconen.ab";
                }
                Sprite spr = ResMgr.Ins.Load<Sprite>(_bundle, sprName + ".png");
                // The template is cloned rather than moved, so tran_effInfoItem stays as the
                // source. Clones copy the template's active state and are switched on at the end.
                GameObject _item = InsObj(tran_effInfoItem.gameObject, tran_list);
                Image img = _item.transform.GetComponent<Image>();
                img.color = effIconColor;
                img.sprite = spr;
                img.SetNativeSize();
                _item.SetActive(true);
            }

            SetNodeHeight(str_efffectName);
        }

        public void ClearTranEffItem()
        {
            // Walks the children backwards. Object.Destroy takes effect at the end of the frame,
            // so the children still count under tran_list until then.
            if (tran_list.childCount > 0)
            {
                for (int i = tran_list.childCount - 1; i >= 0; i--)
                {
                    UnityEngine.Object.Destroy(tran_list.GetChild(i).gameObject);
                }
            }
        }
        public void SetTranBackPos()
        {
            tran_back.gameObject.SetActive(true);
            // Snaps the hidden node back onto its anchor.
            tran_back.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
        }

        //  工具方法：实例化物体并返回
        public GameObject InsObj(GameObject _item, Transform _parent)
        {
            GameObject _temp = GameObject.Instantiate(_item, _parent);
            // Resets the clone's local rotation, position and scale so it sits at the parent's
            // origin regardless of the template's own transform.
            _temp.transform.localEulerAngles = Vector3.zero;
            _temp.transform.localPosition = Vector3.zero;
            _temp.transform.localScale = Vector3.one;

            return _temp;
        }

        #endregion

        #region ==== 界面动画 ====
        //节点移动显示动画
        public void AnimPlay(float _waitTime = 0.1f)
        {
            // Kills the previous fade-in so two sequences don't drive alpha at once.
            if (quence != null)
            {
                quence.Kill();
            }
            tran_back.gameObject.SetActive(true);
            // Alpha starts at 0. With the default wait, the row is fully visible after 0.1 + 0.12
            // = 0.22 s.
            canvasGroup.alpha = 0;

            quence = DOTween.Sequence();
            quence.AppendInterval(_waitTime);//循序 等待时间
            quence.Append(canvasGroup.DOFade(1, _time));
        }


        //移动隐藏节点动画

        public void AnimPlay_User(float _waitTime, Action _event)
        {
            // Zero or negative waits run immediately; positive ones go through a DOVirtual delayed
            // call.
            if (_waitTime > 0)
            {
                DOVirtual.DelayedCall(_waitTime, () =>
                {
                    Debug.Log(" ----------------------  不是特殊召唤  预留动画时间  00000000000 ");
                    mAnimPlay_User(_event);
                });
            }
            else
            {
                mAnimPlay_User(_event);
            }
        }

        public void mAnimPlay_User(Action _event)
        {
            if (quence != null)
            {
                quence.Kill();
            }
            if (quence_user != null)
            {
                quence_user.Kill();
            }

            float time = 0.26f;
            quence_user = DOTween.Sequence();
            // Join makes all three tweens run together over 0.26 s: the row grows to 1.6 scale
            // while the icon and the whole group fade to 0.
            quence_user.Join(transform.DOScale(1.6f, time));
            quence_user.Join(img_icon.DOFade(0, time));
            quence_user.Join(canvasGroup.DOFade(0, time));

            // The callback runs only when the sequence completes; a sequence killed before then
            // doesn't fire it.
            quence_user.onComplete += () =>
            {
                if (_event != null)
                    _event();
            };
        }


        #endregion

        public void SetNodeHeight(string _str)
        {
            // The base size is 1263 x 380, and the height only grows once the text passes four
            // estimated lines.
            Vector2 pos = new Vector2(1263, 380);
            int num = _str.Length;
            // Lines are estimated at 8 characters each, or 20 in English, using integer division.
            // For example, 50 characters gives 50/8 = 6, so the height is 380 + (6 - 4) * 40 =
            // 460; 100 English characters gives 5, so 420.
            int n = num / 8;
            if (GameStaticData.language == LanguageENUM.EN)
            {
                n = num / 20;
            }
            if (n > 4)
            {
                pos.y += (n - 4) * 40;
            }
            // The same size goes to the row, its back image and the effect background.
            rectTran_back.sizeDelta = pos;
            rectTran.sizeDelta = pos;
            rectTran_bbb.sizeDelta = pos;
        }
    }


}
