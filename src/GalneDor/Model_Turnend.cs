/*
 * Drives the turn-end countdown display. SetCountDown splits a CountDown into main turn time and
 * spare time, then PlayCountDownAnim and CountDownAnim run a DOTween that counts a value down to
 * zero and feeds it into shader floats on the main dial, spare dial and sand materials. Mode 0
 * shows the main turn time. If it ends while no tech or hand-card window is showing, the tween
 * restarts in mode 1 using the stored spare duration; if one is showing, that window is told and
 * closed. CountDownStop kills the tween, zeroes and hides the main dial, and resets the current
 * card.
 */
using System.Collections.Generic;
using System.IO.IsolatedStorage;
using DG.Tweening;
using Lorlania;
using UnityEngine;
using static CombatEum;
using System;
using System.Linq;
using BrinoVex;

namespace GalneDor
{
    public class Model_Turnend : AView
    {
        CombatManage combatManage;
        RectTransform rectTran;
        Transform tran_countDown;
        Transform tran_countDown_B;
        Transform tran_turnend_model;
        Transform EndturnSand;

        Animator turnendAnim;

        Material mat_countDown;
        Material mat_countDown_B;
        Material mat_sand;

        Lorlania.CountDown currCountDown;
        Color color_countDown_0 = new Color(145f / 255f, 179f / 255f, 203f / 255f);
        Color color_countDown_1 = new Color(0f / 255f, 135f / 255f, 255f / 255f);

        Color color_countDown_00 = new Color(238f / 255f, 54f / 255f, 21f / 255f);
        Color color_countDown_01 = new Color(255f / 255f, 50f / 255f, 0f / 255f);

        /// <summary>
        /// 0 while main turn time runs and 1 while spare time runs, with -1 before any countdown
        /// starts. The tween callbacks read it to choose which material to drive and what to do on
        /// completion.
        /// </summary>
        int countDownType = -1;
        /// <summary>
        /// Amount of spare time that fills the spare dial, in the same units as CountDown
        /// durations. Any larger amount still shows as full.
        /// </summary>
        public int TimeSpareDuration = 120;

        Tween countDownTween;
        CombatEum.PlayerType playerType;

        /// <summary>
        /// Expects data to be the CombatManage. Reading .material gives each renderer its own
        /// material instance, so later SetFloat calls change only this view. The main dial starts
        /// hidden and the spare dial shown.
        /// </summary>
        protected override void OnInit(object data)
        {
            base.OnInit(data);

            combatManage = data as CombatManage;
            rectTran = transform.GetComponent<RectTransform>();
            turnendAnim = tran_turnend_model.GetComponent<Animator>();

            mat_countDown = tran_countDown.GetComponent<Renderer>().material;
            mat_countDown_B = tran_countDown_B.GetComponent<Renderer>().material;
            mat_sand = EndturnSand.GetComponent<Renderer>().material;

            tran_countDown.gameObject.SetActive(false);
            tran_countDown_B.gameObject.SetActive(true);
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();

            // Kills any running tween so its callbacks stop writing to this view's materials.
            CountDownStop();
        }
        /// <summary>
        /// Kills only the tween. Unlike CountDownStop, it leaves the dial, its visibility and the
        /// current card as they are.
        /// </summary>
        public void Reset()
        {
            if (countDownTween != null)
            {
                countDownTween.Kill();
                countDownTween = null;
            }
        }
        /// <summary>
        /// Fetches the Animator only when none is cached yet.
        /// </summary>
        public void GetAnim()
        {
            if (turnendAnim == null)
            {
                turnendAnim = tran_turnend_model.GetComponent<Animator>();
            }
        }
        public void PlayTurnendAnim_ToClose()
        {
            GetAnim();

            if (turnendAnim != null)
            {
                turnendAnim.SetTrigger("toClose");
            }
        }
        public void PlayTurnendAnim_ToTime()
        {
            GetAnim();

            if (turnendAnim != null)
            {
                turnendAnim.SetTrigger("toTime");
            }
        }

        public void SetPlayerType(CombatEum.PlayerType _playerType)
        {
            playerType = _playerType;

            // For the other player the main dial is set to 0.088 and flipped on Y by the negative
            // scale. The local player gets unit scale.
            if (playerType == CombatEum.PlayerType.other)
            {
                tran_countDown.localScale = new Vector3(0.088f, -0.088f, 0.088f);
                tran_countDown_B.localScale = Vector3.one;
            }
            else
            {
                tran_countDown.localScale = Vector3.one;
                tran_countDown_B.localScale = Vector3.one;
            }
        }

        public void SetCountDown(Lorlania.CountDown _countDown, int _time = 0)
        {
            // Main turn time is Duration minus SpareDuration, e.g. 150 - 120 = 30. A nonzero _time
            // replaces only the start value, so the dial can resume partway: _time 12 of 30 starts
            // at 0.4 of full.
            int _allTime = _countDown.Duration - _countDown.SpareDuration;
            int _time_temp = _allTime;

            if (_time != 0)
            {
                _time_temp = _time;
            }

            // The spare dial uses a 0–10 scale in proportion to SpareDuration over
            // TimeSpareDuration, capped at 10; e.g. 60 of 120 gives 5.
            if (_countDown.SpareDuration > TimeSpareDuration)
            {
                mat_countDown_B.SetFloat("_TurnTime", 10f);
            }
            else
            {
                mat_countDown_B.SetFloat("_TurnTime", (float)_countDown.SpareDuration / TimeSpareDuration * 10f);
            }

            // Stored so the mode 0 completion can later start spare time from it.
            currCountDown = _countDown;
            PlayCountDownAnim(CombatEum.PlayerType.self, _allTime, _time_temp, 0);
        }

        public void PlayCountDownAnim(CombatEum.PlayerType _playerType, float _allTime, float _time, int _type)
        {
            // With no time left there is nothing to count, so the windows close and the countdown
            // stops at once.
            if (_allTime <= 0)
            {
                combatManage.CloseWinList();
                CountDownStop();
                return;
            }
            // Mode 1 (spare time) shows a hint with its X placeholder replaced by the remaining
            // time.
            if (_type == 1)
            {
                string str = GameStaticData.GetWordValue(WordID.SpareTime);
                str = str.Replace("X", _allTime.ToString());
                combatManage.OpenHint(str);
            }

            // Must be set before the tween starts, because its callbacks read this field.
            countDownType = _type;

            if (tran_countDown != null)
            {
                if (mat_countDown == null)
                {
                    mat_countDown = tran_countDown.GetComponent<Renderer>().material;
                }

                CountDownAnim(_playerType, _allTime, _time);
            }
        }

        public void CountDownAnim(CombatEum.PlayerType playerType, float _allTime, float _time)
        {
            if (mat_countDown == null) return;

            // Only one countdown runs at a time; a new call replaces the old tween.
            if (countDownTween != null)
            {
                countDownTween.Kill();
                countDownTween = null;
            }

            // Records which whole seconds have already shown a popup, because the update callback
            // fires many times per second.
            List<int> _numList = new List<int>();

            float _from = _time;
            // Second at which an early-warning popup appears: 10 for tech, 20 for hand card and 10
            // otherwise. The starting 15 is always overwritten.
            int timeHint = 15;
            switch (combatManage.showWinType)
            {
                case ShowWinType.Tech:
                    timeHint = 10;
                    break;
                case ShowWinType.HandCard:
                    timeHint = 20;
                    break;
                default:
                    timeHint = 10;
                    break;
            }

            countDownTween = DOTween.To(
                (value) =>
                {
                    // Rounding to 2 places and then taking the ceiling maps e.g. 4.3 to 5, so each
                    // popup appears as soon as the value enters that second.
                    value = (float)Math.Round(value, 2);
                    int valueInt = Mathf.CeilToInt(value);

                    // Popups and the tick sound are only for the local player. Seconds 5 down to 1
                    // each pop once, as does the timeHint second; 0 never pops.
                    if (!_numList.Contains(valueInt) && playerType == CombatEum.PlayerType.self)
                    {
                        if (timeHint == valueInt)
                        {
                            _numList.Add(valueInt);
                            UI_CountDown.Init(combatManage.canvas_UI).SetHurtValue(valueInt);
                        }
                        else if (valueInt <= 5 && valueInt != 0)
                        {
                            AudioDeviceData.PalyAudioEffect("19", "3");
                            _numList.Add(valueInt);
                            UI_CountDown.Init(combatManage.canvas_UI).SetHurtValue(valueInt);
                        }
                    }

                    if (countDownType == 0)
                    {
                        // Mode 0 uses the fraction of main time left, e.g. 15 of 30 gives 0.5 and
                        // the dial gets 5. The sand's two floats move in opposite directions as
                        // time passes.
                        float dis = value / _allTime;

                        mat_countDown.SetFloat("_TurnTime", dis * 10f);

                        mat_sand.SetFloat("_TurnTimeA", 1f - dis);
                        mat_sand.SetFloat("_TurnTimeB", dis);
                    }
                    else
                    {
                        // Mode 1 measures against TimeSpareDuration, capped so that spare time
                        // above it keeps the dial full.
                        float dis = value / TimeSpareDuration;
                        if (dis > 1f)
                            dis = 1f;

                        mat_countDown_B.SetFloat("_TurnTime", dis * 10f);
                    }

                }, _from, 0, _time);
            // A linear ease keeps the value equal to the seconds remaining, since _time is both
            // the start value and the duration.
            countDownTween.SetEase(Ease.Linear);
            countDownTween.onComplete +=
                () =>
                {
                    FightDebug.Log("倒计时结束  countDownType = " + countDownType);
                    FightDebug.Log("倒计时结束  showWinType = " + combatManage.showWinType);

                    // On expiry, an open selection window's panel gets its CountDown call before
                    // the windows close.
                    switch (combatManage.showWinType)
                    {
                        case CombatEum.ShowWinType.Tech:
                            {
                                if (combatManage.panle_SelectTech != null)
                                {
                                    combatManage.panle_SelectTech.CountDown();
                                }
                                combatManage.CloseWinList();
                                CountDownStop();
                                break;
                            }
                        case CombatEum.ShowWinType.HandCard:
                            {
                                if (combatManage.panle_HandCard != null)
                                {
                                    combatManage.panle_HandCard.CountDown();
                                }
                                combatManage.CloseWinList();
                                CountDownStop();
                                break;
                            }
                        default:
                            {
                                // If main time ran out with no window open, spare time follows
                                // using currCountDown, so SetCountDown must have run first. When
                                // spare time runs out, the windows close and the countdown stops.
                                if (countDownType == 0)
                                {
                                    FightDebug.Log("备用时间  countDownResponse.SpareDuration = " + currCountDown.SpareDuration);
                                    PlayCountDownAnim(playerType, currCountDown.SpareDuration, currCountDown.SpareDuration, 1);
                                }
                                else
                                {
                                    combatManage.CloseWinList();
                                    CountDownStop();
                                }
                                break;
                            }
                    }
                };
        }
        /// <summary>
        /// Each step is null-guarded, so it can run more than once, e.g. on completion and again in
        /// OnDestroy. The spare dial is not reset here.
        /// </summary>
        public void CountDownStop()
        {
            FightDebug.Log(" ---------------- 倒计时停止 --------------");
            if (countDownTween != null)
            {
                countDownTween.Kill();
                countDownTween = null;
            }
            if (mat_countDown != null)
            {
                mat_countDown.SetFloat("_TurnTime", 0);
            }
            if (tran_countDown != null)
            {
                tran_countDown.gameObject.SetActive(false);
            }

            // Resets the current card through the static CombatManage.Self, not the instance
            // passed to OnInit.
            if (CombatManage.Self != null)
            {
                CombatManage.Self.combatDataManage.ResetCurrCard(true);
            }
        }
    }
}
