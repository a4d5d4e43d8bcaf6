using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The object the engine starts: it adds every manager to its object, initializes and starts
/// them, and hooks the notifications to the application's start, pause and resume.
/// </summary>
public class GameEngine : MonoBehaviour
{
    public static GameEngine Instance { get; private set; }

    public static ClubMgr ClubMgr { get; private set; }
    public static BallBoostMgr BallBoostMgr { get; private set; }
    public static WordFilterMgr WordFilterMgr { get; private set; }
    public static VipMgr VipMgr { get; private set; }
    public static NewsMgr NewsMgr { get; private set; }
    public static OnCallMgr OnCallMgr { get; private set; }
    public static TimerMgr TimerMgr { get; private set; }
    public static SessionMgr SessionMgr { get; private set; }
    public static SessionConnector SessionConnector { get; private set; }
    public static SceneLoader SceneLoader { get; private set; }
    public static HttpNetworkClient HttpNetworkClient { get; private set; }
    public static PlayerMgr PlayerMgr { get; private set; }
    public static MiniGameMgr MiniGameMgr { get; private set; }
    public static DynamicObstacleMgr DynamicObstacleMgr { get; private set; }

    public bool IsReady { get; private set; }

    private List<IManager> m_managers;

    void Awake()
    {
        Instance = this;
        // Shared's code writes to OLog, which drops every message until a logger is registered.
        Shared.OLog.RegisterLog(new Shared.LoggerConsole());
        // The session manager comes before the connector, which subscribes to it when started.
        m_managers = new List<IManager>
        {
            (ClubMgr = gameObject.AddComponent<ClubMgr>()),
            (BallBoostMgr = gameObject.AddComponent<BallBoostMgr>()),
            (WordFilterMgr = gameObject.AddComponent<WordFilterMgr>()),
            (VipMgr = gameObject.AddComponent<VipMgr>()),
            (NewsMgr = gameObject.AddComponent<NewsMgr>()),
            (OnCallMgr = gameObject.AddComponent<OnCallMgr>()),
            (TimerMgr = gameObject.AddComponent<TimerMgr>()),
            (SessionMgr = gameObject.AddComponent<SessionMgr>()),
            (SessionConnector = gameObject.AddComponent<SessionConnector>()),
            (SceneLoader = gameObject.AddComponent<SceneLoader>()),
            (HttpNetworkClient = gameObject.AddComponent<HttpNetworkClient>()),
            (PlayerMgr = gameObject.AddComponent<PlayerMgr>()),
            (MiniGameMgr = gameObject.AddComponent<MiniGameMgr>()),
            (DynamicObstacleMgr = gameObject.AddComponent<DynamicObstacleMgr>()),
        };
        m_managers.ForEach(manager => manager.Initialize());
        m_managers.ForEach(manager => manager.StartManager());
        IsReady = true;
        Debug.Log("GameEngine ready with " + m_managers.Count + " managers");

        NotificationMgr.RegisterEvents();
        NotificationMgr.CancelNotifications();
        RemoteNotificationMgr.Initialize();
        HttpNetworkClient.Login();
    }

    void OnApplicationPause(bool paused)
    {
        if (paused)
        {
            NotificationMgr.PostNotifications();
        }
        else
        {
            NotificationMgr.RegisterEvents();
            NotificationMgr.CancelNotifications();
        }
    }

    /// <summary>
    /// Shuts every manager down, last started first.
    /// </summary>
    public void Shutdown()
    {
        IsReady = false;
        for (int i = m_managers.Count - 1; i >= 0; i--)
        {
            m_managers[i].Shutdown();
        }
    }

    /// <summary>
    /// Sends a request to the main server; its answer is handed to the manager it belongs to.
    /// </summary>
    public static void SendMainServer(HttpReq req)
    {
        HttpNetworkClient.Send(req);
    }
}
