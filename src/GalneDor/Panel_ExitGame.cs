/*
 * Shows the surrender/exit confirmation panel loaded from the combat bundle and publishes the live
 * instance through the static Self. While the panel exists, FightStaticData.isOpenSelectWin is
 * set. The surrender button leaves the match by the route that fits the current mode, destroys the
 * panel and then runs the optional callback. Tapping the background destroys the panel and runs
 * the cancel callback. Settings, restart and feedback buttons are hidden on init.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.EventSystems;
using Zero;
using BrinoVex;
using static CombatEum;

namespace GalneDor
{
    public class Panel_ExitGame : AView
    {
        /// <summary>
        /// Set in OnInit and cleared in OnDestroy.
        /// </summary>
        public static Panel_ExitGame Self = null;
        Transform tran_img_back;
        Transform tran_btn_touxiang;
        Transform tran_btn_chongkai;
        Transform tran_btn_shezhi;
        Transform tran_btn_tijiao;

        System.Action event_shezhi = null;
        System.Action event_cancel = null;
        System.Action event_troops = null;
        System.Action event_move = null;

        Text text_touxiang;
        Text text_chongkai;
        Text text_shezhi;
        Text text_tijiao;
        public static Panel_ExitGame Init(Transform _parent, object data = null)
        {
            var prefab = ResMgr.Ins.Load<GameObject>("combat.ab", "Panel_ExitGame.prefab");

            return ViewFactory.Create<Panel_ExitGame>(prefab, _parent, data);
        }

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Self = this;

            text_touxiang = tran_btn_touxiang.GetComponentInChildren<Text>();
            text_chongkai = tran_btn_chongkai.GetComponentInChildren<Text>();
            text_shezhi = tran_btn_shezhi.GetComponentInChildren<Text>();
            text_tijiao = tran_btn_tijiao.GetComponentInChildren<Text>();

            tran_btn_touxiang.GetComponent<Button>().onClick.AddListener(OnClick_QueDing);
            tran_btn_shezhi.GetComponent<Button>().onClick.AddListener(OnClick_SheZhi);
            tran_btn_tijiao.GetComponent<Button>().onClick.AddListener(() =>
            {
                CombatManage.Self.OpenPanleLog();
            });
            AEventListener<PointerClickEventListener>.Get(tran_img_back.gameObject).onEvent += OnClick_Cancel;

            tran_btn_tijiao.gameObject.SetActive(false);
            tran_btn_chongkai.gameObject.SetActive(false);
            tran_btn_shezhi.gameObject.SetActive(false);

            // Cleared again in OnDestroy.
            FightStaticData.isOpenSelectWin = true;

            text_touxiang.text = GameStaticData.GetWordValue(WordID.SurrenderTitle);
            text_shezhi.text = GameStaticData.GetWordValue(WordID.Set);
            text_tijiao.text = GameStaticData.GetWordValue(WordID.FeedbackBugBtn);
        }
        protected override void OnDestroy()
        {
            FightStaticData.isOpenSelectWin = false;
            Self = null;

            base.OnDestroy();
        }

        /// <summary>
        /// _event_cancel runs after a background tap and _event_troops after the surrender button.
        /// Each runs after Destroy, and either may be null.
        /// </summary>
        public void SetEvent(System.Action _event_cancel, System.Action _event_troops = null)
        {
            event_cancel = _event_cancel;
            event_troops = _event_troops;
        }

        void OnClick_QueDing()
        {
            // When watching, a replay exits the video and a live match sends a watch-quit.
            // Otherwise an active combat sends its exit; with no combat, the fight type is reset
            // to 0 and the main scene is loaded.
            if (GameStaticData.IsWatchCombat)
            {
                if (GameStaticData.IsWatchVideo)
                {
                    WatchVideoProtoTools.ExitWatchVideo();
                }
                else
                {
                    WatchCombatProtoTools.SendWatchCombatQuit();
                }
            }
            else
            {
                if (CombatManage.Self != null)
                {
                    CombatManage.Self.Send_ExitFightHandler();
                }
                else
                {
                    FightStaticData.fightType = 0;
                    FightStaticData.ToMainScene();
                }
            }
            // The callback below runs after Destroy, so it should not rely on this panel.
            Destroy();

            if (event_troops != null)
            {
                event_troops();
            }
        }
        void OnClick_Cancel(PointerEventData eventData)
        {
            Destroy();
            if (event_cancel != null)
            {
                event_cancel();
            }
        }
        public void SetEvent_SheZhi(System.Action _event_shezhi)
        {
            event_shezhi = _event_shezhi;
        }
        /// <summary>
        /// Its button is hidden on init, so this runs only if the button is shown again or the
        /// method is called directly.
        /// </summary>
        public void OnClick_SheZhi()
        {
            if (event_shezhi != null)
            {
                event_shezhi();
            }
        }
        /// <summary>
        /// Replaces the surrender label set in OnInit.
        /// </summary>
        public void SetBtnStr(string _str)
        {
            tran_btn_touxiang.GetComponentInChildren<Text>().text = _str;
        }
    }
}
