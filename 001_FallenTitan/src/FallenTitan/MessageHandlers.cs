using System.Collections.Generic;
using ZalveFen;

namespace FallenTitan
{
    /// <summary>
    /// Handlers by command, each once: the table of one FTGameClient and of MessageRecieveHandle.
    /// </summary>
    internal class MessageHandlers
    {
        private readonly Dictionary<int, List<OnRecvMessageDelegate>> m_handlers = new Dictionary<int, List<OnRecvMessageDelegate>>();

        public void Register(int command, OnRecvMessageDelegate handler)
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

        public void UnRegister(int command, OnRecvMessageDelegate handler)
        {
            List<OnRecvMessageDelegate> handlers;
            if (m_handlers.TryGetValue(command, out handlers))
            {
                handlers.Remove(handler);
            }
        }

        /// <summary>
        /// Calls every handler of the packet's command (a handler may register or unregister meanwhile);
        /// false when there is none.
        /// </summary>
        public bool Dispatch(FTGameClient client, GTNetPacket packet)
        {
            List<OnRecvMessageDelegate> handlers;
            if (!m_handlers.TryGetValue(packet.command, out handlers) || handlers.Count == 0)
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
