// Stands in for the game's server: the game's socket protocol on 127.0.0.1 (the game's own message
// classes and framing, SocketClient.BuildFrame/ReadFrame) and the login gateway's region list over HTTP.
// Each request is answered by a method of this partial class named On + the message's class name
// (one file a part: Login.cs, ...), filled from the request and from what this run's clients did
// before; a request that no method serves is logged by name. One lock keeps the requests in turn.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Thrift.Protocol;
using ZenmeTec;

namespace GameServer
{
    public partial class Server
    {
        static readonly object Lock = new object();
        static readonly Dictionary<short, MethodInfo> Handlers = new Dictionary<short, MethodInfo>();
        static readonly Dictionary<short, Type> ClientTypes = new Dictionary<short, Type>();
        static readonly Dictionary<Type, short> ServerIds = new Dictionary<Type, short>();
        /// <summary>The clients connected now.</summary>
        public static readonly List<Client> Clients = new List<Client>();

        public static int Main(string[] args)
        {
            int port = Setting("GAME_SERVER_PORT", 7070);
            int gatewayPort = Setting("GAME_GATEWAY_PORT", 7071);
            MapMessages();
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Gateway.Start(gatewayPort, port);
            Console.WriteLine("game server on 127.0.0.1:" + port + ", gateway on http://127.0.0.1:" + gatewayPort);
            while (true)
            {
                Client client = new Client(listener.AcceptSocket());
                new Thread(client.Run) { IsBackground = true }.Start();
            }
        }

        static int Setting(string name, int byDefault)
        {
            string value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? byDefault : int.Parse(value);
        }

        // The client's message ids from CSMessageHelper, the server's from SCMessageType's constants.
        static void MapMessages()
        {
            foreach (Type type in typeof(CSMessageHelper).Assembly.GetTypes())
            {
                if (type.Namespace == "ZenmeTec" && type.Name.StartsWith("CS") && typeof(TBase).IsAssignableFrom(type))
                {
                    try
                    {
                        short id = CSMessageHelper.getMessageType(type);
                        ClientTypes[id] = type;
                        MethodInfo handler = typeof(Server).GetMethod("On" + type.Name, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                        if (handler != null)
                        {
                            Handlers[id] = handler;
                        }
                    }
                    catch (KeyNotFoundException)
                    {
                    }
                }
            }
            foreach (FieldInfo field in typeof(SCMessageType).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (field.IsLiteral && field.FieldType == typeof(short))
                {
                    short id = (short)field.GetValue(null);
                    TBase msg = SCMessageHelper.createMessage(id);
                    if (msg != null)
                    {
                        ServerIds[msg.GetType()] = id;
                    }
                }
            }
        }

        /// <summary>Answers one request from the client.</summary>
        internal static void HandleFrame(Client client, short msgType, byte[] body)
        {
            Type type;
            if (!ClientTypes.TryGetValue(msgType, out type))
            {
                Console.WriteLine("unknown message " + msgType);
                return;
            }
            MethodInfo handler;
            if (!Handlers.TryGetValue(msgType, out handler))
            {
                Console.WriteLine("not served: " + type.Name);
                return;
            }
            TBase msg = (TBase)Activator.CreateInstance(type);
            ClientThriftSerialize.DeSerialize(msg, body);
            lock (Lock)
            {
                try
                {
                    handler.Invoke(null, new object[] { client, msg });
                }
                catch (TargetInvocationException e)
                {
                    Console.WriteLine(type.Name + ": " + e.InnerException);
                }
            }
        }

        /// <summary>A client has gone: each part's OnLeave* method (Client) lets go of what it held.</summary>
        internal static void Left(Client client)
        {
            lock (Lock)
            {
                foreach (MethodInfo method in typeof(Server).GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (method.Name.StartsWith("OnLeave") && method.GetParameters().Length == 1)
                    {
                        method.Invoke(null, new object[] { client });
                    }
                }
            }
        }

        /// <summary>The frame of a server message, by its SCMessageType id.</summary>
        public static byte[] Frame(TBase msg)
        {
            return SocketClient.BuildFrame(ServerIds[msg.GetType()], msg);
        }

        /// <summary>Sends the message to every connected client whose player passes the test.</summary>
        public static void SendTo(Func<Player, bool> which, TBase msg)
        {
            foreach (Client client in Clients.ToArray())
            {
                if (client.Player != null && which(client.Player))
                {
                    client.Send(msg);
                }
            }
        }

        /// <summary>The client of an online player, or null.</summary>
        public static Client Online(long charId)
        {
            return Clients.Find(c => c.Player != null && c.Player.Info.CharId == charId);
        }
    }

    /// <summary>One connection: reads the client's frames and sends the answers.</summary>
    public class Client
    {
        readonly Socket socket;
        /// <summary>The account signed in on this connection, and its player once it has one.</summary>
        public Account Account;
        public Player Player;
        /// <summary>The client version that the login message named.</summary>
        public string Version;

        public Client(Socket socket)
        {
            this.socket = socket;
        }

        public void Run()
        {
            lock (Server.Clients)
            {
                Server.Clients.Add(this);
            }
            List<byte> received = new List<byte>();
            byte[] buffer = new byte[8192];
            try
            {
                int n;
                while ((n = socket.Receive(buffer)) > 0)
                {
                    received.AddRange(new ArraySegment<byte>(buffer, 0, n));
                    short msgType;
                    byte[] body;
                    while (SocketClient.ReadFrame(received, out msgType, out body))
                    {
                        Server.HandleFrame(this, msgType, body);
                    }
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            lock (Server.Clients)
            {
                Server.Clients.Remove(this);
            }
            Server.Left(this);
            Console.WriteLine("closed: " + (Player != null ? Player.Info.Name : "no player"));
        }

        public void Send(TBase msg)
        {
            byte[] frame = Server.Frame(msg);
            lock (this)
            {
                try
                {
                    socket.Send(frame);
                }
                catch (SocketException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
            }
        }
    }
}
