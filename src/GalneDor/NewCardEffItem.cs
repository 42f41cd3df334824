/*
 * Builds one card-effect panel and animates it in and out. OnInit caches components and hides the
 * backdrop. SetData, or SetData_P for promotion, then picks sprites and colors, positions the text
 * and icon row, adds one icon per feature and resizes the panel from the text length. AnimPlay
 * fades the panel in, and AnimPlay_User scales it up while fading it out before invoking a
 * callback. SetData only appends icons to the row, so ClearTranEffItem has to run first when the
 * panel is reused.
 */
using System;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using Lorlania;

namespace GalneDor
{
    public class NewCardEffItem : BrinoVex.AView
    {
        private Transform tran_back;//背景
        private Transform tran_img_back;//背景
        private Transform tran_effInfoItem;//可说明的数量
        private Transform tran_img_eff_back;//可说明的数量背景
        private Transform tran_img_eff_icon;//图标
        private Transform tran_text_Info;//文本
        private Transform tran_text_name;//文本
        private Transform tran_list;//列表
        private RectTransform rectTran;
        private RectTransform rectTran_bbb;
        private RectTransform rectTran_back;
        private Image img_back;//图标
        private Image img_icon;//图标
        private TextMeshProUGUI text_info;//文本
        private TextMeshProUGUI text_name;//文本

        private CanvasGroup canvasGroup;

        #region 动画属性
        //动画时间
        private Vector3 _toPos_icon = new Vector3(-370, 17f, 0);
        private Vector3 _toPos_back = Vector3.zero;
        private float _time = 0.12f;
        #endregion

        private Action<CardPropertyEffect> onCleckEvent;
        private CardPropertyEffect mCardPropertyEffect;

        private HorizontalLayoutGroup horizontalLayout;
        /// <summary>
        /// Runs base initialization, then caches components and hides the backdrop. The backdrop
        /// stays hidden until SetTranBackPos or AnimPlay shows it.
        /// </summary>
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            DataInit();
            tran_back.gameObject.SetActive(false);
        }

        /// <summary>
        /// Every transform read here must already be assigned, or GetComponent throws. The three
        /// RectTransforms cached here are the ones SetNodeHeight resizes together.
        /// </summary>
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
        }


        //晋升效果数据初始化
        public void SetData_P(CardProperty _cardProperty, string _str)
        {
            // Promotion variant: it uses fixed sprites and shows the promotion level as the name.
            // It leaves the icon row, text color and panel height as they were.
            img_icon.sprite = ResMgr.Ins.Load<Sprite>("newcard/efficon.ab", "btn_cardeff_jinsheng.png");
            img_back.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "guanghuan_bgd.png");
            img_back.SetNativeSize();
            img_icon.SetNativeSize();
            text_info.text = _str;
            text_name.text = CardDataTool.GetLevelProm(_cardProperty.PromotionClass);
            tran_text_name.gameObject.SetActive(true);
        }

        //数据初始化
        public void SetData(CardPropertyEffect cardPropertyEffect)
        {
            //【这里有一个空的效果】
            if (cardPropertyEffect == null)
            {
                // A null effect returns early, so whatever the panel showed before stays on
                // screen.
                return;
            }
            mCardPropertyEffect = cardPropertyEffect;
            // Split always returns at least one element, so arr[0] exists. The first feature
            // decides the style, and every feature gets an icon below.
            string[] arr = cardPropertyEffect.EffectFeature.Split('|');

            //背景颜色  图标颜色
            Color bg_color = Color.white;
            // Both colors stay white, and both sprites stay unchanged, when the mapped key matches
            // no branch.
            Color icon_color = Color.white;
            string effkey = CardDataTool.GetEffName(arr[0]);
            if (effkey == "13" ||
                effkey == "14" ||
                effkey == "15" ||
                effkey == "16" ||
                effkey == "17"
            )
            {
                //启动
                img_back.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "qidong_bgd.png");
                img_icon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "qidong.png");
                bg_color = FightStaticData.color_effect_qidong_text;
                icon_color = FightStaticData.color_effect_qidong_icon;
                img_icon.gameObject.SetActive(true);
            }
            else if (effkey == "8")
            {
                //持续
                img_back.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "chixu_bgd.png");
                img_icon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "chixu.png");
                bg_color = FightStaticData.color_effect_chixu_text;
                icon_color = FightStaticData.color_effect_chixu_icon;
                img_icon.gameObject.SetActive(true);
            }
            else if (effkey == "9")
            {
                //触发
                img_back.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "chufa_bgd.png");
                img_icon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "chufa.png");
                bg_color = FightStaticData.color_effect_chufa_text;
                icon_color = FightStaticData.color_effect_chufa_icon;
                img_icon.gameObject.SetActive(true);
            }
            else if (effkey == "7")
            {
                //光环
                img_back.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "guanghuan_bgd.png");
                img_icon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "guanghuan.png");
                bg_color = FightStaticData.color_effect_guanghuan_text;
                icon_color = FightStaticData.color_effect_guanghuan_icon;
                img_icon.gameObject.SetActive(true);
            }
            else if (effkey == "10")
            {
                //显示
                img_back.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "color05.png");
                // Key "10" hides the icon and gives it no new sprite. It reuses the start-effect
                // colors.
                img_icon.gameObject.SetActive(false);
                bg_color = FightStaticData.color_effect_qidong_text;
                icon_color = FightStaticData.color_effect_qidong_icon;
            }
            else if (effkey == "12" || effkey == "25")
            {
                //集体光环 || 领袖光环
                img_back.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "guanghuan_bgd.png");
                img_icon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "guanghuan.png");
                bg_color = FightStaticData.color_effect_guanghuan_text;
                // Unlike the other branches, this one does not activate the icon. The icon keeps
                // its earlier state, so it stays hidden if a "10" effect was shown before.
                icon_color = FightStaticData.color_effect_guanghuan_icon;
            }
            // SetNativeSize runs after the sprites are swapped, so each image takes the pixel size
            // of its new sprite.
            img_back.SetNativeSize();
            img_icon.SetNativeSize();

            //纯粹的效果显示
            if (effkey == "10")
            {
                // Key "10" has no icon, so the text sits at x 0 and the row is centered. The other
                // keys shift the text by 140 and the row by 74 to leave room for the icon.
                text_info.rectTransform.localPosition = new Vector3(0, -76, 0);
                tran_list.localPosition = new Vector3(0, 70, 0);
                // Alignment is set only here; the else branch leaves the layout's current
                // alignment as it was.
                horizontalLayout.childAlignment = TextAnchor.MiddleCenter;
            }
            else
            {
                text_info.rectTransform.localPosition = new Vector3(140, -76, 0);
                tran_list.localPosition = new Vector3(74, 70, 0);
            }

            string str = cardPropertyEffect.Effect;
            //英雄的效果说明
            if (GameStaticData.language == LanguageENUM.EN)
            {
                str = cardPropertyEffect.EffectEn;
            }
            // The text is tinted with bg_color, which holds the branch's text color.
            text_info.color = bg_color;
            text_info.text = str;



            //获取logo图标
            for (int i = 0; i < arr.Length; i++)
            {
                var _strEff = CardDataTool.GetEffName(arr[i]);
                string en_eff_icon = GameStaticData.language == LanguageENUM.EN ? "card/effinfoiconen.ab" : "card/effinfoicon.ab";
                Sprite _sprite = ResMgr.Ins.Load<Sprite>(en_eff_icon, _strEff + ".png");
                GameObject obj = InsObj(tran_effInfoItem.gameObject, tran_list);
                var Image_Icon = obj.transform.GetComponent<Image>();
                Image_Icon.color = icon_color;
                Image_Icon.sprite = _sprite;
                Image_Icon.SetNativeSize();
                obj.SetActive(true);
            }

            //动态高度
            SetNodeHeight(str);
        }

        //清除效果说明
        public void ClearTranEffItem()
        {
            if (tran_list.childCount > 0)
            {
                // The loop walks backwards by index. Object.Destroy is deferred to the end of the
                // frame, so the children are still present while the loop runs.
                for (int i = tran_list.childCount - 1; i >= 0; i--)
                {
                    UnityEngine.Object.Destroy(tran_list.GetChild(i).gameObject);
                }
            }
        }

        //开启显示状态
        public void SetTranBackPos()
        {
            // Shows the backdrop at once, with no fade.
            tran_back.gameObject.SetActive(true);
        }

        public GameObject InsObj(GameObject _item, Transform _parent)
        {
            // The local rotation, position and scale are reset so the clone sits at the parent's
            // origin, whatever transform the template had.
            GameObject obj = GameObject.Instantiate(_item, _parent);
            obj.transform.localEulerAngles = Vector3.zero;
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = Vector3.one;
            return obj;
        }


        #region  UI动画

        /// <summary>
        /// quence drives the fade-in and quence_user the exit. Each is killed before it is
        /// replaced, so two tweens never drive the same alpha or scale.
        /// </summary>
        Sequence quence;
        Sequence quence_user;


        /// <summary>
        /// 动画播放
        /// </summary>
        /// <param name="_waitTime"></param>
        public void AnimPlay(float _waitTime = 0.1f)
        {
            if (quence != null)
            {
                quence.Kill();
            }
            tran_back.gameObject.SetActive(true);
            // Alpha is zeroed before the delay so the panel stays invisible while it waits. With
            // the defaults it is fully shown after 0.1 + 0.12 = 0.22 s.
            canvasGroup.alpha = 0;
            quence = DOTween.Sequence();
            quence.AppendInterval(_waitTime);
            quence.Append(canvasGroup.DOFade(1, _time));
        }

        /// <summary>
        /// 动画播放
        /// </summary>
        /// <param name="_waitTime"></param>
        public void AnimPlay_User(float _waitTime, Action _event)
        {
            if (_waitTime > 0)
            {
                // This delayed call is not stored, so a later AnimPlay or mAnimPlay_User cannot
                // cancel it.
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

        /// <summary>
        /// Kills both sequences, then joins three 0.26 s tweens that run in parallel: scale to 1.6,
        /// icon fade and group fade. A plain DOTween Kill does not fire onComplete, so a callback
        /// from an interrupted exit never runs.
        /// </summary>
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
            quence_user.Join(transform.DOScale(1.6f, time));
            quence_user.Join(img_icon.DOFade(0, time));
            quence_user.Join(canvasGroup.DOFade(0, time));
            quence_user.onComplete += () =>
            {
                // Invokes the callback only when one was passed.
                if (_event != null)
                {
                    _event();
                }
            };
        }


        #endregion



        #region 动态高度

        /// <summary>
        /// 最多4行 超过动态加行
        /// UI设计 宽度：1263  高度：380  最多4行
        /// 换行检测：每增加一行 高度加 40
        /// </summary>
        public void SetNodeHeight(string _str)
        {
            // The width is always 1263, and only the height grows.
            Vector2 baseSize = new Vector2(1263f, 380f);
            int strCount = _str.Length;
            int line = strCount / 8;
            if (GameStaticData.language == LanguageENUM.EN)
            {
                line = strCount / 20;
            }
            if (line > 4)
            {
                baseSize.y += (line - 4) * 40;
            }
            // The same size is applied to the effect background, the root and tran_img_back, so
            // all three stay in step.
            rectTran_back.sizeDelta = baseSize;

            rectTran.sizeDelta = baseSize;
            rectTran_bbb.sizeDelta = baseSize;
        }
        #endregion
    }
}
