/*
 * Drives the community panel's show and hide transitions inside the main hall. On enable the view
 * stores itself in a static Instance, loads its prefab and calls SetParent with the main hall
 * panel, then looks up an overlay canvas group and a sliding background and starts hidden. Show
 * and hide each build a DOTween sequence after killing whichever one is running, and cue the main
 * hall's bottom and top panel animations at set points. Two plain data classes for area codes sit
 * alongside.
 */
using System.Collections.Generic;
using UnityEngine;
using Zero;
using BrinoVex;
using DG.Tweening;
using Lorlania;
using System;

namespace GalneDor
{
    public class CommunityController : AView
    {
        public static CommunityController Instance;
        public CanvasGroup aniBgCanvas;
        public RectTransform lockBg;
        Sequence quenceShowAni;
        Sequence quenceHideAni;

        protected override void OnEnable()
        {
            base.OnEnable();

            Instance = this;
            // Order matters here: FindElement looks children up by path, and ElementInit then
            // resets the shown flag.
            LoadResources();
            FindElement();
            ElementInit();
        }

        public override void LoadResources()
        {
            base.LoadResources();
            Debug.Log("+++++++++++++++++++++FriendsListPanelController:LoadResources+++++++++++++++++++++");

            GameObject showPanel = ResMgr.Ins.Load<GameObject>("ui_prefab/communitypre.ab", "CommunityPanel.prefab");
            Instantiate(showPanel);
            SetParent(this, MainHallPanelController.Instance.gameObject);
        }

        public void FindElement()
        {
            aniBgCanvas = this.FindChild<CanvasGroup>("Image/AniBg");
            lockBg = this.FindChild<RectTransform>("Image/lockbg");
        }

        public void ElementInit()
        {
            IsShow = false;
        }

        public void StartShowView()
        {
            // Killing both sequences lets a show interrupt a half-finished hide without two tweens
            // driving the overlay alpha at once.
            if (quenceShowAni != null) quenceShowAni.Kill();
            if (quenceHideAni != null) quenceHideAni.Kill();
            quenceShowAni = DOTween.Sequence();
            IsShow = true;
            // Parks the background 750 units up so the tween below slides it down to 0.
            lockBg.anchoredPosition = new Vector2(lockBg.anchoredPosition.x, 750f);

            aniBgCanvas.gameObject.SetActive(true);
            aniBgCanvas.alpha = 1f;
            quenceShowAni.Join(aniBgCanvas.DOFade(0f, 0.5f));
            // Timeline: the overlay fades from 1 to 0 over 0 to 0.5s, and at 0.4s the background
            // slides down over 0.3s while the bottom panel animates. The sequence therefore ends
            // at 0.7s, when the callback below runs.
            quenceShowAni.Insert(0.4f, lockBg.DOAnchorPosY(0, 0.3f, false));
            quenceShowAni.InsertCallback(0.4f, MainHallPanelController.Instance.bottomPanelView.StartUpAni);

            quenceShowAni.AppendCallback(() => {
                MainHallPanelController.Instance.topPanelView.StartDownAni();
                aniBgCanvas.gameObject.SetActive(false);
            });
            quenceShowAni.Play();
        }

        public void StartHideView(System.Action ac = null)
        {
            float time = 0.5f;
            HideAni(ac, time, true);
        }

        public void OpenOtherView(System.Action ac = null)
        {//点击商店购买，或者点击付费，隐藏
            float time = 0.5f;
            HideAni(ac, time, false);
        }

        /// <summary>
        /// With the default time of 0 the fade completes at once. The shown flag is cleared only
        /// when isHide is true, so OpenOtherView leaves the panel counted as shown. ac runs after
        /// the overlay is hidden again.
        /// </summary>
        public void HideAni(System.Action ac = null, float time = 0f, bool isHide = false)
        {
            if (quenceShowAni != null) quenceShowAni.Kill();
            if (quenceHideAni != null) quenceHideAni.Kill();
            quenceHideAni = DOTween.Sequence();
            aniBgCanvas.gameObject.SetActive(true);
            aniBgCanvas.alpha = 0f;
            MainHallPanelController.Instance.bottomPanelView.StartDownAni();

            quenceHideAni.Join(aniBgCanvas.DOFade(1f, time));
            quenceHideAni.AppendCallback(() =>
            {
                aniBgCanvas.gameObject.SetActive(false);
                if (isHide) IsShow = false;
                if (ac != null) ac();
            });
            quenceHideAni.Play();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
        }
    }

    public class Area_Code
    {
        public int Areaid { get; set; }/// <summary>区号id</summary>
        public string AreaName { get; set; }/// <summary>区号名称</summary>
        public string Areacode { get; set; }/// <summary>区号</summary>
    }

    public class AreaCodeConfig
    {
        public List<Area_Code> Area_config { get; set; }
    }
}
