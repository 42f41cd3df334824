/*
 * Finger-guide overlay that loads its prefab once and instantiates it under a parent. The button
 * on the root becomes clickable 4 seconds after OnInit. A click disables the button and calls
 * PlayAnim. PlayAnim triggers the Animator's "des" state and, 4 seconds later, destroys the view
 * and then calls the stored click callback.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// 手指新手引导
    /// </summary>
    public class NoviceHand : AView
    {
        //加载预制体
        private static GameObject hurtObj;
        private Animator anim;

        private Button btn_click;
        private float animTime = 0.2f;

        //事件
        private Action event_click;

        //传入父类的transform
        public static NoviceHand Init(Transform _parent, object data = null)
        {
            //实例化预制体 预制体 路径
            if (hurtObj == null)
            {
                hurtObj = ResMgr.Ins.Load<GameObject>("fight_novice.ab", "NoviceHand.prefab");
            }
            return ViewFactory.Create<NoviceHand>(hurtObj, _parent, data);
        }


        protected override void OnInit(object data)
        {
            base.OnInit(data);
            anim = transform.GetComponentInChildren<Animator>();
            btn_click = transform.GetComponent<Button>();
            btn_click.interactable = false; //设置为不可交互 

            //添加点击事件
            btn_click.onClick.AddListener(() => {
                btn_click.interactable = false; //设置为不可交互 
                PlayAnim();
            });
            // The true argument makes the delay ignore Time.timeScale, so the button still becomes
            // clickable while the game is paused or slowed.
            DOVirtual.DelayedCall(4f, () =>
            {
                btn_click.interactable = true; //设置为可交互 
            }, true);
        }

        /// <summary>
        /// 点击回调
        /// </summary>
        public void SetClickEvent(Action _event)
        {
            event_click = _event;
        }


        /// <summary>
        /// 播放新手动画
        /// </summary>
        public void PlayAnim()
        {
            if (anim != null)
            {
                anim.SetTrigger("des"); //设置状态
            }

            // This uses the same unscaled 4-second delay. The view is destroyed before the
            // callback runs, and PlayAnim can also be called directly without a click.
            DOVirtual.DelayedCall(4, () =>
            {
                this.Destroy();
                event_click?.Invoke();
            }, true);
        }
    }
}
