/*
 * Schedules scrolling announcements from server broadcasts. Each enable registers a
 * BroadCastHandler callback and sends an empty request. A type 0 reply replaces the raw list and
 * rebuilds the schedule, type 1 appends entries and type 2 removes them. RefreshInform turns raw
 * entries into a sorted standbyList. StartRollWords shows standbyList[curIndex] in a view created
 * on demand, and InformComplete, passed in as the end-of-scroll callback, updates counts and picks
 * the next entry. The last two methods loop until standbyList is empty.
 */
using System.Collections.Generic;
using Google.Protobuf;
using UnityEngine;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// A mutable schedule entry built from a BroadCastVo. Times are milliseconds since the Unix
    /// epoch. nextTime starts at StartTime and moves forward by delayTime after each show.
    /// </summary>
    public class Inform
    {
        public long id;
        public int grade;
        public long endTime;
        public int delayTime;
        public long nextTime;
        public int showCount;
        public string text;
    }

    public class InformController : AView
    {
        /// <summary>
        /// informList holds the raw server entries, and standbyList holds the scheduled entries,
        /// one per id. curIndex points into standbyList at the entry being shown.
        /// </summary>
        List<Lorlania.BroadCastVo> informList = new List<Lorlania.BroadCastVo>();
        List<Inform> standbyList = new List<Inform>();
        public InformView view_main;
        public InformView view_combat;
        int curIndex = 0;

        protected override void OnEnable() {
            base.OnEnable();

            ReceiveMessage();
        }

        public void ReceiveMessage() {
            // 监听接收返回消息
            ASingleton<MainNetController>.Ins.AddMessage("BroadCastHandler", (Lorlania.MessageResponse _msg) =>
            {
                if (_msg.State.Equals("1"))
                {
                    System.IO.MemoryStream _stream = HASocket.ParseMemory(_msg.MessageBody);
                    Lorlania.BroadCast wRes = Lorlania.BroadCast.Parser.ParseFrom(_stream);
                    // Only state "1" is handled. Type 0 is a full snapshot that also starts
                    // display. Types 1 and 2 only edit informList, so added entries reach the
                    // screen at the next RefreshInform.
                    if (wRes.Type == 0) {
                        InitInform(wRes);
                    } else if (wRes.Type == 1) {
                        foreach (var v in wRes.List) {
                            informList.Add(v);
                        }
                    } else if (wRes.Type == 2) {
                        foreach (var v in wRes.List) {
                            // Generated protobuf messages compare by value, so this drops an entry
                            // only when every field matches.
                            informList.Remove(v);
                        }
                    }
                }
                                
            } );
            Lorlania.Message regRequest = new Lorlania.Message();
            ASingleton<MainNetController>.Ins.SendMessage("BroadCastHandler", regRequest, regRequest.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }

        public void InitInform(Lorlania.BroadCast broadCast) {
            informList.Clear();
            foreach (var v in broadCast.List) {
                informList.Add(v);
            }
            RefreshInform();
        }

        // 刷新可展示通告列表
        public void RefreshInform() {
            List<Lorlania.BroadCastVo> removeList = new List<Lorlania.BroadCastVo>();
            long intTime;
            System.TimeSpan cha = System.DateTime.UtcNow - new System.DateTime(1970,1,1,0,0,0);
            intTime = (long)cha.TotalMilliseconds;

            curIndex = 0;
            foreach (var v in informList) {
                // 过期从通告列表中移除
                if (v.EndTime < intTime) {
                    removeList.Add(v);
                } else {
                    // The id check keeps an entry that is already scheduled from being added
                    // again, so repeated refreshes do not reset its showCount or nextTime.
                    bool tag = true;
                    foreach (var v2 in standbyList) {
                        if (v2.id == v.Id) {
                            tag = false;
                            break;
                        }
                    }
                    // 通告列表加入待展示列表
                    if (tag) {
                        Inform inform = new Inform();
                        inform.id = v.Id;
                        inform.grade = v.Grade;
                        inform.endTime = v.EndTime;
                        inform.delayTime = v.DelayTime;
                        inform.nextTime = v.StartTime;
                        inform.showCount = v.ShowCount;
                        inform.text = v.MessageText;
                        standbyList.Add(inform);
                    }
                }
            }
            // 待展示列表按照等级升序排序
            standbyList.Sort((Inform a, Inform b) => {
                return a.grade == b.grade ? a.id.CompareTo(b.id) : a.grade.CompareTo(b.grade);
            });
            foreach (var v in removeList) {
                informList.Remove(v);
            }

            StartRollWords();
        }

        // 播放当前滚动文字
        public void StartRollWords() {
            // An empty schedule ends the loop and no completion callback is queued, so display
            // restarts only when something calls RefreshInform again, such as a type 0 broadcast.
            if (standbyList.Count <= 0) {
                return;
            }
            // The view goes under the combat canvas or under UIPanelMgr, depending on
            // GameStaticData.IsCombat. Each is created once from the Inform prefab and then
            // reused.
            if (GameStaticData.IsCombat) {
                if (view_combat == null)
                    view_combat = ViewFactory.Create<InformView>(ResMgr.Ins.Load<GameObject>(@"ui_prefab/inform.ab", "Inform.prefab"), CombatManage.Self.canvas_UI, CombatManage.Self);
                view_combat.SetInform(standbyList[curIndex], InformComplete);
            } else {
                if (view_main == null)
                    view_main = ViewFactory.Create<InformView>(ResMgr.Ins.Load<GameObject>(@"ui_prefab/inform.ab", "Inform.prefab"), UIPanelMgr.Ins.transform, UIPanelMgr.Ins);
                view_main.SetInform(standbyList[curIndex], InformComplete);
            }
        }

        // 滚动结束时调用
        public void InformComplete() {
            List<Inform> removeList;
            // 当前时间
            long intTime = (long)(System.DateTime.UtcNow - new System.DateTime(1970,1,1,0,0,0)).TotalMilliseconds;
            // An expired entry is dropped without advancing curIndex, because the next entry
            // shifts into that slot.
            if (standbyList[curIndex].endTime < intTime) {
                standbyList.Remove(standbyList[curIndex]);
            } else {
                // showCount counts the shows left. With showCount 2 and delayTime 5000, this show
                // leaves 1, sets nextTime to now + 5000 and moves on. At 0 the entry is removed
                // instead.
                if (standbyList[curIndex].showCount > 0) {
                    standbyList[curIndex].showCount--;
                    // 更新下次展示的时间
                    standbyList[curIndex].nextTime = intTime + standbyList[curIndex].delayTime;
                    curIndex++;
                } else {
                    //展示次数已用完，直接从列表中移除
                    standbyList.Remove(standbyList[curIndex]);
                }
                // 遍历小于当前滚动的等级中寻找需要展示的项目
                removeList = new List<Inform>();
                // The scan from curIndex collects spent or expired entries and stops at the first
                // live one. If that entry's nextTime is still in the future, curIndex steps past
                // it.
                if (curIndex < standbyList.Count) {
                    for (int i = curIndex; i < standbyList.Count; i++) {
                        if (standbyList[i].endTime < intTime || standbyList[i].showCount <= 0) {
                            // 结束时间比当前小则不展示
                            removeList.Add(standbyList[i]);
                        } else if (standbyList[i].nextTime > intTime) {
                            curIndex++;
                            break;
                        } else {
                            break;
                        }
                    }
                    // 根据条件移除
                    foreach (var v in removeList) {
                        standbyList.Remove(v);
                    }
                }
            }
            if (curIndex >= standbyList.Count) {
                // 最后一条通知，重新刷新通知列表
                RefreshInform();
            } else {
                // 展示下一条滚动
                StartRollWords();
            }
        }
    }
}
