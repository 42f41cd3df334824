/*
 * Shows the small icon for one card effect and, for activation-type effects, also acts as a
 * button. SetData loads the icon sprite by effect kind, stores the click callback, and for
 * activation effects enables clicking and creates a hidden glow object. TestEffIconAnim then
 * decides, per card, whether the glow shows and the button is interactable. A click disables the
 * button, hides the glow and passes the stored effect to the callback.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;
using System;
using Lorlania;

namespace GalneDor
{
    /// <summary>
    /// 卡牌详细信息界面 ---- 基础未激活的效果
    /// </summary>
    public class UI_EffIcon : AView
    {
        //  回调
        private Action<CardPropertyEffect> onCleckEvent;
        /// <summary>
        /// 效果数据
        /// </summary>
        private CardPropertyEffect cardPropertyEffect;

        private Transform rectTransform;
        private Transform tran_img_icon;

        private Image img_icon;
        private TransparentRaycast btn_img_icon;
        private Button btn_icon;
        private GameObject obj_activa;

        private Tween tween;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            rectTransform = transform.GetComponent<RectTransform>();
            img_icon = tran_img_icon.GetComponent<Image>();
            // 按钮事件
            btn_icon = transform.GetComponent<Button>();
            btn_img_icon = transform.GetComponent<TransparentRaycast>();
            // The listener is added once here. SetData only replaces the callback it forwards to,
            // so reusing the icon never stacks listeners.
            btn_icon.onClick.AddListener(OnClick);
        }

        //===========================================

        private void OnClick()
        {
            FightDebug.Log("  点击效果按钮 ");
            // While operations are blocked, the click is ignored and the button and glow keep
            // their state.
            if (FightStaticData.CanOperation == false)
                return;
            // Disabled before the callback runs, so a second click can't fire until
            // TestEffIconAnim enables the button again.
            btn_icon.interactable = false;
            CloseAnim();
            // 点击方法
            if (onCleckEvent != null)
                onCleckEvent(cardPropertyEffect);
        }

        #region ==== 设置界面数据 ====

        public void SetData(CardPropertyEffect _cardPropertyEffect, Action<CardPropertyEffect> _onCleckEvent = null)
        {
            onCleckEvent = _onCleckEvent;
            cardPropertyEffect = _cardPropertyEffect;

            // Only the first '|'-separated entry of EffectFeature decides the icon. When it
            // matches none of the codes below, the sprite and button state stay as they were, and
            // SetNativeSize still runs.
            string str_eff = CardDataTool.GetEffName(cardPropertyEffect.EffectFeature.Split('|')[0]);
            // Codes 13 through 17 share the 启动 icon and are the only kind made clickable with a
            // glow.
            if (str_eff == "13" ||
           str_eff == "14" ||
           str_eff == "15" ||
           str_eff == "16" ||
           str_eff == "17")//  启动
            {
                img_icon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "qidong.png");
                SetBtnAction(true);
                EffInit();
            }
            else if (str_eff == "8")//  持续
            {
                img_icon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "chixu.png");
                SetBtnAction(false);
            }
            else if (str_eff == "9")//  触发
            {
                img_icon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "chufa.png");
                SetBtnAction(false);
            }
            else if (str_eff == "7")//  光环
            {
                img_icon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "guanghuan.png");
                SetBtnAction(false);
            }

            img_icon.SetNativeSize();
        }

        /// <summary>
        /// Turns off both the raycast component and the Button, so non-activation icons neither
        /// take hits nor react.
        /// </summary>
        private void SetBtnAction(bool isAction)
        {
            btn_img_icon.raycastTarget = isAction;
            btn_icon.enabled = isAction;

        }

        #endregion
        #region ==== 启动效果 按钮动画 =====

        public void EffInit()
        {
            // The glow is created once per view and left hidden; until it exists, PlayAnim and
            // CloseAnim do nothing.
            if (obj_activa == null)
            {
                GameObject prefab = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab/UI_EffIcon_1.prefab");
                obj_activa = GameObject.Instantiate(prefab, transform);
                obj_activa.transform.localPosition = Vector3.zero;
                obj_activa.transform.localEulerAngles = Vector3.zero;
                obj_activa.SetActive(false);
            }
        }

        public void TestEffIconAnim(string _cid)
        {
            CardData cardData = FightStaticData.GetAllFightCard(_cid);
            List<EffectTargetData> list_activa;
            // 判定启动效果是否点亮
            if (FightStaticData.isEffActivate(_cid, cardPropertyEffect.Id) &&
                FightStaticData.operateType == CombatEum.PlayerType.self &&                
                cardData.TestFightActivate_Start(cardPropertyEffect.Id, out list_activa))
            {
                PlayAnim();
                if (btn_icon != null)
                {
                    btn_icon.interactable = true;
                }
            }
            else
            {
                btn_icon.interactable = false;
                CloseAnim();
            }
        }
        /// <summary>
        /// 播放启动符文动画
        /// </summary>
        public void PlayAnim()
        {
            if (obj_activa != null)
            {
                obj_activa.SetActive(true);
            }

        }
        /// <summary>
        /// 关闭启动符文动画
        /// </summary>
        public void CloseAnim()
        {
            if (obj_activa != null)
            {
                obj_activa.SetActive(false);
            }
        }
        #endregion

    }
}
