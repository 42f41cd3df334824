/*
 * Routes combat-related server messages. Init clears FightNetController's handler table and
 * registers callbacks for match, reconnection, drop, heartbeat and friend-battle replies. The
 * static Send methods add a pending Action before sending a request. Callbacks decode MessageBody
 * with HASocket.ParseMemory and the message Parser, store the result in FightStaticData, and then
 * either fire and clear a pending Action or enter the combat scene through the singleton's
 * ToFightScene. A State of "2" in a response is treated as failure and skips decoding.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LitJson;
using Lorlania;
using BrinoVex;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = System.Object;
using System.Collections;
using Zero;

namespace GalneDor {
    public class CombatMessageManage : AView 
    {
        /// <summary>
        /// Set by the protected constructor, so GetSingleton creates an instance only while this is
        /// still null.
        /// </summary>
        public static CombatMessageManage Instanse = null;

        /// <summary>
        /// Static one-shot callbacks. Each is invoked by its matching response handler and then set
        /// to null, so a subscriber fires at most once per request.
        /// </summary>
        public static Action matchEvent;
        public static Action<string> reconnectionEvent;
        public static Action AImatchEvent;
        public static Action FriendBattleEvent;


        public static CombatMessageManage GetSingleton()
        {
            if(Instanse!=null)
                return Instanse;
            else
            {
                return new CombatMessageManage();
            }
       
        }

        protected CombatMessageManage(){
            Instanse = this;
        }

        #region 匹配玩家
        public static void SendMatchHandler(string _cgID,Action _ballEvent){
            FightDebug.Log("  ------ 匹配玩家 发送 ");

            // The callback is appended with +=, so calling this twice before a reply leaves both
            // subscribers attached.
            matchEvent += _ballEvent;
            MatchRequest _matchRequest= new MatchRequest();
            _matchRequest.Cgid = _cgID;
            FightNetController.Ins.SendMessage<MatchRequest>(ServiceEnum.MatchHandler,_matchRequest);
            FightDebug.Log("  ------ 匹配玩家 发送  matchRequest = "+_matchRequest.ToString());
        }
        #endregion

        #region 断线重连 重新登录
        public static void SendReconnectionHandler(Action<string> _ballEvent = null)
        {
            Debug.Log("  ------ 断线重连入口 重新登录 发送 ");

            // A null argument adds nothing, which leaves whatever subscriber Init installed in
            // place.
            reconnectionEvent += _ballEvent;
            // The reconnection request carries no body, so null is sent as the message.
            FightNetController.Ins.SendMessage<Lorlania.Message>(ServiceEnum.ReconnectionHandler, null);
        }
        #endregion

        public static void Init(Action beginCall = null)
        {
            Debug.Log("222222222222222222222222222222");
            // Clearing protoDic first drops handlers from any earlier Init call, so calling Init
            // again re-registers the same set instead of stacking duplicates.
            FightNetController.Ins.protoDic.Clear();
            FightNetController.Ins.AddMessage(ServiceEnum.MatchHandler, MatchHandlerBacll);
            FightNetController.Ins.AddMessage(ServiceEnum.ReconnectionHandler, Call_ReconnectionHandler);
            FightNetController.Ins.AddMessage(ServiceEnum.DropsHandler, Call_DropsHandler);
            FightNetController.Ins.AddMessage(ServiceEnum.PreLinkHandler, Call_PreLinkHandler);
            FightNetController.Ins.AddMessage(ServiceEnum.FriendBattleHandler, Call_FriendBattleHandler);
            
            // beginCall runs after the handlers are registered, so any request it sends already
            // has its reply callback in place.
            if (beginCall != null)
            {
                beginCall();
            }
            
            // A default reconnection subscriber is installed only when none is pending. It enters
            // the fight scene for every state except "2". For example, a reply with State "1"
            // loads combat, while State "2" does nothing.
            if(reconnectionEvent==null)
            {
                reconnectionEvent += (string str) =>
                {
                    if (str != "2")
                    {
                        GetSingleton().ToFightScene();
                    }
                };
            }
        }
        public static void Call_FriendBattleHandler(MessageResponse obj)
        {
            Debug.Log("FriendBattleHandler obj:" + obj.ToString());
            // Only "ERROR-003" fires FriendBattleEvent, and it is cleared afterwards so it fires
            // once. "ERROR-004" is only logged.
            if(obj.Msg=="ERROR-003"){
                Debug.Log("ERROR-003");
                if (FriendBattleEvent!=null)
                {
                    FriendBattleEvent();
                    FriendBattleEvent=null;
                }
              
            }
            if (obj.Msg == "ERROR-004")
            {
                Debug.Log("ERROR-004");
            }

        }
        public static  void Back2Main ()
        {
            
            // The panel is deactivated and then reactivated before being marked shown and switched
            // from combat back to the main view. This method is stored in FightStaticData.TurnBack
            // by ToFightScene.
            if (MainHallPanelController.Instance != null)
            {
                MainHallPanelController.Instance.SetActive(false);
                MainHallPanelController.Instance.SetActive(true);
                MainHallPanelController.Instance.IsShow = true;
                MainHallPanelController.Instance.ComBatToMainView();

            }

        }
        
        public void ToFightScene()
        {
          
            GameUIMgr.GetSingleController<LoadingController>().CloseView();
            if (MatchingPanelController.Instance!=null && MatchingPanelController.Instance.IsShow)
            {
                // Stopping the cancel-battle coroutine is queued through Loom onto the main thread
                // rather than called directly.
                Loom.QueueOnMainThread(() =>
                {
                    MatchingPanelController.Instance.StopCancleBattleCoroutine();
                });
            }
            if(MainHallPanelController.Instance!=null)
            {
                MainHallPanelController.Instance.topPanelView.CloseMatchTiming();
                if (MainHallPanelController.Instance.matchContorller!=null)
                {
                    MainHallPanelController.Instance.matchContorller.CloseMatchPanel();
                }
            }
            // The scene is loaded only when "combat" is not already loaded, so a reconnection
            // while in combat skips the load but still runs the entry steps below.
            if (!SceneManager.GetSceneByName("combat").isLoaded)
            {
                
                // Build index 1 is loaded additively on top of the current scene. Activation is
                // held back while the lobby canvas, UI camera and event-system AudioListener are
                // turned off, and is allowed only after IsCombat is set.
                AsyncOperation async = SceneManager.LoadSceneAsync(1,LoadSceneMode.Additive);
                
                async.allowSceneActivation = false;
                UIPanelMgr.Ins.gameObject.GetComponent<Canvas>().enabled=false;
                ILContent.UICamera.gameObject.SetActive(false);
                
                PreloadUI.ins.EventSystem.gameObject.GetComponent<AudioListener>().enabled = false;
                if (MainHallPanelController.Instance != null && MainHallPanelController.Instance.IsShow)
                {
                    MainHallPanelController.Instance.CloseSecondPopup();
                    MainHallPanelController.Instance.IsShow = false;
                }
                GameStaticData.IsCombat = true;
                async.allowSceneActivation = true;
            }

            Panle_CutTo.SetStateData("reconnect_main_bg.png", "正在进入战场", 0);

            GameUIMgr.GetSingleController<LoadingController>().CloseView();
            // Lets the combat side return to the lobby through Back2Main when the fight ends.
            FightStaticData.TurnBack = Back2Main;
            GameUIMgr.GetSingleController<ConabtEnter>().Init();
        }

       public static  bool FirstCall_PreLinkHandler= true;
        /// <summary>
        /// The log identifies this as the heartbeat reply. Only the first reply after
        /// FirstCall_PreLinkHandler is set to true fires AImatchEvent, and the event is then
        /// cleared. Later heartbeats only log.
        /// </summary>
        private static void Call_PreLinkHandler(MessageResponse obj)
        {
            FightDebug.Log(" ---------------- 心跳回调 ---------------- obj "+obj.ToString());
            
            FightDebug.Log("FirstCall_PreLinkHandler ：" + FirstCall_PreLinkHandler);
            FightDebug.Log("AImatchEvent ：" + AImatchEvent);
            if (FirstCall_PreLinkHandler)
            {
                FirstCall_PreLinkHandler = false;
                if (AImatchEvent != null)
                {
                    FightDebug.Log("5432423423412341234123412341111111111111111111111111111111111");
                    AImatchEvent();
                    AImatchEvent = null;
                }
            }
        }

        private static void Call_DropsHandler(MessageResponse obj)
        {
            FightDebug.Log(" ---------------- 掉线通知 ------------ 暂时没有逻辑 ---- ");
        }
        /// <summary>
        /// 匹配玩家回调请求
        /// </summary>
        public static void MatchHandlerBacll(MessageResponse _data)
        {
            Debug.Log(" ---------------- 匹配玩家回调 ------------ ");
            // State "2" is a failed match: the reply is logged and the body is not parsed.
            if(_data.State =="2")
            {
                FightDebug.Log(" ---------------- 匹配失败 msg = "+_data.Msg);
                return;
            }
            
            System.IO.MemoryStream stream = HASocket.ParseMemory(_data.MessageBody);
            MatchResponse _matchResponse = MatchResponse.Parser.ParseFrom(stream);

            // FightStaticData is reset before the new users and cards are stored, so data from the
            // previous fight is not mixed into this one.
            FightStaticData.DataInit();

            // With the cheat option on, the name of each fight user other than the local user is
            // written into the top panel's message text.
            if (GameStaticData.configvo.isOpenCheat)
            {
                if (MainHallPanelController.Instance != null && MainHallPanelController.Instance.topPanelView != null)
                {
                    foreach (var u3d in _matchResponse.FightUsers)
                    {
                        if (u3d.FightUserBase.Name != UserInfoModel.Instance.userName)
                        {
                            MainHallPanelController.Instance.topPanelView.SetMessageTxt(u3d.FightUserBase.Name);
                        }
                    }
                }
            }
            FightStaticData.SetFightUser(_matchResponse.FightUsers);
            FightStaticData.SetAllFightCard(_matchResponse.CardBos);
            FightStaticData.CardTechInit();

            FightDebug.Log(" --------匹配玩家回调111111111111111111 ---- "+JsonMapper.ToJson(_matchResponse.ToString()));
            GetSingleton().ToFightScene();
        }
        #region 断线重连
        public static void Call_ReconnectionHandler(MessageResponse obj)
        {
            FightDebug.Log(" ---------------断线重连  回调 ---------   obj.State = "+obj.State);
            FightDebug.Log(" ---------------断线重连  回调 ---------   obj.Operuid = "+obj.Operuid);

            // The body is decoded only for non-failure states. The subscriber is still called with
            // the state either way, so it can react to "2".
            if(obj.State !="2")
            {
                System.IO.MemoryStream stream = HASocket.ParseMemory(obj.MessageBody);
                FightStaticData.reconnection = ReconnectionResponse.Parser.ParseFrom(stream);
                FightStaticData.reconnctionMessage = obj;
            }
            if(reconnectionEvent!=null)
            {
                reconnectionEvent(obj.State);
                reconnectionEvent =null;
            }
        }
        #endregion
        
        /// <summary>
        /// Coroutine that loads scene index 1 while a loading view is shown. Unity reports progress
        /// up to 0.9 while activation is held back. On the first frame at or above 0.9,
        /// progressValue is set to 1 so the lobby hide animation starts only once, and activation
        /// is granted in that animation's callback, after ac runs.
        /// </summary>
        IEnumerator CombatSenseLoad(Action ac)
        {
            AsyncOperation async = SceneManager.LoadSceneAsync(1, LoadSceneMode.Additive);
            async.allowSceneActivation = false;
            float progressValue = 0.0f;
            GameUIMgr.GetSingleController<LoadingController>().OpenView("");

            while (!async.isDone)
            {
                
                if (async.progress < 0.9f)
                {
                    progressValue = async.progress;
                    Debug.Log(async.progress);
                    yield return null;
                }
                else if(async.progress>=0.9f && progressValue != 1)
                {
                    
                    progressValue = 1;
                    
                    Debug.Log(async.progress);
                    

                    if (MainHallPanelController.Instance != null)
                    {
                        MainHallPanelController.Instance.StartHideAnime(() =>
                        {
                            ac?.Invoke();
                            Debug.Log("done");
                            async.allowSceneActivation = true;
                        });
                    }
                }
                Debug.Log(async.progress);
                yield return null;
            }
            GameUIMgr.GetSingleController<LoadingController>().CloseView();
        }

        /// <summary>
        /// Coroutine that waits one frame at a time until the operation reports isDone, then
        /// invokes ac.
        /// </summary>
        IEnumerator CheckLoadEnd(AsyncOperation async, Action ac)
        {
            while (!async.isDone)
            {
                yield return null;
            }

            ac?.Invoke();
        }
    }
}
