// Stand-in for the game server (and its battle server): a plain console program, not a rebuilt
// server. It listens on 127.0.0.1 at Port_Core of GameConfig/GameConfig.json and at every port a
// reply names (e.g. a battle server's combatPort). Frames, both ways, are a 4-byte big-endian
// length and a Lorlania.Message. Each request is answered with a Message of the same ServiceName
// whose MessageBody is a MessageResponse built from replies/HANDLER.json:
//   { "state": "1", "msg": "", "type": "LoginResponse", "body": { protobuf JSON },
//     "operuid": "...", "roomData": { RoomData JSON }, "reqType": "...", "reqBody": { protobuf JSON },
//     "pushes": [ { "serviceName": "XHandler", "state": ..., "msg": ..., "type": ..., "body": ...,
//                   "operuid": ..., "roomData": ..., "reqType": ..., "reqBody": ...,
//                   "lobby": true, "delay": 1.5 } ] }
// operuid (the acting player) is the asking user's id unless given; reqBody echoes the request's
// body unless reqType/reqBody give another (e.g. the opponent's move). A push with "lobby" goes to
// the connection on Port_Core instead of the one that asked; "delay" holds it back that many
// seconds after the message before it. A handler with no file gets state "0". A file
// HANDLER.ACCOUNT.json answers instead for that account (LoginHandler.novice.json: a login as
// "novice" is a new player). The first command-line argument names another replies folder.
// At Port_Video it speaks HTTP instead: a GET /NAME answers the file NAME of the replies folder (a recorded battle).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using System.Threading;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Lorlania;

public static class Program
{
    const int MaxFrame = 1 << 20;

    static string repliesDir;
    static int corePort;
    // The connection on Port_Core that asked last: where "lobby" pushes go.
    static NetworkStream lobby;

    /// <summary>The service names of the requests received so far, in order (tests count them).</summary>
    public static readonly List<string> Received = new List<string>();

    public static int Main(string[] args)
    {
        repliesDir = args.Length > 0 ? Path.GetFullPath(args[0]) : Path.Combine(AppContext.BaseDirectory, "replies");
        string configPath = Path.Combine(AppContext.BaseDirectory, "GameConfig", "GameConfig.json");
        var ports = new SortedSet<int>();
        int videoPort;
        using (var config = JsonDocument.Parse(File.ReadAllText(configPath)))
        {
            corePort = int.Parse(config.RootElement.GetProperty("Port_Core").GetString());
            ports.Add(corePort);
            videoPort = int.Parse(config.RootElement.GetProperty("Port_Video").GetString());
        }
        new Thread(() => ServeFiles(videoPort)) { IsBackground = true }.Start();
        foreach (string file in Directory.GetFiles(repliesDir, "*.json"))
        {
            using (var reply = JsonDocument.Parse(File.ReadAllText(file)))
            {
                CollectPorts(reply.RootElement, ports);
            }
        }
        foreach (int port in ports)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(() => Accept(listener)) { IsBackground = true }.Start();
            Console.WriteLine("listening on 127.0.0.1:" + port);
        }
        Console.WriteLine("replies: " + repliesDir);
        Thread.Sleep(Timeout.Infinite);
        return 0;
    }

    /// <summary>Every "...port" value in a reply names a port this server answers on too.</summary>
    static void CollectPorts(JsonElement e, SortedSet<int> ports)
    {
        if (e.ValueKind == JsonValueKind.Object)
        {
            foreach (JsonProperty p in e.EnumerateObject())
            {
                if (p.Name.EndsWith("port", StringComparison.OrdinalIgnoreCase)
                    && int.TryParse(p.Value.ValueKind == JsonValueKind.String ? p.Value.GetString() : p.Value.GetRawText(), out int port)
                    && port > 0)
                {
                    ports.Add(port);
                }
                CollectPorts(p.Value, ports);
            }
        }
        else if (e.ValueKind == JsonValueKind.Array)
        {
            foreach (JsonElement item in e.EnumerateArray())
            {
                CollectPorts(item, ports);
            }
        }
    }

    static void Accept(TcpListener listener)
    {
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    static void Serve(TcpClient client)
    {
        int port = ((IPEndPoint)client.Client.LocalEndPoint).Port;
        try
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                var head = new byte[4];
                while (ReadFull(stream, head))
                {
                    int len = (head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3];
                    if (len < 0 || len > MaxFrame)
                    {
                        Console.WriteLine(port + ": not a frame, connection closed");
                        return;
                    }
                    var data = new byte[len];
                    if (!ReadFull(stream, data))
                    {
                        return;
                    }
                    Message request = Message.Parser.ParseFrom(data);
                    lock (Received) Received.Add(request.ServiceName);
                    if (port == corePort)
                    {
                        lobby = stream;
                    }
                    Console.WriteLine(port + " <- " + request.ServiceName + " (" + request.MessageBody.Length + " bytes)");
                    List<Outgoing> replies = Answer(request);
                    int now = replies.TakeWhile(o => o.Delay <= 0).Count();
                    foreach (Outgoing reply in replies.Take(now))
                    {
                        Send(reply, stream, port);
                    }
                    if (now < replies.Count)
                    {
                        new Thread(() =>
                        {
                            foreach (Outgoing reply in replies.Skip(now))
                            {
                                Thread.Sleep((int)(reply.Delay * 1000));
                                Send(reply, stream, port);
                            }
                        }) { IsBackground = true }.Start();
                    }
                }
            }
        }
        catch (Exception e) when (e is IOException || e is SocketException || e is InvalidProtocolBufferException)
        {
            Console.WriteLine(port + ": " + e.Message);
        }
    }

    static void ServeFiles(int port)
    {
        var http = new HttpListener();
        http.Prefixes.Add("http://127.0.0.1:" + port + "/");
        http.Start();
        Console.WriteLine("files on http://127.0.0.1:" + port + "/");
        while (true)
        {
            HttpListenerContext context = http.GetContext();
            string file = Path.Combine(repliesDir, Path.GetFileName(context.Request.Url.LocalPath));
            Console.WriteLine(port + " <- GET " + context.Request.Url.LocalPath);
            if (File.Exists(file))
            {
                context.Response.OutputStream.Write(File.ReadAllBytes(file));
            }
            else
            {
                context.Response.StatusCode = 404;
            }
            context.Response.Close();
        }
    }

    class Outgoing
    {
        public Message Message;
        public bool Lobby;
        public double Delay;
    }

    static void Send(Outgoing reply, NetworkStream stream, int port)
    {
        if (reply.Lobby)
        {
            stream = lobby;
            port = corePort;
        }
        byte[] body = reply.Message.ToByteArray();
        try
        {
            lock (stream)
            {
                stream.Write(new[] { (byte)(body.Length >> 24), (byte)(body.Length >> 16), (byte)(body.Length >> 8), (byte)body.Length });
                stream.Write(body);
            }
            Console.WriteLine(port + " -> " + reply.Message.ServiceName);
        }
        catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is ArgumentNullException)
        {
            Console.WriteLine(port + ": " + reply.Message.ServiceName + " not sent: " + e.Message);
        }
    }

    static bool ReadFull(Stream stream, byte[] buffer)
    {
        int read = 0;
        while (read < buffer.Length)
        {
            int n = stream.Read(buffer, read, buffer.Length - read);
            if (n == 0)
            {
                return false;
            }
            read += n;
        }
        return true;
    }

    /// <summary>The account a request comes from: the one a login names, else the one the message carries.</summary>
    static string Account(Message request)
    {
        return request.ServiceName == "LoginHandler" ? LoginRequest.Parser.ParseFrom(request.MessageBody).UserName : request.UserName;
    }

    /// <summary>The reply to a request (HANDLER.ACCOUNT.json for its account if there is one), then the pushes its file lists.</summary>
    static List<Outgoing> Answer(Message request)
    {
        var messages = new List<Outgoing>();
        string file = Path.Combine(repliesDir, request.ServiceName + "." + Account(request) + ".json");
        if (!File.Exists(file))
        {
            file = Path.Combine(repliesDir, request.ServiceName + ".json");
        }
        if (!File.Exists(file))
        {
            messages.Add(new Outgoing { Message = Build(request.ServiceName, new MessageResponse { State = "0" }) });
            return messages;
        }
        try
        {
            using (var doc = JsonDocument.Parse(File.ReadAllText(file)))
            {
                JsonElement root = doc.RootElement;
                messages.Add(new Outgoing { Message = Build(request.ServiceName, Response(root, request)) });
                if (root.TryGetProperty("pushes", out JsonElement pushes))
                {
                    foreach (JsonElement push in pushes.EnumerateArray())
                    {
                        messages.Add(new Outgoing
                        {
                            Message = Build(Text(push, "serviceName"), Response(push, request)),
                            Lobby = push.TryGetProperty("lobby", out JsonElement l) && l.GetBoolean(),
                            Delay = push.TryGetProperty("delay", out JsonElement d) ? d.GetDouble() : 0,
                        });
                    }
                }
            }
        }
        catch (Exception e) when (e is JsonException || e is InvalidJsonException || e is InvalidOperationException || e is KeyNotFoundException)
        {
            Console.WriteLine(file + ": " + e.Message);
            messages.Clear();
            messages.Add(new Outgoing { Message = Build(request.ServiceName, new MessageResponse { State = "0" }) });
        }
        return messages;
    }

    /// <summary>A MessageResponse from one reply or push of a file, about the request it answers.</summary>
    static MessageResponse Response(JsonElement e, Message request)
    {
        return new MessageResponse
        {
            State = Text(e, "state") ?? "0",
            Msg = Text(e, "msg") ?? "",
            MessageBody = Proto(Text(e, "type"), Json(e, "body")),
            Operuid = Text(e, "operuid") ?? request.UserId,
            RoomData = Proto(e.TryGetProperty("roomData", out _) ? "RoomData" : null, Json(e, "roomData")),
            ReqBody = Text(e, "reqType") != null ? Proto(Text(e, "reqType"), Json(e, "reqBody")) : request.MessageBody,
        };
    }

    static Message Build(string serviceName, MessageResponse response)
    {
        return new Message { ServiceName = serviceName, MessageBody = response.ToByteString() };
    }

    /// <summary>A protocol message of the named type from its JSON; none without a type.</summary>
    static ByteString Proto(string type, string json)
    {
        return string.IsNullOrEmpty(type) ? ByteString.Empty : JsonParser.Default.Parse(json ?? "{}", Descriptor(type)).ToByteString();
    }

    static string Text(JsonElement e, string name)
    {
        return e.TryGetProperty(name, out JsonElement v) ? v.GetString() : null;
    }

    static string Json(JsonElement e, string name)
    {
        return e.TryGetProperty(name, out JsonElement v) ? v.GetRawText() : null;
    }

    /// <summary>A protocol message type by its name (e.g. "LoginResponse" or "Lorlania.LoginResponse").</summary>
    static MessageDescriptor Descriptor(string type)
    {
        Type t = typeof(Message).Assembly.GetTypes().FirstOrDefault(c =>
            typeof(IMessage).IsAssignableFrom(c) && (c.Name == type || c.FullName == type));
        if (t == null)
        {
            throw new KeyNotFoundException("no message type " + type);
        }
        return (MessageDescriptor)t.GetProperty("Descriptor").GetValue(null);
    }
}
