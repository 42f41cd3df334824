/*
 * Builds the locked battle-pass panel from its prefab on first enable and fills it from
 * UserInfoModel on request. InitVWLockData writes the receive level and the end date but leaves
 * the panel hidden. StartShowViewAni and StartHideViewAni then reveal or hide it behind a
 * full-size AniBg canvas fade. Both methods kill both sequences, so only the latest show or hide
 * decides the final IsShow. The open button hands over to MainHallPanelController's subscription
 * popup.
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
    /// 战令未解锁界面: shown from the profile when the player has no valiant writ (battle pass):
    /// what it gives, when the current one ends, and a button to the subscription popup.
    /// </summary>
    public class ValiantWritLockController : AView
    {
        /// <summary>
        /// Set to the last enabled copy on each OnEnable.
        /// </summary>
        public static ValiantWritLockController Instance;

        public CanvasGroup AniBgCanvas;
        public Text explainTxt;
        public Text levelTxt;
        public Button openBtn;
        public Text openTxt;

        private Sequence quenceShowAni, quenceHideAni;
        /// <summary>
        /// Guards the one-time build; OnDestroyGO clears it so that a later enable builds the panel
        /// again.
        /// </summary>
        private bool isLoaded;

        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
            if (!isLoaded)
            {
                LoadResources();
                FindElement();
                ElementInit();
                isLoaded = true;
            }
        }

        public override void LoadResources()
        {
            base.LoadResources();
            Instantiate(ResMgr.Ins.Load<GameObject>("ui_prefab/valiantpanel.ab", "ValiantWritLockPanel.prefab"));
            SetParent(this, UIPanelMgr.Ins.gameObject);
        }

        public void FindElement()
        {
            AniBgCanvas = FindChild<CanvasGroup>("AniBg");
            explainTxt = FindChild<Text>("lockBg/explainTxt");
            levelTxt = FindChild<Text>("lockBg/levelTxt");
            openBtn = FindChild<Button>("lockBg/openBtn");
            openTxt = FindChild<Text>("lockBg/openBtn/Text");
        }

        public void ElementInit()
        {
            openBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                // 1 opens the popup in its not-yet-bought form.
                MainHallPanelController.Instance.OpenVWPopuView(1);
            });
        }

        /// <summary>
        /// Fills the view from the player's battle-pass state.
        /// </summary>
        public void InitVWLockData()
        {
            levelTxt.text = UserInfoModel.Instance.fightOrderReceiveLevel.ToString();
            // An end time of 0 or less leaves the date text empty.
            if (UserInfoModel.Instance.fightOrderEndtime > 0)
            {
                // fightOrderEndtime is treated as milliseconds since the Unix epoch and divided by
                // 1000 to get seconds. No time-zone conversion is applied.
                DateTime time = new DateTime(1970, 1, 1).AddSeconds(UserInfoModel.Instance.fightOrderEndtime / 1000);
                // The parts are not zero-padded: month 3, day 7 appear after the year as ".3.7".
                explainTxt.text = time.Year + "." + time.Month + "." + time.Day;
            }
            else
            {
                explainTxt.text = "";
            }
            // Filling the panel never shows it; StartShowViewAni does.
            IsShow = false;
        }

        public void StartShowViewAni()
        {
            if (quenceHideAni != null)
                quenceHideAni.Kill();
            if (quenceShowAni != null)
                quenceShowAni.Kill();
            quenceShowAni = DOTween.Sequence();
            IsShow = true;
            transform.SetAsLastSibling();
            // AniBg starts opaque and fades to 0 over 0.5 s to uncover the panel, then it is
            // deactivated.
            AniBgCanvas.gameObject.SetActive(true);
            AniBgCanvas.alpha = 1;
            quenceShowAni.Join(AniBgCanvas.DOFade(0, 0.5f));
            quenceShowAni.AppendCallback(() => { AniBgCanvas.gameObject.SetActive(false); });
            quenceShowAni.Play();
        }

        public void StartHideViewAni(bool haveAc)
        {
            if (quenceHideAni != null)
                quenceHideAni.Kill();
            if (quenceShowAni != null)
                quenceShowAni.Kill();
            quenceHideAni = DOTween.Sequence();
            // The reverse of showing: AniBg fades from 0 to 1 over 0.3 s to cover the panel, and
            // only then is the panel hidden.
            AniBgCanvas.gameObject.SetActive(true);
            AniBgCanvas.alpha = 0;
            quenceHideAni.Join(AniBgCanvas.DOFade(1, 0.3f));
            quenceHideAni.AppendCallback(() =>
            {
                AniBgCanvas.gameObject.SetActive(false);
                IsShow = false;
            });
            quenceHideAni.Play();
        }

        public override void OnDestroyGO()
        {
            // Updates are switched off before the base teardown runs, and isLoaded is cleared
            // afterwards so the next enable rebuilds the panel.
            IsNeedUpdate = false;
            base.OnDestroyGO();
            DestoryGameObject();
            isLoaded = false;
        }
    }
}
