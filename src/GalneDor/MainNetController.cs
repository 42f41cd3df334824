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
    /// 主服务器的Proto网络管理器
    /// The main game server's connection (socket "GameMainSocket"): requests go out as a Message
    /// named by their handler, and replies and pushes come back to the callbacks registered under
    /// the same name, on the main thread.
    /// </summary>
    public class MainNetController : ASingleton<MainNetController>
    {
        private const string SocketName = "GameMainSocket";

        public Dictionary<string, System.Action<MessageResponse>> protoDic = new Dictionary<string, System.Action<MessageResponse>>();

        public Coroutine heartBeatCoroutine;

        public int connectNum = 0;

        private WaitForSeconds wait = new WaitForSeconds(3);

        public HASocket mSocket;

        private Action beginCallback;

        public string ip;

        public string port;

        public bool isConnected = false;

        private bool isNeedReconnect;

        private readonly object connectLock = new object();

        /// <summary>
        /// The handler name of the guide's free card pack; it is sent by its name (nameof).
        /// </summary>
        public readonly string GuideOpenCardPackHandler = "GuideOpenCardPackHandler";

        protected override void Init() { }

        /// <summary>
        /// Connects to the main server. Without an address, the one in GameConfig.json
        /// (Ip_Core/Port_Core) is used. beginCall runs once the connection is up.
        /// </summary>
        public void OnInit(string _ip = null, string _port = null, Action beginCall = null)
        {
            CloseSocket();
            this.ip = string.IsNullOrEmpty(_ip) ? GameStaticData.configvo.Ip_Core : _ip;
            this.port = string.IsNullOrEmpty(_port) ? GameStaticData.configvo.Port_Core : _port;
            isConnected = false;
            isNeedReconnect = false;
            Debug.Log(" MainNetController " + ip + " _ " + port);
            lock (connectLock)
            {
                beginCallback += beginCall;
            }
            // HASocket can start its receive thread only once (a reconnect on the same socket has
            // to abort the old thread, which this runtime does not support), so every connect
            // takes a fresh socket under the same tag.
            HASocketManager.Ins.socketCache.Remove(SocketName);
            mSocket = HASocketManager.Ins.GetSocket(SocketName);
            mSocket.Init(ip, Int32.Parse(port), ConnectedCallback, MessageDispatchProtoActionDelegate, NetError);
        }

        #region 发送消息
        public void SendMessage<T>(string messageType, T msg, byte[] bytes, string uid, string userName)
        {
            Action send = () => mSocket.SendMessage(messageType, uid, userName, msg, bytes);
            lock (connectLock)
            {
                if (mSocket != null && !isNeedReconnect && !isConnected)
                {
                    // A connect is under way: the request goes out once it is up.
                    beginCallback += send;
                    return;
                }
            }
            if (mSocket == null || isNeedReconnect)
            {
                // Not connected: connect, then send.
                Reconnect(send);
                return;
            }
            send();
        }

        public void SendMessage<T>(ServiceEnum messageType, T msg, byte[] bytes, string uid, string userName)
        {
            SendMessage(messageType.ToString(), msg, bytes, uid, userName);
        }

        public void SendMessage<T>(string messageType, T msg, byte[] bytes, string uid)
        {
            SendMessage(messageType, msg, bytes, uid, UserInfoModel.Instance.userName);
        }

        public void SendMessage<T>(string messageType, T msg, byte[] bytes)
        {
            SendMessage(messageType, msg, bytes, UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }

        public void SendMessage<T>(string messageType, T msg, string uid) where T : IMessage
        {
            if (msg == null)
            {
                SendMessage<Message>(messageType, null, null, uid, UserInfoModel.Instance.userName);
            }
            else
            {
                SendMessage(messageType, msg, msg.ToByteArray(), uid, UserInfoModel.Instance.userName);
            }
        }

        public void SendMessage<T>(ServiceEnum messageType, T msg, string uid) where T : IMessage
        {
            SendMessage(messageType.ToString(), msg, uid);
        }

        /// <summary>
        /// 发送普通消息; a null message goes out without a body.
        /// </summary>
        public void SendMessage<T>(string messageType, T msg) where T : IMessage
        {
            SendMessage(messageType, msg, UserInfoModel.Instance.uid);
        }

        public void SendMessage<T>(ServiceEnum messageType, T msg = default(T)) where T : IMessage
        {
            SendMessage(messageType.ToString(), msg, UserInfoModel.Instance.uid);
        }

        /// <summary>
        /// A request that carries no body.
        /// </summary>
        public void SendMessage(ServiceEnum messageType)
        {
            SendMessage<Message>(messageType, null);
        }
        #endregion

        /// <summary>
        /// 网络状态回调
        /// </summary>
        public void ConnectedCallback(bool isSucces)
        {
            Action ac;
            lock (connectLock)
            {
                ac = beginCallback;
                beginCallback = null;
                isConnected = isSucces;
                isNeedReconnect = !isSucces;
            }
            if (isSucces)
            {
                Debug.Log(" ------- 主服务器连接成功  ---- ");
                if (ac != null)
                {
                    // Run from the main thread's queue, i.e. after HASocket's connect has finished
                    // waiting: a send made inside its connect callback races with that wait.
                    Loom.QueueOnMainThread(ac);
                }
            }
            else
            {
                // Nothing listens there: the requests waiting for this connection are dropped, and
                // the next request connects again.
                Debug.Log(" ------- 主服务器连接未成功 ---- " + ip + ":" + port);
            }
        }

        /// <summary>
        /// The heartbeat before login: connects if needed and keeps the connection alive.
        /// </summary>
        public void LoginHeartBeat()
        {
            if (mSocket == null)
            {
                OnInit();
            }
            StartHeartBeat();
        }

        public void StartHeartBeat()
        {
            // A running heartbeat is replaced, so there is only ever one loop.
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
                // The heartbeat is a HeartBreakHandler message with no body. While the link is
                // down it is skipped; the next request connects again.
                if (CheckLinkState())
                {
                    SendMessage(ServiceEnum.HeartBreakHandler, null as Message);
                }
            }
        }

        public bool CheckLinkState()
        {
            return mSocket != null && !isNeedReconnect && isConnected && mSocket.IsConnectionSuccessful
                && mSocket.socket != null && mSocket.socket.Connected;
        }

        /// <summary>
        /// Sending failed or the link was lost: counted, and the next request connects again.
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
            Debug.Log(" 主服务器 网络错误了！ connectNum： " + connectNum);
        }

        /// <summary>
        /// Drops the connection and connects again; ac runs once the new connection is up.
        /// </summary>
        public void Reconnect(Action ac = null)
        {
            OnInit(ip, port, ac);
        }

        /// <summary>
        /// Leaves the logged-in session: the heartbeat stops and the connection is closed.
        /// </summary>
        public void ExitLogin()
        {
            if (heartBeatCoroutine != null)
            {
                ILBridge.Ins.StopCoroutine(heartBeatCoroutine);
                heartBeatCoroutine = null;
            }
            CloseSocket();
        }

        private void CloseSocket()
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
            // Handlers are looked up and run on the main thread, so a handler added before the
            // queued call runs gets the reply too.
            Loom.QueueOnMainThread(() =>
            {
                if (protoDic.TryGetValue(type, out var action))
                {
                    if (action != null)
                    {
                        action(msg);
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
            });
        }

        public void AddMessage(string responseHandler, Action<MessageResponse> action)
        {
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

        public void AddMessage(ServiceEnum serviceEnum, Action<MessageResponse> action)
        {
            AddMessage(serviceEnum.ToString(), action);
        }

        /// <summary>
        /// A handler of one battle's messages arriving on the main connection: each battle
        /// registers its own, which replaces the previous battle's.
        /// </summary>
        public void AddMessage_Fight(string responseHandler, Action<MessageResponse> action)
        {
            protoDic[responseHandler] = action;
        }
    }
}
