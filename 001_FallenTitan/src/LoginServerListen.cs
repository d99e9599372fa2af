/*
 * Turns the net listener's connect and disconnect events into ClientEvent callbacks that say which
 * client they concern.
 */
using FallenTitan;

public class LoginServerListen : FTGameClient.NetStateListner
{
    public delegate void ClientEvent(FTClientManager.ClientId clientID);

    /// <summary>
    /// 当前连接到LoginServer
    /// </summary>
    public ClientEvent m_connected;
    /// <summary>
    /// 当前从LoginServer断开
    /// </summary>
    public ClientEvent m_disconnect;

    private FTClientManager.ClientId m_current_server;

    public LoginServerListen()
    {
        this.OnConnect += OnConnectHandle;
        this.OnDisconnect += OnDisconnectHandle;
        this.update += updateHandle;
    }

    public void OnConnectHandle()
    {
        // The callback fires only if the Login client exists, and m_current_server then records
        // Login.
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Login);
        if (client != null)
        {
            m_current_server = FTClientManager.ClientId.Login;

            if (m_connected != null)
            {
                m_connected(m_current_server);
            }
        }
    }

    public void OnDisconnectHandle()
    {
        // Reports the last recorded id, or the enum's zero value if no connect has been seen.
        if (m_disconnect != null)
        {
            m_disconnect(m_current_server);
        }
    }

    public void updateHandle()
    {
    }
}
