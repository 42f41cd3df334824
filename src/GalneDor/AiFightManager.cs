/*
 * Runs a computer opponent in a networked card battle. OnInit registers response handlers with
 * AiFightNetController and creates a GameObject whose update hook lets SendQueue release one
 * queued request per call. Server answers on the AI's turn call GetAStep. After a 2 to 3 second
 * wait it runs the deployment chain (GetMoveMent1 over the ActionEnum steps) in stages 2 to 4, or
 * the combat chain (GetWarStage over the CombatEnum steps) in stage 7, rolling against
 * AiConfigData chance tables. syncLock, waitForCallBack and exchangeLock make each request wait
 * for its response. The AI plays side other: cardList_other is its board, cardList_self the
 * opponent's.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Google.Protobuf;
using Google.Protobuf.Collections;
using LitJson;
using Lorlania;
using UnityEngine;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class AiFightManager:AView
    {
        /// <summary>
        /// Set by Init and OnInit to the instance that ran last. Cmd_line1001 tests it against null
        /// before it reads the board.
        /// </summary>
        public static AiFightManager Self;
 
        /// <summary>
        /// Difficulty level. It picks the level entry in AiConfigData.ai_3Phase2ChancesAction and
        /// ai_3Phase2ChancesFight, and the chance column GetChanceBylevel reads: 1 reads
        /// Chance_easy, 2 Chance_hard, 3 Chance_extreme. Any other value gives chance 0, so no card
        /// is ever picked. OnInit resets it to 3.
        /// </summary>
        private int level = 3;
        /// <summary>
        /// Deck feature id set by SetCgFeature. GetByFeatureAndOperate matches it against
        /// ai_2.Feature, and ChooseTechUtils switches on it to pick the tech to upgrade.
        /// </summary>
        private int CardGroupFeature = 1;
        /// <summary>
        /// Summons left in the current stage. UpdateFieldData resets it to 2 when GameState
        /// changes, and the deployment steps decrement it after an accepted placement.
        /// SetDataReconnect restores it from the server's ActionCount. At 0, GetMoveMent1 ends the
        /// stage with an exchange request.
        /// </summary>
        private int summonLimit = 2;
        /// <summary>
        /// Outgoing requests in FIFO order, released by SendQueue. Order matters: a MoveGroupToHand
        /// swap queued by GetCidInHand must go out before the placement that uses the swapped card,
        /// and it does because it is enqueued first.
        /// </summary>
        private Queue<TempRequestToolClass> tempRequests = new Queue<TempRequestToolClass>();
        /// <summary>
        /// Card names UseCard handles outside the Type3 row rule. Unless the ai_2 entry has
        /// Card_choose_type 3, they are refused on sites 1 to 5. They are accepted on 6 to 10.
        /// </summary>
        List<String> special_Cards = new List<string>(){"荣耀军统帅", "塔楼督军", "柏诺贝"};
        Lock @lock = new Lock();
        /// <summary>
        /// Cached CombatManage.Self. It is refreshed in OnInit, on each ExchangeAction response and
        /// in GetMoveMent1 when still null. It supplies cardList_other (AI board) and cardList_self
        /// (opponent board), keyed by site 1 to 10.
        /// </summary>
        CombatManage CombatManage;
        /// <summary>
        /// Running cost budget. It is reset to 9 on each stage change and reduced by cardData.cost
        /// when UseCard places a card with needFindService false.
        /// </summary>
        int tempCost = 9;

        /// <summary>
        /// Sites that Cmd_line1008 and Cmd_line1009 leave in place. Of sites 1 to 10, only units on
        /// 2, 4, 7 and 9 are candidates to step sideways or join.
        /// </summary>
        private static List<int> mainLinePos = new List<int>()
        {
            1, 3, 5, 6, 8, 10
        };


        /// <summary>
        /// Current deployment step, kept across server round trips so GetMoveMent1 resumes where it
        /// paused. Cmd_lineNull means no chain is running, and the next pass starts at
        /// Cmd_line1001.
        /// </summary>
        private ActionEnum actionEnum = ActionEnum.Cmd_lineNull;
        /// <summary>
        /// Last FightStaticData.GameState seen by UpdateFieldData; a change resets the per-stage
        /// counters. Cmd_line1008 and Cmd_line1009 act only while it equals 2.
        /// </summary>
        private int previousStage = 0;
        private List<int> MainAttack_subLine = new List<int>();

        /// <summary>
        /// True while a SwitchCard, MoveGroupToHand or CardEnter request sent by SendQueue is
        /// unanswered. SendQueue sends nothing more until a response handler clears it.
        /// </summary>
        private bool syncLock;
        /// <summary>
        /// The AI's attack column, always 1, 3 or 5 because it comes from Random.Range(0, 3) * 2 +
        /// 1. 0 means not chosen yet, and most Cmd_line steps do nothing while it is 0.
        /// </summary>
        private int MainAttack = 0;

        //卡牌回调标志
        private bool waitForCallBack;
        /// <summary>
        /// The GameObject named AI created in OnInit. Its update listener drives SendQueue, and
        /// ActiveSelf reactivates it when callbacks arrive.
        /// </summary>
        public GameObject obj;
        /// <summary>
        /// Stage type of the AI's own turn, taken from ExchangeAction responses, GetStage responses
        /// with stage 2, and reconnect data. GetAStep uses it to choose deployment (2 to 4), combat
        /// (7) or an immediate ActionCompleted (1).
        /// </summary>
        private int currentStage;
        /// <summary>
        /// Static, so it is shared by all instances; the first PreLink heartbeat response clears
        /// it.
        /// </summary>
        public static bool FirstCall_PreLinkHandler = true;
        
        /// <summary>
        /// 下属卡牌
        /// </summary>
        private List<CardData> enemycards = new List<CardData>();

        /// <summary>
        /// Opponent field cards per column, filled by UpdateFieldData from
        /// FightStaticData.fightCardDic_self. Column n holds the cards on sites n and n + 5.
        /// </summary>
        private List<CardData> ELine1 = new List<CardData>(),
            ELine2 = new List<CardData>(),
            ELine3 = new List<CardData>(),
            ELine4 = new List<CardData>(),
            ELine5 = new List<CardData>();

        /// <summary>
        /// Opponent cards whose posType is Cemetery; the next list holds those in Warp.
        /// </summary>
        private List<CardData> EGrave = new List<CardData>();
        private List<CardData> EOuter = new List<CardData>();
        /// <summary>
        /// Holds back queued ExchangeAction requests, because SendExchangeHandler waits until it is
        /// false. OnInit and the ChooseEffectTarget response clear it, and the public ExchangeLock
        /// property also writes it.
        /// </summary>
        private bool exchangeLock = false;


        /// <summary>
        /// 玩家卡牌
        /// </summary>
        private List<CardData> mycards = new List<CardData>();

        /// <summary>
        /// The AI side's field cards per column, filled from FightStaticData.fightCardDic_other
        /// with the same n and n + 5 pairing as the E lists.
        /// </summary>
        private List<CardData> MLine1 = new List<CardData>(),
            MLine2 = new List<CardData>(),
            MLine3 = new List<CardData>(),
            MLine4 = new List<CardData>(),
            MLine5 = new List<CardData>();

        /// <summary>
        /// The AI side's Cemetery, Warp, Group and Hand cards. GetCidInHand and GetTempCard search
        /// MHc before MCg, so a hand copy is preferred over a deck copy of the same name.
        /// </summary>
        public List<CardData> MGrave = new List<CardData>(),
            MOuter = new List<CardData>(),
            MCg = new List<CardData>(),
            MHc = new List<CardData>();

        /// <summary>
        /// Maps column number 1 to 5 to the per-column lists. Both dictionaries are rebuilt with
        /// Add on every UpdateFieldData, so ClearAll must empty them first.
        /// </summary>
        private Dictionary<int, List<CardData>> ELineDic = new Dictionary<int, List<CardData>>();
        private Dictionary<int, List<CardData>> MLineDic = new Dictionary<int, List<CardData>>();

        /// <summary>
        /// Registers this instance as Self without the handler setup, GameObject and state reset
        /// done by OnInit.
        /// </summary>
        public void Init()
        {
            Self = this;
        }

        /// <summary>
        /// Prepares the AI for a match. Handlers are registered on AiFightNetController.Ins and
        /// CombatManage is cached. The GameObject swap is queued to the main thread, the turn flags
        /// are reset, and beginCall runs last. obj is replaced only when the queued callback runs.
        /// </summary>
        public void OnInit(Action beginCall = null)
        {
            Self = this;
            level = 3;
            #region 注册Call_back
                // Each ServiceEnum response goes to one handler. ExchangeAction responses reach
                // CallBackAiMovement, SwitchCard responses reach SwitchOver, and Match responses
                // reach the static MatchHandlerBacll.
                AiFightNetController.Ins.AddMessage(ServiceEnum.PreLinkHandler,Call_PreLinkHandler);
                AiFightNetController.Ins.AddMessage(ServiceEnum.SwitchCardHandler,SwitchOver);
                AiFightNetController.Ins.AddMessage(ServiceEnum.ExchangeActionHandler,CallBackAiMovement);
                AiFightNetController.Ins.AddMessage(ServiceEnum.FightNoticeHandler,Call_FightNoticeHandler);
                AiFightNetController.Ins.AddMessage(ServiceEnum.UpgradeTechHandler,Call_UpgradeTechHandler);
                AiFightNetController.Ins.AddMessage(ServiceEnum.DealHandler,Call_DealHandler);
                AiFightNetController.Ins.AddMessage(ServiceEnum.CardEnterHandler,Call_CardEnterHandler);
                AiFightNetController.Ins.AddMessage(ServiceEnum.FightReadyHandler,Call_FightReadyHandler);
                AiFightNetController.Ins.AddMessage(ServiceEnum.GetStageHandler,Call_GetStageHandler);
                AiFightNetController.Ins.AddMessage(ServiceEnum.JoinArmyHandler,Call_JoinArmyHandler);
                AiFightNetController.Ins.AddMessage(ServiceEnum.PassiveJoinArmyHandler,Call_PassiveJoinArmyHandler);
                AiFightNetController.Ins.AddMessage(ServiceEnum.MoveGroupToHandHandler,Call_MoveGroupToHandHandler);
                AiFightNetController.Ins.AddMessage(ServiceEnum.MoveCardHandler,Call_MoveCardHandler);
                AiFightNetController.Ins.AddMessage(ServiceEnum.FightHandler,Call_FightHandler);
                AiFightNetController.Ins.AddMessage(ServiceEnum.TiredCardHandler,Call_TiredCardHandler);
                AiFightNetController.Ins.AddMessage(ServiceEnum.MatchHandler,MatchHandlerBacll);
                AiFightNetController.Ins.AddMessage(ServiceEnum.ActionCompletedHandler,Call_ActionCompeleteHandler);
                AiFightNetController.Ins.AddMessage(ServiceEnum.ReconnectionHandler,Call_ReConnectionHandler);
                AiFightNetController.Ins.AddMessage(ServiceEnum.ChooseEffectTargetHandler,Call_ChooseEffectTargetHandler);

            #endregion
            CombatManage = CombatManage.Self;
            // Unity objects are created on the main thread, so the old AI object is destroyed and
            // a new one is built inside this queued callback. Its update listener then calls
            // OnUpdate, which pumps the request queue.
            Loom.QueueOnMainThread(() =>
            {
                if (obj != null)
                {
                    UnityEngine.Object.Destroy(obj);
                }
                GameObject obj1 = new GameObject();
                obj1.name = "AI";
                obj1.SetActive(true);
                obj = obj1;
                AEventListener<UpdateEventListener>.Get(obj1).onUpdate += OnUpdate;
            });
            // A new match starts with no deployment step running, no pending callback, stage 0 and
            // the exchange lock open.
            actionEnum = ActionEnum.Cmd_lineNull;
            waitForCallBack = false;
            currentStage = 0;
            ExchangeLock = false;
            beginCall?.Invoke();
        }


        /// <summary>
        /// ChooseEffectTarget response. It releases syncLock in every case. On state "1" it reopens
        /// the exchange lock when the response's Exchange is 2 or the AI is before stage 7, which
        /// lets a held ExchangeAction request go out.
        /// </summary>
        private void Call_ChooseEffectTargetHandler(MessageResponse obj)
        {
            FightDebug.AiLog("AI收到选择目标回调 状态为" + obj.State);
            syncLock = false;
            if (obj.State == "1")
            {
                var _stream = HASocket.ParseMemory(obj.MessageBody);
                ChooseEffectTargetResponse _beanResult = ChooseEffectTargetResponse.Parser.ParseFrom(_stream);
                FightDebug.AiLog("切换行动锁 锁状态为" + exchangeLock + "   响应内容中切换状态为" + _beanResult.Exchange);
                if (_beanResult.Exchange ==2|| currentStage < 7)
                {
                    exchangeLock = false;
                }
            }
        }

        private void Call_FightSettleHandler(MessageResponse obj)
        {
            FightDebug.AiLog(" --------------- AI 结算  回调 ---------   ");

            if (obj.State == "2")
            {
                FightDebug.AiLog(" --------------- AI 结算  失败 --------- Msg = " + obj.Msg);
                return;
            }

            if (obj.MessageBody == null)
            {
                FightDebug.AiLog(" --------------- AI 结算  MessageBody == null --------- ");
                return;
            }

            if (AiFightNetController.Ins != null)
            {
                if (AiFightNetController.Ins.heartBeatCoroutine != null)
                {
                    ILBridge.Ins.StopCoroutine(AiFightNetController.Ins.heartBeatCoroutine);
                }
                AiFightNetController.Ins.ip = "";
                AiFightNetController.Ins.port = "";
                AiFightNetController.Ins.Destroy();
            }
        }
        
        /// <summary>
        /// Static heartbeat handler. Its only state change is clearing FirstCall_PreLinkHandler on
        /// the first response.
        /// </summary>
        private static void Call_PreLinkHandler(MessageResponse obj)
        {
            FightDebug.AiLog(
                " ---------------- AI  心跳回调 ---------------- obj " +
                obj.ToString());
            FightDebug.AiLog("FirstCall_PreLinkHandler ："+FirstCall_PreLinkHandler.ToString());
            if (FirstCall_PreLinkHandler)
            {
                FirstCall_PreLinkHandler = false;
            }
        }
        
        
        /// <summary>
        /// Releases syncLock whatever the state, so the queue moves on even after a failed
        /// ActionCompleted.
        /// </summary>
        private void Call_ActionCompeleteHandler(MessageResponse obj)
        {
            syncLock = false;
            if (obj.State == "1")
            {
                FightDebug.AiLog("AI    动作完成回调");
            }
        }
        
        
        /// <summary>
        /// Static match response handler. On any state other than "2" it decodes the MatchResponse
        /// for the log and sends FightReady straight through the net controller, outside the AI
        /// queue.
        /// </summary>
        public static void MatchHandlerBacll(MessageResponse _data)
        {
            FightDebug.AiLog(" ---------------- AI 匹配玩家回调 ------------ ");
            if (_data.State == "2")
            {
                FightDebug.AiLog(" ---------------- AI 匹配失败 msg = " + _data.Msg);
                return;
            }
            var _stream = HASocket.ParseMemory(_data.MessageBody);
            MatchResponse _beanMain = MatchResponse.Parser.ParseFrom(_stream);
            FightDebug.AiLog(" --------AI 匹配玩家回调 ---- " + JsonMapper.ToJson(_beanMain.ToString()));
            FightDebug.AiLog(" --------------- AI 战斗准备  发送 ---------   ");
            AiFightNetController.Ins.SendMessage<Message>(ServiceEnum.FightReadyHandler, null);
        }
        
        /// <summary>
        /// Called from the AI GameObject's update listener; each call sends at most one queued
        /// request.
        /// </summary>
        public void OnUpdate()
        {
            SendQueue();
        }
        /// <summary>
        /// SwitchCard response: only releases the queue lock.
        /// </summary>
        private void SwitchOver(MessageResponse obj)
        {
            syncLock = false;
        }
        /// <summary>
        /// Dequeues one request when syncLock is clear. ExchangeAction requests go to
        /// SendExchangeHandler, which waits on exchangeLock in its own coroutine, so later requests
        /// can still go out on the following calls. Other requests are sent at once. SwitchCard,
        /// MoveGroupToHand and CardEnter also set syncLock, which their response handlers clear.
        /// </summary>
        private void SendQueue()
        {
            if (!syncLock)
            {
                if (tempRequests.Count > 0)
                {
                    TempRequestToolClass tmsg = tempRequests.Dequeue();
                    if (tmsg.Classname == ServiceEnum.ExchangeActionHandler.ToString())
                    {
                        StartCoroutine(SendExchangeHandler(tmsg));
                    }
                    else
                    {
                        AiFightNetController.Ins.SendMessage(tmsg.Classname, tmsg.TempRequest, tmsg.TempRequest.ToByteArray());
                        FightDebug.AiLog("Ai 发送事件" + tmsg.Classname + "     等待回调");
                        if (tmsg.Classname==ServiceEnum.SwitchCardHandler.ToString() || tmsg.Classname==ServiceEnum.MoveGroupToHandHandler.ToString()||tmsg.Classname==ServiceEnum.CardEnterHandler.ToString())
                        {
                            syncLock = true;
                        }
                    }
                }
                
            }
        }

        /// <summary>
        /// Wraps the request with its service name and queues it. Nothing is sent until SendQueue
        /// picks it up, so callers set waitForCallBack themselves.
        /// </summary>
        public void AddAiMessage(Google.Protobuf.IMessage msg,string serviceName)
        {
            TempRequestToolClass _tmp = new TempRequestToolClass();
            _tmp.Classname = serviceName;
            _tmp.TempRequest = msg;
            tempRequests.Enqueue(_tmp);
        }
        
        /// <summary>
        /// Sends immediately, outside the queue and its locks. ChooseTechUtils uses it for tech and
        /// lucky-money requests.
        /// </summary>
        public void AddAiMessageNoSync(Google.Protobuf.IMessage msg,string serviceName)
        {
            AiFightNetController.Ins.SendMessage(serviceName, msg, msg.ToByteArray());
        }

        
        /// <summary>
        /// Sets the difficulty for later lookups. OnInit resets it to 3, so call this after OnInit.
        /// </summary>
        public void SetAiLevel(int lev)
        {
            level = lev;
        }

        /// <summary>
        /// Sets the deck feature used by GetByFeatureAndOperate and ChooseTechUtils.
        /// </summary>
        public void SetCgFeature(int f)
        {
            CardGroupFeature = f;
        }


        /// <summary>
        /// ExchangeAction response handler. It refreshes the board lists and runs any effect
        /// choices carried by the response. On the first bout it picks MainAttack if none is set.
        /// For the AI's own turn it records the stage; of the recorded stage values, only 7 starts
        /// an action here, the combat chain through GetAStep.
        /// </summary>
        private void CallBackAiMovement(MessageResponse obj)
        {
            if (CombatManage==null)
            {
                CombatManage = CombatManage.Self;
            }
            ActiveSelf();
            waitForCallBack = false;
            var _stream = HASocket.ParseMemory(obj.MessageBody);
            ExchangeActionResponse _beanMain = ExchangeActionResponse.Parser.ParseFrom(_stream);
            FightDebug.AiLog("AIExchangeActionResponse++++++++ UUid"+_beanMain.OwnerUid);
            UpdateFieldData();
            if (_beanMain.FightEffectActions.Count > 0)
            {
                HaveChooseEffect(_beanMain.FightEffectActions, _beanMain.StageType, _beanMain.OwnerUid);
            }
            // First bout only: choose a main column among 1, 3 and 5 where the opponent has no
            // card in cardList_self. After ten occupied rolls the last roll is taken anyway.
            // Example: rolls 3, 3, then 5 free give MainAttack 5 and subline [4].
            if (FightStaticData.currBoutNum == 1 && MainAttack == 0)
            {
                int breaksingnal = 0;
                while (MainAttack == 0)
                {
                    int _line = UnityEngine.Random.Range(0, 3) * 2 + 1;
                    if (!CombatManage.combatDataManage.cardList_self.TryGetValue(_line, out var pos))
                    {
                        MainAttack = _line;
                        if (_line - 1 > 0)
                        {
                            MainAttack_subLine.Add(_line - 1);
                        }

                        if (_line + 1 >= 6)
                        {
                            break;
                        }

                        MainAttack_subLine.Add(_line + 1);
                        break;
                    }
                    else
                    {
                        breaksingnal++;
                    }

                    if (breaksingnal >= 10)
                    {
                        MainAttack = _line;
                        if (_line - 1 > 0)
                        {
                            MainAttack_subLine.Add(_line - 1);
                        }

                        if (_line + 1 >= 6)
                        {
                            break;
                        }

                        MainAttack_subLine.Add(_line + 1);
                        break;
                    }
                }
            }
            // Only the AI's own turn changes currentStage here. Responses to the opponent's
            // actions only refresh data and effects.
            if (_beanMain.OwnerUid == AiFightNetController.Ins.Uid)
            {
                currentStage = _beanMain.StageType;
                // Stages 2 to 4 are not started in this handler; the CardEnter, JoinArmy,
                // PassiveJoinArmy, MoveCard and Deal callbacks start them through GetAStep.
                if (_beanMain.StageType <= 1|| _beanMain.StageType>=5)
                {
                    if (_beanMain.StageType==7)
                    {
                        GetAStep(_beanMain.OwnerUid);
                    }
                }
            }
        }

        /// <summary>
        /// Empties every board list and both column dictionaries. UpdateFieldData calls it first
        /// because it re-adds everything, and Dictionary.Add throws on a key already present.
        /// </summary>
        private void ClearAll()
        {
            enemycards.Clear();
            ELine1.Clear();
            ELine2.Clear();
            ELine3.Clear();
            ELine4.Clear();
            ELine5.Clear();
            EGrave.Clear();
            EOuter.Clear();
            mycards.Clear();
            MLine1.Clear();
            MLine2.Clear();
            MLine3.Clear();
            MLine4.Clear();
            MLine5.Clear();
            MGrave.Clear();
            MOuter.Clear();
            MCg.Clear();
            ELineDic.Clear();
            MLineDic.Clear();
            MHc.Clear();
        }

        /// <summary>
        /// Rebuilds the AI's picture of the board from FightStaticData. A change of GameState since
        /// the last call counts as a new stage: summonLimit goes back to 2, tempCost to 9 and the
        /// deployment step to Null. Cards are then sorted by posType, and field cards by column,
        /// where site s and s + 5 share column s (site 8 goes to column 3).
        /// </summary>
        private void UpdateFieldData()
        {
            ClearAll();
            #region Self

            if (previousStage !=FightStaticData.GameState)
            {
                summonLimit = 2;
                previousStage = FightStaticData.GameState;
                tempCost = 9;
                actionEnum = ActionEnum.Cmd_lineNull;
            }

            // fightCardDic_self fills the E lists; the AI's own side comes from fightCardDic_other
            // below.
            foreach (var card in FightStaticData.fightCardDic_self.Values)
            {
                enemycards.Add(card);
                if (card.posType == AreaType.Fight)
                {
                    if (card.fightCard.FieldSite == 1 || card.fightCard.FieldSite == 6)
                    {
                        ELine1.Add(card);
                    }
                    else if (card.fightCard.FieldSite == 2 || card.fightCard.FieldSite == 7)
                    {
                        ELine2.Add(card);
                    }
                    else if (card.fightCard.FieldSite == 3 || card.fightCard.FieldSite == 8)
                    {
                        ELine3.Add(card);
                    }
                    else if (card.fightCard.FieldSite == 4 || card.fightCard.FieldSite == 9)
                    {
                        ELine4.Add(card);
                    }
                    else if (card.fightCard.FieldSite == 5 || card.fightCard.FieldSite == 10)
                    {
                        ELine5.Add(card);
                    }
                }
                else if (card.posType == AreaType.Cemetery)
                {
                    EGrave.Add(card);
                }
                else if (card.posType == AreaType.Warp)
                {
                    EOuter.Add(card);
                }
            }

            #endregion

            #region Other

            // The AI side also keeps its Group and Hand cards, which GetCidInHand and GetTempCard
            // search when choosing a card to play.
            foreach (var card in FightStaticData.fightCardDic_other.Values)
            {
                mycards.Add(card);
                if (card.posType == AreaType.Fight)
                {
                    if (card.fightCard.FieldSite == 1 || card.fightCard.FieldSite == 6)
                    {
                        MLine1.Add(card);
                    }
                    else if (card.fightCard.FieldSite == 2 || card.fightCard.FieldSite == 7)
                    {
                        MLine2.Add(card);
                    }
                    else if (card.fightCard.FieldSite == 3 || card.fightCard.FieldSite == 8)
                    {
                        MLine3.Add(card);
                    }
                    else if (card.fightCard.FieldSite == 4 || card.fightCard.FieldSite == 9)
                    {
                        MLine4.Add(card);
                    }
                    else if (card.fightCard.FieldSite == 5 || card.fightCard.FieldSite == 10)
                    {
                        MLine5.Add(card);
                    }
                }
                else if (card.posType == AreaType.Cemetery)
                {
                    MGrave.Add(card);
                }
                else if (card.posType == AreaType.Warp)
                {
                    MOuter.Add(card);
                }
                else if (card.posType == AreaType.Group)
                {
                    MCg.Add(card);
                }
                else if (card.posType == AreaType.Hand)
                {
                    MHc.Add(card);
                }
            }

            #endregion
            // Columns are keyed 1 to 5 in both dictionaries.
            ELineDic.Add(1, ELine1);
            ELineDic.Add(2, ELine2);
            ELineDic.Add(3, ELine3);
            ELineDic.Add(4, ELine4);
            ELineDic.Add(5, ELine5);
            MLineDic.Add(1, MLine1);
            MLineDic.Add(2, MLine2);
            MLineDic.Add(3, MLine3);
            MLineDic.Add(4, MLine4);
            MLineDic.Add(5, MLine5);
        }

        /// <summary>
        /// Entry point after server answers on the AI's turn. If MainAttack is unset it picks one.
        /// Stages 2 to 4 start ActionIEnum and stage 7 starts CombatIEnum, each after a 2 to 3
        /// second real-time wait. Stage 1 sends ActionCompleted directly. Other owners and other
        /// stages do nothing.
        /// </summary>
        private void GetAStep(string OwnerUid)
        {
            ActiveSelf();
            if (MainAttack == 0)
            {
                // Random column 1, 3 or 5, chosen without the occupancy check and without filling
                // MainAttack_subLine.
                MainAttack = UnityEngine.Random.Range(0, 3) * 2 + 1;
            }

            if (OwnerUid == AiFightNetController.Ins.Uid)
            {
                FightDebug.AiLog("GameState+++++++" + currentStage);
                if (1 < currentStage && currentStage < 5)
                {
                    StartCoroutine(ActionIEnum());
                }
                else if(currentStage==7)
                {
                    StartCoroutine(CombatIEnum());
                }

                // Stage 1 needs no decision: the AI reports its action done right away.
                if (1 == currentStage)
                {
                    AiFightNetController.Ins.SendMessage<Message>(ServiceEnum.ActionCompletedHandler, null);
                }
            }
        }

        /// <summary>
        /// Runs the deployment chain from actionEnum. A step that queued a request and set
        /// waitForCallBack pauses the chain with actionEnum already advanced. The server's answer
        /// then calls GetAStep, which re-enters here after the delay. A failed roll, a missing
        /// config entry or a step returning false moves on to the next step in the same call.
        /// </summary>
        private void GetMoveMent1()
        {
            if (CombatManage==null)
            {
                CombatManage = CombatManage.Self;
            }
            UpdateFieldData();
            FightDebug.AiLog("AI收到回调，现在继续阶段" + actionEnum.ToString());
            // Null means a new chain, which starts at step 1001.
            if (actionEnum == ActionEnum.Cmd_lineNull)
            {
                actionEnum = ActionEnum.Cmd_line1001;
            }
            // One decision step per pass. The configured chance for the current step is rolled,
            // the step runs on success, and actionEnum moves to the next step. The method then
            // calls itself until one of the returns, at the latest past the last step.
            if (AiConfigData.ai_3Phase2ChancesAction.TryGetValue(level,out var phaseList))
            {
                ai_3Phase2Chance _3Phase2Chance = Get3Phase2ChanceFromList(phaseList, actionEnum);
                if (_3Phase2Chance!=null)
                {
                   // Chance is a percentage against a roll of 0 to 99: Chance 70 passes for rolls
                   // 0 to 69.
                   if (UnityEngine.Random.Range(0, 100) < _3Phase2Chance.Chance)
                   {
                       // Running out of summons or cost ends the stage even if later steps remain:
                       // the exchange request is queued and the chain reset.
                       if (summonLimit == 0 ||FightStaticData.GetFightUser(CombatEum.PlayerType.other).FightUserBase.Cost==0)
                       {
                           AddAiMessage(new Message(),ServiceEnum.ExchangeActionHandler.ToString());
                           actionEnum = ActionEnum.Cmd_lineNull;
                           return;
                       }
                       else
                       {
                           // The ai_1 entry is keyed by Phase parsed as int; int.Parse throws on a
                           // non-numeric Phase.
                           if (AiConfigData.ai_1Dic.TryGetValue(int.Parse(_3Phase2Chance.Phase), out var temp1))
                           {
                               // Both must hold to pause. A step that returned true without
                               // setting waitForCallBack falls through, and the chain continues
                               // with the next step in this call.
                               if (MovementLineReflection(actionEnum,temp1)&&waitForCallBack)
                               {
                                   // After Cmd_line1007 the field is already Null here, so
                                   // MoveNext yields 1001 and the next resumption starts a fresh
                                   // chain.
                                   actionEnum= MoveNext(actionEnum);
                                   return;
                               }
                           }
                       }
                   }
                }
                actionEnum= MoveNext(actionEnum);
            }
            // phaseList is null when the level has no entry in ai_3Phase2ChancesAction, so the
            // stage ends at once with an exchange request.
            if (phaseList == null || actionEnum == ActionEnum.Cmd_lineNull)
            {
                AddAiMessage(new Message(),ServiceEnum.ExchangeActionHandler.ToString());
                actionEnum = ActionEnum.Cmd_lineNull;
                return;
            }
            GetMoveMent1();
        }

        private void GetMoveMent()
        {
            UpdateFieldData();
            FightDebug.AiLog("收到回调，现在继续阶段" + actionEnum.ToString());
            if (actionEnum == ActionEnum.Cmd_lineNull)
            {
                actionEnum = ActionEnum.Cmd_line1001;
                
            }

                if (AiConfigData.ai_3Phase2ChancesAction.TryGetValue(level, out var phaseList))
                {
                    foreach (var phase in phaseList)
                    {
                        if ("Cmd_line" + phase.Phase == actionEnum.ToString() &&
                            AiConfigData.ai_1Dic.TryGetValue(int.Parse(phase.Phase), out var temp1) &&
                            UnityEngine.Random.Range(0, 100) <= 100)

                        {
                            FightDebug.AiLog("AI 剩余召唤数量：" + summonLimit + "    AI剩余费用：" +
                                             FightStaticData.GetFightUser(CombatEum.PlayerType.other).FightUserBase
                                                 .Cost);
                            if (summonLimit == 0 || FightStaticData.GetFightUser(CombatEum.PlayerType.other).FightUserBase
                                .Cost == 0)
                            {
                                AddAiMessage(new Message(),
                                    ServiceEnum.ExchangeActionHandler.ToString());
                                actionEnum = ActionEnum.Cmd_lineNull;
                                return;
                            }
                            
                            switch (actionEnum)
                            {
                                case ActionEnum.Cmd_line1001:
                                    Cmd_line1001(temp1);
                                    FightDebug.AiLog("正在进行AI判断阶段" + actionEnum.ToString());
                                    actionEnum = ActionEnum.Cmd_line1002;
                                    if (waitForCallBack)
                                    {
                                        return;
                                    }

                                    break;
                                case ActionEnum.Cmd_line1002:
                                    Cmd_line1002(temp1);
                                    FightDebug.AiLog("正在进行AI判断阶段" + actionEnum.ToString());
                                    actionEnum = ActionEnum.Cmd_line1003;
                                    if (waitForCallBack)
                                    {
                                        return;
                                    }

                                    break;
                                case ActionEnum.Cmd_line1003:
                                    Cmd_line1003(temp1);
                                    FightDebug.AiLog("正在进行AI判断阶段" + actionEnum.ToString());
                                    actionEnum = ActionEnum.Cmd_line1004;
                                    if (waitForCallBack)
                                    {
                                        return;
                                    }

                                    break;
                                case ActionEnum.Cmd_line1004:
                                    Cmd_line1004(temp1);
                                    FightDebug.AiLog("正在进行AI判断阶段" + actionEnum.ToString());
                                    actionEnum = ActionEnum.Cmd_line1005;
                                    if (waitForCallBack)
                                    {
                                        return;
                                    }

                                    break;
                                case ActionEnum.Cmd_line1005:
                                    Cmd_line1005(temp1);
                                    FightDebug.AiLog("正在进行AI判断阶段" + actionEnum.ToString());
                                    actionEnum = ActionEnum.Cmd_line1006;
                                    if (waitForCallBack)
                                    {
                                        return;
                                    }

                                    break;
                                case ActionEnum.Cmd_line1006:
                                    Cmd_line1006(temp1);
                                    FightDebug.AiLog("正在进行AI判断阶段" + actionEnum.ToString());
                                    actionEnum = ActionEnum.Cmd_line1007;
                                    if (waitForCallBack)
                                    {
                                        return;
                                    }

                                    break;
                                case ActionEnum.Cmd_line1007:
                                    Cmd_line1007(temp1);
                                    FightDebug.AiLog("正在进行AI判断阶段" + actionEnum.ToString());
                                    actionEnum = ActionEnum.Cmd_lineNull;
                                    AddAiMessage(new Message(),
                                        ServiceEnum.ExchangeActionHandler.ToString());
                                    if (waitForCallBack)
                                    {
                                        return;
                                    }
                                    break;
                            }
                        }
                    }
                }
            
            
        }
        
        /// <summary>
        /// Runs the combat chain for stage 7. Every phase of every list configured for this level
        /// is tried in order, and the first step that returns true ends the call; if none acts,
        /// nothing is queued. Random.Range(0, 100) yields 0 to 99, so the chance test here passes
        /// for every phase.
        /// </summary>
        private void GetWarStage()
        {
            UpdateFieldData();
            CombatEnum actionEnum = CombatEnum.Cmd_lineNull;
            if (AiConfigData.ai_3Phase2ChancesFight.TryGetValue(level,out var phaseIndex))
            {
                foreach (List<ai_3Phase2Chance> phaseList in phaseIndex.Values)
                {
                    foreach (var phase in phaseList)
                    {
                        if (UnityEngine.Random.Range(0, 100) < 100)
                        {
                            // The phase name becomes a CombatEnum value by name; Enum.Parse throws
                            // if CombatEnum has no such member.
                            actionEnum = (CombatEnum) Enum.Parse(typeof(CombatEnum),
                                "Cmd_line" + phase.Phase);
                            FightDebug.AiLog("战斗阶段序列+++++++++" + actionEnum ); 
                            if (CombatLineReflection(actionEnum))
                            {
                                return;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Looks at the opponent's two non-main columns among 1, 3 and 5. Where the opponent has a
        /// Type3 "1" card on site p and a Type3 "2" card on p + 5, the AI tries to place a card
        /// facing it: the mirrored front site first, then the site behind it. Example: MainAttack 3
        /// leaves p = 1 and 5, and an opponent pair on 1 and 6 makes the AI try site 5, then 10.
        /// </summary>
        private bool Cmd_line1001(ai_1 a)
        {
            if (MainAttack != 0)
            {
                List<int> candidateLines = new List<int>() {1, 3, 5};
                candidateLines.Remove(MainAttack);
                foreach (int p in candidateLines)
                {
                    if (Self!=null && CombatManage.combatDataManage.cardList_self.TryGetValue(p,out var myPos)&& CombatManage.combatDataManage.cardList_self.TryGetValue(p+5,out var FlyPos)&&myPos.cardData.cardProperty.Type3=="1"&&FlyPos.cardData.cardProperty.Type3=="2")
                    {
                        // The ai_2 entry is the first whose Feature equals CardGroupFeature and
                        // whose Card_choose_type equals this ai_1's Operate. UseCard then rolls
                        // over its card list.
                        ai_2 _2 = GetByFeatureAndOperate(CardGroupFeature, a.Operate);
                        if (UseCard(_2,GetOppoFrontPos(p),true))
                        {
                            summonLimit--;
                            return true;
                        }
                        else
                        {
                            if (UseCard(_2,GetOppoFrontPos(p)+5,true))
                            {
                                summonLimit--;
                                return true;
                            }
                        }
                    }
                }

            }
            return false;
        }

        /// <summary>
        /// Places onto the AI's own main column: front site first, then MainAttack + 5. Each
        /// UseCard call rolls the card choice again.
        /// </summary>
        private bool Cmd_line1002(ai_1 a)
        {
            //2.优先进入自身主力线
            if (MainAttack != 0)
            {
                ai_2 _2 = GetByFeatureAndOperate(CardGroupFeature, a.Operate);
                if (UseCard(_2,MainAttack,true))
                {
                    summonLimit--;
                    return true;
                }
                else
                {
                    if (UseCard(_2,MainAttack+5,true))
                    {
                        summonLimit--;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Acts only when the AI already has a card on MainAttack or on MainAttack + 5. Both
        /// branches target site MainAttack, where GetServiceNameByOperate chooses between joining
        /// the occupant and a plain enter.
        /// </summary>
        private bool Cmd_line1003(ai_1 a)
        {
            //3.主力线上后加入不过牌的卡牌 否则考虑Mid位置加入
            if (MainAttack != 0)
            {
                if (CombatManage.combatDataManage.cardList_other.TryGetValue(MainAttack, out var myPos))
                {
                    ai_2 _2 = GetByFeatureAndOperate(CardGroupFeature, a.Operate);
                    if (UseCard(_2,MainAttack,true))
                    {
                        summonLimit--;
                        return true;
                    }
                }
                if (CombatManage.combatDataManage.cardList_other.TryGetValue(MainAttack+5, out var FlyPos))
                {
                    ai_2 _2 = GetByFeatureAndOperate(CardGroupFeature, a.Operate);
                    if (UseCard(_2,MainAttack,true))
                    {
                        summonLimit--;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Picks a card with GetCardFromList and plays it beside the main column only if its Attack
        /// exceeds the Health of the opponent card facing MainAttack. The neighbour is MainAttack -
        /// 1 for 3 and 5, and site 2 for 1. A Type2 "3" occupant with free Forces slots takes a
        /// Type2 "1" card by JoinArmy. A Type2 "1" occupant takes a Type2 "3" card by
        /// PassiveJoinArmy. An empty neighbour gets CardEnter.
        /// </summary>
        private bool Cmd_line1004(ai_1 a)
        {
            //4.如果能击杀敌方主力线后卡牌就进入
            if (MainAttack != 0)
            {
                if (MainAttack-1 > 0)
                {
                    var card = GetCardFromList(a);
                    if (card!=null)
                    {
                        if (CombatManage.combatDataManage.cardList_self.TryGetValue(GetMainAttackOppo(), out var enemycard))
                        {

                            // The comparison is strict: Attack 4 against Health 3 qualifies,
                            // Attack 3 against Health 3 does not.
                            if (card.Attack > enemycard.cardData.Health)
                            {
                                if (CombatManage.combatDataManage.cardList_other.TryGetValue(MainAttack - 1, out var teamRear))
                                {
                                    if (teamRear.cardData.cardProperty.Type2 == "3" && card.Type2=="1" && teamRear.troopsList.Count < teamRear.cardData.cardProperty.Forces)
                                    {
                                        if (UseCard(card, MainAttack-1,ServiceEnum.JoinArmyHandler))
                                        {
                                            summonLimit--;
                                            return true;
                                        }
                                    }
                                    else
                                    {
                                        if (teamRear.cardData.cardProperty.Type2=="1"&&card.Type2=="3")
                                        {
                                            if (UseCard(card, MainAttack-1,ServiceEnum.PassiveJoinArmyHandler))
                                            {
                                                summonLimit--;
                                                return true;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (UseCard(card, MainAttack-1,ServiceEnum.CardEnterHandler))
                                    {
                                        summonLimit--;
                                        return true;
                                    }
                                }
                            }

                        }
                    }
                }
                else if (MainAttack+1 < 5)
                {
                    var card = GetCardFromList(a);
                    if (card!=null)
                    {
                        if (CombatManage.combatDataManage.cardList_self.TryGetValue(GetMainAttackOppo(), out var enemycard))
                        {
                            if (card.Attack > enemycard.cardData.Health)
                            {
                                if (CombatManage.combatDataManage.cardList_other.TryGetValue(MainAttack + 1, out var teamRear))
                                {
                                    if (teamRear.cardData.cardProperty.Type2 == "3" && card.Type2=="1" && teamRear.troopsList.Count < teamRear.cardData.cardProperty.Forces)
                                    {
                                        if (UseCard(card, MainAttack+1,ServiceEnum.JoinArmyHandler))
                                        {
                                            return true;
                                        }
                                    }
                                    else
                                    {
                                        if (teamRear.cardData.cardProperty.Type2=="1"&&card.Type2=="3")
                                        {
                                            if (UseCard(card, MainAttack+1,ServiceEnum.PassiveJoinArmyHandler))
                                            {
                                                return true;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (UseCard(card, MainAttack+1,ServiceEnum.CardEnterHandler))
                                    {
                                        return true;
                                    }
                                }
                            }

                        }
                    }
                }
            }
            return false;
        }
        
        /// <summary>
        /// Scans AI sites 1 to 10 in order and tries a card on each empty one. UseCard rejects
        /// cards whose Type3 row does not match the site, so the scan can pass several sites before
        /// one is accepted.
        /// </summary>
        private bool Cmd_line1005(ai_1 a)
        {
            //5.否则遍历Mid位置的卡牌
            if (MainAttack != 0)
            {
                for (int i = 1; i < 11; i++)
                {
                        
                    if (!CombatManage.combatDataManage.cardList_other.TryGetValue(i,out var card))
                    {
                        if (UseCard(GetByFeatureAndOperate(CardGroupFeature,a.Operate), i,true))
                        {
                            summonLimit--;
                            return true;
                        }
                    }

                }
            }
            return false;
        }

        private bool Cmd_line1006(ai_1 a)
        {
            return false;
        }
        
        /// <summary>
        /// Ends the deployment chain: queues the exchange request, resets the step, and sets
        /// waitForCallBack so GetMoveMent1 pauses.
        /// </summary>
        private bool Cmd_line1007(ai_1 a)
        {
            AddAiMessage(new Message(),ServiceEnum.ExchangeActionHandler.ToString());
            actionEnum = ActionEnum.Cmd_lineNull;
            waitForCallBack= true;
            return true;
        }

        /// <summary>
        /// In GameState 2 only, moves one movable AI unit with nonzero Forces off sites 2, 4, 7 or
        /// 9. A front unit beside the main column moves onto MainAttack if that site is empty, and
        /// otherwise stays put. Other units move to an empty left neighbour, else to an empty right
        /// one. It walks a copy of cardList_other and stops at the first move queued.
        /// </summary>
        private bool Cmd_line1008(ai_1 a)
        {
            if (previousStage == 2)
            {
                //移动非主力线的单位上前线
                foreach (KeyValuePair<int, CombatCardChild> _other in new Dictionary<int, CombatCardChild>(CombatManage.combatDataManage.cardList_other))
                {
                    if (_other.Value.IsCanMove() &&_other.Value.cardData.cardProperty.Forces!=0&& !mainLinePos.Contains(_other.Key))
                    {
                        int _position = _other.Key;
                        if (0 < _position && _position < 6)
                        {
                            if (_other.Value.IsCanMove())
                            {
                                if (MainAttack == _position - 1 || MainAttack == _position + 1)
                                {
                                    if (!CombatManage.combatDataManage.cardList_other.TryGetValue(MainAttack,
                                        out var mainTemp))
                                    {
                                        MoveCardRequest _req = new MoveCardRequest()
                                        {
                                            StartSite =CardDataTool.SetFightSite(_other.Key, CombatEum.PlayerType.other) ,
                                            TargetSite = CardDataTool.SetFightSite(MainAttack, CombatEum.PlayerType.other)
                                        };
                                        AddAiMessage(_req, ServiceEnum.MoveCardHandler.ToString());
                                        waitForCallBack = true;
                                        return true;
                                    }
                                    continue;
                                }

                                if (!CombatManage.combatDataManage.cardList_other.TryGetValue(_position - 1,
                                    out var temp))
                                {
                                    MoveCardRequest _req = new MoveCardRequest()
                                    {
                                        StartSite = CardDataTool.SetFightSite(_other.Key, CombatEum.PlayerType.other) ,
                                        TargetSite = CardDataTool.SetFightSite(_position - 1, CombatEum.PlayerType.other)
                                    };

                                    AddAiMessage(_req, ServiceEnum.MoveCardHandler.ToString());
                                    waitForCallBack = true;
                                    return true;
                                }
                                if (!CombatManage.combatDataManage.cardList_other.TryGetValue(_position + 1,
                                    out var temp1))
                                {
                                    MoveCardRequest _req = new MoveCardRequest()
                                    {
                                        StartSite = CardDataTool.SetFightSite(_other.Key, CombatEum.PlayerType.other),
                                        TargetSite = CardDataTool.SetFightSite(_position + 1, CombatEum.PlayerType.other)
                                    };
                                    AddAiMessage(_req, ServiceEnum.MoveCardHandler.ToString());
                                    waitForCallBack = true;
                                    return true;
                                }
                            }

                            continue;
                        }

                        // For sites 7 and 9, pos ± 1 is 6, 8 or 10 and never MainAttack (1, 3 or
                        // 5). Such a unit moves to an empty neighbour in the back row, left first.
                        if (_position < 11)
                        {
                            if (_other.Value.IsCanMove())
                            {
                                if (MainAttack == _position - 1 || MainAttack == _position + 1)
                                {
                                    if (!CombatManage.combatDataManage.cardList_other.TryGetValue(MainAttack,
                                        out var mainTemp))
                                    {
                                        MoveCardRequest _req = new MoveCardRequest()
                                        {
                                            StartSite =
                                                CardDataTool.SetFightSite(_other.Key, CombatEum.PlayerType.other),
                                            TargetSite =
                                                CardDataTool.SetFightSite(MainAttack,
                                                    CombatEum.PlayerType.other)
                                        };
                                        AddAiMessage(_req, ServiceEnum.MoveCardHandler.ToString());
                                        waitForCallBack = true;
                                        return true;
                                    }

                                    continue;
                                }

                                if (!CombatManage.combatDataManage.cardList_other.TryGetValue(_position - 1,
                                    out var temp))
                                {
                                    MoveCardRequest _req = new MoveCardRequest()
                                    {
                                        StartSite = CardDataTool.SetFightSite(_other.Key, CombatEum.PlayerType.other),
                                        TargetSite =
                                            CardDataTool.SetFightSite(_position - 1, CombatEum.PlayerType.other)
                                    };
                                    AddAiMessage(_req, ServiceEnum.MoveCardHandler.ToString());
                                    waitForCallBack = true;
                                    return true;
                                }

                                if (!CombatManage.combatDataManage.cardList_other.TryGetValue(_position + 1,
                                    out var temp1))
                                {
                                    MoveCardRequest _req = new MoveCardRequest()
                                    {
                                        StartSite = CardDataTool.SetFightSite(_other.Key, CombatEum.PlayerType.other),
                                        TargetSite =
                                            CardDataTool.SetFightSite(_position + 1, CombatEum.PlayerType.other)
                                    };
                                    AddAiMessage(_req, ServiceEnum.MoveCardHandler.ToString());
                                    waitForCallBack = true;
                                    return true;
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }
        
        /// <summary>
        /// In GameState 2 only, a movable Type2 "1" AI unit off the main sites joins its left
        /// neighbour if that card has fewer troops than its Forces. A full left neighbour skips the
        /// unit. Only an empty left site lets it try the right neighbour in the same way. The
        /// request carries Assembly 6 and the target's troop ids from GetTroopsList.
        /// </summary>
        private bool Cmd_line1009(ai_1 a)
        {
            if (previousStage == 2)
            {

                Dictionary<int, CombatCardChild> _other = new Dictionary<int, CombatCardChild>(CombatManage.combatDataManage.cardList_other);
                foreach (KeyValuePair<int, CombatCardChild> cardData in _other)
                {
                    if (cardData.Value.IsCanMove() && cardData.Value.cardData.cardProperty.Type2 == "1" && !mainLinePos.Contains(cardData.Key) )
                    {
                        int _position = cardData.Key;
                        if (_other.TryGetValue(_position-1,out var temp1))
                        {
                            if (temp1.troopsList.Count<temp1.cardData.cardProperty.Forces)
                            {
                                JoinArmyRequest _req = new JoinArmyRequest()
                                {
                                    Cid = cardData.Value.cardData.ID,
                                    Assembly = 6,
                                    StartSite = CardDataTool.SetFightSite(cardData.Key,CombatEum.PlayerType.other),
                                    TargetSite =CardDataTool.SetFightSite(_position-1,CombatEum.PlayerType.other)
                                };
                                // ReSharper disable once InconsistentNaming
                                _req.ArmyCids.AddRange(temp1.GetTroopsList(-1,cardData.Value.cardData.ID));
                                AddAiMessage(_req, ServiceEnum.JoinArmyHandler.ToString());
                                waitForCallBack = true;
                                return true;
                            }
                            continue;
                        }
                        if (_other.TryGetValue(_position+1,out var temp3))
                        {
                            if (temp3.troopsList.Count<temp3.cardData.cardProperty.Forces)
                            {
                                JoinArmyRequest _req = new JoinArmyRequest()
                                {
                                    Cid = cardData.Value.cardData.ID,
                                    Assembly = 6,
                                    StartSite = CardDataTool.SetFightSite(cardData.Key,CombatEum.PlayerType.other),
                                    TargetSite =CardDataTool.SetFightSite(_position+1,CombatEum.PlayerType.other)
                                };
                                // ReSharper disable once InconsistentNaming
                                _req.ArmyCids.AddRange(temp3.GetTroopsList(-1,cardData.Value.cardData.ID));
                                AddAiMessage(_req, ServiceEnum.JoinArmyHandler.ToString());
                                waitForCallBack = true;
                                return true;
                            }
                            continue;
                        }
                        if (_other.TryGetValue(_position-1,out var temp2))
                        {
                            if (temp2.troopsList.Count<temp2.cardData.cardProperty.Forces)
                            { 
                                JoinArmyRequest _req = new JoinArmyRequest()
                                {
                                    Cid = cardData.Value.cardData.ID,
                                    Assembly = 6,
                                    StartSite = CardDataTool.SetFightSite(cardData.Key,CombatEum.PlayerType.other),
                                    TargetSite =CardDataTool.SetFightSite(_position-5,CombatEum.PlayerType.other),
                                    
                                        
                                };
                                // ReSharper disable once InconsistentNaming
                                _req.ArmyCids.AddRange(temp2.GetTroopsList(-1,cardData.Value.cardData.ID));
                                AddAiMessage(_req, ServiceEnum.JoinArmyHandler.ToString());
                                waitForCallBack = true;
                                return true;
                            }
                        }
                        
                    }
                }
            }

            return false;
        }
        
        /// <summary>
        /// For each subline card of the AI with tiredState 1, attacks the opponent card facing
        /// MainAttack when the attacker's Attack is at least that card's Attack. The first match is
        /// sent.
        /// </summary>
        private bool Cmd_line1010()
        {
            //7.能击杀主力线单位时 击杀主力线单位
            if (MainAttack != 0)
            {
                foreach (int _i in MainAttack_subLine)
                {
                    if (CombatManage.combatDataManage.cardList_other.TryGetValue(_i, out var o) &&
                        CombatManage.combatDataManage.cardList_self.TryGetValue(GetMainAttackOppo(), out var other))
                    {
                        if (o.cardData.Attack >= other.cardData.Attack &&o.cardData.tiredState==1 )
                        {
                            SendFightRequest(o, other);
                            waitForCallBack = true;
                            return true;
                        }
                    }
                }
            }
            
            return false;
        }

        /// <summary>
        /// Uses the AI card on MainAttack + 5 if it is Type3 "2" with tiredState 1. It attacks the
        /// opponent card facing MainAttack, or the card behind that site when it is empty, if its
        /// Attack reaches the target's Health. Example: Attack 4 against Health 4 attacks.
        /// </summary>
        private bool Cmd_line1011()
        {
            //8.当前排卡牌可以击杀且击杀后能进行下一步击杀主力线单位(飞行单位)
            if (MainAttack != 0)
            {
                if (CombatManage.combatDataManage.cardList_other.TryGetValue(MainAttack + 5, out var other))
                {
                    if (other.cardData.cardProperty.Type3 == "2")
                    {
                        if (CombatManage.combatDataManage.cardList_self.TryGetValue(GetMainAttackOppo(), out var temp))
                        {
                            if (other.cardData.tiredState == 1 && other.cardData.Attack >= temp.cardData.Health)
                            {
                                SendFightRequest(other,temp);
                                waitForCallBack = true;
                                return true;
                            }
                        }
                        else
                        {
                            if (CombatManage.combatDataManage.cardList_self.TryGetValue(GetMainAttackOppo()+5, out var temp1))
                            {
                                if (other.cardData.tiredState == 1 && other.cardData.Attack >= temp1.cardData.Health)
                                {
                                    SendFightRequest(other,temp1);
                                    waitForCallBack = true;
                                    return true; 
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Needs an AI card m on MainAttack, which need not have tiredState 1. A subline card with
        /// tiredState 1 that IfCanAttack allows attacks the opponent facing MainAttack when m's
        /// Attack plus its own reaches that card's Health, e.g. 2 + 3 against Health 5. Failing
        /// that, the card on MainAttack + 5 is tested the same way.
        /// </summary>
        private bool Cmd_line1012()
        {
            //9.当前排卡牌可以击杀且与另一单位合力击杀主力线单位(地面单位合击)
            if(MainAttack != 0)
            {
                if(CombatManage.combatDataManage.cardList_other.TryGetValue(MainAttack, out var m) )
                {
                    foreach (int _i in MainAttack_subLine)
                    
                    {
                        if (CombatManage.combatDataManage.cardList_other.TryGetValue(_i, out var o)&&o.cardData.tiredState==1&&IfCanAttack(o)&& 
                            CombatManage.combatDataManage.cardList_self.TryGetValue(GetMainAttackOppo(), out var other)&&m.cardData.Attack + o.cardData.Attack >= other.cardData.Health)
                        {
                            SendFightRequest(o, other);
                            waitForCallBack = true;
                            return true;
                        }
                    }

                    if (CombatManage.combatDataManage.cardList_other.TryGetValue(MainAttack + 5, out var fly) &&
                        fly.cardData.tiredState == 1&&IfCanAttack(fly) && CombatManage.combatDataManage.cardList_self.TryGetValue(GetMainAttackOppo(),out var enemy))
                    {
                        if (m.cardData.Attack + fly.cardData.Attack >= enemy.cardData.Health)
                        {
                            SendFightRequest(fly,enemy);
                            waitForCallBack = true;
                            return true;
                        }
                    }
                }
                
            }

            return false;
        }

        /// <summary>
        /// Needs an opponent card facing MainAttack. A subline card with tiredState 1 that cannot
        /// reach that card's Health instead attacks the card facing its own column, if it can reach
        /// that one's Health. Example: subline 2 with Attack 3, main target Health 5, and Health 2
        /// on site 4 give an attack on site 4.
        /// </summary>
        private bool Cmd_line1013()
        {
            //10.当前排卡牌可以击杀且前排单位可以击杀(对面前排可以击杀的地面单位)
            if (MainAttack != 0)
            {
                foreach (int _i in MainAttack_subLine)
                {
                    if (CombatManage.combatDataManage.cardList_other.TryGetValue(_i, out var o) && o.cardData.tiredState == 1
                                && IfCanAttack(o) &&
                                CombatManage.combatDataManage.cardList_self.TryGetValue(GetMainAttackOppo(), out var other))
                    
                    {
                        if (o.cardData.Attack < other.cardData.Health &&CombatManage.combatDataManage.cardList_self.TryGetValue(GetOppoFrontPos(_i), out var es)&&o.cardData.Attack>=es.cardData.Health)
                        {
                            SendFightRequest(o, es);
                            waitForCallBack = true;
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Collects AI cards with tiredState 1 whose facing column is empty on both opponent sites.
        /// These are front cards on 1, 3 and 5, and Type3 "2" cards on 6, 8 and 10, each checked
        /// against the same column as the front site (8 uses 3). The highest Attack attacks the id
        /// FightStaticData.PlayerCard_self.ID instead of a field card.
        /// </summary>
        private bool Cmd_line1014()
        {
            if (MainAttack != 0)
            {
                List<CombatCardChild> CList = new List<CombatCardChild>();
                for (int i = 0; i < 3; i++)
                {
                    if (CombatManage.combatDataManage.cardList_other.TryGetValue(i * 2 + 1, out var o) &&
                        o.cardData.tiredState == 1 &&(!CombatManage.combatDataManage.cardList_self.TryGetValue(GetOppoFrontPos(i * 2 + 1), out var os))&&
                        (!CombatManage.combatDataManage.cardList_self.TryGetValue(GetOppoFrontPos(i * 2 + 1)+5, out var os1)) )
                    {
                            CList.Add(o);
                    }

                    if (CombatManage.combatDataManage.cardList_other.TryGetValue(i * 2 + 6, out var o1) &&
                        o1.cardData.tiredState == 1 &&o1.cardData.cardProperty.Type3=="2"&&
                        (!CombatManage.combatDataManage.cardList_self.TryGetValue(GetOppoFrontPos(i * 2 + 1), out var os2))&&
                        (!CombatManage.combatDataManage.cardList_self.TryGetValue(GetOppoFrontPos(i * 2 + 1)+5, out var os3)) )
                    {
                        CList.Add(o1);
                    }
                }

                // Sorts by Attack, highest first. List.Sort is unstable, so the order of equal
                // values is not fixed.
                CList.Sort((left, right) =>
                {
                    if (left.cardData.Attack>right.cardData.Attack)
                    {
                        return -1;
                    }
                    else if (left.cardData.Attack==right.cardData.Attack)
                    {
                        return 0;
                    }
                    else
                    {
                        return 1;
                    }
                });
                if (CList.Count>0)
                {
                    SendFightRequest(CList[0],FightStaticData.PlayerCard_self.ID);
                    waitForCallBack = true;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The AI card on MainAttack attacks when it has tiredState 1, with no Health test. The
        /// target is the opponent card facing MainAttack, or the card behind that site when the
        /// facing site is empty.
        /// </summary>
        private bool Cmd_line1015()
        {
            //11.击杀对面可攻击主力线单位(对面主力线单位)
            if (MainAttack != 0)
            {
                if (CombatManage.combatDataManage.cardList_self.TryGetValue(GetMainAttackOppo(), out var other) &&
                    CombatManage.combatDataManage.cardList_other.TryGetValue(MainAttack, out var as11))
                {
                    if (as11.cardData.tiredState == 1)
                    {
                        SendFightRequest(as11, other);
                        waitForCallBack = true;
                        return true;
                    }
                }
                else
                {
                    if (CombatManage.combatDataManage.cardList_self.TryGetValue(GetMainAttackOppo()+5, out var other1)&&CombatManage.combatDataManage.cardList_other.TryGetValue(MainAttack, out var as12))
                    {
                        if (as12.cardData.tiredState == 1)
                        {
                            SendFightRequest(as12, other1);
                            waitForCallBack = true;
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Works the two non-main columns. An AI front card with tiredState 1 first targets the
        /// opponent facing it, or the site behind when that is empty, then the cards facing its
        /// left and right neighbours. A Type3 "1" target must die and must not kill back (its
        /// Attack below the attacker's Health); a Type3 "2" target only needs to die.
        /// </summary>
        private bool Cmd_line1016()
        {
            //12.击杀对面前排在主力线外(可攻击到的)卡牌
            if (MainAttack != 0)
            {
                List<int> candidateLines = new List<int>() {1, 3, 5};
                candidateLines.Remove(MainAttack);
                foreach (int p in candidateLines)
                {
                    if (CombatManage.combatDataManage.cardList_other.TryGetValue(p, out var cof))
                    {
                        if (cof.cardData.tiredState == 1)
                        {
                            if (CombatManage.combatDataManage.cardList_self.TryGetValue(GetOppoFrontPos(p),
                                out var cse)) 
                            {
                                if (cse.cardData.cardProperty.Type3 == "1")
                                {
                                    if (cof.cardData.Attack >= cse.cardData.Health && cse.cardData.Attack<cof.cardData.Health)
                                    {
                                        SendFightRequest(cof, cse);
                                        waitForCallBack = true;
                                        return true;
                                    }
                                }
                                else if (cse.cardData.cardProperty.Type3 == "2")
                                {
                                    if (cof.cardData.Attack >= cse.cardData.Health)
                                    {
                                        SendFightRequest(cof, cse);
                                        waitForCallBack = true;
                                        return true;
                                    }
                                }
                            }
                            else if (CombatManage.combatDataManage.cardList_self.TryGetValue(GetOppoFrontPos(p)+5,
                                out var cse2))
                            {
                                if (cse2.cardData.cardProperty.Type3 == "1")
                                {
                                    if (cof.cardData.Attack >= cse2.cardData.Health && cse2.cardData.Attack<cof.cardData.Health)
                                    {
                                        SendFightRequest(cof, cse2);
                                        waitForCallBack = true;
                                        return true;
                                    }
                                }
                                else if (cse2.cardData.cardProperty.Type3 == "2")
                                {
                                    if (cof.cardData.Attack >= cse2.cardData.Health)
                                    {
                                        SendFightRequest(cof, cse2);
                                        waitForCallBack = true;
                                        return true;
                                    }
                                }
                            }
                            
                            // GetSelfLeft gives -1 at sites 1 and 6, and GetOppoFrontPos maps that
                            // to site 0.
                            if (CombatManage.combatDataManage.cardList_self.TryGetValue(GetOppoFrontPos(GetSelfLeft(p)),
                                out var cse1))
                            {
                                if (cse1.cardData.cardProperty.Type3 == "1")
                                {
                                    if (cof.cardData.Attack >= cse1.cardData.Health && cse1.cardData.Attack<cof.cardData.Health)
                                    {
                                        SendFightRequest(cof, cse1);
                                        waitForCallBack = true;
                                        return true;
                                    }
                                }
                                else if (cse1.cardData.cardProperty.Type3 == "2")
                                {
                                    if (cof.cardData.Attack >= cse1.cardData.Health)
                                    {
                                        SendFightRequest(cof, cse1);
                                        waitForCallBack = true;
                                        return true;
                                    }
                                }
                            }

                            if (CombatManage.combatDataManage.cardList_self.TryGetValue(GetOppoFrontPos(GetSelfRight(p)),
                                out var cse3))
                            {
                                if (cse3.cardData.cardProperty.Type3 == "1")
                                {
                                    if (cof.cardData.Attack >= cse3.cardData.Health && cse3.cardData.Attack<cof.cardData.Health)
                                    {
                                        SendFightRequest(cof, cse3);
                                        waitForCallBack = true;
                                        return true;
                                    }
                                }
                                else if (cse3.cardData.cardProperty.Type3 == "2")
                                {
                                    if (cof.cardData.Attack >= cse3.cardData.Health)
                                    {
                                        SendFightRequest(cof, cse3);
                                        waitForCallBack = true;
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                    // A Type3 "2" AI card behind the column, with tiredState 1, attacks the facing
                    // front card. When the target has troops, it is judged by the first troop's
                    // Health instead of the target's own Health.
                    if (CombatManage.combatDataManage.cardList_other.TryGetValue(p + 5, out var c) &&
                        c.cardData.tiredState == 1 && c.cardData.cardProperty.Type3 == "2")
                    {
                        if (CombatManage.combatDataManage.cardList_self.TryGetValue(GetOppoFrontPos(p),
                            out var cse))
                        {
                            if (cse.troopsList.Count>0)
                            {
                                if (cse.troopsList[0].cardData.Health<=c.cardData.Attack)
                                {
                                    SendFightRequest(c, cse);
                                    waitForCallBack = true;
                                    return true;
                                }
                            }
                            else
                            {
                                if (cse.cardData.Health<=c.cardData.Attack)
                                {
                                    SendFightRequest(c, cse);
                                    waitForCallBack = true;
                                    return true;  
                                }
                            }
                            // A facing front card ends this column whether or not it was attacked;
                            // the back site is tried only when the front is empty.
                            continue;
                        }
                        if (CombatManage.combatDataManage.cardList_self.TryGetValue(GetOppoFrontPos(p) + 5, out var cse1))
                        {
                            if (cse1.troopsList.Count>0)
                            {
                                if (cse1.troopsList[0].cardData.Health<=c.cardData.Attack)
                                {
                                    SendFightRequest(c, cse1);
                                    waitForCallBack = true;
                                    return true;
                                }
                            }
                            else
                            {
                                if (cse1.cardData.Health<=c.cardData.Attack)
                                {
                                    SendFightRequest(c, cse1);
                                    waitForCallBack = true;
                                    return true; 
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }
        
        /// <summary>
        /// For an AI front card on a non-main column with tiredState 1 whose Trait contains "1" or
        /// which IfGetSmashByEffect accepts. With both opponent sites of the facing column filled,
        /// it attacks the front only if Attack covers both Healths (6 against 2 + 4). With only the
        /// back or only the front filled, it attacks that card if Attack is strictly above its
        /// Health.
        /// </summary>
        private bool Cmd_line1017()
        {
            //13.用可以穿透的卡牌 攻击后排轻甲
            if (MainAttack != 0)
            {
                List<int> candidateLines = new List<int>() {1, 3, 5};
                candidateLines.Remove(MainAttack);
                foreach (int p in candidateLines)
                {
                    if (CombatManage.combatDataManage.cardList_other.TryGetValue(p, out var cof))
                    {
                        if (cof.cardData.tiredState == 1)
                        {
                            if (cof.cardData.cardProperty.Trait.Contains("1")||IfGetSmashByEffect(cof))
                            {
                                if(CombatManage.combatDataManage.cardList_self.TryGetValue(GetOppoFrontPos(p)+5,out var cof2))
                                {
                                    if (CombatManage.combatDataManage.cardList_self.TryGetValue(GetOppoFrontPos(p),
                                            out var cse2))
                                    {
                                        if (cof.cardData.Attack>=cse2.cardData.Health+cof2.cardData.Health)
                                        {
                                            SendFightRequest(cof,cse2);
                                            waitForCallBack = true;
                                            return true;
                                        }
                                    }
                                    else
                                    {
                                        if (cof2.cardData.Health < cof.cardData.Attack)
                                        {
                                            SendFightRequest(cof, cof2);
                                            waitForCallBack = true;
                                            return true;
                                        }
                                    }
                                }
                                else if (CombatManage.combatDataManage.cardList_self.TryGetValue(GetOppoFrontPos(p),
                                    out var cof1))
                                {
                                    if (cof1.cardData.Health < cof.cardData.Attack)
                                    {
                                        SendFightRequest(cof, cof1);
                                        waitForCallBack = true;
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// For a non-main column whose AI front card cof faces an opponent card cse. It looks for a
        /// helper with tiredState 1, allowed by IfCanAttack, whose Attack plus cof's reaches cse's
        /// Health. It tries the Type3 "2" card behind cof first, then Type3 "1" cards on cof's left
        /// and right sites. The helper attacks, and cof need not have tiredState 1.
        /// </summary>
        private bool Cmd_line1018()
        {
            //14.当前排主力线单位有辅助单位时 进行加攻击
            if (MainAttack != 0)
            {
                List<int> candidateLines = new List<int>() {1, 3, 5};
                candidateLines.Remove(MainAttack);
                foreach (int p in candidateLines)
                {
                    if (CombatManage.combatDataManage.cardList_other.TryGetValue(p, out var cof))
                    {
                        if (CombatManage.combatDataManage.cardList_self.TryGetValue(GetOppoFrontPos(p), out var cse))
                        {
                            if (CombatManage.combatDataManage.cardList_other.TryGetValue(p+5,out var cofc) 
                                &&cofc.cardData.tiredState==1&&cofc.cardData.cardProperty.Type3=="2"&&(cofc.cardData.Attack+cof.cardData.Attack>= cse.cardData.Health&&(IfCanAttack(cofc))))
                            {
                                SendFightRequest(cofc, cse);
                                waitForCallBack = true;
                                return true;
                            }
                            else if (CombatManage.combatDataManage.cardList_other.TryGetValue(GetSelfLeft(p),out var cofc1) 
                                &&cofc1.cardData.tiredState==1&&cofc1.cardData.cardProperty.Type3=="1"&&(cofc1.cardData.Attack+cof.cardData.Attack>= cse.cardData.Health&&(IfCanAttack(cofc1))))
                            {
                                SendFightRequest(cofc1, cse);
                                waitForCallBack = true;
                                return true;
                            }
                            else if (CombatManage.combatDataManage.cardList_other.TryGetValue(GetSelfRight(p),out var cofc2) 
                                &&cofc2.cardData.tiredState==1&&cofc2.cardData.cardProperty.Type3=="1"&&(cofc2.cardData.Attack+cof.cardData.Attack>= cse.cardData.Health&&(IfCanAttack(cofc2))))
                            {
                                SendFightRequest(cofc2, cse);
                                waitForCallBack = true;
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Any AI card off the main column with tiredState 1 attacks the first of three opponent
        /// cards it can finish (Attack at least Health) and IfCanAttack allows: the card facing its
        /// column, then those facing its left and right neighbour sites. It walks a copy of
        /// cardList_other.
        /// </summary>
        private bool Cmd_line1019()
        {
            //15.击杀对方后排卡牌(距离主力线条线)
            if (MainAttack != 0)
            {
                Dictionary<int, CombatCardChild> _other = new Dictionary<int, CombatCardChild>(CombatManage.combatDataManage.cardList_other);
                foreach ( KeyValuePair<int, CombatCardChild> cof in _other)
                {
                    if (cof.Key == MainAttack || cof.Key == MainAttack + 5)
                    {
                        continue;
                    }
                    else
                    {
                        if (cof.Value.cardData.tiredState == 1)
                        {
                            if (CombatManage.combatDataManage.cardList_self.TryGetValue(GetOppoFrontPos(cof.Key),
                                out var cse))
                            {
                                if (cof.Value.cardData.Attack >= cse.cardData.Health&& ((IfCanAttack(cof.Value))))
                                {
                                    SendFightRequest(cof.Value, cse);
                                    waitForCallBack = true;
                                    return true;
                                }
                            }
                            if (CombatManage.combatDataManage.cardList_self.TryGetValue(GetOppoFrontPos(GetSelfLeft(cof.Key)),
                                out var cse1))
                            {
                                if (cof.Value.cardData.Attack >= cse1.cardData.Health&& ((IfCanAttack(cof.Value))))
                                {
                                    SendFightRequest(cof.Value, cse1);
                                    waitForCallBack = true;
                                    return true;
                                }
                            }

                            if (CombatManage.combatDataManage.cardList_self.TryGetValue(GetOppoFrontPos(GetSelfRight(cof.Key)),
                                out var cse2))
                            {
                                if (cof.Value.cardData.Attack >= cse2.cardData.Health&& ((IfCanAttack(cof.Value))))
                                {
                                    SendFightRequest(cof.Value, cse2);
                                    waitForCallBack = true;
                                    return true;
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Last attack option for AI cards off the main column, with no tiredState or kill test. A
        /// card with armour attacks a target whose Attack does not exceed the armour (Attack 2
        /// against armour 2 qualifies). Without armour it attacks unless both cards are Type3 "1".
        /// The facing target comes first, then those facing the neighbours; only the facing one
        /// also requires IfCanAttack.
        /// </summary>
        private bool Cmd_line1020()
        {
            //16.无法击杀对方卡牌(对方卡牌)
            if (MainAttack != 0)
            {
                Dictionary<int, CombatCardChild> _other = new Dictionary<int, CombatCardChild>(CombatManage.combatDataManage.cardList_other);
                foreach ( KeyValuePair<int, CombatCardChild> cof in _other)
                {
                    if (cof.Key == MainAttack || cof.Key == MainAttack + 5)
                    {
                        continue;
                    }
                    else
                    {

                        if (CombatManage.combatDataManage.cardList_self.TryGetValue(GetOppoFrontPos(cof.Key),
                            out var cse))
                        {
                            if (IfGetArmor(cof.Value,out var num))
                            {
                                if (cse.cardData.Attack <= num&& ((IfCanAttack(cof.Value))))
                                {
                                    SendFightRequest(cof.Value, cse);
                                    waitForCallBack = true;
                                    return true;
                                }  
                            }
                            else
                            {
                                if ((cse.cardData.cardProperty.Type3 != "1" || cof.Value.cardData.cardProperty.Type3 != "1")&& ((IfCanAttack(cof.Value))))
                                {
                                    SendFightRequest(cof.Value, cse);
                                    waitForCallBack = true;
                                    return true;
                                }
                            }
                        }

                        if (CombatManage.combatDataManage.cardList_self.TryGetValue(GetOppoFrontPos(GetSelfLeft(cof.Key)),
                            out var cse1))
                        {
                            if (IfGetArmor(cof.Value,out var num1))
                            {
                                if (cse1.cardData.Attack <= num1)
                                {
                                    SendFightRequest(cof.Value, cse1);
                                    waitForCallBack = true;
                                    return true;
                                }  
                            }
                            else
                            {
                                if ((cse1.cardData.cardProperty.Type3 != "1" || cof.Value.cardData.cardProperty.Type3 != "1") )
                                {
                                    SendFightRequest(cof.Value, cse1);
                                    waitForCallBack = true;
                                    return true;
                                }
                            }
                        }

                        if (CombatManage.combatDataManage.cardList_self.TryGetValue(GetOppoFrontPos(GetSelfRight(cof.Key)),
                            out var cse2))
                        {
                            if (IfGetArmor(cof.Value,out var num2))
                            {
                                if (cse2.cardData.Attack <= num2)
                                {
                                    SendFightRequest(cof.Value, cse2);
                                    waitForCallBack = true;
                                    return true; 
                                }  
                            }
                            else
                            {
                                if ((cse2.cardData.cardProperty.Type3 != "1" || cof.Value.cardData.cardProperty.Type3 != "1"))
                                {
                                    SendFightRequest(cof.Value, cse2);
                                    waitForCallBack = true;
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Sends a TiredCard request for the first AI card with tiredState 1, in dictionary
        /// enumeration order.
        /// </summary>
        private bool Cmd_line1021()
        {
            //疲劳单位
            if (MainAttack != 0)
            {
                Dictionary<int, CombatCardChild> _other = new Dictionary<int, CombatCardChild>(CombatManage.combatDataManage.cardList_other);
                foreach (KeyValuePair<int, CombatCardChild> cardData in _other)
                {
                    if (cardData.Value.cardData.tiredState == 1)
                    {
                        TiredCardRequest _req = new TiredCardRequest()
                        {
                            Cid = cardData.Value.cardData.ID
                        };
                        AddAiMessage(_req, ServiceEnum.TiredCardHandler.ToString());
                        waitForCallBack = true;
                        return true;
                    }
                }

                FightDebug.AiLog("未找到能疲劳的卡牌");
            }

            return false;
        }

        /// <summary>
        /// Tries the chance entries of _2 in order. A roll below the level chance picks a random
        /// card name, looked up in hand, then deck. The card is refused for missing tech, cost
        /// above the AI's cost, the same Type2 "3" or "4" card already on board, or a row mismatch.
        /// An accepted card returns true with a queued request and waitForCallBack set. If
        /// GetCidInHand cannot supply it, the method returns false at once; an unsupported service
        /// moves on to the next entry.
        /// </summary>
        private bool UseCard(ai_2 _2, int site ,bool needFindService, ServiceEnum serviceEnum = ServiceEnum.CardEnterHandler )
        {
            if (AiConfigData.ai_2C2CDic.TryGetValue(_2.Id, out var list))
            {
                foreach (var _ in list)
                {
                    // Example: Chance_extreme 40 at level 3 passes for rolls 0 to 39.
                    if (UnityEngine.Random.Range(0, 100) <
                        GetChanceBylevel(_))
                    {
                        string chooseString = null;

                        // With several names each is equally likely. An entry with no names picks
                        // nothing, and the loop moves on.
                        if (_.Card.Count > 1)
                        {
                            chooseString = _.Card[UnityEngine.Random.Range(0, _.Card.Count)];
                        }
                        else if (_.Card.Count == 1)
                        {
                            chooseString = _.Card[0];
                        }
                        if (chooseString!=null)
                        {
                            FightDebug.AiLog("选择到卡片 +++++++++" + chooseString+"于位置++++++++++"+site);
                            bool OpenUseCard = false;
                            CardData cardData = GetTempCard(chooseString);
                            if (cardData != null)
                            {
                                if (!CheckTech(cardData.tech,CombatEum.PlayerType.other))
                                {
                                    OpenUseCard = true;
                                }
                                // Example: a card costing 4 is refused when the AI has 3 left.
                                if (cardData.cardProperty.Cost>
                                    FightStaticData.GetNewFightUser(CombatEum.PlayerType.other).FightUserBase.Cost)
                                {
                                    OpenUseCard = true;
                                }

                                if (HaveHeroOnStage(cardData))
                                {
                                    OpenUseCard = true;
                                }
                            }
                            else
                            {
                                OpenUseCard = true;
                            }
                            if (!OpenUseCard)
                            {
                                // Row rule for ordinary cards: Type3 "1" only on sites 1 to 5,
                                // Type3 "2" only on 6 to 10. Card_choose_type 3 lifts it.
                                if (!special_Cards.Contains(cardData.Name))
                                {
                                    //判断卡牌类型
                                    if (_2.Card_choose_type!=3)
                                    {
                                        if (cardData.cardProperty.Type3 == "1")
                                        {
                                            if (site > 5)
                                            {
                                                OpenUseCard = true;
                                            }
                                        }
                                        else if (cardData.cardProperty.Type3 == "2")
                                        {
                                            if (site < 6)
                                            {
                                                OpenUseCard = true;
                                            }
                                        }  
                                    }
                                    
                                }
                                else
                                {
                                    if (site<6 )
                                    {
                                        if (_2.Card_choose_type != 3)
                                        {
                                            OpenUseCard = true; 
                                        }
                                    }
                                }
                            }

                            if (!OpenUseCard)
                            {
                                if (needFindService)
                                {
                                    if (cardData != null)
                                    {
                                        FightDebug.AiLog(chooseString + "允许进场");
                                        // An occupied site that allows neither join kind yields
                                        // PreLinkHandler. That reaches the default branch and
                                        // moves on to the next chance entry.
                                        ServiceEnum serviceEnum1 = GetServiceNameByOperate(cardData, site);
                                        string sEnumStr = serviceEnum1.ToString();
                                        switch (sEnumStr)
                                        {
                                            case "CardEnterHandler":

                                                // GetCidInHand may queue a deck-to-hand swap first.
                                                // The enter request is queued after it and only sent
                                                // once the swap's response releases syncLock.
                                                if (GetCidInHand(chooseString, out string r))
                                                {
                                                    CardEnterRequest _req = new CardEnterRequest()
                                                    {
                                                        Site = CardDataTool.SetFightSite(site,CombatEum.PlayerType.other) ,
                                                        Cid = r
                                                    };
                                                    AddAiMessage(_req, "CardEnterHandler");
                                                    waitForCallBack = true;
                                                    return true;
                                                }
                                                break;
                                            case "JoinArmyHandler":
                                                if (GetCidInHand(chooseString, out string r1))
                                                {
                                                    JoinArmyRequest _req = new JoinArmyRequest()
                                                    {
                                                        Cid = r1,
                                                        TargetSite = CardDataTool.SetFightSite(site, CombatEum.PlayerType.other),
                                                        Assembly = 6
                                                    };

                                                    // The target's current troop ids are sent along with
                                                    // the join.
                                                    if (CombatManage.combatDataManage.cardList_other.TryGetValue(site,out var plpos))
                                                    {
                                                        // ReSharper disable once InconsistentNaming
                                                        _req.ArmyCids.AddRange(plpos.GetTroopsList(-1,r1));
                                                    }
                                                    
                                                    AddAiMessage(_req, "JoinArmyHandler");
                                                    waitForCallBack = true;
                                                    return true;
                                                }
                                                break;
                                            case "PassiveJoinArmyHandler":
                                                if (GetCidInHand(chooseString, out string r2))
                                                {
                                                    PassiveJoinArmyRequest _req = new PassiveJoinArmyRequest()
                                                    {
                                                        Cid = r2,
                                                        TargetSite = CardDataTool.SetFightSite(site, CombatEum.PlayerType.other),
                                                        JoinArmyType = 2
                                                    };
                                                    
                                                    if (CombatManage.combatDataManage.cardList_other.TryGetValue(site,out var plpos))
                                                    {
                                                        _req.ArmyCids.Add(plpos.cardData.ID);
                                                    }
                                                    
                                                    AddAiMessage(_req,"PassiveJoinArmyHandler");
                                                    waitForCallBack = true;
                                                    return true; 
                                                }
                                                break;
                                            default:
                                                FightDebug.AiLog(serviceEnum1 + "++++++++++阶段没有合适的卡牌入场序列");
                                                continue;
                                        }
                                        return false;
                                    }
                                }
                                else
                                {
                                    if (cardData!=null)
                                    {
                                        FightDebug.AiLog(chooseString + "允许进场");
                                        string sEnumStr = serviceEnum.ToString();
                                        switch (sEnumStr)
                                        {
                                            case "CardEnterHandler":
                                                if (GetCidInHand(chooseString, out string r))
                                                {
                                                    CardEnterRequest _req = new CardEnterRequest()
                                                    {
                                                        Site = CardDataTool.SetFightSite(site, CombatEum.PlayerType.other),
                                                        Cid = r
                                                    };
                                                    AddAiMessage(_req, "CardEnterHandler");
                                                    waitForCallBack = true;
                                                    // Only this fixed-service path charges tempCost.
                                                    tempCost -= cardData.cost;
                                                    return true;
                                                }
                                                break;
                                            case "JoinArmyHandler":
                                                if (GetCidInHand(chooseString, out string r1))
                                                {
                                                    JoinArmyRequest _req = new JoinArmyRequest()
                                                    {
                                                        Cid = r1,
                                                        TargetSite = CardDataTool.SetFightSite(site, CombatEum.PlayerType.other),
                                                        Assembly = 6
                                                    };
                                                    
                                                    if (CombatManage.combatDataManage.cardList_other.TryGetValue(site,out var plpos))
                                                    {
                                                        // ReSharper disable once InconsistentNaming
                                                        _req.ArmyCids.AddRange(plpos.GetTroopsList(-1,r1));
                                                    }
                                                    
                                                    AddAiMessage(_req, "JoinArmyHandler");
                                                    waitForCallBack = true;
                                                    tempCost -= cardData.cost;
                                                    return true;
                                                }
                                                break;
                                            case "PassiveJoinArmyHandler":
                                                if (GetCidInHand(chooseString, out string r2))
                                                {
                                                    PassiveJoinArmyRequest _req = new PassiveJoinArmyRequest()
                                                    {
                                                        Cid = r2,
                                                        TargetSite = CardDataTool.SetFightSite(site, CombatEum.PlayerType.other),
                                                        JoinArmyType = 2
                                                    };
                                                    
                                                    if (CombatManage.combatDataManage.cardList_other.TryGetValue(site,out var plpos))
                                                    {
                                                        _req.ArmyCids.Add(plpos.cardData.ID);
                                                    }
                                                    
                                                    AddAiMessage(_req,"PassiveJoinArmyHandler");
                                                    waitForCallBack = true;
                                                    tempCost -= cardData.cost;
                                                    return true; 
                                                }
                                                break;
                                            default:
                                                continue;
                                        }
                                        return false;
                                    }
                                }
                            }

                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Plays a card that GetCardFromList has already chosen, with a fixed service; Cmd_line1004
        /// uses it. It refuses a card costing more than the AI's cost. When the card is in hand or
        /// deck, it also checks for missing tech or a duplicate on board. A card in neither skips
        /// those checks and then fails in GetCidInHand.
        /// </summary>
        private bool UseCard(CardProperty cardProperty, int site ,ServiceEnum serviceEnum)
        {
                if (cardProperty.Cost > FightStaticData.GetNewFightUser(CombatEum.PlayerType.other).FightUserBase.Cost)
                {   
                    return false;
                }
                CardData cardData = GetTempCard(cardProperty.Name);
                if (cardData != null)
                {
                    if (!CheckTech(cardData.tech,CombatEum.PlayerType.other))
                    {
                        return false;
                    }

                    if (HaveHeroOnStage(cardData))
                    {
                        return false;
                    }
                }
                string sEnumStr = serviceEnum.ToString();
                switch (sEnumStr)
                {
                    case "CardEnterHandler":
                        if (GetCidInHand(cardProperty.Name, out string r))
                        {
                            CardEnterRequest _req = new CardEnterRequest()
                            {
                                Site = CardDataTool.SetFightSite(site,CombatEum.PlayerType.other) ,
                                Cid = r
                            };
                            AddAiMessage(_req, "CardEnterHandler");
                            waitForCallBack = true;
                            return true;
                        }
                        break;
                    case "JoinArmyHandler":
                        if (GetCidInHand(cardProperty.Name, out string r1))
                        {
                            JoinArmyRequest _req = new JoinArmyRequest()
                            {
                                Cid = r1,
                                TargetSite = CardDataTool.SetFightSite(site, CombatEum.PlayerType.other),
                                Assembly = 6
                            };
                            AddAiMessage(_req, "JoinArmyHandler");
                            waitForCallBack = true;
                            return true;
                        }
                        break;
                    case "PassiveJoinArmyHandler":
                        if (GetCidInHand(cardProperty.Name, out string r2))
                        {
                            PassiveJoinArmyRequest _req = new PassiveJoinArmyRequest()
                            {
                                Cid = r2,
                                TargetSite = CardDataTool.SetFightSite(site, CombatEum.PlayerType.other),
                                JoinArmyType = 2
                            };
                            
                            if (CombatManage.combatDataManage.cardList_other.TryGetValue(site,out var plpos))
                            {
                                _req.ArmyCids.Add(plpos.cardData.ID);
                            }
                            
                            AddAiMessage(_req,"PassiveJoinArmyHandler");
                            waitForCallBack = true;
                            return true; 
                        }
                        break;
                    default:
                        break;
                }
                
            
            return false;
        }

        public bool DemonSpecial()
        {
            return false;
        }
        /// <summary>
        /// Logs both boards and queues a PointTrigger request from attacker id to target id.
        /// Callers set waitForCallBack themselves.
        /// </summary>
        public void SendFightRequest(CombatCardChild combatCard, CombatCardChild enemyCard)
        {
            FightDebug.AiLog("进攻 卡ID "+combatCard.cardData.cID+" 所在位置:"+combatCard.cardData.fightSite
                             +" 疲劳状态:"+combatCard.cardData.tiredState);
            FightDebug.AiLog("被进攻 卡ID "+enemyCard.cardData.cID+" 所在位置:"+enemyCard.cardData.fightSite
                             +" 疲劳状态:"+enemyCard.cardData.tiredState);
            
            foreach (KeyValuePair<int, CombatCardChild> _other in CombatManage.combatDataManage.cardList_other)
            {
                FightDebug.AiLog("AI方卡牌："+_other.Value.cardData.Name+" 于位置"+_other.Key+" 疲劳状态"+_other.Value.cardData.tiredState+"cardData内位置"+_other.Value.cardData.fightSite);
            }
            foreach (KeyValuePair<int, CombatCardChild> _other in CombatManage.combatDataManage.cardList_self)
            {
                FightDebug.AiLog("玩家方卡牌："+_other.Value.cardData.Name+" 于位置"+_other.Key+" 疲劳状态"+_other.Value.cardData.tiredState+"cardData内位置"+_other.Value.cardData.fightSite);
            }
            PointTriggerRequest _req = new PointTriggerRequest()
            {
                Cid = combatCard.cardData.ID,
                Tcid = enemyCard.cardData.ID
            };
            AddAiMessage(_req, ServiceEnum.PointTriggerHandler.ToString());
        }

        /// <summary>
        /// Same request with a raw target id; Cmd_line1014 uses it.
        /// </summary>
        public void SendFightRequest(CombatCardChild combatCard, string enemyId)
        {
            PointTriggerRequest _req = new PointTriggerRequest()
            {
                Cid = combatCard.cardData.ID,
                Tcid = enemyId
            };
            AddAiMessage(_req, ServiceEnum.PointTriggerHandler.ToString());
        }
        
        /// <summary>
        /// Reactivates the AI object if it was disabled, so its update listener keeps pumping the
        /// queue.
        /// </summary>
        private void ActiveSelf()
        {
            if (obj!=null)
            {
                if (!obj.activeSelf)
                {
                    obj.SetActive(true);
                }
            }
        }

        /// <summary>
        /// True when the card stands in its own row, judged by cardData.fightSite: Type3 "1" on
        /// sites 1 to 5, or Type3 "2" on 6 to 10.
        /// </summary>
        private bool IfCanAttack(CombatCardChild combatCard)
        {
            if (combatCard.cardData.fightSite<6&& combatCard.cardData.cardProperty.Type3=="1")
            {
                return true;
            }

            if (combatCard.cardData.fightSite>5 && combatCard.cardData.cardProperty.Type3=="2")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Left neighbour within a row, -1 at the row starts 1 and 6. Example: 7 gives 6, 6 gives
        /// -1.
        /// </summary>
        private int GetSelfLeft(int pos)
        {
            if (pos==1 || pos==6)
            {
                return -1;
            }
            return pos - 1;
        }

        /// <summary>
        /// Right neighbour within a row, -1 at the row ends 5 and 10.
        /// </summary>
        private int GetSelfRight(int pos)
        {
            if (pos==5 || pos==10)
            {
                return -1;
            }
            return pos + 1;
        }

        /// <summary>
        /// True when any status on the card comes from an add_status activation whose
        /// TargetParameter splits into exactly two comma fields, the first being "1".
        /// </summary>
        private bool IfGetSmashByEffect(CombatCardChild combatCard)
        {
            foreach (CardStatusShow state in combatCard.list_StateShow)
            {
                TargetActivation tarActi = GameStaticData.GetTargetActivation(state.Aid);
                if (tarActi.TargetActivation_.Equals("add_status"))
                {
                    List<string> strings = new List<string>(tarActi.TargetParameter.Split(','));
                    if (strings.Count==2)
                    {
                        if (strings[0].Equals("1"))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }
        
        /// <summary>
        /// Armour from Trait "4" with TraitNum. Otherwise it comes from the first add_status
        /// activation with three comma fields whose first is "4", reading the third, e.g. "4,1,3"
        /// gives 3. int.Parse throws on a non-numeric value.
        /// </summary>
        private bool IfGetArmor(CombatCardChild combatCard,out int armorNum)
        {
            if (combatCard.cardData.cardProperty.Trait=="4")
            {
                armorNum = int.Parse(combatCard.cardData.cardProperty.TraitNum);
                return true;
            }
            foreach (CardStatusShow state in combatCard.list_StateShow)
            {
                TargetActivation tarActi = GameStaticData.GetTargetActivation(state.Aid);
                if (tarActi.TargetActivation_.Equals("add_status"))
                {
                    List<string> strings = new List<string>(tarActi.TargetParameter.Split(','));
                    if (strings.Count==3)
                    {
                        if (strings[0].Equals("4"))
                        {
                            armorNum = int.Parse(strings[2]);
                            return true;
                        }
                    }
                }
            }

            armorNum = 0;
            return false;
        }

        /// <summary>
        /// Same chance walk as UseCard, but it returns the CardProperty of the first picked name
        /// GameStaticData knows. It does not check hand, cost or tech.
        /// </summary>
        private CardProperty GetCardFromList(ai_1 a)
        {
            if (AiConfigData.ai_2C2CDic.TryGetValue(GetByFeatureAndOperate(CardGroupFeature, a.Operate).Id,
                out var list))
            {
                foreach (ai_2Card2Chance ai_2 in list)
                {
                    if (UnityEngine.Random.Range(0, 100) < GetChanceBylevel(ai_2))
                    {
                        String chooseString = null;

                        if (ai_2.Card.Count > 1)
                        {
                            chooseString = ai_2.Card[UnityEngine.Random.Range(0, ai_2.Card.Count)];
                        }
                        else if (ai_2.Card.Count == 1)
                        {
                            chooseString = ai_2.Card[0];
                        }
                        if (chooseString!=null)
                        {
                            CardProperty cardProperty = GameStaticData.GetCardProperty_Name(chooseString);
                            if (cardProperty!=null)
                            {
                                return cardProperty;
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns a copy of the first ai_2 whose Feature, parsed as int, equals feature and whose
        /// Card_choose_type equals operate. The copy carries only Id, Card_choose, Card_choose_type
        /// and Feature. Returns null when none matches.
        /// </summary>
        private ai_2 GetByFeatureAndOperate(int feature,int operate)
        {
            foreach (ai_2 ai_2 in AiConfigData.ai_2List)
            {
                if (int.Parse(ai_2.Feature)==feature && ai_2.Card_choose_type ==operate)
                {
                    return new ai_2()
                    {
                        Id = ai_2.Id,
                        Card_choose = ai_2.Card_choose,
                        Card_choose_type = ai_2.Card_choose_type,
                        Feature = ai_2.Feature
                    };
                }
            }

            return null;
        }

        private CardData GetCardDataFromList(List<CardData> cardDatas,string cid)
        {
            foreach (CardData cardData in cardDatas)
            {
                if (cardData.ID==cid)
                {
                    return cardData;
                }
            }
            return null;
        }

        /// <summary>
        /// Any level other than 1 to 3 gives 0, and no roll of 0 to 99 is below 0.
        /// </summary>
        private int GetChanceBylevel(ai_2Card2Chance ai_2Card2)
        {
            switch (level)
            {
                case 1: return ai_2Card2.Chance_easy;
                case 2: return ai_2Card2.Chance_hard;
                case 3: return ai_2Card2.Chance_extreme;

                default: return 0;
            }
        }
        
        /// <summary>
        /// Finds a card id to play by name, and a hand match is returned directly. Otherwise a deck
        /// match is brought in by queuing a MoveGroupToHand swap with the first hand card, and the
        /// deck card's id is returned before the swap is answered. An empty hand or no match gives
        /// false with cid null.
        /// </summary>
        private bool GetCidInHand(string cname,out string cid)
        {
            if (cname!=null)
            {
                CardData handCard =null;
                CardData deckCard=null;

                foreach (CardData cardData in MHc)
                {
                    if (cardData.Name==cname)
                    {
                        handCard = cardData;
                        break;
                    }
                }

                if(handCard!=null)
                {
                    cid = handCard.ID;
                    return true;
                }
                foreach (CardData cardData in MCg)
                {
                    if (cardData.Name==cname)
                    {
                        deckCard = cardData;
                        break;
                    }
                }

                // Only the first hand card is offered in exchange; with an empty hand no swap is
                // attempted.
                if(deckCard!=null && MHc.Count > 0)
                {
                    var handCardName = new string(MHc[0].Name.ToCharArray());
                    FightDebug.AiLog("换牌ID"+ MHc[0].ID+"        换牌名称"+cname);
                    FightDebug.AiLog("换牌ID"+ deckCard.ID +"        换牌名称"+handCardName);
                    MoveGroupToHandRequest _req = new MoveGroupToHandRequest()
                    {
                        HandCid = MHc[0].ID,
                        GroupCid = deckCard.ID
                    };
                    AddAiMessage(_req, ServiceEnum.MoveGroupToHandHandler.ToString());
                    FightDebug.AiLog("换牌 从手牌ID:"+_req.HandCid+"的卡换成 卡组中ID:"+_req.GroupCid+"的卡");
                    cid = _req.GroupCid;
                    return true;
                }
            }
            
            cid = null;
            return false;
        }

        /// <summary>
        /// First card named cname in hand, then in deck; null if neither has one.
        /// </summary>
        private CardData GetTempCard(string cname)
        {
            foreach (CardData cardData in MHc)
            {
                if (cardData.Name == cname)
                {
                    return cardData;
                }
            }
            
            foreach (CardData cardData in MCg)
            {
                if (cardData.Name==cname)
                {
                    return cardData;
                }
            }

            return null;
        }
        
        /// <summary>
        /// Chooses how a card reaches site; an empty site gives CardEnterHandler. On an occupied
        /// site, a Type1 "1" card of the occupant's Type3 gets PassiveJoinArmy when the occupant is
        /// Type2 "1" and the card is Type2 "3" with nonzero Forces. It gets JoinArmy when the
        /// occupant is Type2 "3" with nonzero Forces and free troop slots and the card is Type2
        /// "1". Anything else returns PreLinkHandler, which UseCard treats as no service.
        /// </summary>
        private ServiceEnum GetServiceNameByOperate(CardData card,int site)
            {
                if (CombatManage.combatDataManage.cardList_other.TryGetValue(site, out CombatCardChild target))
                {
                    if (card.cardProperty.Type1=="1")
                    {
                        if (target.cardData.cardProperty.Type2=="1")
                        {
                            if (card.cardProperty.Type2=="3"&& card.cardProperty.Forces!=0)
                            {
                                if (card.cardProperty.Type3==target.cardData.cardProperty.Type3)
                                {
                                    return ServiceEnum.PassiveJoinArmyHandler;
                                }
                            }
                        }
                        else
                        {
                            if (target.cardData.cardProperty.Type2=="3"&&target.cardData.cardProperty.Forces!=0)
                            {
                                if (target.cardData.cardProperty.Type3==card.cardProperty.Type3)
                                {
                                    if (target.troopsList.Count<target.cardData.cardProperty.Forces)
                                    {
                                        if (card.cardProperty.Type2 =="1")
                                        {
                                            return ServiceEnum.JoinArmyHandler;
                                        }

                                    }
                                }

                            }

                        }

                    }
                    return ServiceEnum.PreLinkHandler;
                }
                return ServiceEnum.CardEnterHandler;
            }

        /// <summary>
        /// Opponent site facing MainAttack: 1 faces 5, 3 faces 3, 5 faces 1; 0 when unset.
        /// </summary>
        private int GetMainAttackOppo()
        {
            switch (MainAttack)
            {
                case 1: return 5;
                case 3: return 3;
                case 5: return 1;
                default: return 0;
            }
        }

        /// <summary>
        /// Opponent front site facing any AI site. Back sites fold onto their front column, which
        /// is then mirrored as 6 minus column. Example: 8 becomes 3 and faces 3; 7 becomes 2 and
        /// faces 4. Values outside 1 to 10, such as -1 from GetSelfLeft, give 0.
        /// </summary>
        private int GetOppoFrontPos(int oPos)
        {
            if (oPos>5)
            {
                oPos = oPos - 5;
            }
            switch (oPos)
            {
                case 1: return 5;
                case 2: return 4;
                case 3: return 3;
                case 4: return 2;
                case 5: return 1;
                default: return 0;
            }
        }
        
        
        /// <summary>
        /// True when every '|' separated token of techstr appears in the player's techStr. Each
        /// token consumes one occurrence, so repeated requirements need repeated techs. Example:
        /// requiring "O|O" while holding "O|E" fails on the second O.
        /// </summary>
        public bool CheckTech(string techstr, CombatEum.PlayerType playerType)
        {
            List<string> strings = new List<string>();
            List<string> tempStrings = new List<string>();
            
            tempStrings.AddRange(techstr.Split('|'));

            if (playerType == CombatEum.PlayerType.other)
            {
                strings.AddRange(CombatManage.handCardManage_other.techStr.Split('|'));
            }
            if (playerType== CombatEum.PlayerType.self)
            {
                strings.AddRange(CombatManage.handCardManage_self.techStr.Split('|'));}

            foreach (string temp in tempStrings)
            {
                if (strings.Contains(temp))
                {
                    if (!strings.Remove(temp))
                    {
                        return false;
                    }
                    continue;
                }

                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Maps a combat step to its Cmd_line method. Steps without a case return false, so
        /// GetWarStage tries the next phase.
        /// </summary>
        private bool CombatLineReflection(CombatEnum combatEnum)
         {
             switch (combatEnum)
             {
                 case CombatEnum.Cmd_line1010: return Cmd_line1010();
                 case CombatEnum.Cmd_line1011: return Cmd_line1011();
                 case CombatEnum.Cmd_line1012: return Cmd_line1012();
                 case CombatEnum.Cmd_line1013: return Cmd_line1013();
                 case CombatEnum.Cmd_line1014: return Cmd_line1014();
                 case CombatEnum.Cmd_line1015: return Cmd_line1015();
                 case CombatEnum.Cmd_line1016: return Cmd_line1016();
                 case CombatEnum.Cmd_line1017: return Cmd_line1017();
                 case CombatEnum.Cmd_line1018: return Cmd_line1018();
                 case CombatEnum.Cmd_line1019: return Cmd_line1019();
                 case CombatEnum.Cmd_line1020: return Cmd_line1020();
                 case CombatEnum.Cmd_line1021: return Cmd_line1021();

                 default: return false;
             }
         }
         
        /// <summary>
        /// For Type2 "3" or "4" cards, true when a card with the same name is already on the AI's
        /// board, which blocks a second copy.
        /// </summary>
        private bool HaveHeroOnStage(CardData cardData)
        {
            if (cardData.cardProperty.Type2=="3" || cardData.cardProperty.Type2=="4")
            {
                foreach (var _cardChild in CombatManage.combatDataManage.cardList_other)
                {
                    if (_cardChild.Value.cardData.cardProperty.Name==cardData.cardProperty.Name)
                    {
                        return true;
                    }
                }
            }
            return false;


        }
        
        /// <summary>
        /// Null restarts at 1001; any other step advances to the next enum value.
        /// </summary>
        private ActionEnum MoveNext(ActionEnum actionEnum)
        {
            if (ActionEnum.Cmd_lineNull==actionEnum)
            {
                return ActionEnum.Cmd_line1001;
            }
            return (ActionEnum)(actionEnum+1);
        }

        /// <summary>
        /// Dispatches deployment steps 1001 to 1009; other steps return false.
        /// </summary>
        private bool MovementLineReflection(ActionEnum actionEnum,ai_1 a)
        {
            switch (actionEnum)
            {
                case ActionEnum.Cmd_line1001: return Cmd_line1001(a);
                case ActionEnum.Cmd_line1002: return Cmd_line1002(a);
                case ActionEnum.Cmd_line1003: return Cmd_line1003(a);
                case ActionEnum.Cmd_line1004: return Cmd_line1004(a);
                case ActionEnum.Cmd_line1005: return Cmd_line1005(a);
                case ActionEnum.Cmd_line1006: return Cmd_line1006(a);
                case ActionEnum.Cmd_line1007: return Cmd_line1007(a);
                case ActionEnum.Cmd_line1008: return Cmd_line1008(a);
                case ActionEnum.Cmd_line1009: return Cmd_line1009(a);
                default: return false;
            }
        }

        /// <summary>
        /// Config entry whose Phase, prefixed with Cmd_line, equals the step's name. Null if the
        /// level lists no such phase, and GetMoveMent1 then skips the step.
        /// </summary>
        private ai_3Phase2Chance Get3Phase2ChanceFromList(List<ai_3Phase2Chance> ai_3Phase2s, ActionEnum action)
        {
            foreach (ai_3Phase2Chance _3Phase2Chance in ai_3Phase2s)
            {
                if ("Cmd_line"+_3Phase2Chance.Phase==action.ToString())
                {
                    return _3Phase2Chance;
                }
            }

            return null;
        }

        /// <summary>
        /// Public access to exchangeLock; GetExchangeLock inverts it for WaitUntil.
        /// </summary>
        public bool ExchangeLock
        {
            get => exchangeLock;
            set => exchangeLock = value;
        }

        private bool GetExchangeLock()
        {
            return !ExchangeLock;
        }
        
        /// <summary>
        /// Delayed start of the deployment chain: 2 to 3 seconds of real time, not scaled by
        /// Time.timeScale.
        /// </summary>
        private IEnumerator ActionIEnum ()
        {
            yield return new WaitForSecondsRealtime(UnityEngine.Random.Range(2f, 3f));
            GetMoveMent1();
        }
        
        /// <summary>
        /// Same real-time delay before the combat chain.
        /// </summary>
        private IEnumerator CombatIEnum ()
        {
            yield return new WaitForSecondsRealtime(UnityEngine.Random.Range(2f, 3f));
            GetWarStage();
        }

        /// <summary>
        /// Holds an ExchangeAction request until exchangeLock is false, then sends it without
        /// setting syncLock.
        /// </summary>
        private IEnumerator SendExchangeHandler(TempRequestToolClass tmsg)
        {
            FightDebug.Log("进入协程，等待同步锁");
            yield return new WaitUntil(GetExchangeLock);
            AiFightNetController.Ins.SendMessage(tmsg.Classname, tmsg.TempRequest, tmsg.TempRequest.ToByteArray());
            FightDebug.AiLog("Ai 发送事件" + tmsg.Classname + "     等待回调");
        }
         
        /// <summary>
        /// Scans effect actions returned by the server. Choose 2 aimed at the AI runs the matching
        /// effect helper and counts as a target choice. Choose 1 marks an operation. When only
        /// operations are present, the action is the AI's own and the stage is 1 or above 4, it
        /// queues ActionCompleted.
        /// </summary>
        private void HaveChooseEffect(RepeatedField<FightEffectAction> fightEffectActions, int stageState, String operUid)
         {
             if (fightEffectActions != null&&fightEffectActions.Count>0)
             {
                 bool haveTarget = false;
                 bool haveOperate = false;
                 foreach (FightEffectAction fightEffectAction in fightEffectActions)
                 {
                     // Eid values other than 3 still count as a target choice but run no helper.
                     if (fightEffectAction.Choose == 2 && fightEffectAction.Uid == AiFightNetController.Ins.Uid)
                     {
                         switch (fightEffectAction.Eid)
                         {
                             case 3:CardEffectUtils.Effect3(fightEffectAction);break;
                         }
                         haveTarget = true;
                     }
                     else if (fightEffectAction.Choose == 1)
                     {
                         haveOperate = true;
                     }
                 }

                 if (!haveTarget&&haveOperate)
                 {
                     if (operUid == AiFightNetController.Ins.Uid)
                     {
                         if (stageState>4 || stageState==1)
                         {
                             AddAiMessage(new Message(),ServiceEnum.ActionCompletedHandler.ToString());
                         }
                     }
                 }
             }
         }

        private List<CombatCardChild> GetCardsByEffectSort(int effectId)
        {
            List<CombatCardChild> children = new List<CombatCardChild>();
            CardEffect temp = GameStaticData.GetCardEff(effectId);
            List<List<CombatCardChild>> targets = new List<List<CombatCardChild>>();
            if (!string.IsNullOrEmpty(temp.TargetArea))
            {
                
            }

            return children;
        }

        /// <summary>
        /// Restores turn counters after a reconnect from the AI's FightUser entry. Nothing changes
        /// if the room has no entry for the AI's Uid.
        /// </summary>
        private void SetDataReconnect(RoomData roomData)
        {
            FightUser  fData = GetFightUserData(roomData.FightUsers);
            if (fData!=null)
            {
                summonLimit = fData.FightUserBase.ActionCount;
                currentStage = roomData.Stage;
            }
        }
        
        /// <summary>
        /// First FightUser whose base Id equals the AI's Uid, or null.
        /// </summary>
        private FightUser GetFightUserData(RepeatedField<FightUser> fightUsers)
        {
            foreach (FightUser _beanFightUser1 in fightUsers)
            {
                if (_beanFightUser1.FightUserBase.Id == AiFightNetController.Ins.Uid)
                {
                    return _beanFightUser1;
                }
            }

            return null;
        }

        /// <summary>
        /// Chooses the AI's tech upgrade when the server asks. With four or more techs already held
        /// it requests GetLuckyMoney instead. Otherwise the tech letter depends on CardGroupFeature
        /// 1 to 4, and other feature values send nothing. Feature 3 picks "M" when exactly two
        /// techs are held and "E" otherwise. Requests go out directly, outside the queue.
        /// </summary>
        private void ChooseTechUtils()
        {
            List<string> _tmp = null;
            if (CombatManage!=null)
            {
                if (CombatManage.handCardManage_other!=null)
                {
                    _tmp = new List<string>(CombatManage.handCardManage_other.techStr.Split('|'));
                }
            }

            
            if (_tmp!=null&&_tmp.Count>=4)
            {
                Message _beanReq1 = new Message();
                AddAiMessageNoSync(_beanReq1, ServiceEnum.GetLuckyMoneyHandler.ToString());
                return;
            }

            UpgradeTechRequest _beanReq = new UpgradeTechRequest();
                    
            switch (CardGroupFeature)
            {
              
                case 1:
                    _beanReq.Tech = "O";
                    AddAiMessageNoSync(_beanReq, ServiceEnum.UpgradeTechHandler.ToString());
                    break;
                        
                case 2:
                    _beanReq.Tech = "E";
                    AddAiMessageNoSync(_beanReq, ServiceEnum.UpgradeTechHandler.ToString());
                    break;
                        
                case 3:
                    if (_tmp.Count==2)
                    {
                        _beanReq.Tech = "M";
                    }
                    else
                    {
                        _beanReq.Tech = "E";
                    }
                    AddAiMessageNoSync(_beanReq, ServiceEnum.UpgradeTechHandler.ToString());
                    break;
                        
                case 4:
                    _beanReq.Tech = "F";
                    AddAiMessageNoSync(_beanReq, ServiceEnum.UpgradeTechHandler.ToString());
                    break;

            }
        }
        
        //回调
        #region 

            private void Call_UpgradeTechHandler(MessageResponse obj)
            {
                // Upgrade tech response. It releases syncLock in every case. On success for the
                // AI's own request, the new tech string is stored on handCardManage_other, which
                // CheckTech and ChooseTechUtils read.
                ActiveSelf();
                FightDebug.AiLog(" ---------------- 升级科技 回调 ------------ ");
                syncLock = false;
                if (obj.State == "2")
                {
                    FightDebug.AiLog(" ---------------- 升级科技 回调失败 msg = " + obj.Msg);
                    return;
                }

                var _stream = HASocket.ParseMemory(obj.MessageBody);
                UpgradeTechResponse _beanMain = UpgradeTechResponse.Parser.ParseFrom(_stream);
                FightDebug.AiLog(" ---------------- 升级科技 ------------ Operuid = " + obj.Operuid);
                if (AiFightNetController.Ins.Uid == obj.Operuid)
                {
                    FightDebug.AiLog(" +++++++++++++++++ 自己AI "+ CombatManage.combatDataManage);
                    CombatManage.handCardManage_other.SetTech(_beanMain.Tech,true);
                }
                
            }
            

            /// <summary>
            /// Server notice; Notice "1" asks the AI to choose a tech upgrade.
            /// </summary>
            private void Call_FightNoticeHandler(MessageResponse obj)
            {
                FightDebug.AiLog(" --------------- AI 服务器通知客户端执行动作  回调 ---------   ");
                ActiveSelf();
                if (obj.State == "2")
                {
                    FightDebug.AiLog(" ---------------AI 服务器通知客户端执行动作  失败 --------- Msg = " + obj.Msg);
                    return;
                }

                var _stream = HASocket.ParseMemory(obj.MessageBody);
                FightNoticeResponse _beanMain = FightNoticeResponse.Parser.ParseFrom(_stream);
                FightDebug.AiLog(" --------------- AI 服务器通知客户端执行动作  回调 ---------  _beanMain = " + _beanMain);
                if ("1" == _beanMain.Notice)
                {
                    ChooseTechUtils();
                    
                }
                
            }


        /// <summary>
        /// Deck-to-hand swap response. It releases syncLock, so the queued placement that follows
        /// the swap can be sent.
        /// </summary>
        private void Call_MoveGroupToHandHandler(MessageResponse obj)
        {
            var _stream = HASocket.ParseMemory(obj.MessageBody);
            MoveGroupToHandResponse _beanMain = MoveGroupToHandResponse.Parser.ParseFrom(_stream);
            if (obj.State=="1")
            {
                FightDebug.AiLog("AI换牌成功");
            }

            syncLock = false;
        }

        /// <summary>
        /// PassiveJoinArmy response. It clears the pending flag and, for the AI's own action,
        /// resumes through GetAStep whether or not the join succeeded.
        /// </summary>
        private void Call_PassiveJoinArmyHandler(MessageResponse obj) 
        {
            waitForCallBack = false;
            if (obj.Operuid == AiFightNetController.Ins.Uid)
            {
                if (obj.State=="1")
                {
                    FightDebug.AiLog("AI被动加入部队成功");
                }
                GetAStep(obj.Operuid);
            }
        }


        /// <summary>
        /// JoinArmy response, same resume path as the passive join.
        /// </summary>
        private void Call_JoinArmyHandler(MessageResponse obj)
        {
            waitForCallBack = false;
            if (obj.Operuid== AiFightNetController.Ins.Uid)
            {
                if (obj.State=="1")
                {
                    FightDebug.AiLog("AI加入部队成功");
                }
                GetAStep(obj.Operuid);   
            }
        }
        
        /// <summary>
        /// CardEnter response. It clears both waitForCallBack and syncLock and handles any effect
        /// choices the entry triggered at the current stage. It then resumes the chain for the AI's
        /// own action.
        /// </summary>
        private void Call_CardEnterHandler(MessageResponse obj)
        {
            waitForCallBack = false;
            syncLock = false;
            var _stream = HASocket.ParseMemory(obj.MessageBody);
            CardEnterResponse _beanResult = CardEnterResponse.Parser.ParseFrom(_stream);
            if (obj.Operuid == AiFightNetController.Ins.Uid)
            {
                if (obj.State=="1")
                {
                    FightDebug.AiLog("卡牌从手牌进入战场成功");
                }

                if (_beanResult.FightEffectActions.Count>0)
                {
                    HaveChooseEffect(_beanResult.FightEffectActions, currentStage, obj.Operuid);
                }
                
                GetAStep(obj.Operuid);
            }
        }

        /// <summary>
        /// GetStage response: records stage 2 for the AI's turn without starting an action.
        /// </summary>
        private void Call_GetStageHandler(MessageResponse obj)
        {
            ActiveSelf();
            waitForCallBack = false;
            var _stream = HASocket.ParseMemory(obj.MessageBody);
            GetStageResponse _beanMain = GetStageResponse.Parser.ParseFrom(_stream);
            FightDebug.AiLog("AI收到GetStage信息，准备进入操作");
            if (_beanMain.OwnerUid== AiFightNetController.Ins.Uid)
            {
                if (_beanMain.StageType == 2)
                {
                    currentStage = _beanMain.StageType;
                }
            }
                
            
        }

        /// <summary>
        /// MoveCard response: clears the pending flag and resumes the chain for the AI's own move.
        /// </summary>
        private void Call_MoveCardHandler(MessageResponse obj)
        {
            waitForCallBack = false;
            var _stream = HASocket.ParseMemory(obj.MessageBody);
            MoveCardResponse _beanMain = MoveCardResponse.Parser.ParseFrom(_stream);
            FightDebug.AiLog("AI收到GetStage信息，准备进入操作");
            if (obj.Operuid== AiFightNetController.Ins.Uid)
            {
                if (obj.State=="1")
                {
                    FightDebug.AiLog("卡牌战场移动成功");
                }
                GetAStep(obj.Operuid);
            }
                    
                
        }
        
        /// <summary>
        /// Deal response. The request is decoded from ReqBody to learn its Type. A Settle in the
        /// response means the game is over, and nothing else runs. For the AI, Type 1 (the opening
        /// deal sent after FightReady) is answered with ActionCompleted. Type 2 refreshes the board
        /// and resumes the chain.
        /// </summary>
        private void Call_DealHandler(MessageResponse obj)
        {
            FightDebug.AiLog(" ---------------- AI 请求发牌回调 ------------ Operuid = " + obj.Operuid);
            var _Instream = HASocket.ParseMemory(obj.ReqBody);
            DealRequest _beanRequest = DealRequest.Parser.ParseFrom(_Instream);
            ActiveSelf();
            var _stream = HASocket.ParseMemory(obj.MessageBody);
            DealResponse _beanMain = DealResponse.Parser.ParseFrom(_stream);
            if (_beanMain.Settle != null)
            {
                FightDebug.AiLog(" ------------------ AI 游戏结束 ----------- _beanMain.Settle.Uid = " +
                                 _beanMain.Settle.Uid);
                return;
            }

            if (obj.Operuid == AiFightNetController.Ins.Uid)
            {
                if (_beanRequest.Type == 1)
                {
                    CombatManage = CombatManage.Self;
                    AiFightNetController.Ins.SendMessage<Message>(ServiceEnum.ActionCompletedHandler, null);
                }
                else if (_beanRequest.Type == 2)
                {
                    waitForCallBack = false;
                    UpdateFieldData();
                    if (obj.Operuid==AiFightNetController.Ins.Uid)
                    {
                        GetAStep(obj.Operuid);
                    }
                }
            }
        }

        /// <summary>
        /// Fight response: clears the pending flag on the AI's own success without resuming the
        /// chain.
        /// </summary>
        private void Call_FightHandler(MessageResponse obj)
        {
            var _stream = HASocket.ParseMemory(obj.MessageBody);
            FightResponse _beanMain = FightResponse.Parser.ParseFrom(_stream);

            if (obj.Operuid == AiFightNetController.Ins.Uid && obj.State=="1")
            {
                waitForCallBack = false;
            }
        }
        
        /// <summary>
        /// TiredCard response: clears the pending flag on the AI's own success, like the fight
        /// response.
        /// </summary>
        private void Call_TiredCardHandler(MessageResponse obj)
        {
            var _stream = HASocket.ParseMemory(obj.MessageBody);
            TiredCardResponse _beanMain = TiredCardResponse.Parser.ParseFrom(_stream);

            if (obj.Operuid == AiFightNetController.Ins.Uid && obj.State=="1")
            {
                waitForCallBack = false;
            }
        }

         
        
        
        /// <summary>
        /// Fight ready response. Perform 2 means both sides are ready, and the AI then requests its
        /// opening deal of 7 cards.
        /// </summary>
        public void Call_FightReadyHandler(MessageResponse obj)
        {
            FightDebug.AiLog(" --------------- AI 战斗准备  回调 ---------   ");
            FightDebug.AiLog(" ---------------AI 战斗准备  --------- Operuid = " + obj.Operuid);
            if (obj.State == "2")
            {
                FightDebug.AiLog(" ---------------AI 战斗准备  失败 --------- Msg = " + obj.Msg);
                return;
            }

            var _stream = HASocket.ParseMemory(obj.MessageBody);
            FightReadyResponse _beanMain = FightReadyResponse.Parser.ParseFrom(_stream);
            FightDebug.AiLog(" ---------------AI 战斗准备  --------- _beanReq = " + _beanMain);
            if (_beanMain.Perform == 2) //双方 准备完毕
            {
                FightDebug.AiLog("     AI 双方 准备完毕 ---- 请求手牌       ");
                DealRequest _dealR = new DealRequest()
                {
                    Type = 1,
                    Count = 7
                };
                AiFightNetController.Ins.SendMessage<DealRequest>(ServiceEnum.DealHandler,_dealR);
            }
        }



        /// <summary>
        /// Resumes a match after reconnect by redoing the first missing setup step: FightReady if
        /// the AI is not ready, then the opening deal if it has not drawn. On its own turn it
        /// restores counters and, in stage 1, chooses tech if still owed. It replays effect choices
        /// of the last step when ServiceName is set, then resumes through GetAStep.
        /// </summary>
        private void Call_ReConnectionHandler(MessageResponse obj)
        {
            FightDebug.AiLog("Ai收到断线重连");
            syncLock = false;
            if (obj.State=="1" && obj.Operuid==AiFightNetController.Ins.Uid)
            {
                var _stream = HASocket.ParseMemory(obj.MessageBody);
                ReconnectionResponse _beanResult =ReconnectionResponse.Parser.ParseFrom(_stream);
                FightDebug.AiLog("Ai断线重连成功");
                if (!_beanResult.FightReadyUids.Contains(AiFightNetController.Ins.Uid))
                {
                    AddAiMessage(new Message(),ServiceEnum.FightReadyHandler.ToString());
                    return;
                }

                if (!_beanResult.DrawCardUids.Contains(AiFightNetController.Ins.Uid))
                {
                    DealRequest _dealRequest = new DealRequest()
                    {
                        Type =1,
                        Count =7
                    };
                     AiFightNetController.Ins.SendMessage(ServiceEnum.DealHandler, _dealRequest);
                     return;
                }

                if (_beanResult.Operuid==AiFightNetController.Ins.Uid)
                {
                    SetDataReconnect(_beanResult.RoomData);
                    FightDebug.AiLog("Ai断线重连成功,轮到AI操作 继续执行");
                    if (!_beanResult.ChooseTechUids.Contains(AiFightNetController.Ins.Uid))
                    {
                        if (_beanResult.RoomData.Stage ==1)
                        {
                            ChooseTechUtils();
                            return;
                        }
                    }

                    _ = _beanResult.RoomData.CardTakeEffects.Count;

                    if (!string.IsNullOrEmpty(_beanResult.ServiceName) && !String.IsNullOrWhiteSpace(_beanResult.ServiceName))
                    {
                        GetMessageAndAction(ref _beanResult);
                        GetAStep(_beanResult.Operuid);
                    }
                    else
                    {
                        GetAStep(_beanResult.Operuid);
                    }
                }
            }
        }

        
        /// <summary>
        /// Decodes LastStepData by ServiceName, matched case-insensitively; Enum.Parse throws for a
        /// name ServiceEnum lacks. Only FightHandler, ExchangeActionHandler and CardEnterHandler
        /// results pass their effect actions to HaveChooseEffect, and the other cases only parse.
        /// </summary>
        private void GetMessageAndAction(ref ReconnectionResponse _beanMain)
        {
            ServiceEnum serviceEnum =
                (ServiceEnum) Enum.Parse(typeof(ServiceEnum), _beanMain.ServiceName.ToUpper(), true);
                FightDebug.AiLog(" ---------- ************ _areaEnum = " + serviceEnum);
            switch (serviceEnum)
            {
                case ServiceEnum.ChooseEffectTargetHandler:
                    var choData = ChooseEffectTargetResponse.Parser.ParseFrom(_beanMain.LastStepData);
                    break;
                case ServiceEnum.FightHandler:
                    var _bFight = FightResponse.Parser.ParseFrom(_beanMain.LastStepData);
                    HaveChooseEffect(_bFight.Fight.FightEffectActions, _beanMain.RoomData.Stage,_beanMain.Operuid);
                    break;
                case ServiceEnum.ExchangeActionHandler:
                    var _bEA = ExchangeActionResponse.Parser.ParseFrom(_beanMain.LastStepData);
                    HaveChooseEffect(_bEA.FightEffectActions,_beanMain.RoomData.Stage,_beanMain.Operuid);
                    break;
                case ServiceEnum.BreakRankArmyHandler:
                    var _BreakR = BreakRankArmyResponse.Parser.ParseFrom(_beanMain.LastStepData);
                    break;
                case ServiceEnum.CardEnterHandler:
                    var _bCardE = CardEnterResponse.Parser.ParseFrom(_beanMain.LastStepData);
                    HaveChooseEffect(_bCardE.FightEffectActions,_beanMain.RoomData.Stage,_beanMain.Operuid);
                    break;
                case ServiceEnum.JoinArmyHandler:
                    var _bJA = JoinArmyResponse.Parser.ParseFrom(_beanMain.LastStepData);
                    break;
                case ServiceEnum.MoveCardHandler:
                    var _bMC = MoveCardResponse.Parser.ParseFrom(_beanMain.LastStepData);
                    break;
                case ServiceEnum.PassiveJoinArmyHandler:
                    var _bPJA = PassiveJoinArmyResponse.Parser.ParseFrom(_beanMain.LastStepData);
                    break;
                case ServiceEnum.PointTriggerHandler:
                    var _bPT =PointTriggerResponse.Parser.ParseFrom(_beanMain.LastStepData);
                    break;
                case ServiceEnum.PromoteHandler:
                    var _bP =PromoteResponse.Parser.ParseFrom(_beanMain.LastStepData);
                    break;
                case ServiceEnum.TiredCardHandler:
                    var _bTiredC = TiredCardResponse.Parser.ParseFrom(_beanMain.LastStepData);
                    break;
            }
        }
        #endregion
    }
}
