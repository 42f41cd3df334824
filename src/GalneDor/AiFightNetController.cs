/*
 * Manages one socket connection, fetched from HASocketManager under the name "AiSocket". OnInit
 * stores the connection details, wires the connect, incoming-message and error callbacks into the
 * socket, and sets TCP keep-alive values. Outgoing messages carry Uid and Username; if no socket
 * exists yet, SendMessage queues the send on beginCallback and calls OnInit, so the send runs
 * after the connection succeeds. Incoming messages are looked up by type string in protoDic, which
 * AddMessage fills, and their handlers run through Loom.QueueOnMainThread. After each successful
 * connect, a coroutine sends a PreLinkHandler message every three seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Sockets;
using Google.Protobuf;
using Lorlania;
using UnityEngine;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// 连接Proto网络的管理器
    /// </summary>
    public class AiFightNetController : ASingleton<AiFightNetController>
    {
        /// <summary>
        /// Keyed by the ServiceEnum name as a string; each value is a multicast delegate, so one
        /// message type can have several handlers.
        /// </summary>
        public Dictionary<string, System.Action<MessageResponse>> protoDic = new Dictionary<string, System.Action<MessageResponse>>();

        public Coroutine heartBeatCoroutine;

        private int connectNum = 0;

        /// <summary>
        /// One shared three-second wait, reused by every pass of the HeartBeat loop.
        /// </summary>
        private WaitForSeconds wait = new WaitForSeconds(3);

        public HASocket mSocket;

        /// <summary>
        /// Actions to run on the next successful connect; ConnectedCallback invokes them once and
        /// then clears them.
        /// </summary>
        private Action beginCallback;

        public string ip;

        public string port;

        string uid;

        public bool isConnected = false;

        string username;

        private int connectMaxNum = 3;
        public string Username { get => username; set => username = value; }

        public  string MyCgid { get => myCgid; set => myCgid = value; }

        string myCgid;
        private bool isNeedReconnect;

        public bool IsConnected { get => isConnected; set => isConnected = value; }

        public string Uid { get => uid; set => uid = value; }

        protected override void Init() { }

        public void OnInit(string _ip, string _port, string _uid, string _username,string _myCgid ,Action beginCall = null)
        {
            this.ip = _ip;
            this.port = _port;
            this.Uid = _uid;
            this.Username = _username;
            this.MyCgid = _myCgid;
            IsConnected = false;
            isNeedReconnect = false;
            Debug.Log(_ip + " _ " + _port + " _ " + _uid + " _ " + _username);
            mSocket = HASocketManager.Ins.GetSocket("AiSocket");

            // Uses += so actions queued earlier are kept. For example, SendMessage with no socket
            // first queues its send and then calls OnInit, which appends this log action; on
            // connect the send runs first and the log second.
            beginCallback += () =>
            {
                Debug.Log(" ***************  AI 链接成功  AAAAAAAAAAAAAAAAAAAAA "); if (beginCall != null) { beginCall(); }
            };
            // Int32.Parse throws if the port string is not numeric.
            mSocket.Init(_ip, Int32.Parse(_port), ConnectedCallback, MessageDispatchProtoActionDelegate, NetError);

            uint dummy = 0;
            // Twelve bytes holding three uints for KeepAliveValues: 1 turns keep-alive on, 3000 ms
            // of idle time comes before the first probe, and probes then repeat every 1000 ms.
            byte[] inOptionValues = new byte[System.Runtime.InteropServices.Marshal.SizeOf(dummy) * 3];
            BitConverter.GetBytes((uint)1).CopyTo(inOptionValues, 0);
            BitConverter.GetBytes((uint)3000).CopyTo(inOptionValues, System.Runtime.InteropServices.Marshal.SizeOf(dummy));
            BitConverter.GetBytes((uint)1000).CopyTo(inOptionValues, System.Runtime.InteropServices.Marshal.SizeOf(dummy) * 2);

            mSocket.socket.IOControl(IOControlCode.KeepAliveValues, inOptionValues, null);
            // Exceptions the socket catches lead to a Reconnect attempt.
            mSocket.WhenCatchException = TryReconnect;
        }
        /// <summary>
        /// 发送普通消息
        /// </summary>
        /// <param name="messageType"></param>
        /// <param name="msg"></param>
        public void SendMessage<T>(ServiceEnum messageType, T msg) where T : IMessage
        {
            // mSocket is null only until OnInit has run, because OnInit assigns it.
            if (mSocket != null)
            {
                // A null message is sent with no body; heartbeats and reconnection requests take
                // this path.
                if (msg == null)
                {
                    mSocket.SendMessage<Message>(messageType.ToString(), Uid, Username, null, null);
                }
                else
                {
                    mSocket.SendMessage(messageType.ToString(), Uid, Username, msg, msg.ToByteArray());
                }

            }
            else
            {
                // The closure captures messageType and msg and sends them once ConnectedCallback
                // runs beginCallback.
                beginCallback += () =>
                {
                    Debug.Log(" ***************  链接成功  发送消息 ");
                    if (msg == null)
                    {
                        mSocket.SendMessage<Message>(messageType.ToString(), Uid, Username, null, null);
                    }
                    else
                    {
                        mSocket.SendMessage(messageType.ToString(), Uid, Username, msg, msg.ToByteArray());
                    }
                };
                OnInit(ip, port, Uid, Username, MyCgid);
                Debug.Log(" ----      AiFightNetController  ---- mSocket = null ");
            }

        }
        /// <summary>
        /// The caller supplies the serialized bytes here; if there is no socket, the message is
        /// dropped and not queued.
        /// </summary>
        public void SendMessage<T>(string messageType, T msg, byte[] bytes)
        {
            if (mSocket != null)
            {
                Debug.LogWarning(Uid + " ----------------------  " + Username);
                mSocket.SendMessage(messageType, Uid, Username, msg, bytes);
            }
        }
        /// <summary>
        /// 网络状态回调
        /// </summary>
        /// <param name="isSucces"></param>
        public void ConnectedCallback(bool isSucces)
        {
            if (isSucces)
            {
                Debug.Log(" ------- AI网络连接成功  ---- ");
                if (beginCallback != null)
                {
                    beginCallback.Invoke();
                    // Cleared after invoking, so each queued action runs on only one connect.
                    beginCallback = null;
                }
                // The heartbeat is started through the main-thread queue, not directly from this
                // callback.
                Loom.QueueOnMainThread(() =>
                {
                    StartHeartBeat();
                });
                isConnected = true;
                // Notifies the hall panel with the "AI" tag only if the panel and its connected
                // delegate both exist.
                if (MainHallPanelController.Instance != null && MainHallPanelController.Instance.connected != null)
                    MainHallPanelController.Instance.connected(true, "AI");
            }
            else
            {
                Debug.Log(" ------- 网络连接成功  未成功 ---- ");
            }
        }

        public void StartHeartBeat()
        {
            // Stopping any running loop first keeps a second connect from leaving two heartbeat
            // loops running.
            if (heartBeatCoroutine != null)
            {
                ILBridge.Ins.StopCoroutine(heartBeatCoroutine);
                heartBeatCoroutine = null;
            }
            heartBeatCoroutine = ILBridge.Ins.StartCoroutine(HeartBeat());
        }

        /// <summary>
        /// The loop never ends by itself; it stops only through StopCoroutine in StartHeartBeat.
        /// Because it calls SendMessage, a null socket makes it queue the heartbeat and call
        /// OnInit.
        /// </summary>
        private IEnumerator HeartBeat()
        {
            while (true)
            {
                yield return wait;
                SendMessage(ServiceEnum.PreLinkHandler, null as Message);
            }
        }
        

        /// <summary>
        /// Marks both the socket and this controller as disconnected, then asks the socket to
        /// reconnect right away; the heartbeat coroutine is left running.
        /// </summary>
        public void NetError()
        {
            connectNum++;
            mSocket.IsConnectionSuccessful = false;
            isConnected = false;
            isNeedReconnect = true;
            Debug.Log(" AI 网络错误了！ connectNum： " + connectNum);
            mSocket.Reconnect();

        }

        /// <summary>
        /// 消息分发
        /// </summary>
        /// <param name="type"></param>
        /// <param name="msg"></param>
        public void MessageDispatchProtoActionDelegate(string type, MessageResponse msg)
        {
            // An unknown type, or a type whose handler is null, is only logged.
            if (protoDic.TryGetValue(type, out var action))
            {
                if (action != null)
                {
                    // The handler and response are captured and run later from the main-thread
                    // queue.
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

        /// <summary>
        /// 销毁时
        /// </summary>
        public override void Destroy()
        {
            isConnected = false;
            // Looks the socket up again under the same name that OnInit used.
            HASocket socket = HASocketManager.Ins.GetSocket("AiSocket");
            socket.CloseSocket();
            // All handlers are removed, so they must be registered again with AddMessage.
            protoDic.Clear();
        }

        public void AddMessage(ServiceEnum serviceEnum, Action<MessageResponse> action)
        {
            string responseHandler = serviceEnum.ToString();
            if (protoDic.ContainsKey(responseHandler))
            {
                // Registering the same action twice makes it run twice for each message.
                protoDic[responseHandler] += action;
            }
            else
            {
                protoDic.Add(responseHandler, action);
            }
        }

        #region 重连控制        
        /// <summary>
        /// 重连AI
        /// </summary>
        public void ReconnectAiNet()
        {
            // Sends the reconnection request only while AiFightManager.Self exists.
            if (AiFightManager.Self != null)
            {
                this.SendMessage(ServiceEnum.ReconnectionHandler, null as Message);
            }
        }
        public void TryReconnect()
        {
            mSocket.Reconnect();
            Debug.Log("AI战斗socket重连尝试");
        }




        /// <summary>
        /// Removes every registered handler but leaves the connection open.
        /// </summary>
        public void ClearMessage()
        {
            protoDic.Clear();
        }
        #endregion
    }

}
