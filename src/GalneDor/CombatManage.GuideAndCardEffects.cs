/*
 * Runs the beginner guide during a battle and plays several card effects. GetNoviceDataList loads
 * the guide steps for the current guide level. NextNovice then moves through them one index at a
 * time, and each step's EventType decides how it is shown. Many steps continue through a callback
 * chain: OpenNoviceWin hands NextNovice to the window, while SetInfo and NextNoviceManage lead to
 * CloseNoviceWin, which calls NextNovice again. The guide state is noviceList, noviceIndex,
 * currNoviceData and the open windows. The effect methods use timed DOTween calls, so their
 * callbacks run after the animation has moved on rather than when the objects are destroyed.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// 战场管理
    /// </summary>
    public partial class CombatManage : AView
    {

    

        /// <summary>
        /// Gives a position on the UI plane for a battlefield spot. Types "1", "2", "5" and "6"
        /// convert a desktop transform through World2UI, while "3" and "4" return the same fixed
        /// point, mirrored by side. An unknown type returns Vector3.zero, and so does "6" for the
        /// other player, for example (other, "6") gives (0,0,0).
        /// </summary>
        public Vector3 GetCombatPos(CombatEum.PlayerType _playerType, string _type)
        {
            Debug.Log(" ------- 获取战场节点位置 ---------------------------  _playerType = " + _playerType);
            Debug.Log(" ------- 获取战场节点位置 ---------------------------  _type = " + _type);

            Vector3 _pos = Vector3.zero;
            switch (_type)
            {
                case "1":
                    _pos = World2UI(combatDesktop.tran_btn_warp.position);
                    break;
                case "2":
                    if (_playerType == CombatEum.PlayerType.self)
                        _pos = World2UI(combatDesktop.tran_btn_cemetery_self.position);
                    else
                        _pos = World2UI(combatDesktop.tran_btn_cemetery_other.position);
                    break;
                case "3":   // 怪兽攻击
                    if (_playerType == CombatEum.PlayerType.self)
                        _pos = new Vector3(0, -880, 0);
                    else
                        _pos = new Vector3(0, 880, 0);
                    break;
                case "4": // 怪兽区被攻击
                    if (_playerType == CombatEum.PlayerType.self)
                        _pos = new Vector3(0, -880, 0);
                    else
                        _pos = new Vector3(0, 880, 0);
                    break;
                case "5":  // 组合技能
                    if (_playerType == CombatEum.PlayerType.self)
                        _pos = World2UI(combatDesktop.tran_btn_group_self.position);
                    else
                        _pos = World2UI(combatDesktop.tran_btn_group_other.position);
                    break;
                case "6":
                    if (_playerType == CombatEum.PlayerType.self)
                    {
                        _pos = World2UI(combatDesktop.tran_btn_make_self.position);
                    }
                    break;
            }
            Debug.Log(" ----- _pos = " + _pos);
            return _pos;
        }

        /// <summary>
        /// Only type "5" gets a rotation, a Z angle of 64 for self and 120 for the other side.
        /// Every other type returns zero, so callers can apply the result without checking the
        /// type.
        /// </summary>
        public Vector3 GetCombatAngle(CombatEum.PlayerType _playerType, string _type)
        {
            Vector3 _angle = Vector3.zero;
            if (_type == "5")
            {
                if (_playerType == CombatEum.PlayerType.self)
                    _angle = new Vector3(0, 0, 64);
                else
                    _angle = new Vector3(0, 0, 120);
            }
            return _angle;
        }

        #region  ************************引导************************
        /// <summary>
        /// Sets noviceIndex to -1 so that the first NextNovice() call moves to index 0.
        /// </summary>
        public void NoviceInit()
        {
            noviceList = null;
            noviceIndex = -1;
            currNoviceData = null;
        }

        /// <summary>
        /// Resets before loading, so a new list never starts partway through an old index.
        /// </summary>
        public void GetNoviceDataList()
        {
            FightDebug.Log(" */ /*/*** --------- NoviceDataManage.noviceLevel = " + NoviceDataManage.noviceLevel);

            NoviceInit();
            noviceList = NoviceDataManage.GetNoviceDataFromLevel(NoviceDataManage.noviceLevel);
        }

        public void NextNovice()
        {
            // Continues from the current step, so the next entry shown is noviceIndex + 1.
            NextNovice(noviceIndex);
        }

        /// <summary>
        /// Index of the step being shown. A value of -1 means no step has started.
        /// </summary>
        public int noviceIndex = -1;
        public void NextNovice(int _index)
        {
            // When the guide is not active, every advance call does nothing, including the ones
            // that window callbacks make.
            if (!noviceState)
                return;
            Debug.Log(" --------------- NextNovice ------- _index = " + _index);
            // Example: with _index -1 the step shown is entry 0. GetNoviceData never gets a
            // negative index from here.
            noviceIndex = _index + 1;
            currNoviceData = GetNoviceData(noviceIndex);

            // A null step means either that no list was loaded or that the index passed its end.
            // Both cases finish the guide level at that point.
            if (currNoviceData == null)
            {
                Debug.Log(" --------------  引导数据为空  noviceIndex = " + noviceIndex);
                NoviceDataManage.SetNoviceLevelStep(6);
                return;
            }

            // This runs once, when the third entry (index 2) is reached. It comes after the null
            // check, so it only happens if that entry exists.
            if (_index == 1)     
            {
                Debug.Log(" --------------  引导数据为空   --------- 999999999999999999999999 ");
                Send_FightReadyHandler();
            }

            Debug.Log(" --------------- NextNovice ------- _111111 -- GuideID = " + currNoviceData.GuideID);
            Debug.Log(" --------------- NextNovice ------- _111111 -- EventType = " + currNoviceData.EventType);
            Debug.Log(" --------------- NextNovice ------- _111111 -- EventParame = " + currNoviceData.EventParame);

            // Removes any M-type info window left from the previous step before the new step is
            // handled.
            if (noviceWin_InfoM != null)
            {
                noviceWin_InfoM.Destroy();
                noviceWin_InfoM = null;
            }

            switch (currNoviceData.EventType)
            {
                case "1006":  // 玩家选择科技（1006）
                    // If the panel is missing, the switch ends and nothing advances the guide
                    // until another caller does.
                    if (panle_SelectTech != null)
                    {
                        panle_SelectTech.SetNoviceData(currNoviceData);
                        return;
                    }
                    break;
                case "1035":  // 创建提示框M
                    // The type 4 info box advances through its animation callback, which reaches
                    // NextNoviceManage and then CloseNoviceWin.
                    OpenNoviceWin(currNoviceData);
                    SetInfo(currNoviceData, 4);
                    break;
                case "1038":  // 低下数据播放完成（1038）
                    OpenNoviceWin(currNoviceData);
                    if (noviceWin_InfoM != null)
                    {
                        noviceWin_InfoM.Destroy();
                        noviceWin_InfoM = null;
                    }

                    // With ShowType "1", the guide waits for the M window's completion callback.
                    // Otherwise it moves straight to the next step.
                    if (currNoviceData.ShowType == "1")
                    {
                        noviceWin_InfoM = NoviceWin_InfoM.Init(canvas_UI, null);
                        noviceWin_InfoM.SetData(currNoviceData, () =>
                        {
                            noviceWin_InfoM.Destroy();
                            noviceWin_InfoM = null;
                            NextNovice(noviceIndex);
                        });
                    }
                    else
                        NextNovice(noviceIndex);
                    break;
                case "3001":
                    // Nothing advances the guide here. The next step waits for something else to
                    // call NextNovice.
                    Send_ActionCompletedHandler();
                    break;
                default:
                    // Event types not listed here are skipped by recursing. A run of unhandled
                    // steps is walked through in one call until a handled step or the end of the
                    // list stops it.
                    NextNovice(noviceIndex);
                    break;
            }
        }

        public void NextNoviceManage(float _delayTime = 0)
        {
            Debug.Log(" --------- ********** NextNoviceManage ----------- currNoviceWin = " + currNoviceWin);
            // Without an open window this does nothing, so the guide does not advance.
            if (currNoviceWin != null)
            {
                // With no delay, CloseNoviceWin runs once the close animation finishes.
                if (_delayTime == 0)
                    currNoviceWin.WinCloseAnim(CloseNoviceWin);
                else
                {
                    // The wait is never shorter than the window's close time. For example, a 0.5
                    // delay with a _closeTime of 1 waits 1 second before CloseNoviceWin.
                    if (_delayTime < currNoviceWin._closeTime)
                        _delayTime = currNoviceWin._closeTime;
                    currNoviceWin.WinCloseAnim(null);
                    DOVirtual.DelayedCall(_delayTime, CloseNoviceWin);
                }
            }
        }

        /// <summary>
        /// 引导层级逻辑
        /// </summary>
        public void NextNoviceLevel()
        {
            // The level is reported before it is incremented, so the step that was just completed
            // is sent.
            NoviceDataManage.SendNoviceStep(NoviceDataManage.noviceLevel.ToString());
            NoviceDataManage.noviceLevel++;
            NoviceDataManage.SetNoviceLevel(NoviceDataManage.noviceLevel);

            // Example: at level 3 of 3, "3" is sent, the level becomes 4, 4 > 3 holds, and
            // fightType is reset to 0.
            if (NoviceDataManage.noviceLevel > NoviceDataManage.GetNoviceLevelNum())
            {
                FightStaticData.fightType = 0;
            }
        }

        public void OpenNoviceWin(NoviceData _noviceData)
        {
            // Both hand-card managers are reset first, before the guide window is placed.
            handCardManage_self.ResetParent();
            handCardManage_other.ResetParent();

            // The window is reused between steps. Only the first call, or the first call after
            // CloseNoviceWin, creates a new one.
            if (currNoviceWin == null)
            {
                currNoviceWin = NoviceWin.Init(canvas_UI, this);
            }
            // NextNovice is passed as the window's continue callback, which lets the window
            // advance the guide itself.
            currNoviceWin.SetNoviceData(_noviceData, noviceIndex, NextNovice);

            int _mChildCount = currNoviceWin.transform.parent.childCount;
            // Places the window second from last among its siblings, for example index 8 of 10
            // children.
            currNoviceWin.transform.SetSiblingIndex(_mChildCount - 2);
        }

        public void CloseNoviceWin()
        {
            if (currNoviceWin != null)
                currNoviceWin.Destroy();
            CloseCardInfo();
            combatDataManage.CloseEff();
            // The field is cleared before advancing, so if the next step calls OpenNoviceWin it
            // builds a new window instead of using the destroyed one.
            currNoviceWin = null;

            NextNovice(noviceIndex);
        }

        /// <summary> 获取当前引导数据 </summary>
        public NoviceData GetNoviceData(int _index)
        {
            Debug.Log(" --------------- noviceList = " + _index);
            // Returns null for a missing list or an index at or past the end. A negative index is
            // not checked here.
            if (noviceList == null)
                return null;

            Debug.Log(" --------------- noviceList = " + noviceList.Count);
            if (_index >= noviceList.Count)
                return null;

            Debug.Log(" --------------- noviceList =  000000000 ");
            return noviceList[_index];
        }

        /// <summary> 设置显示文本 </summary>
        public void SetInfo(NoviceData noviceData, int _type, bool isShowImage = true)
        {
            Debug.Log("  -------------------  设置显示文本 ---------  noviceData.InfoText = " + noviceData.InfoText);

            // 没有数据跳过
            if (string.IsNullOrEmpty(noviceData.InfoText) && string.IsNullOrEmpty(noviceData.Tip))
            {
                NextNoviceManage();
                return;
            }

            // Types 1 to 3 only fill in the text and leave advancing to the window. Each branch
            // expects currNoviceWin to be open already.
            if (_type == 1)     // M类型信息框
                currNoviceWin.SetInfo(noviceData);
            else if (_type == 2)    // 文本提示类型信息框
                currNoviceWin.SetInfoTip(noviceData);
            else if (_type == 3)      //   R类型信息框
                currNoviceWin.SetInfoR(noviceData, isShowImage);
            else if (_type == 4)
            {    // 魔界信息框  (魔界展现方式是动效)
                // Only this type advances on its own, when the animation finishes.
                currNoviceWin.SetInfoMoJi(noviceData, () =>
                {
                    NextNoviceManage();
                });
            }
            else
                currNoviceWin.SetInfoR(noviceData, isShowImage);
        }     

        #endregion
        #region  ************************** 卡牌手牌管理  ****************************
        /// <summary> 手牌卡牌特效 </summary>
        public void CallCardEffect(CardData _carddata, Action _event)
        {
            // The callback fires at 1 second and the card-move object is destroyed at 2 seconds,
            // so callers continue while the visual is still on screen.
            float _delayTime = 1;

            var _cardMove = CardMoveManage.Init(3, canvas_3D);
            _cardMove.SetData(_carddata);
            _cardMove.MDestroy(_delayTime+1);

            DOVirtual.DelayedCall(_delayTime, delegate {
                if (_event != null)
                    _event();
            });
        }

        /// <summary> 特殊召唤 特效移动 </summary>
        public void SpecialSummonEffecg(CardData _carddata, int pos, Action _event)
        {
            Debug.Log(" --------------   特殊召唤 特效处理 ---- pos = " + pos);
            // 加载特效
            if (objEff_summon_1 == null)
                objEff_summon_1 = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "fx_mudifanshoupai_1.prefab");
            if (objEff_summon_2 == null)
                objEff_summon_2 = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "fx_mudi_trail_2.prefab");
            if (objEff_summon_3 == null)
                objEff_summon_3 = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "fx_mudifansheng_3.prefab");

            // 卡的目标位置
            var _playerType = _carddata.playerType;              
            // The target slot transform for the card's side and position index, where the later
            // effects are placed.
            var _tran_pos = combatDataManage.GetPosTransform(_playerType, pos);

            // 墓地位置
            Transform _cemetery = combatDesktop.tran_btn_cemetery_self;
            if (_playerType == CombatEum.PlayerType.other)
                _cemetery = combatDesktop.tran_btn_cemetery_other;

            // 墓地
            var _effObj_1 = GameObject.Instantiate(objEff_summon_1);
            // The cemetery effect takes the cemetery's local position under the desktop transform.
            _effObj_1.transform.parent = combatDesktop.transform;
            _effObj_1.transform.localPosition = _cemetery.localPosition;
            _effObj_1.transform.localEulerAngles = Vector3.zero;
            // Timeline: the cemetery effect starts at 0 s, the trail at 1 s, the arrival effect at
            // 2 s, and the callback runs at 2.6 s. Each effect is destroyed 3 seconds after it
            // appears.
            GameObject.Destroy(_effObj_1,3);

            // 卡片移动效果
            DOVirtual.DelayedCall(1f, delegate
            {
                GameObject _effObj = GameObject.Instantiate(objEff_summon_2);
                _effObj.transform.parent = _tran_pos.transform;
                _effObj.transform.localPosition = Vector3.zero;
                _effObj.transform.localEulerAngles = Vector3.zero;
                GameObject.Destroy(_effObj, 3);
            });

            DOVirtual.DelayedCall(2f, delegate
            {
                GameObject _effObj = GameObject.Instantiate(objEff_summon_3);
                _effObj.transform.parent = _tran_pos.transform;
                _effObj.transform.localPosition = Vector3.zero;
                _effObj.transform.localEulerAngles = Vector3.zero;
                GameObject.Destroy(_effObj, 3);
            });

            if (_event != null)
            {
    
                DOVirtual.DelayedCall(2.6f, delegate
                {
                    if (_event != null)
                        _event();
                });
            }
        }

        /// <summary>火球特效</summary>
        public void EffFireBall(Vector3 _startPos, Vector3 _toPos, Action _event)
        {
            // Unlike the summon effect, this prefab is loaded on every call.
            var _prefab = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "fx_fire_ball.prefab");

            if (_prefab != null)
            {
                GameObject _effObj = GameObject.Instantiate(_prefab);
                _effObj.transform.parent = transform;
                _effObj.transform.position = _startPos;

                // Child 0 is shown in flight and child 1 on impact. The prefab is expected to have
                // both children.
                _effObj.transform.GetChild(0).gameObject.SetActive(true);
                // The flight takes 1 second. The object is destroyed 2 seconds after impact, so
                // about 3 seconds after it starts.
                _effObj.transform.DOMove(_toPos, 1).SetEase(Ease.InQuad).onComplete += delegate {
                    _effObj.transform.GetChild(0).gameObject.SetActive(false);
                    _effObj.transform.GetChild(1).gameObject.SetActive(true);
                    GameObject.Destroy(_effObj,2);
                };

                // The callback runs 0.4 seconds after impact.
                DOVirtual.DelayedCall(1.4f, delegate
                {
                    if (_event != null)
                        _event();
                });
            }
            else
            {
                // If the prefab fails to load, the callback still runs right away, so the caller's
                // sequence continues without the effect.
                if (_event != null)
                    _event();
            }
        }

        /// <summary> 卡牌回收效果 </summary>
        public void EffHuiShou(CardData _cardData, Vector3 _pos)
        {
            // The recall animation is started and left to run; it is not awaited.
            var _eff = CardMoveManage.Init(4, canvas_3D);
            _eff.SetDataHuiShou(_cardData, _pos);

            // The card joins the hand at once, without waiting for the animation to finish.
            AddHandCard(_cardData.playerType, _cardData, false);
        }
        #endregion

        #region  ******************  灯光控制  ************************
        /// <summary> 回合结束  动效 </summary>
        public int countDownType = -1;
        public Color color_countDown_0 = new Color(0.57f, 0.7f, 0.79f);  // 不倒计时 灰白
        public Color color_countDown_1 = new Color(0, 0.2f, 1); // 倒计时 蓝
        public Color color_countDown_00 = new Color(0.93f, 0.21f, 0.08f);
        public Color color_countDown_01 = new Color(1f, 0.2f, 0f); // 倒计时 红

        public Color color_mainLight_1 = new Color(0.99f, 0.97f, 0.90f);  // 主灯 1
        public Color color_mainLight_2 = new Color(1f, 0.78f, 0.84f); // 主灯2 

        public Vector3 angle_mainLight_1 = new Vector3(80, -180, 0); // 主灯角度1 
        public Vector3 angle_mainLight_2 = new Vector3(60, -180, 0); // 主灯角度2
        #endregion       

        #region   ***********  刷新手牌 、战场角色数据 ******************

        /// <summary>
        /// These lists start empty rather than null.
        /// </summary>
        public List<HandCardItem> list_currHandCard = new List<HandCardItem>();
        public List<CombatCardChild> list_currChildCard = new List<CombatCardChild>();

        #endregion
    }
}
