using System;
using System.Collections;
using System.Collections.Generic;
using Google.Protobuf;
using Lorlania;
using UnityEngine;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// 战斗服务器的Proto网络管理器
    /// The battle server's connection (socket "FightSocket"), opened at the address a reply names;
    /// replies and pushes go to the callbacks registered under their handler name, on the main
    /// thread.
    /// </summary>
    public class FightNetController : ASingleton<FightNetController>
    {
        private const string SocketName = "FightSocket";

        public Dictionary<string, System.Action<MessageResponse>> protoDic = new Dictionary<string, System.Action<MessageResponse>>();

        public Coroutine heartBeatCoroutine;

        public int connectNum = 0;

        private WaitForSeconds wait = new WaitForSeconds(3);

        public HASocket mSocket;

        private Action beginCallback;

        public string ip;

        public int port;

        public bool isConnected = false;

        private bool isNeedReconnect;

        protected override void Init() { }

        public void OnInit(string _ip, int _port, Action beginCall = null)
        {
            this.ip = _ip;
            this.port = _port;
            isNeedReconnect = false;
            Debug.Log(" FightNetController " + _ip + " _ " + _port);
            Connect(beginCall);
        }

        private void Connect(Action beginCall)
        {
            CloseSocket();
            if (beginCall != null)
            {
                beginCallback += beginCall;
            }
            // HASocket can start its receive thread only once (a reconnect on the same socket has
            // to abort the old thread, which this runtime does not support), so every connect
            // takes a fresh socket under the same tag.
            HASocketManager.Ins.socketCache.Remove(SocketName);
            mSocket = HASocketManager.Ins.GetSocket(SocketName);
            mSocket.Init(ip, port, ConnectedCallback, MessageDispatchProtoActionDelegate, NetError);
        }

        /// <summary>
        /// 发送普通消息; a null message (or none) goes out without a body.
        /// </summary>
        public void SendMessage<T>(ServiceEnum messageType, T msg = default(T)) where T : IMessage
        {
            string uid = UserInfoModel.Instance.uid;
            string username = UserInfoModel.Instance.userName;
            if (mSocket != null)
            {
                if (msg == null)
                {
                    mSocket.SendMessage<Message>(messageType.ToString(), uid, username, null, null);
                }
                else
                {
                    mSocket.SendMessage(messageType.ToString(), uid, username, msg, msg.ToByteArray());
                }
            }
            else if (!string.IsNullOrEmpty(ip))
            {
                // No connection yet: the request goes out once the battle server is reached.
                OnInit(ip, port, () => SendMessage(messageType, msg));
            }
            else
            {
                Debug.Log(" ----      FightNetController  ---- no battle server address: " + messageType);
            }
        }

        /// <summary>
        /// 网络状态回调
        /// </summary>
        public void ConnectedCallback(bool isSucces)
        {
            if (isSucces)
            {
                Debug.Log(" ------- 战斗服务器连接成功  ---- ");
                isConnected = true;
                if (beginCallback != null)
                {
                    // Run from the main thread's queue, i.e. after HASocket's connect has finished
                    // waiting: a send made inside its connect callback races with that wait.
                    Action ac = beginCallback;
                    beginCallback = null;
                    Loom.QueueOnMainThread(ac);
                }
                // Unity coroutines have to be started from the main thread.
                Loom.QueueOnMainThread(() =>
                {
                    // After a lost link, the battle is asked for again.
                    if (isNeedReconnect)
                    {
                        isNeedReconnect = false;
                        SendMessage(ServiceEnum.ReconnectionHandler, null as Message);
                    }
                    StartHeartBeat();
                });
            }
            else
            {
                Debug.Log(" ------- 战斗服务器连接未成功 ---- " + ip + ":" + port);
                beginCallback = null;
                isConnected = false;
            }
        }

        public void StartHeartBeat()
        {
            if (heartBeatCoroutine != null)
            {
                ILBridge.Ins.StopCoroutine(heartBeatCoroutine);
                heartBeatCoroutine = null;
            }
            heartBeatCoroutine = ILBridge.Ins.StartCoroutine(HeartBeat());
        }

        private IEnumerator HeartBeat()
        {
            while (true)
            {
                yield return wait;
                // The heartbeat is a PreLinkHandler message with no body.
                if (isConnected && mSocket != null)
                {
                    SendMessage(ServiceEnum.PreLinkHandler, null as Message);
                }
            }
        }

        /// <summary>
        /// The link failed: counted, and connected again at once; the battle is then asked for
        /// again.
        /// </summary>
        public void NetError()
        {
            connectNum++;
            if (mSocket != null)
            {
                mSocket.IsConnectionSuccessful = false;
            }
            isConnected = false;
            isNeedReconnect = true;
            Debug.Log(" 战斗服务器 网络错误了！ connectNum： " + connectNum);
            TryReconnect();
        }

        public void TryReconnect()
        {
            if (string.IsNullOrEmpty(ip))
            {
                return;
            }
            Debug.Log("战斗socket重连尝试");
            Connect(null);
        }

        /// <summary>
        /// Leaves the battle server: the heartbeat stops and the connection is closed.
        /// </summary>
        public void ExitLogin()
        {
            isNeedReconnect = false;
            if (heartBeatCoroutine != null)
            {
                ILBridge.Ins.StopCoroutine(heartBeatCoroutine);
                heartBeatCoroutine = null;
            }
            CloseSocket();
        }

        public void CloseSocket()
        {
            isConnected = false;
            if (mSocket != null)
            {
                try
                {
                    mSocket.CloseSocket();
                }
                catch (Exception e)
                {
                    // HASocket ends by aborting its receive thread, which this runtime refuses;
                    // the socket itself is closed by then.
                    Debug.Log("CloseSocket: " + e.Message);
                }
                mSocket = null;
            }
        }

        /// <summary>
        /// 消息分发
        /// </summary>
        public void MessageDispatchProtoActionDelegate(string type, MessageResponse msg)
        {
            if (protoDic.TryGetValue(type, out var action))
            {
                if (action != null)
                {
                    Loom.QueueOnMainThread(() =>
                    {
                        action(msg);
                    });
                }
                else
                {
                    Debug.Log("该协议号无回调: " + type);
                }
            }
            else
            {
                Debug.Log("未知协议号: " + type);
            }
        }

        public void AddMessage(ServiceEnum serviceEnum, Action<MessageResponse> action)
        {
            string responseHandler = serviceEnum.ToString();
            // Handlers are combined into one multicast delegate: adding one twice runs it twice.
            if (protoDic.ContainsKey(responseHandler))
            {
                protoDic[responseHandler] += action;
            }
            else
            {
                protoDic.Add(responseHandler, action);
            }
        }

        public void ClearMessage()
        {
            protoDic.Clear();
        }
    }
}
