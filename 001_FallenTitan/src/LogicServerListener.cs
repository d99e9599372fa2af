/*
 * Keeps a single listener on the logic-server connection that reacts to connect and disconnect
 * events and to restore and heartbeat messages from the server. On a disconnect it counts the
 * drop, starts a timer and asks the logic client to reconnect. If that fails, or the server
 * refuses the restore, it shows a dialog whose OK logs out. Connecting again after the first time
 * sends a restore packet, and a successful restore clears other characters from the city scene
 * before login handling runs again. Both create overloads must be called before singleton()
 * returns an instance.
 */
using UnityEngine;

using FallenTitan;
using ZalveFen;
using System;


//  这个类是建立逻辑服务器的监听，当错误消息返回时重新连接
internal class LogicServerListener : FallenTitan.FTGameClient.NetStateListner
{
    /// <summary>
    /// The ip and port arguments are not read here; the constructor only wires handlers, the timer
    /// and the first-connect flag, and registers server messages.
    /// </summary>
    private LogicServerListener(string ip, int port)
    {
        OnDisconnect += OnDisconnectHandle;

        OnConnect += OnConnectHandle;

        update += updateHandle;

        m_timer = new Timer(60f);

        this.m_FirstConnect = true;

        registerServerMessage();

    }

    private static LogicServerListener p_Singleton = null;

    /// <summary>
    /// If an instance already exists it is returned unchanged, and the new ip and port are ignored.
    /// </summary>
    public static LogicServerListener create(string ip, int port)
    {
        if (p_Singleton != null)
        {
            return p_Singleton;
        }
        p_Singleton = new LogicServerListener(ip, port);
        return p_Singleton;
    }

    public static LogicServerListener create(string ip, int port, NetWorkHandFun connect, NetWorkHandFun disconnect)
    {
        // This overload always replaces any existing instance, whose message handlers are removed.
        // The caller's handlers are added after the built-in ones, so they run after them.
        if (p_Singleton != null)
        {
            p_Singleton.unregisterServerMessage();
        }
        p_Singleton = new LogicServerListener(ip, port);
        p_Singleton.OnDisconnect += disconnect;
        p_Singleton.OnConnect += connect;
        return p_Singleton;
    }

    public static LogicServerListener singleton()
    {
        return p_Singleton;
    }

    /// <summary>
    /// The first successful connect only clears m_FirstConnect, and each later connect sends the
    /// restore request. Removing OutOfTimer before adding it keeps it attached once, however many
    /// times this runs. Because it is only attached here, the timer has no tick handler from this
    /// class before the first connect.
    /// </summary>
    public void OnConnectHandle()
    {
        Helper.LogError(" listen : on connect success is firest:" + m_FirstConnect);
        if (m_FirstConnect)
        {
            m_FirstConnect = false;
        }
        else
        {
            Helper.Log("send restore pack");
            FTClientManager.GetManager().SendMessageEmpty(GameMessage.GM_RESTORE_CONNECT_FROM_OFFLINEHANG);
        }

        m_ReconnectCount = 0;
        if (m_timer != null)
        {
            m_timer.tick -= OutOfTimer;
            m_timer.tick += OutOfTimer;
            m_timer.Stop();
        }
    }

    /// <summary>
    /// Each drop increments m_ReconnectCount, which is only logged and is reset on the next
    /// connect. The timer is updated and started before the reconnect attempt.
    /// </summary>
    public void OnDisconnectHandle()
    {
        m_ReconnectCount++;
        Helper.LogError("logic server OnDisconnect times:" + m_ReconnectCount);

        if (m_timer != null)
        {
            m_timer.Update();
            m_timer.Start();
        }
        reconnect();
    }

    /// <summary>
    /// Stops the timer, offers a dialog whose OK logs out, then detaches itself, so it fires once
    /// until the next connect reattaches it.
    /// </summary>
    void OutOfTimer()
    {
        if (m_timer != null)
        {
            m_timer.Stop();
        }
        GTWindowManager.DialogBox(GTSceneManager.GetManager().GetCurrentScene(), Localization.Localize("timeoutactive"), GTDialog.DialogStyle.OK, goBackToLoginScene);

        m_timer.tick -= OutOfTimer;
    }

    /// <summary>
    /// A missing logic client is handled the same way as a reconnect() that returns false: the
    /// timeout dialog is shown.
    /// </summary>
    protected void reconnect()
    {
        Helper.LogWarning("begin reconect..");

        FTGameClient logicClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logicClient != null && logicClient.reconnect())
        {
            return;
        }

        GTWindowManager.DialogBox(GTSceneManager.GetManager().GetCurrentScene(), Localization.Localize("timeoutactive"), GTDialog.DialogStyle.OK, goBackToLoginScene);
    }

    /// <summary>
    /// Retries the connection whatever action the dialog reports.
    /// </summary>
    protected void loseConnectDialogCallBack(GTDialog dialog, GTDialog.Action action)
    {
        reconnect();
    }

    protected void goBackToLoginScene(GTDialog dialog, GTDialog.Action action)
    {
        GameApplicationInformation.getInstance().Logout();
    }

    public void updateHandle()
    {
        if (m_timer != null)
        {
            m_timer.Update();
        }
    }

    //////////////////////////////////////////////////////////////////////////同服务器相关的消息

    private void registerServerMessage()
    {
        //象要收中后台服务器的消息就必须加上下面这些句子来注册接收
        //这是个例子
        MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_RESTORE_CONNECT_FROM_OFFLINEHANG_FAILED, restoreConnectFailed);
        MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_RESTORE_CONNECT_FROM_OFFLINEHANG_OK, restoreConnectOk);
        MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_ROLE_HEARTBEAT_MESSAGE, lostConnectHeart);
    }

    private void unregisterServerMessage()
    {
        MessageRecieveHandle.singleton().UnRegisterMessageHandler(GameMessage.GM_RESTORE_CONNECT_FROM_OFFLINEHANG_FAILED, restoreConnectFailed);
        MessageRecieveHandle.singleton().UnRegisterMessageHandler(GameMessage.GM_RESTORE_CONNECT_FROM_OFFLINEHANG_OK, restoreConnectOk);
        MessageRecieveHandle.singleton().UnRegisterMessageHandler(GameMessage.GM_ROLE_HEARTBEAT_MESSAGE, lostConnectHeart);
    }

    private void restoreConnectFailed(FTGameClient client, GTNetPacket pack)
    {
        GTWindowManager.DialogBox(GTSceneManager.GetManager().GetCurrentScene(), Localization.Localize("timeoutactive"), GTDialog.DialogStyle.OK, goBackToLoginScene);

        Helper.LogError("reconnect failed , will to login scene");
    }

    /// <summary>
    /// Answers each heartbeat with a one-byte payload, reusing the incoming packet's player id and
    /// server id.
    /// </summary>
    void lostConnectHeart(FTGameClient client, GTNetPacket pack)
    {
        byte[] buffer = new byte[1];
        client.SendMessage((int)GameMessage.GM_ROLE_HEARTBEAT_MESSAGE, buffer, pack.playerId, (uint)pack.serverId);
    }

    /// <summary>
    /// In a city main scene, removes the other loaded characters before ModelManager reruns its
    /// login handling; other scene types keep them.
    /// </summary>
    private void restoreConnectOk(FTGameClient client, GTNetPacket pack)
    {
        Helper.Log("restore connect success");

        FTSceneMain main = FTSceneManager.GetManager().getMainScene();
        if (null != main && SceneType.ST_City == main.type)
        {
            FTCharacterManager.GetManager().foreachCharacter(destoryAllRole, null);
        }
        ModelManager.GetModelManager().OnPlayerLogin();

    }

    /// <summary>
    /// Skips the local player and NPCs, so only other non-NPC characters are destroyed.
    /// </summary>
    void destoryAllRole(Character ch, object obj)
    {
        if (ch == FTPlayerLocal.Instance())
        {
            return;
        }

        if (ch.type == CharacterType.CT_Npc)
        {
            return;
        }

        FTCharacterManager.GetManager().destoryCharacter(ch);
    }

    private Timer m_timer;
    bool m_FirstConnect;
    int m_ReconnectCount;
}
