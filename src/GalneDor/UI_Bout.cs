/*
 * Shows a round banner in combat. Init caches the prefab in a static field, and OnInit starts the
 * view transparent with a text sprite chosen by language. SetData picks the background by stage.
 * For stages 2-4 and 7 it fades the banner in, scales it to 0.8, holds it for a second and then
 * destroys it. Any other stage gets the main background but stays invisible and is not destroyed.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class UI_Bout : AView
    {
        /// <summary>
        /// Prefab shared by every instance; it is loaded only the first time Init runs.
        /// </summary>
        static GameObject mgeObj;

        RectTransform rectTran;

        Transform tran_img_back;
        Transform tran_text;

        Image img_back;
        Image img_text;

        CanvasGroup canvasGroup;
        public static UI_Bout Init(UnityEngine.Transform _parent, object data = null)
        {
            if (mgeObj == null)
            {
                mgeObj = ResMgr.Ins.Load<GameObject>("combat.ab", "UI_Bout.prefab");
            }
            return ViewFactory.Create<UI_Bout>(mgeObj, _parent, data);
        }
        protected override void OnInit(object data)
        {
            base.OnInit(data);

            rectTran = transform.GetComponent<RectTransform>();

            img_back = tran_img_back.GetComponent<Image>();
            img_text = tran_text.GetComponent<Image>();
            canvasGroup = this.AudoGetComponent<CanvasGroup>();
            // Starts fully transparent until SetData plays the fade.
            canvasGroup.alpha = 0;

            // Fixed sibling slot 4, which places the banner among the parent's children.
            transform.SetSiblingIndex(4);

            string str = "turntips_txt.png";
            if (GameStaticData.language == LanguageENUM.EN)
            {
                str = "turntips_txt_en.png";
            }
            img_text.sprite = ResMgr.Ins.Load<Sprite>("combat/art.ab", str);
        }
        public void SetData(int _stage)
        {
            Sprite img = null;
            string img_name = "turntip_main.png";

            bool isPlay = false;

            // Stages 2 to 4 use the main-round art.
            if (_stage > 1 && _stage <= 4)//  1是选科技  2-4是主要回合
            {
                isPlay = true;
                if (GameStaticData.language == LanguageENUM.CH)
                {
                    img_name = "turntip_main.png";
                }
                else
                {
                    img_name = "turntip_main_en.png";
                }
            }
            else if (_stage == 7)//  5是异虫飞船 动画  6 是结算动画  7是切换成 战斗阶段回合
            {
                isPlay = true;
                if (GameStaticData.language == LanguageENUM.CH)
                {
                    img_name = "turntip_battle.png";
                }
                else
                {
                    img_name = "turntip_battle_en.png";
                }
            }
            // Stages with no banner of their own still get the Chinese main-round sprite, but they
            // return before any animation.
            img = ResMgr.Ins.Load<Sprite>("combat/art.ab", img_name);

            img_back.sprite = img;
            if (!isPlay)
            {
                return;
            }


            // Fade and scale run together over 0.6 s, followed by a 1 s hold, so the banner is
            // gone about 1.6 s after SetData.
            Sequence seq = DOTween.Sequence();
            seq.Append(canvasGroup.DOFade(1.0f, 0.6f));
            seq.Join(rectTran.DOScale(Vector3.one * 0.8f, 0.6f));
            seq.AppendInterval(1.0f);
            seq.AppendCallback(() => {
                Destroy();
            });

        }
    }
}
