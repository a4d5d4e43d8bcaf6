/*
 * SessionInfo takes the host and port from GameConfig, and SessionMgr owns one NetworkClient,
 * pumping it each frame and relaying its errors to its own event after logging them. The client
 * exists from Initialize until ShutdownNetwork, so ConnectToServer works only in between.
 */
using Shared;
using UnityEngine;

/// <summary>
/// What a connect to the game server needs; the defaults come from GameConfig.
/// </summary>
public class SessionInfo
{
    public string Host { get; set; }
    public int Port { get; set; }

    public SessionInfo()
    {
        Host = GameConfigData.GetString("GameServerHost", "127.0.0.1");
        // The port is read as a float and cut to an int; a missing or unparsable value gives 0.
        Port = (int)GameConfigData.GetFloat("GameServerPort", 0f);
    }
}

/// <summary>
/// Runs the UDP session with the game server and pumps it every frame.
/// </summary>
public class SessionMgr : IManager
{
    private NetworkClient m_client;

    public event System.Action<NetError> m_onNetworkError;

    public bool SessionConnected
    {
        get { return m_client != null && m_client.ConnectedToServer; }
    }

    public override void Initialize()
    {
        InitializeNetwork();
    }

    public override void StartManager() { }

    public override void Shutdown()
    {
        ShutdownNetwork();
    }

    public void InitializeNetwork()
    {
        // The null check keeps repeat calls from making a second client or subscribing twice.
        if (m_client == null)
        {
            m_client = new NetworkClient();
            m_client.m_onNetworkError += OnNetworkError;
            m_client.Initialize();
        }
    }

    public void ShutdownNetwork()
    {
        if (m_client != null)
        {
            // Unsubscribing first keeps the dropped client from calling back into this manager.
            m_client.m_onNetworkError -= OnNetworkError;
            m_client.Shutdown();
            m_client = null;
        }
    }

    public void ConnectToServer(SessionInfo info)
    {
        Debug.Log("SessionMgr connecting to " + info.Host + ":" + info.Port);
        m_client.ConnectToServer(info.Host, info.Port.ToString());
    }

    void Update()
    {
        if (m_client != null)
        {
            // The client's work happens only when it is pumped here, and stops while m_client is
            // null.
            m_client.Update();
        }
    }

    void OnNetworkError(NetError error)
    {
        Debug.LogError("SessionMgr network error: " + error.Description);
        if (m_onNetworkError != null)
        {
            m_onNetworkError(error);
        }
    }
}
