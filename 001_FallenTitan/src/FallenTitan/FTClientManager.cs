using UnityEngine;
using System;
using System.Collections.Generic;
using ZalveFen;

namespace FallenTitan
{
    /// <summary>
    /// Holds one FTGameClient per server the game talks to, and pumps them once a frame through a
    /// hidden MonoBehaviour so received packets reach their handlers on the frame loop.
    /// </summary>
    public class FTClientManager
    {
        public enum ClientId
        {
            Login,
            Logic,
            RecordChat,
            BattleAcross,
        }

        /// <summary>
        /// Address of the login server, read where the login scene connects. Set by the environment
        /// variables FT_LOGIN_HOST and FT_LOGIN_PORT; this machine by default.
        /// The logic, voice and battle addresses come from the servers' replies.
        /// </summary>
        public static string LoginServerHost = ReadSetting("FT_LOGIN_HOST", "127.0.0.1");
        public static int LoginServerPort = int.Parse(ReadSetting("FT_LOGIN_PORT", "9001"));

        /// <summary>
        /// The HTTP servers of the update check and of the notices (FT_UPDATE_URL, FT_NOTICE_URL);
        /// this machine by default.
        /// </summary>
        public static string UpdateServerUrl = ReadSetting("FT_UPDATE_URL", "http://127.0.0.1:8089");
        public static string NoticeServerUrl = ReadSetting("FT_NOTICE_URL", "http://127.0.0.1:56000");

        private static string ReadSetting(string name, string defaultValue)
        {
            string value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }

        /// <summary>
        /// Calls FTClientManager.Update every frame.
        /// </summary>
        public class Pump : MonoBehaviour
        {
            void Update()
            {
                FTClientManager.GetManager().Update();
            }
        }

        private static FTClientManager s_Manager;

        public static FTClientManager GetManager()
        {
            if (s_Manager == null)
            {
                s_Manager = new FTClientManager();
                GameObject pump = new GameObject("FTClientManager");
                pump.AddComponent<Pump>();
            }
            return s_Manager;
        }

        private readonly Dictionary<ClientId, FTGameClient> m_clients = new Dictionary<ClientId, FTGameClient>();

        /// <summary>
        /// The client made by Connect for this id, kept while its connection is lost; null before
        /// Connect and after Disconnect.
        /// </summary>
        public FTGameClient GetClient(ClientId id)
        {
            FTGameClient client;
            m_clients.TryGetValue(id, out client);
            return client;
        }

        /// <summary>
        /// Makes the client for this id (or reuses it, keeping its handlers) and starts connecting;
        /// the listener hears the result on a later frame. False when the address cannot be used.
        /// </summary>
        public bool Connect(ClientId id, string ip, int port, FTGameClient.NetStateListner listener)
        {
            FTGameClient client = GetClient(id);
            if (client == null)
            {
                client = new FTGameClient(id);
                m_clients.Add(id, client);
            }
            return client.Connect(ip, port, listener);
        }

        /// <summary>
        /// Closes the connection (the listener is not told) and forgets the client.
        /// </summary>
        public void Disconnect(ClientId id)
        {
            FTGameClient client = GetClient(id);
            if (client != null)
            {
                client.Disconnect();
            }
        }

        internal void Remove(FTGameClient client)
        {
            if (GetClient(client.Id) == client)
            {
                m_clients.Remove(client.Id);
            }
        }

        /// <summary>
        /// The client that game messages go to: the cross-server battle while it is connected,
        /// else the logic server.
        /// </summary>
        private FTGameClient GameClient()
        {
            FTGameClient battle = GetClient(ClientId.BattleAcross);
            if (battle != null && battle.IsConnected())
            {
                return battle;
            }
            return GetClient(ClientId.Logic);
        }

        public void SendProtoBuf<T>(GameMessage command, T msg)
        {
            FTGameClient client = GameClient();
            if (client != null)
            {
                client.SendProtoBuf<T>((int)command, msg);
            }
        }

        public void SendMessageEmpty(GameMessage command)
        {
            FTGameClient client = GameClient();
            if (client != null)
            {
                client.SendMessageEmpty((int)command);
            }
        }

        /// <summary>
        /// One frame: every client hands on what it received.
        /// </summary>
        public void Update()
        {
            foreach (FTGameClient client in new List<FTGameClient>(m_clients.Values))
            {
                // A handler of an earlier client may have disconnected this one.
                if (GetClient(client.Id) == client)
                {
                    client.Update();
                }
            }
        }
    }
}
