/*
 * Tracks one owner's connection to a session server, built on GameEngine.SessionMgr.
 * ConnectSession records the owner, session and error callback and asks SessionMgr to connect.
 * Update moves the state to Connected once SessionMgr reports a connection. A network error
 * restarts the network, calls the callback and moves the state to Error. Only the owner name that
 * connected can disconnect.
 */
using Shared;
using UnityEngine;

public class SessionConnector : IManager
{
    public enum ConnectionState
    {
        None,
        RequestingConnection,
        Connected,
        Error,
        Timeout
    }

    private ConnectionState m_state;

    /// <summary>
    /// Cleared on Initialize and on disconnect, so errors after a disconnect reach no caller.
    /// </summary>
    private System.Action<NetError> m_onErrorCallback = null;

    public SessionInfo CurrentSession { get; private set; }

    public override void Initialize()
    {
        m_state = ConnectionState.None;
        m_onErrorCallback = null;
        CurrentSession = new SessionInfo();
        OwnerName = string.Empty;
    }

    public override void StartManager()
    {
        GameEngine.SessionMgr.m_onNetworkError += OnNetworkError;
    }

    public override void Shutdown()
    {
        GameEngine.SessionMgr.m_onNetworkError -= OnNetworkError;
    }

    void Update()
    {
        switch (m_state)
        {
            case ConnectionState.RequestingConnection:
                if (GameEngine.SessionMgr.SessionConnected)
                {
                    m_state = ConnectionState.Connected;
                }
                break;

            // The other states change only through ConnectSession, DisconnectSession or
            // OnNetworkError.
            default:    // do nothhing for idle, connected or error states
                break;
        }
    }

    public bool IsConnected
    {
        get
        {
            return m_state == ConnectionState.Connected;
        }
    }

    public bool IsError
    {
        get
        {
            // Timeout also counts as an error.
            return m_state == ConnectionState.Error || m_state == ConnectionState.Timeout;
        }
    }

    public string OwnerName
    {
        get;
        private set;
    }

    public void ConnectSession(string ownerName, SessionInfo info, System.Action<NetError> onErrorCallback)
    {
        OwnerName = ownerName;

        m_onErrorCallback = onErrorCallback;

        CurrentSession = info;

        m_state = ConnectionState.RequestingConnection;

        GameEngine.SessionMgr.ConnectToServer(info);
    }

    public void DisconnectSession(string ownerName)
    {
        // A different owner name leaves everything unchanged.
        if (OwnerName == ownerName)
        {
            m_onErrorCallback = null;
            // An Error state is kept after disconnect; only a live or pending connection is reset
            // and the network restarted.
            if (m_state == ConnectionState.Connected || m_state == ConnectionState.RequestingConnection)
            {
                m_state = ConnectionState.None;

                RestartNetwork();
            }

            OwnerName = string.Empty;
        }
    }

    void OnNetworkError(NetError error)
    {
        RestartNetwork();
        if (m_onErrorCallback != null)
        {
            m_onErrorCallback.Invoke(error);
        }
        // The state is set after the callback, so the callback still sees the previous state.
        m_state = ConnectionState.Error;
    }

    void RestartNetwork()
    {
        // The handler is removed before shutdown and added back after initialization, leaving one
        // subscription on the restarted network.
        GameEngine.SessionMgr.m_onNetworkError -= OnNetworkError;
        GameEngine.SessionMgr.ShutdownNetwork();
        GameEngine.SessionMgr.InitializeNetwork();
        GameEngine.SessionMgr.m_onNetworkError += OnNetworkError;
    }
}
