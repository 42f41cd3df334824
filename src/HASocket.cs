/*
 * Keeps one TCP connection to a server, sends protobuf Lorlania.Message requests framed with a
 * 4-byte length prefix, and hands each reply to a dispatch delegate as a MessageResponse. Init
 * stores the address and callbacks and connects; CallBackMethod finishes each connect and starts a
 * background thread that runs Receive until the thread field is replaced or cleared. SendMessage
 * restarts a 2-second heartbeat coroutine and sends on a Loom worker, reconnecting first when
 * IsConnectionSuccessful is false. A received frame stops the coroutine, so a send left unanswered
 * past the next tick marks the link as failed. The ManualResetEvents and isSendReceive are static
 * and shared by every instance.
 */
using Google.Protobuf;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Zero;

public class HASocket
{
    /// <summary>
    /// Set by SetName and used only in log lines to tell connections apart.
    /// </summary>
    public string socketName;
    public Socket socket;
    public string serverIP = "";

    // socket 前4个字节 标识消息长度
    public const int prefixSize = 4;
    public int serverPort;
    public Lorlania.MessageResponse beanMain;
    string message;
    /// <summary>
    /// Reset at the start of each Connet and set in CallBackMethod's finally, so it is unsignaled
    /// while a connect is pending; Connet times out on it and Reconnect checks it to avoid starting
    /// a second connect.
    /// </summary>
    private static ManualResetEvent TimeoutObject = new ManualResetEvent(false);

    /// <summary>
    /// Set when a connect callback ends or Connet times out; SendAndReceive waits on it with no
    /// limit after reconnecting.
    /// </summary>
    private static ManualResetEvent connectDone = new ManualResetEvent(false);
    private static ManualResetEvent sendDone = new ManualResetEvent(false);
    private static ManualResetEvent receiveDone = new ManualResetEvent(false);
    /// <summary>
    /// Set after a successful connect; cleared by send failures, CloseSocket and the heartbeat, and
    /// read by SendAndReceive to decide whether to reconnect before sending.
    /// </summary>
    public bool IsConnectionSuccessful;
    private static Exception socketexception;

    /// <summary>
    /// Invoked only when CallBackMethod fails outside EndConnect, after ConnectError.
    /// </summary>
    public Action WhenCatchException;
    // 当前连接状态，表征协程心跳发送，连接发送接收
    public static int isSendReceive;
    // 消息分发队列
    private Queue<KeyValuePair<string, Lorlania.MessageResponse>> sEvents = new Queue<KeyValuePair<string, Lorlania.MessageResponse>>();

    // 初始化消息分发代理对象
    public Action<string, Lorlania.MessageResponse> messageDispatchReceiveDelegate;
    private Action<bool> beginConnectedCallback;
    /// <summary>
    /// Receives false when the address cannot be resolved or the connect fails, and
    /// socket.Connected after a successful connect.
    /// </summary>
    private Action<bool> relayBeginConnectedCallback;
    private Action connectErrorCallback;

    public void SetName(string tag)
    {
        socketName = tag;
    }

    /// <summary>
    /// One WaitForSeconds instance is reused for every heartbeat tick.
    /// </summary>
    WaitForSeconds wait = new WaitForSeconds(2);
    /// <summary>
    /// 启动协程
    /// </summary>
    public Coroutine Coroutine;
    /// <summary>
    /// Goes through Loom.QueueOnMainThread, as Receive's stop does, so the old coroutine is stopped
    /// and isSendReceive reset to 0 before the new one starts; calling again replaces the running
    /// coroutine rather than adding one.
    /// </summary>
    public void StartCoroutine()
    {
        Loom.QueueOnMainThread(() =>
        {
            if (Coroutine != null)
            {
                ILBridge.Ins.StopCoroutine(Coroutine);
                Coroutine = null;
            }
            isSendReceive = 0;
            Coroutine = ILBridge.Ins.StartCoroutine(HeartCoroutine());
        });
    }
    /// <summary>
    /// 心跳协程
    /// </summary>
    /// <returns></returns>
    private IEnumerator HeartCoroutine()
    {
        // Every 2 seconds copies isSendReceive into IsConnectionSuccessful; other values leave it
        // unchanged.
        while (true)
        {
            yield return wait;
            // 为0时表示连接发送接收异常
            if (isSendReceive == 0)
            {
                IsConnectionSuccessful = false;
            }
            // 为1时 表示连接发送接收正常
            else if (isSendReceive == 1)
            {
                IsConnectionSuccessful = true;
            }
        }
    }

    public void Init(string ip,int port, Action<bool> relayBeginConnectedCallback,
        Action<string,Lorlania.MessageResponse> dispatchAction, Action connectErrorCallback)
    {
        // Initialised before connecting, since SendAndReceive, readResponse and the coroutine
        // steps all go through Loom.
        Loom.Initialize();
        Debug.Log($"HASocket ip :{ip}, port: {port}");
        this.serverIP = ip;
        serverPort = port;
        this.relayBeginConnectedCallback = relayBeginConnectedCallback;
        this.connectErrorCallback = connectErrorCallback;
        this.messageDispatchReceiveDelegate = dispatchAction;
        // The overload without arguments reuses the stored address and callbacks, so it can be
        // called again to connect with the same settings.
        Init();
    }

    public void Init()
    {
        try
        {
            //重连需要重置 ManualResetEvent
            if (connectDone.SafeWaitHandle.IsClosed || sendDone.SafeWaitHandle.IsClosed || receiveDone.SafeWaitHandle.IsClosed)
            {
                connectDone = new ManualResetEvent(false);
                sendDone = new ManualResetEvent(false);
                receiveDone = new ManualResetEvent(false);
            }
            // Any throw here, such as a host name that fails to resolve or resolves to no address,
            // lands in the catch below.
            Connet(1000);
        }
        catch
        {
            Debug.Log("网络异常！！ 解析ip 出问题！！！ socketName:" + socketName);
            // Reported as a failed connect, as CallBackMethod reports one; the error callback would
            // have the battle connection try the same address again at once, without end.
            if (relayBeginConnectedCallback != null)
            {
                relayBeginConnectedCallback(false);
            }
        }
    }

    /// <summary>
    /// 封装消息体
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="serviceName"></param>
    /// <param name="uid"></param>
    /// <param name="mparam"></param>
    /// <param name="bytes"></param>
    /// <returns></returns>
    public Lorlania.Message GetMessageRequest<T>(string serviceName, string uid, string uname, T mparam, byte[] bytes)
    {
        // For example serviceName "login" with an empty uid sets ServiceName and the body but
        // leaves UserId unset; the same holds for an empty uname.
        Lorlania.Message message = new Lorlania.Message();
        message.ServiceName = serviceName;
        if (!string.IsNullOrEmpty(uid))
        {
            message.UserId = uid;
        }
        if (!string.IsNullOrEmpty(uname))
        {
            message.UserName = uname;
        }
        // When T's type name is Message the request goes out without a body and bytes is not read.
        if (typeof(T).Name.Equals("Message"))
        {
            return message;
        }
        message.MessageBody = ByteString.CopyFrom(bytes);
        return message;
    }

    /// <summary>
    /// 处理解析 消息回来处理成 BeanMain
    /// </summary>
    /// <param name="_message"></param>
    private void readResponse(Lorlania.Message _message)
    {
        // Parsing and dispatch are handed to Loom.RunAsync so the receive loop does not wait on
        // them.
        Loom.RunAsync(() =>
        {
            try
            {
                byte[] receiveBytesArray = _message.MessageBody.ToByteArray();
                MemoryStream _memT = new MemoryStream(receiveBytesArray, 0, receiveBytesArray.Length);
                // The body of the wire Message is itself a serialized MessageResponse; the outer
                // ServiceName is passed alongside it to the delegate.
                Lorlania.MessageResponse _beanMain = Lorlania.MessageResponse.Parser.ParseFrom(_memT);
                Debug.Log("_beanMain :" + _beanMain.ToString());
                if (messageDispatchReceiveDelegate != null)
                {
                    messageDispatchReceiveDelegate(_message.ServiceName, _beanMain);
                }
            }
            catch (Exception e)
            {
                throw;
            }
        });
    }

    /// <summary>  
    /// 获取IP地址  
    /// </summary>  
    /// <param name="hostname">域名或者……</param>  
    /// <returns></returns>  
    public static string DoGetHostAddresses(string hostname)
    {
        //获取IP地址集  
        IPAddress[] ips;
        ips = Dns.GetHostAddresses(hostname);
        // Prefers an IPv4 address; otherwise the first one is used, and an empty result makes
        // ips[0] throw. A literal address string resolves to itself.
        IPAddress ipv4 = ips.FirstOrDefault(ip => ip.AddressFamily == AddressFamily.InterNetwork);
        return (ipv4 ?? ips[0]).ToString();
    }

    /// <summary>
    /// 连接服务器
    /// </summary>
    /// <returns><c>true</c>, if connet was ed, <c>false</c> otherwise.</returns>
    public bool Connet(int timeout, Action ac = null)
    {
        // Resolution runs on every connect, so a host name is looked up again on each reconnect.
        EndPoint _point = new IPEndPoint(IPAddress.Parse(DoGetHostAddresses(serverIP)), serverPort);
        socket = null;
        // A new socket each time; the previous one is only dropped, not closed, unless CloseSocket
        // ran first.
        socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        TimeoutObject.Reset();
        //异步连接远程服务器上的一台主机
        socket.BeginConnect(_point, ar => {
            CallBackMethod(ar);
            ac?.Invoke();
        }, socket);
        // connectDone may still be signaled from an earlier connect, in which case this returns at
        // once and the TimeoutObject wait below does the timing.
        connectDone.WaitOne(timeout);

        //指定的源HandleWaitOne信号超时或开始返回真 WaitOne
        if (!TimeoutObject.WaitOne(timeout, false))
        {
            connectDone.Set();
            Reconnect();
            Debug.Log("连接超时");
        }

        return socket.Connected;
    }

    private Thread thread;
    /// <summary>
    /// 连接服务器反馈值
    /// </summary>
    /// <param name="ar"></param>
    private void CallBackMethod(IAsyncResult ar)
    {
        try
        {
            if (thread != null)
            {
                Debug.Log(" ----------  thread = ");
                thread = null;
            }
            // AsyncState is the socket given to BeginConnect, so this restores the socket this
            // connect belongs to even if Connet has since made another.
            socket = (Socket)ar.AsyncState;
            if (socket != null)
            {
                try
                {
                    // Throws when the connect failed; that path reports false and returns, and the
                    // finally still signals both events so waiting callers wake.
                    socket.EndConnect(ar);
                }
                catch
                {
                    // A failed connect is reported as not connected; no receive thread runs.
                    if (relayBeginConnectedCallback != null)
                    {
                        relayBeginConnectedCallback(false);
                    }
                    return;
                }
                IsConnectionSuccessful = true;
                if (relayBeginConnectedCallback != null)
                {
                    relayBeginConnectedCallback(socket.Connected);
                }
                // CloseSocket lets go of the thread before it closes the socket, so a read that the
                // close cuts off ends the thread.
                thread = new Thread(() =>
                {
                    try { Receive(); }
                    catch (Exception) when (thread != Thread.CurrentThread) { }
                });
                thread.IsBackground = true;
                thread.Start();
            }
            Debug.Log("on connected CallBackMethod");
        }
        catch (Exception ex)
        {
            // Errors outside EndConnect, such as a throwing callback, mark the connection failed
            // and report through both ConnectError and WhenCatchException.
            Debug.LogError("connect.callback.ex" + ex.ToString());
            IsConnectionSuccessful = false;
            ConnectError();
            if (WhenCatchException != null)
                WhenCatchException();
        }
        finally
        {
            // Runs on every path, including the early return above, so Connet and SendAndReceive
            // are released once this callback ends.
            connectDone.Set();
            TimeoutObject.Set();
        }
    }

    #region 发送接收

    /// <summary>
    /// 发送请求到服务端
    /// </summary>
    /// <param name="serviceName">请求的服务标识与服务端一致 如 ：login</param>
    /// <param name="uid">登录后的账号</param>
    /// <param name="mparam">请求参数</param>
    /// <param name="bytes">请求参数序列化的值</param>
    /// <typeparam name="T">请求参数的类型 </typeparam>
    public void SendMessage<T>(string serviceName, string uid, string uname, T mparam, byte[] bytes)
    {
        // These UserInfoModel values are only logged; the uid and uname sent are the arguments.
        Debug.Log("time ：" + DateTime.Now + "The uid:  " + BrinoVex.UserInfoModel.Instance.uid);
        Debug.Log("time ：" + DateTime.Now + "The uname:  " + BrinoVex.UserInfoModel.Instance.userName);
        Lorlania.Message request = GetMessageRequest(serviceName, uid, uname, mparam, bytes);
        // Restarting the heartbeat resets isSendReceive to 0, so this send counts as unanswered
        // until Receive sees a frame.
        StartCoroutine();
        SendAndReceive(request);
    }

    /// <summary>
    /// 发送数据
    /// </summary>
    /// <param name="obj"></param>
    public void SendAndReceive(object _obj)
    {
        //连接服务器  
        Loom.RunAsync(() =>
        {

            Debug.Log(" -------- 连接 ----------- IsConnectionSuccessful = " + IsConnectionSuccessful);
            if(socket!=null)
                Debug.Log(" -------- 连接 ----------- socket.Connected = " + socket.Connected);
            // After Connet(500) the unbounded wait below returns because both the callback's
            // finally and Connet's timeout path set connectDone.
            if (!IsConnectionSuccessful)
            {
                //重连
                Debug.Log("连接");
                //带通知的连接
                Connet(500);
                connectDone.WaitOne();
            }
            //如果连接成功 发送数据
            if (IsConnectionSuccessful)
            {
                Send(_obj);

                // New unsignaled events so the next Connet really waits on connectDone instead of
                // finding it already set.
                connectDone = new ManualResetEvent(false);
                sendDone = new ManualResetEvent(false);
                receiveDone = new ManualResetEvent(false);
            }
        });
    }

    /// <summary>
    /// 将数据发送到服务器。
    /// 先把请求的message 序列化 成二进制长度和信息体 同步到服务端
    /// </summary>
    /// <param name="data">Data.</param>
    public void Send(object request)
    {
        try
        {
            byte[] byteData = ((Lorlania.Message)request).ToByteArray();
            // Frame is a 4-byte length then the body: a 300-byte body becomes 304 bytes with
            // prefix 00 00 01 2C on a little-endian host, where Array.Reverse turns BitConverter's
            // order into big-endian.
            byte[] byteDataAdd4 = new byte[byteData.Length + prefixSize];
            byte[] bytes = BitConverter.GetBytes(byteData.Length);
            Array.Reverse(bytes);
            Buffer.BlockCopy(bytes, 0, byteDataAdd4, 0, prefixSize);
            Buffer.BlockCopy(byteData, 0, byteDataAdd4, prefixSize, byteData.Length);
            // BeginSend returns at once and failures surface in SendCallback; a throw here goes to
            // ConnectError but leaves IsConnectionSuccessful as it was.
            socket.BeginSend(byteDataAdd4, 0, byteDataAdd4.Length, 0, new AsyncCallback(SendCallback), socket);

        }
        catch
        {
            //异常处理
            ConnectError();
        }
    }

    /// <summary>
    /// 将数据发送到服务器 发送的回调反馈
    /// </summary>
    /// <param name="ar"></param>
    public void SendCallback(IAsyncResult ar)
    {
        try
        {
            // A failed EndSend marks the connection failed, so the next SendAndReceive reconnects
            // before sending.
            if (ar.IsCompleted)
                socket.EndSend(ar);
        }
        catch
        {
            sendDone.Set();
            IsConnectionSuccessful = false;
            ConnectError();
        }
    }

    private const int MAX_READ = 4096;
    private const int MSG_HEAD_LEN = 4;
    /// <summary>
    /// Receives the 4 header bytes; each body goes into its own array.
    /// </summary>
    private byte[] dataBuffer = new byte[MAX_READ];
    int _dataLen = 0;
    int _msgType = 0;
    /// <summary>
    /// True between reading a frame's length and its body, so a body that has not fully arrived is
    /// waited for across loop passes.
    /// </summary>
    private bool _isReadHead;
    /// <summary>
    /// Socket 接收消息
    /// </summary>
    public void Receive()
    {
        Thread self = Thread.CurrentThread;
        // Polls every 2 ms and stops once CloseSocket or a new connect replaces thread.
        while (thread == self)
        {
            Thread.Sleep(2);
            if (socket != null)
            {
                if (socket.Connected)
                {
                    // 读取包头  先读包问题 再读数据 
                    if (!_isReadHead)
                    {
                        // Nothing is read until all 4 header bytes are buffered, so a split header
                        // is never consumed in part.
                        if (socket.Available >= prefixSize)
                        {
                            socket.Receive(dataBuffer, prefixSize, SocketFlags.None);
                            BinaryReader reader = new BinaryReader(new MemoryStream(dataBuffer));
                            // BinaryReader reads little-endian; reversing gives the value Send
                            // wrote. For header 00 00 01 2C, ReadInt32 yields 0x2C010000, whose
                            // reversed bytes 2C 01 00 00 give 300.
                            byte[] _dataLenBytes = BitConverter.GetBytes(reader.ReadInt32());
                            Array.Reverse(_dataLenBytes);
                            _dataLen = BitConverter.ToInt32(_dataLenBytes, 0);
                            _dataLenBytes = BitConverter.GetBytes(reader.ReadInt32());
                            Array.Reverse(_dataLenBytes);
                            _msgType = BitConverter.ToInt32(_dataLenBytes, 0);
                            reader.ReadByte();
                            reader.ReadByte();
                            _dataLenBytes = BitConverter.GetBytes(reader.ReadInt32());
                            Array.Reverse(_dataLenBytes);
                            // A negative length clears thread first so this loop ends, then closes
                            // the socket and reports the error.
                            if (_dataLen < 0)
                            {
                                Debug.LogError("invalid message length " + _dataLen + " socketName:" + socketName);
                                thread = null;
                                CloseSocket();
                                ConnectError();
                                return;
                            }
                            _isReadHead = true;
                        }
                    }
                    // 读取数据
                    if (_isReadHead && socket.Available >= _dataLen)
                    {
                        byte[] _buffData = new byte[_dataLen];
                        if (_dataLen != 0)
                        {
                            socket.Receive(_buffData, _dataLen, SocketFlags.None);
                        }
                        MemoryStream _memT = new MemoryStream(_buffData, 0, _buffData.Length);
                        Lorlania.Message _message = Lorlania.Message.Parser.ParseFrom(_memT);
                        readResponse(_message);
                        Debug.Log("tiem:" + DateTime.UtcNow + "   Message Id " + _message.ServiceName + " 消息长度 " + _dataLen);

                        // Cleared so the next pass reads a new length.
                        _isReadHead = false;

                        // A reply stops the heartbeat before its next tick and sets isSendReceive
                        // to 1, so the connection is not marked failed.
                        Loom.QueueOnMainThread(() =>
                        {
                            if (Coroutine != null)
                            {
                                ILBridge.Ins.StopCoroutine(Coroutine);
                                Coroutine = null;
                            }
                            isSendReceive = 1;
                        });
                    }
                }
            }
        }
    }


    /// <summary>
    /// 连接服务器异常
    /// </summary>
    public void ConnectError()
    {
        // Does nothing when Init was given no error callback.
        if (connectErrorCallback != null)
        {
            connectErrorCallback();
        }
    }
    #endregion

    #region 重连 关闭Socket

    /// <summary>
    /// 关闭socket
    /// </summary>
    public void CloseSocket()
    {
        // Acts only on a connected socket; one that never connected is neither closed nor cleared.
        if (socket != null && socket.Connected)
        {
            Debug.Log("DisconnectDisconnectDisconnectDisconnectDisconnectDisconnect");
            // Cleared before closing so the receive loop ends and the read error the close causes
            // is swallowed by its exception filter.
            thread = null;
            socket.Shutdown(SocketShutdown.Both);
            socket.Disconnect(false);
            socket.Close();

            //由程序或应用程序代码中的用户显示释放或隐式释放。执行必须关闭的应用程序定义的任务，如释放非托管资源、执行其他清理操作或释放引用，以避免阻止垃圾回收
            socket.Dispose();
            IsConnectionSuccessful = false;
            socket = null;
            Debug.Log("socket close");
        }

    }

    /// <summary>
    /// 与服务器重连
    /// </summary>
    public void Reconnect(Action ac = null)
    {
        // Both branches rebuild closed events and call Connet only when no connect is pending;
        // only a link marked up has its socket closed first.
        if (IsConnectionSuccessful)
        {
            IsConnectionSuccessful = false;

            //重复执行断开连接
            if (socket != null)
            {
                CloseSocket();
            }
            //重连需要重置 ManualResetEvent
            if (connectDone.SafeWaitHandle.IsClosed || sendDone.SafeWaitHandle.IsClosed || receiveDone.SafeWaitHandle.IsClosed)
            {
                connectDone = new ManualResetEvent(false);
                sendDone = new ManualResetEvent(false);
                receiveDone = new ManualResetEvent(false);
            }
            // A connect that timed out (Connet's own call) is still under way and reports when it
            // ends: no second one is started beside it.
            if (TimeoutObject.WaitOne(0))
            {
                Connet(500, ac);
                Debug.Log("reconnect");
            }
        }
        else
        {
            //断线状态重置
            if (connectDone.SafeWaitHandle.IsClosed || sendDone.SafeWaitHandle.IsClosed || receiveDone.SafeWaitHandle.IsClosed)
            {
                connectDone = new ManualResetEvent(false);
                sendDone = new ManualResetEvent(false);
                receiveDone = new ManualResetEvent(false);
            }
            if (TimeoutObject.WaitOne(0))
            {
                Connet(500, ac);
                Debug.Log("reconnect");
            }
        }
    }

    /// <summary>
    /// Goes through CloseSocket, so only a connected socket is shut.
    /// </summary>
    private void OnDestroy()
    {
        if (socket != null)
        {
            CloseSocket();
            Debug.Log("关闭socket");
        }
    }
    #endregion

    /// <summary>
    /// 解析消息体传输格式
    /// </summary>
    /// <param name="_byteStr"></param>
    /// <returns></returns>
    public static MemoryStream ParseMemory(ByteString _byteStr)
    {
        // Copies the ByteString into a new array and wraps it in a stream for a protobuf parser,
        // as readResponse does inline.
        byte[] receiveBytesArray = _byteStr.ToByteArray();
        return new MemoryStream(receiveBytesArray, 0, receiveBytesArray.Length);
    }
}
