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

        private readonly MessageHandlers m_handlers = new MessageHandlers();

        public void RegisterMessageHandler(GameMessage command, OnRecvMessageDelegate handler)
        {
            m_handlers.Register((int)command, handler);
        }

        public void UnRegisterMessageHandler(GameMessage command, OnRecvMessageDelegate handler)
        {
            m_handlers.UnRegister((int)command, handler);
        }

        /// <summary>
        /// Calls every handler of the packet's command; false when there is none.
        /// </summary>
        internal bool Dispatch(FTGameClient client, GTNetPacket packet)
        {
            return m_handlers.Dispatch(client, packet);
        }
    }
}
