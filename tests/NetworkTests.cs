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
        var done = new ManualResetEvent(false);
        var server = new Thread(() =>
        {
            using (TcpClient client = listener.AcceptTcpClient())
            {
                NetworkStream stream = client.GetStream();
                byte[] head = Read(stream, 4);
                Array.Reverse(head);
                Message request = Message.Parser.ParseFrom(Read(stream, BitConverter.ToInt32(head, 0)));
                asked = request.ServiceName;
                var body = new MessageResponse { State = "1", MessageBody = new LoginResponse { Uid = "10001" }.ToByteString() };
                byte[] reply = new Message { ServiceName = request.ServiceName, MessageBody = body.ToByteString() }.ToByteArray();
                head = BitConverter.GetBytes(reply.Length);
                Array.Reverse(head);
                stream.Write(head);
                stream.Write(reply);
                done.WaitOne(5000);
            }
        });
        server.Start();

        MessageResponse got = null;
        MainNetController.Ins.AddMessage(ServiceEnum.LoginHandler, r => got = r);
        MainNetController.Ins.OnInit("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
        MainNetController.Ins.SendMessage(ServiceEnum.LoginHandler, new LoginRequest { UserName = "player" });
        for (int i = 0; i < 300 && got == null; i++)
        {
            PlayerLoop.RunFrames(1);
            Thread.Sleep(10);
        }
        done.Set();
        MainNetController.Ins.ExitLogin();
        listener.Stop();

        Assert.Equal("LoginHandler", asked);
        Assert.Equal("1", got.State);
        Assert.Equal("10001", LoginResponse.Parser.ParseFrom(got.MessageBody).Uid);
    }
}
