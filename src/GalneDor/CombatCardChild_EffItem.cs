/*
 * Drives one effect icon on a combat card. SetData stores the effect and the click callback. It
 * then calls SetIconShow, which reads the category from the effect's feature text and sets the
 * icon; PrefabObjInit instantiates that category's visual effects. SetData also attaches a hidden
 * CardEffCD child. OnInit must run first, because SetIconShow and SetBtnEnabled use the image and
 * button it resolves. SetShow runs several gates before revealing the activation effects and, for
 * start effects, allowing a click. OnClick_Eff passes an allowed click to the callback, UserAnim
 * plays the use effects, and EffStateUpdate converts round data into the remaining cooldown count.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Zero;

namespace GalneDor
{
    /// <summary>
    /// 卡牌 效果 子项
    /// </summary>
    public class CombatCardChild_EffItem : BrinoVex.AView
    {
        /// <summary>
        /// Set in SetData and called with this item only when a click passes both gates in
        /// OnClick_Eff.
        /// </summary>
        private System.Action<CombatCardChild_EffItem> clickEvent;

        private CombatCardChild combatCardChild;
        public Lorlania.CardPropertyEffect propertyEffect;

        private RectTransform rectTran;
        private Transform tran_img_icon;

        private Transform tran_particle;

        private Transform tran_img_back;//背景
        private Button btn_click;
        private ParticleSystem[] parList;

        private Image img_icon;

        private Image img_iconLight;

        private Image img_back;

        private Image[] rendererList;

        // 展示 PrefabObjInit
        private GameObject obj_show_P;
        private GameObject obj_use_P;
        private GameObject obj_activate_P;
        private GameObject obj_kuang_P;


        private GameObject obj_show;
        private GameObject obj_use;
        private GameObject obj_activate;

        // 是否是启动效果
        private bool isStart;
        /// <summary>
        /// Kept equal to btn_click.interactable by SetBtnEnabled. SetIconShow can make the button
        /// interactable while this stays false, so the click only shows a hint.
        /// </summary>
        private bool canClickUse;

        private Tween tween;

        /// <summary>
        /// 1 for start effects and 2 for trigger effects; other categories keep 0. It is passed to
        /// CardEffCD, which draws 1 in blue and anything else in red.
        /// </summary>
        private int effType;

        private CardEffCD cardEffCD;

        /// <summary>
        /// Category number 1 to 4 given to PrefabObjInit.
        /// </summary>
        private int effectType;

        /// <summary>
        /// Both start as Vector3.one; OnInit applies _initSize to the item's scale.
        /// </summary>
        private Vector3 _initSize = Vector3.one;
        private Vector3 _initSizeBig = Vector3.one;

        protected override void OnInit(object data)
        {
            base.OnInit(data);

            // Becomes null if data is another type. SetShow, UserAnim and EffStateUpdate's callers
            // rely on this card being present.
            combatCardChild = data as CombatCardChild;

            rectTran = transform.GetComponent<RectTransform>();
            img_icon = tran_img_icon.GetComponent<Image>();
            img_iconLight = tran_particle.GetComponent<Image>();
            img_back = tran_img_back.GetComponent<Image>();
            // Passing true also collects components on inactive children.
            rendererList = transform.GetComponentsInChildren<Image>(true);
            parList = transform.GetComponentsInChildren<ParticleSystem>(true);



            btn_click = transform.GetComponent<Button>();
            btn_click.onClick.AddListener(OnClick_Eff);

            // The button component is switched on only for the player's own cards; otherwise it
            // keeps its prefab state.
            if (combatCardChild != null && combatCardChild.cardData.playerType == CombatEum.PlayerType.self) 
            {
                btn_click.enabled = true;
            }

            transform.localScale = _initSize;
        }


        public void SetData(Lorlania.CardPropertyEffect effect,System.Action<CombatCardChild_EffItem> _clickEvent)
        {
            propertyEffect = effect;
            clickEvent = _clickEvent;
            SetIconShow(propertyEffect);

            // Each SetData adds a cooldown indicator under this item, placed 0.4 units below and
            // turned -90 degrees around X.
            GameObject obj = GameObject.Instantiate(ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab/fx_cd.prefab"), transform);
            obj.transform.localPosition = Vector3.up * -0.4f;
            obj.transform.localEulerAngles = Vector3.right * -90f;

            cardEffCD = this.CreateChildView<CardEffCD>(obj);
            // -1 starts the indicator hidden until EffStateUpdate reports a count of zero or more.
            cardEffCD.SetData(-1, -1, -1);
        }

        /// <summary>
        /// 设置 展示 效果图标
        /// </summary>
        /// <param name="effect"></param>
        public void SetIconShow(Lorlania.CardPropertyEffect effect)
        {
            FightDebug.Log(" ------------- effect.EffectFeature = " + effect.EffectFeature);
            // The first '|'-separated part of EffectFeature is mapped to a code. 13 to 17 are
            // start effects, 8 continuous, 9 trigger and 7 aura. Any other code leaves the icon
            // name empty and loads no prefabs.
            string str = CardDataTool.GetEffName(effect.EffectFeature.Split('|')[0]);
            string iconImgName = "";
            Color color = Color.white;
            if (str == "13" || str == "14" || str == "15" || str == "16" || str == "17")
            {
                iconImgName = "qidong.png";
                SetBtnEnabled(false);
                isStart = true;
                effType = 1;
                color = FightStaticData.color_effect_qidong_icon;
                PrefabObjInit(1);
            }
            else if (str == "8")
            {
                iconImgName = "chixu.png";
                SetBtnEnabled(false);
                color = FightStaticData.color_effect_chixu_icon;
                PrefabObjInit(2);
            }
            else if (str == "9")
            {
                iconImgName = "chufa.png";
                SetBtnEnabled(false);
                effType = 2;
                color = FightStaticData.color_effect_chufa_icon;
                PrefabObjInit(3);
            }
            else if (str == "7")
            {
                iconImgName = "guanghuan.png";
                SetBtnEnabled(false);
                color = FightStaticData.color_effect_guanghuan_icon;
                PrefabObjInit(4);
            }

            Sprite icon = ResMgr.Ins.Load<Sprite>("card/efficon.ab", iconImgName);
            img_icon.sprite = icon;
            img_iconLight.sprite = icon;

            // For start effects the button is made interactable even though SetBtnEnabled(false)
            // left canClickUse false. A click therefore reaches OnClick_Eff and only shows the
            // hint until SetShow enables use.
            if (isStart)
            {
                btn_click.interactable = true;
            }
            else
            {
                btn_click.interactable = false;
            }
        }

        /// <summary>
        /// 使点击 使用 效果
        /// </summary>
        private void OnClick_Eff()
        {
            FightDebug.Log(" ++++++++++++++++ 作战卡牌  效果按钮类 +++++++ ");

            // The hint is shown and the click stops there without reaching clickEvent.
            if (!canClickUse)
            {
                // Start effects and all other effects use different hint texts.
                if (isStart)
                {
                    CombatManage.Self.OpenHint(GameStaticData.GetWordValue(697));
                }
                else
                {
                    CombatManage.Self.OpenHint(GameStaticData.GetWordValue(698));
                }
                return;
            }
            //处于英雄选择窗口状态～～以下操作直接禁止
            if (FightStaticData.isOpenSelectWin) return;
            // The button is disabled before the callback runs, so a second click cannot use the
            // effect twice. CloseShow hides the activation effect.
            SetBtnEnabled(false);
            CloseShow();
            if (clickEvent != null)
            {
                clickEvent(this);
            }
        }

        /// <summary>
        /// 初始化物体
        /// </summary>
        /// <param name="_type">1 起动 紫色||2 持续 绿色||3 触发 红色||4 光环 黄色</param>
        public void PrefabObjInit(int _type)
        {
            // Cases 1 and default both load the blue set, and only they load an activation prefab.
            // Cases 2 to 4 leave obj_activate_P as it was.
            effectType = _type;
            switch (_type)
            {
                case 1:
                    obj_show_P = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", ("fx_tubiao_biue.prefab"));
                    obj_use_P = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", ("fx_jinengfadong_blue.prefab"));
                    obj_activate_P = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", ("fx_jinengtishi_blue.prefab"));
                    obj_kuang_P = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", ("fx_jinengfadong_blue_kuang.prefab"));
                    break;
                case 2:
                    obj_show_P = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", ("fx_tubiao_green.prefab"));
                    obj_use_P = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", ("fx_jinengfadong_green.prefab"));
                    obj_kuang_P = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", ("fx_jinengfadong_green_kuang.prefab"));
                    break;
                case 3:
                    obj_show_P = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", ("fx_tubiao_red.prefab"));
                    obj_use_P = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", ("fx_jinengfadong_red.prefab"));
                    obj_kuang_P = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", ("fx_jinengfadong_red_kuang.prefab"));
                    break;
                case 4:
                    obj_show_P = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", ("fx_tubiao_yellow.prefab"));
                    obj_use_P = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", ("fx_jinengfadong_yellow.prefab"));
                    obj_kuang_P = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", ("fx_jinengfadong_red_kuang.prefab"));
                    break;
                default:// 1 起动 紫色
                    obj_show_P = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", ("fx_tubiao_biue.prefab"));
                    obj_use_P = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", ("fx_jinengfadong_blue.prefab"));
                    obj_activate_P = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", ("fx_jinengtishi_blue.prefab"));
                    obj_kuang_P = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", ("fx_jinengfadong_blue_kuang.prefab"));
                    break;
            }

            // Each loaded prefab is instantiated under this item at its origin, turned -90 degrees
            // around X.
            if (obj_show_P != null)
            {
                obj_show = GameObject.Instantiate(obj_show_P, transform);
                obj_show.transform.localPosition = Vector3.zero;
                obj_show.transform.localEulerAngles = Vector3.right * -90f;
            }
            if (obj_use_P != null)
            {
                obj_use = GameObject.Instantiate(obj_use_P, transform);
                // The use and activation effects start hidden; SetShow and UserAnim turn them on.
                obj_use.SetActive(false);
                obj_use.transform.localPosition = Vector3.zero;
                obj_use.transform.localEulerAngles = Vector3.right * -90f;
            }
            if (obj_activate_P != null)
            {
                obj_activate = GameObject.Instantiate(obj_activate_P, transform);
                obj_activate.SetActive(false);
                obj_activate.transform.localPosition = Vector3.zero;
                obj_activate.transform.localEulerAngles = Vector3.right * -90f;
            }
        }

        /// <summary>
        /// 展示 效果
        /// </summary>
        public void SetShow()
        {
            // 如果技能 被疲劳 并且不忽略疲劳   ----  就不激活
            if (FightStaticData.EffectIDList_ignoreTired.Contains(propertyEffect.Id))
            {
                if (!combatCardChild.IsTried())
                {
                    FightDebug.Log(" -----------  卡牌没有疲劳  ------------- ");
                    return;
                }
            }
            else
            {
                if (combatCardChild.IsTried())
                {
                    FightDebug.Log(" -----------  卡牌疲劳  ------------- ");
                    return;
                }
            }

            //有次数才能激活
            if (!FightStaticData.CanUserEff(GameStaticData.PlayerID, combatCardChild.cardData.ID, propertyEffect.Id))
            {
                FightDebug.Log(" ----------- 启动次数 不足  " + propertyEffect.Id);
                CloseShow();
                return;
            }

            //激活判定
            if (!FightStaticData.isEffActivate(combatCardChild.cardData.ID, propertyEffect.Id))
            {
                FightDebug.Log(" -----------  没有激活  " + propertyEffect.Id);
                return;
            }


            // The empty list is replaced by the out argument of the call below.
            List<EffectTargetData> effectTargetList = new List<EffectTargetData>();
            // The effects are revealed only if the card's start test passes for this effect id.
            // Only start effects become clickable.
            if (combatCardChild.cardData.TestFightActivate_Start(propertyEffect.Id, out effectTargetList))
            {
                if (obj_show != null)
                {
                    obj_show.SetActive(true);
                }
                if (obj_activate != null)
                {
                    obj_activate.SetActive(true);
                }

                if (isStart)
                {
                    SetBtnEnabled(true);
                }
            }
        }

        /// <summary>
        /// 关闭 展示
        /// </summary>
        public void CloseShow()
        {
            // Kills and clears any stored tween before hiding the activation effect.
            if (tween != null)
            {
                tween.Kill();
                tween = null;
            }

            //关闭整体激活
            if (obj_activate != null)
            {
                obj_activate.SetActive(false);
            }
        }

        /// <summary>
        /// 使用播放动画
        /// </summary>
        public void UserAnim()
        {
            //关闭整体激活
            if (obj_activate != null)
            {
                obj_activate.SetActive(false);
            }
            if (obj_use != null)
            {
                obj_use.SetActive(true);
            }

            // The frame effect is parented to the card, not this item. It is turned 90 degrees,
            // moved 0.6 back, scaled 1.1 and destroyed after 4 s.
            if (obj_kuang_P != null) 
            {
                GameObject obj = GameObject.Instantiate(obj_kuang_P, combatCardChild.transform);
                obj.transform.localEulerAngles = Vector3.left * 90f;
                obj.transform.localPosition = Vector3.forward * -0.6f;
                obj.transform.localScale = Vector3.one * 1.1f;
                MonoBehaviour.Destroy(obj, 4.0F);
            }

            // When the frame is destroyed at 4 s, the particle image and the use effect are
            // hidden; the delay ignores time scale.
            DOVirtual.DelayedCall(4.0f, delegate
            {
                tran_particle.gameObject.SetActive(false);
                if (obj_use != null)
                {
                    obj_use.SetActive(false);
                }
            }, true);
        }

        /// <summary>
        /// 设置按钮开关
        /// </summary>
        /// <param name="_enabled"></param>
        public void SetBtnEnabled(bool _enabled)
        {
            // Keeps interactable and canClickUse equal, so the button state and the click gate in
            // OnClick_Eff agree.
            btn_click.interactable = _enabled;
            canClickUse = _enabled;
        }

        /// <summary>
        /// 鼠标进入
        /// </summary>
        public void OnPointerEnter()
        {
            // The tooltip is skipped while the view scrolls, while a card is dragged, or when no
            // combat manager exists; the tooltip is anchored to this item's rect.
            if (CombatManage.isScroll) return;
            if (FightStaticData.isDrag) return;
            if (CombatManage.Self == null) return;

            CombatManage.Self.ShowCardInfo_Effect(InfoType.Effect, rectTran, propertyEffect);
        }

        /// <summary>
        /// 鼠标退出
        /// </summary>
        public void OnPointerExit()
        {
            // Uses the same guards as OnPointerEnter, so a tooltip opened before scrolling or
            // dragging stays open until a later exit.
            if (CombatManage.isScroll) return;
            if (FightStaticData.isDrag) return;
            if (CombatManage.Self == null) return;

            CombatManage.Self.CloseCardInfo_Type(InfoType.Effect);
        }

        /// <summary>
        /// CD 变化
        /// </summary>
        /// <param name="_cardTakeEffect"></param>
        public void EffStateUpdate(Lorlania.CardTakeEffect _cardTakeEffect, int roomRound)
        {
            // A null effect or a missing indicator returns without changing the display.
            if (_cardTakeEffect == null) return;
            if (cardEffCD == null) return;
            // Remaining count = Round + CoolDown - roomRound + 1. With Round 3 and CoolDown 2,
            // roomRound 4 gives 2 (two-thirds fill). roomRound 6 gives 0, which starts the glow
            // and hide. roomRound 7 gives -1, which hides the indicator.
            int i = _cardTakeEffect.Round + _cardTakeEffect.CoolDown - roomRound + 1;
            cardEffCD.SetData(effType, i, _cardTakeEffect.CoolDown);
        }
    }
}
