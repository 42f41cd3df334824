/*
 * Wraps one of two child views, a mobile one or a standard one, chosen by
 * GameStaticData.configvo.isPhoneShow, and forwards each call to the view that matches that flag.
 * CreateAView must run before the other methods. They read the flag again, so they would hit a
 * null field if no view had been created or the flag had changed since.
 */
using BrinoVex;
using Lorlania;
using System;
using GalneDor;
using UnityEngine;

namespace GalneDor
{
    public class WorldOutlineTotalController : AView
    {
        /// <summary>
        /// Set in OnInit, so it is null until this view has been initialised.
        /// </summary>
        public static WorldOutlineTotalController Self;//单例        
        //大厅场景界面        
        private WorldoutlineController worldoutlineController;//普通版
        private WorldoutlineControllerMobile worldoutlineControllerMobile;//手机版显示的

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Self = this;
        }

        /// <summary>
        /// 第一次进入调用，创建面板、加载第一个界面
        /// </summary>
        /// <param name="gameObject"></param>
        public void CreateAView(GameObject gameObject)
        {
            // Only the field that matches the flag is assigned here, and the other keeps its
            // previous value.
            if (GameStaticData.configvo.isPhoneShow)
            {
                worldoutlineControllerMobile = CreateChildView<WorldoutlineControllerMobile>(gameObject);
            }
            else
            {
                worldoutlineController = CreateChildView<WorldoutlineController>(gameObject);
            }

        }
        public void SetEnableAc(Action action)
        {
            if (GameStaticData.configvo.isPhoneShow) {

                // The action is stored on the child view, and it is up to that view to decide when
                // to call it.
                worldoutlineControllerMobile.EnableAc = action;
            }
            else
            {

                worldoutlineController.EnableAc = action;
            }

            
        }

        /// <summary>
        /// 正在掉线的时候调用显示第2个界面
        /// </summary>
        public void StartShowView()
        {

            // Uses the same flag check as CreateAView, so it reaches the view that was actually
            // created as long as the flag has not changed.
            if (GameStaticData.configvo.isPhoneShow)
            {
                worldoutlineControllerMobile.StartShowView();
            }
            else
            {
                worldoutlineController.StartShowView();
            }
        }

        public void CloseTab(Action ac = null)
        {
            if (GameStaticData.configvo.isPhoneShow)
            {
                // ac is passed through unchanged, including when it is null, and the child view
                // decides what to do with it.
                worldoutlineControllerMobile.CloseTab(ac);
            }
            else
            {
                worldoutlineController.CloseTab(ac);
            }
        }

    }
}
