using System.Collections.Generic;
using ZalveFen;

namespace FallenTitan
{
    /// <summary>
    /// Handlers for game messages that are not tied to one client: every packet from the logic
    /// server (and from the cross-server battle) is offered here after the client's own handlers.
    /// </summary>
    public class MessageRecieveHandle
    {
        private static MessageRecieveHandle s_Singleton;

        public static MessageRecieveHandle singleton()
        {
            if (s_Singleton == null)
            {
                s_Singleton = new MessageRecieveHandle();
            }
            return s_Singleton;
        }

        private readonly Dictionary<GameMessage, List<OnRecvMessageDelegate>> m_handlers = new Dictionary<GameMessage, List<OnRecvMessageDelegate>>();

        public void RegisterMessageHandler(GameMessage command, OnRecvMessageDelegate handler)
        {
            List<OnRecvMessageDelegate> handlers;
            if (!m_handlers.TryGetValue(command, out handlers))
            {
                handlers = new List<OnRecvMessageDelegate>();
                m_handlers.Add(command, handlers);
            }
            if (!handlers.Contains(handler))
            {
                handlers.Add(handler);
            }
        }

        public void UnRegisterMessageHandler(GameMessage command, OnRecvMessageDelegate handler)
        {
            List<OnRecvMessageDelegate> handlers;
            if (m_handlers.TryGetValue(command, out handlers))
            {
                handlers.Remove(handler);
            }
        }

        /// <summary>
        /// Calls every handler of the packet's command; false when there is none.
        /// </summary>
        internal bool Dispatch(FTGameClient client, GTNetPacket packet)
        {
            List<OnRecvMessageDelegate> handlers;
            if (!m_handlers.TryGetValue((GameMessage)packet.command, out handlers) || handlers.Count == 0)
            {
                return false;
            }
            foreach (OnRecvMessageDelegate handler in handlers.ToArray())
            {
                client.Invoke(handler, packet);
            }
            return true;
        }
    }
}
