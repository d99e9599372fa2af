using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using ZalveFen;

namespace FallenTitan
{
    /// <summary>
    /// One TCP connection to a server (login, logic, voice or cross-server battle).
    /// A background thread connects and reads packets (framing in GTNetPacket); what it receives is
    /// queued and handed to the registered handlers by Update, which FTClientManager calls once a
    /// frame, so handlers and listeners always run on the frame loop.
    /// Sends are written at once from the caller's thread.
    /// </summary>
    public class FTGameClient
    {
        /// <summary>
        /// Told when the connection is made or lost, and once every frame.
        /// Connect and disconnect are raised from Update, on the frame loop.
        /// A deliberate Disconnect raises nothing.
        /// </summary>
        public class NetStateListner
        {
            public event NetWorkHandFun OnConnect;
            public event NetWorkHandFun OnDisconnect;
            public event NetWorkHandFun update;

            internal void NotifyConnect()
            {
                if (OnConnect != null)
                {
                    OnConnect();
                }
            }

            internal void NotifyDisconnect()
            {
                if (OnDisconnect != null)
                {
                    OnDisconnect();
                }
            }

            internal void NotifyUpdate()
            {
                if (update != null)
                {
                    update();
                }
            }
        }

        private enum EventKind
        {
            Connected,
            Disconnected,
            Packet,
        }

        private struct NetEvent
        {
            public EventKind kind;
            public int generation;
            public GTNetPacket packet;
        }

        private static readonly PBMessageSerializer s_Serializer = new PBMessageSerializer();

        private FTClientManager.ClientId m_id;
        private string m_host;
        private int m_port;
        private NetStateListner m_listener;

        private readonly object m_lock = new object();
        private readonly object m_sendLock = new object();
        private TcpClient m_tcp;
        private NetworkStream m_stream;
        private bool m_connected;
        // Raised by every connect attempt and every close; events of an older value are dropped.
        private int m_generation;
        private readonly Queue<NetEvent> m_events = new Queue<NetEvent>();

        private readonly MessageHandlers m_handlers = new MessageHandlers();

        /// <summary>
        /// Set to close the connection on the next frame; the listener is then told it was lost.
        /// </summary>
        public bool needClose;

        public FTGameClient(FTClientManager.ClientId id)
        {
            m_id = id;
        }

        public FTClientManager.ClientId Id
        {
            get { return m_id; }
        }

        /// <summary>
        /// Starts connecting to host:port; the listener hears the result on a later frame.
        /// False when the address cannot be used.
        /// </summary>
        public bool Connect(string host, int port, NetStateListner listener)
        {
            m_host = host;
            m_port = port;
            m_listener = listener;
            return Open();
        }

        /// <summary>
        /// Drops the current connection, if any, and connects again to the last address.
        /// </summary>
        public bool reconnect()
        {
            return Open();
        }

        /// <summary>
        /// Closes the connection without telling the listener, and leaves the client manager.
        /// </summary>
        public void Disconnect()
        {
            Close();
            needClose = false;
            FTClientManager.GetManager().Remove(this);
        }

        public bool IsConnected()
        {
            lock (m_lock)
            {
                return m_connected;
            }
        }

        private bool Open()
        {
            Close();
            if (string.IsNullOrEmpty(m_host) || m_port <= 0 || m_port > 65535)
            {
                Debug.LogError("FTGameClient " + m_id + ": bad address " + m_host + ":" + m_port);
                return false;
            }
            int generation;
            lock (m_lock)
            {
                generation = m_generation;
            }
            string host = m_host;
            int port = m_port;
            Thread thread = new Thread(() => Run(host, port, generation));
            thread.IsBackground = true;
            thread.Name = "FTGameClient " + m_id;
            thread.Start();
            return true;
        }

        private void Close()
        {
            TcpClient tcp;
            lock (m_lock)
            {
                m_generation++;
                m_connected = false;
                m_events.Clear();
                tcp = m_tcp;
                m_tcp = null;
                m_stream = null;
            }
            if (tcp != null)
            {
                tcp.Close();
            }
        }

        /// <summary>
        /// The connection's thread: connect, then read packets until the connection ends.
        /// </summary>
        private void Run(string host, int port, int generation)
        {
            TcpClient tcp = new TcpClient();
            NetworkStream stream = null;
            try
            {
                tcp.NoDelay = true;
                tcp.Connect(host, port);
                stream = tcp.GetStream();
                lock (m_lock)
                {
                    if (generation != m_generation)
                    {
                        tcp.Close();
                        return;
                    }
                    m_tcp = tcp;
                    m_stream = stream;
                    m_connected = true;
                    Enqueue(EventKind.Connected, generation, null);
                }
                while (true)
                {
                    GTNetPacket packet = GTNetPacket.Read(stream);
                    if (packet == null)
                    {
                        break;
                    }
                    lock (m_lock)
                    {
                        if (generation != m_generation)
                        {
                            return;
                        }
                        Enqueue(EventKind.Packet, generation, packet);
                    }
                }
            }
            catch (Exception e)
            {
                if (e is SocketException || e is IOException || e is ObjectDisposedException)
                {
                    // Connection refused, reset or closed: reported below as a lost connection.
                }
                else
                {
                    throw;
                }
            }
            lock (m_lock)
            {
                if (generation != m_generation)
                {
                    return;
                }
                m_connected = false;
                m_tcp = null;
                m_stream = null;
                Enqueue(EventKind.Disconnected, generation, null);
            }
            tcp.Close();
        }

        private void Enqueue(EventKind kind, int generation, GTNetPacket packet)
        {
            NetEvent e = new NetEvent();
            e.kind = kind;
            e.generation = generation;
            e.packet = packet;
            m_events.Enqueue(e);
        }

        /// <summary>
        /// Called once a frame by FTClientManager: reports connect and disconnect, hands every
        /// received packet to its handlers, then calls the listener's update.
        /// </summary>
        public void Update()
        {
            if (needClose)
            {
                needClose = false;
                Close();
                if (m_listener != null)
                {
                    m_listener.NotifyDisconnect();
                }
            }

            NetEvent[] events;
            lock (m_lock)
            {
                events = m_events.ToArray();
                m_events.Clear();
            }
            for (int i = 0; i < events.Length; i++)
            {
                lock (m_lock)
                {
                    // A handler may have closed or reopened the connection.
                    if (events[i].generation != m_generation)
                    {
                        continue;
                    }
                }
                switch (events[i].kind)
                {
                    case EventKind.Connected:
                        if (m_listener != null)
                        {
                            m_listener.NotifyConnect();
                        }
                        break;
                    case EventKind.Disconnected:
                        if (m_listener != null)
                        {
                            m_listener.NotifyDisconnect();
                        }
                        break;
                    case EventKind.Packet:
                        Dispatch(events[i].packet);
                        break;
                }
            }

            if (m_listener != null)
            {
                m_listener.NotifyUpdate();
            }
        }

        /// <summary>
        /// This client's handlers for the command first; the logic and battle clients then offer
        /// the packet to MessageRecieveHandle.
        /// </summary>
        private void Dispatch(GTNetPacket packet)
        {
            bool handled = m_handlers.Dispatch(this, packet);
            if (m_id == FTClientManager.ClientId.Logic || m_id == FTClientManager.ClientId.BattleAcross)
            {
                handled |= MessageRecieveHandle.singleton().Dispatch(this, packet);
            }
            if (!handled)
            {
                Debug.Log("FTGameClient " + m_id + ": no handler for " + (GameMessage)packet.command + " (" + packet.command + ")");
            }
        }

        internal void Invoke(OnRecvMessageDelegate handler, GTNetPacket packet)
        {
            try
            {
                handler(this, packet);
            }
            catch (Exception e)
            {
                Debug.LogError("FTGameClient " + m_id + ": handler of " + (GameMessage)packet.command + " failed: " + e);
            }
        }

        #region handlers
        public void RegisterMessageHandler(int command, OnRecvMessageDelegate handler)
        {
            m_handlers.Register(command, handler);
        }

        public void RegisterMessageHandler(int[] commands, OnRecvMessageDelegate handler)
        {
            foreach (int command in commands)
            {
                RegisterMessageHandler(command, handler);
            }
        }

        public void UnRegisterMessageHandler(int command, OnRecvMessageDelegate handler)
        {
            m_handlers.UnRegister(command, handler);
        }

        public void UnRegisterMessageHandler(int[] commands, OnRecvMessageDelegate handler)
        {
            foreach (int command in commands)
            {
                UnRegisterMessageHandler(command, handler);
            }
        }
        #endregion

        #region send
        public void SendProtoBuf<T>(int command, T msg)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                s_Serializer.Serialize(stream, msg);
                SendMessage(command, stream.ToArray());
            }
        }

        public void SendProtoBuf<T>(uint command, T msg)
        {
            SendProtoBuf<T>((int)command, msg);
        }

        public void SendProtoBuf<T>(GameMessage command, T msg)
        {
            SendProtoBuf<T>((int)command, msg);
        }

        public void SendMessageEmpty(int command)
        {
            SendMessage(command, new byte[0]);
        }

        public void SendMessageEmpty(uint command)
        {
            SendMessageEmpty((int)command);
        }

        public void SendMessageEmpty(GameMessage command)
        {
            SendMessageEmpty((int)command);
        }

        public void SendMessage(int command, byte[] body)
        {
            SendMessage(command, body, 0, 0);
        }

        /// <summary>
        /// Sends one packet now; dropped with a warning when not connected.
        /// </summary>
        public void SendMessage(int command, byte[] body, int playerId, uint serverId)
        {
            NetworkStream stream;
            lock (m_lock)
            {
                stream = m_connected ? m_stream : null;
            }
            if (stream == null)
            {
                Debug.LogWarning("FTGameClient " + m_id + ": not connected, " + (GameMessage)command + " (" + command + ") not sent");
                return;
            }
            try
            {
                lock (m_sendLock)
                {
                    GTNetPacket.Write(stream, command, playerId, serverId, body);
                }
            }
            catch (Exception e)
            {
                if (e is IOException || e is ObjectDisposedException)
                {
                    // The reading thread sees the same failure and reports the lost connection.
                    Debug.LogWarning("FTGameClient " + m_id + ": send of " + (GameMessage)command + " failed: " + e.Message);
                }
                else
                {
                    throw;
                }
            }
        }
        #endregion

        /// <summary>
        /// The packet's body as a T; default(T) (null) when it does not decode.
        /// </summary>
        public static T DeserializeProtoBuf<T>(GTNetPacket packet)
        {
            if (packet == null)
            {
                return default(T);
            }
            try
            {
                using (MemoryStream stream = new MemoryStream(packet.getBody()))
                {
                    return (T)s_Serializer.Deserialize(stream, null, typeof(T));
                }
            }
            catch (Exception e)
            {
                Debug.LogError("DeserializeProtoBuf<" + typeof(T).Name + "> of " + (GameMessage)packet.command + " failed: " + e.Message);
                return default(T);
            }
        }
    }
}
