/*
 * Stores a host, a port and the RecordChat client id for a network state listener.
 */
using System;
using UnityEngine;

public class RecordChatServer : FallenTitan.FTGameClient.NetStateListner
{
    private FallenTitan.FTClientManager.ClientId Id;
    private String m_host;
    private int m_port;

    public RecordChatServer(String host, int port)
    {
        m_host = host;
        m_port = port;
        Id = FallenTitan.FTClientManager.ClientId.RecordChat;
    }
}
