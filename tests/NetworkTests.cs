/*
 * Checks the client's network layer against a TcpListener bound to loopback port 0, so the OS
 * picks a free port. Every frame is a 4-byte length, byte-reversed from BitConverter's order,
 * followed by a protobuf Message that carries a ServiceName and a serialized body. Replies reach
 * handlers only while the test thread pumps PlayerLoop.RunFrames, so each wait loops over frames
 * with short sleeps. Server threads and the test thread hand off through ManualResetEvents, each
 * capped at a five-second wait.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GalneDor;
using Google.Protobuf;
using Lorlania;
using UnityEngine;
using Xunit;

public class NetworkTests
{
    /// <summary>
    /// Reads exactly n bytes, calling Read again whenever it returns fewer than were asked for.
    /// </summary>
    static byte[] Read(NetworkStream stream, int n)
    {
        var b = new byte[n];
        for (int read = 0; read < n; read += stream.Read(b, read, n - read)) { }
        return b;
    }

    [Fact]
    public void ReplyOverLoopbackReachesTheCallbackOfItsHandler()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        string asked = null;
        // answer holds the reply back until the request is recorded, answered signals that the
        // reply was written, and done keeps the connection open until the test finishes.
        var done = new ManualResetEvent(false);
        var answer = new ManualResetEvent(false);
        var answered = new ManualResetEvent(false);
        var server = new Thread(() =>
        {
            using (TcpClient client = listener.AcceptTcpClient())
            {
                NetworkStream stream = client.GetStream();
                byte[] head = Read(stream, 4);
                // Turns the received header back into BitConverter's order so ToInt32 yields the
                // body length the client wrote.
                Array.Reverse(head);
                Message request = Message.Parser.ParseFrom(Read(stream, BitConverter.ToInt32(head, 0)));
                // For GuideId 3 this builds "UserCompleteGuideHandler 3", which the assertion at
                // the end compares.
                asked = request.ServiceName + " " + UserCompleteGuideRequest.Parser.ParseFrom(request.MessageBody).GuideId;
                answer.WaitOne(5000);
                var body = new MessageResponse { State = "1", Msg = "done" };
                byte[] reply = new Message { ServiceName = request.ServiceName, MessageBody = body.ToByteString() }.ToByteArray();
                head = BitConverter.GetBytes(reply.Length);
                Array.Reverse(head);
                stream.Write(head);
                stream.Write(reply);
                answered.Set();
                done.WaitOne(5000);
            }
        });
        server.Start();

        MessageResponse got = null;
        MainNetController.Ins.OnInit("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
        MainNetController.Ins.SendMessage(ServiceEnum.UserCompleteGuideHandler, new UserCompleteGuideRequest { GuideId = 3 });
        // Pumps up to 300 frames, about three seconds, until the server thread has parsed the
        // request.
        for (int i = 0; i < 300 && asked == null; i++)
        {
            PlayerLoop.RunFrames(1);
            Thread.Sleep(10);
        }
        answer.Set();
        answered.WaitOne(5000);
        // Gives the client's receive side time to take in the reply before the handler is
        // registered.
        Thread.Sleep(300);
        // As the hall's handlers at login: added after the reply came in, before the main thread handles it.
        // A handler that no screen listens to: the program's own listeners don't run before this one.
        MainNetController.Ins.AddMessage(ServiceEnum.UserCompleteGuideHandler, r => got = r);
        for (int i = 0; i < 300 && got == null; i++)
        {
            PlayerLoop.RunFrames(1);
            Thread.Sleep(10);
        }
        done.Set();
        MainNetController.Ins.ExitLogin();
        listener.Stop();

        Assert.Equal("UserCompleteGuideHandler 3", asked);
        Assert.Equal("done", got?.Msg);
    }

    // A connect to an address that does not resolve fails; the request after it connects again.
    [Fact]
    public void AnAddressThatDidNotResolveIsTriedAgainByTheNextRequest()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        MainNetController.Ins.OnInit("nohost.invalid", ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
        MainNetController.Ins.ip = "127.0.0.1";
        MainNetController.Ins.SendMessage(ServiceEnum.UserCompleteGuideHandler, new UserCompleteGuideRequest { GuideId = 3 });
        // A listening socket polls readable once a connection is pending, and 3000000 microseconds
        // is a three-second wait.
        bool connected = listener.Server.Poll(3000000, SelectMode.SelectRead);
        MainNetController.Ins.ExitLogin();
        listener.Stop();
        Assert.True(connected);
    }

    // A link that the server dropped is connected again: once with the link marked lost, as the AI battle's
    // error handler asks, once with it still thought up.
    [Fact]
    public void AReconnectAfterADroppedLinkConnectsAgain()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var socket = new HASocket();
        // The empty callbacks leave the socket's connect and receive results unobserved, so only
        // the listener shows whether it connected.
        socket.Init("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, ok => { }, (type, r) => { }, () => { });
        // Accepting and closing the first connection drops the link from the server side.
        listener.AcceptTcpClient().Close();
        socket.IsConnectionSuccessful = false;
        socket.Reconnect();
        bool connected = listener.Server.Poll(3000000, SelectMode.SelectRead);
        // The pending connection is accepted first, so the next poll only sees a connection made
        // by the second Reconnect.
        if (connected) listener.AcceptTcpClient().Close();
        socket.Reconnect();
        // If the first reconnect already failed, the second poll is skipped and the result stays
        // false.
        connected = connected && listener.Server.Poll(3000000, SelectMode.SelectRead);
        socket.CloseSocket();
        listener.Stop();
        Assert.True(connected);
    }

    [Fact]
    public void QuittingWhileRepliesArriveEndsTheReceiveThreadQuietly()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // A single frame is built once and written by every sender thread.
        byte[] reply = new Message { ServiceName = "QuitTestHandler", MessageBody = new MessageResponse { State = "1" }.ToByteString() }.ToByteArray();
        byte[] head = BitConverter.GetBytes(reply.Length);
        Array.Reverse(head);
        // Each connection gets a stream of replies, so the close falls while the socket is being read.
        new Thread(() =>
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() =>
                    {
                        // Each client gets 50 frames about 1 ms apart, and write errors after the
                        // client quits are swallowed.
                        try { for (int i = 0; i < 50; i++) { client.GetStream().Write(head); client.GetStream().Write(reply); Thread.Sleep(1); } }
                        catch (Exception) { }
                    }) { IsBackground = true }.Start();
                }
            }
            catch (Exception) { }
        }) { IsBackground = true }.Start();

        // No heartbeat, so the quit sends no LoginOut: its send would connect the closed socket again.
        MainNetController.Ins.ExitLogin();
        int got = 0;
        MainNetController.Ins.AddMessage("QuitTestHandler", r => got++);
        // Each of the 200 rounds connects, waits up to 100 frames for a new reply, and then quits
        // while frames may still be arriving.
        for (int round = 0; round < 200; round++)
        {
            int before = got;
            MainNetController.Ins.OnInit("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
            for (int i = 0; i < 100 && got == before; i++)
            {
                PlayerLoop.RunFrames(1);
                Thread.Sleep(5);
            }
            ApplicationQuit.QuitGame();
        }
        listener.Stop();
        MainNetController.Ins.ExitLogin();
        // Passing requires that at least one reply across all rounds reached the handler.
        Assert.True(got > 0);
    }
}
