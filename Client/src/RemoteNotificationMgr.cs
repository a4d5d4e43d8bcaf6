/*
 * Sets up OneSignal push notifications, routes opened pushes to screens, and keeps the OneSignal
 * user id stored in PlayerPrefs and in step with the main server. Initialize reads the app id and
 * tag names from GameConfigData and registers the open and receive handlers plus the permission
 * and subscription observers. When the subscription observer reports a user id, the
 * RemoteNotificationUserId setter saves it and sends it to the server at once if logged in.
 * Otherwise it marks the id pending, and CheckForDeviceInfoUpdate sends it later. The tag helpers
 * pass straight through to OneSignal.
 */
using System.Collections.Generic;
using net.velmevel.proto;
using UnityEngine;

public static class RemoteNotificationMgr
{
    /// <summary>
    /// Empty until Initialize fills it from the "OneSignalAppId" config entry; a value already set
    /// is kept.
    /// </summary>
    private static string ONE_SIGNAL_APP_ID = string.Empty;

    /// <summary>
    /// Config keys whose values become the public tag names below.
    /// </summary>
    private static readonly string k_oneSignalTagLevel = "OneSignalTagLevel";
    private static readonly string k_oneSignalTagUserId = "OneSignalTagUserId";
    private static readonly string k_oneSignalTagFollowing = "OneSignalTagFollowing";

    const string KEY_REMOTE_NOTIFICATION_USER_ID = "RemoteNotificationUserId";
    /// <summary>
    /// null means not yet read from PlayerPrefs; string.Empty means it was read or cleared and no
    /// id is stored.
    /// </summary>
    static string s_remoteNotificationUserId;
    /// <summary>
    /// Set when the id changed while not logged in; CheckForDeviceInfoUpdate sends the id and
    /// clears this flag.
    /// </summary>
    static bool s_remoteNotificationUserIdUpdateRequired;

    /// <summary>
    /// Tag names loaded from config by LoadTags; they stay empty until Initialize runs.
    /// </summary>
    public static string REMOTE_NOTIFICATION_TAG_LEVEL = string.Empty;
    public static string REMOTE_NOTIFICATION_TAG_ID = string.Empty;
    public static string REMOTE_NOTIFICATION_TAG_FOLLOW = string.Empty;

    public static void Initialize()
    {
        if (string.IsNullOrEmpty(ONE_SIGNAL_APP_ID))
        {
            ONE_SIGNAL_APP_ID = GameConfigData.GetString("OneSignalAppId", string.Empty);
        }

        OneSignal.StartInit(ONE_SIGNAL_APP_ID)
            .HandleNotificationOpened(HandlePushNotificationOpened)
            .HandleNotificationReceived(HandlePushNotificationReceived)
            .EndInit();

        //! disable in focus banner dialog
        OneSignal.inFocusDisplayType = OneSignal.OSInFocusDisplayOption.None;

        RegisterEvents();

        LoadTags();
    }

    private static void LoadTags()
    {
        REMOTE_NOTIFICATION_TAG_LEVEL = GameConfigData.GetString(k_oneSignalTagLevel, string.Empty);

        REMOTE_NOTIFICATION_TAG_ID = GameConfigData.GetString(k_oneSignalTagUserId, string.Empty);

        REMOTE_NOTIFICATION_TAG_FOLLOW = GameConfigData.GetString(k_oneSignalTagFollowing, string.Empty);
    }


    private static bool s_eventRegistered = false;
    private static void RegisterEvents()
    {
        // Keeps the observers from being subscribed twice if Initialize runs again.
        if (s_eventRegistered)
        {
            return;
        }


        OneSignal.permissionObserver += OnOneSignalPermissionObserver;

        OneSignal.subscriptionObserver += OnOneSignalSubscriptionObserver;

        s_eventRegistered = true;
    }

    /// <summary>
    /// Reads the "action" entry of a push's additional data and turns it into a PushAction by
    /// member name. It returns false, with action left as PA_ACTION_NONE, when the data is null or
    /// the name is not a member. A missing key or a non-string value throws instead, and both
    /// callers catch that.
    /// </summary>
    private static bool GetPushActionFromAdditionalData(Dictionary<string, object> additionalData, out PushAction action)
    {
        action = PushAction.PA_ACTION_NONE;

        if (additionalData == null)
        {
            Debug.Log("[GetPushActionFromAdditionalData] Additional Data == null");
            return false;
        }
        Debug.Log("[GetPushActionFromAdditionalData] additionalData: " + HSMiniJSON.Json.Serialize(additionalData));

        string actionName = (string)additionalData["action"];
        // Matching is case-sensitive on the exact member name, for example "PA_ACTION_FRIEND_MSG".
        if (System.Enum.IsDefined(typeof(PushAction), actionName) == false)
        {
            Debug.LogError("[GetPushActionFromAdditionalData] has wrong action, action=" + actionName);
            return false;
        }
        action = (PushAction)System.Enum.Parse(typeof(PushAction), actionName);
        Debug.Log("[GetPushActionFromAdditionalData] actionID=" + action.ToString());

        return true;
    }

    /// <summary>
    /// Runs when the user opens a push, and changes screens only when the main screen is up. New
    /// vocabulary opens the game-play view, friend messages open the friends dialog, followers open
    /// a profile, and a finished countdown opens the channel view; the other actions do nothing.
    /// </summary>
    private static void HandlePushNotificationOpened(OSNotificationOpenedResult result)
    {
        try
        {
            OSNotificationPayload payload = result.notification.payload;
            string message = payload.body;
            Debug.Log("[HandlePushNotificationOpened] message=" + message);

            PushAction action = PushAction.PA_ACTION_NONE;
            if (!GetPushActionFromAdditionalData(payload.additionalData, out action))
            {
                return;
            }
            Debug.Log("[HandlePushNotificationOpened] actionID=" + action.ToString());

            switch (action)
            {
                case PushAction.PA_ACTION_NEW_VOCABULARY:
                    if (MainUI.ScreenMainOn())
                    {
                        MainUI.GameMain.SwitchMainView(UIMainViewType.view_game_play);
                    }
                    break;
                case PushAction.PA_ACTION_NEW_LEVEL:
                    break;
                case PushAction.PA_ACTION_SHOP_SALE:
                    break;
                case PushAction.PA_ACTION_SHOP_OPEN:
                    break;
                case PushAction.PA_ACTION_FRIEND_MSG:
                    if (MainUI.ScreenMainOn())
                    {
                        MainUI.Friends.OpenDialog(null, string.Empty);
                    }
                    break;
                case PushAction.PA_ACTION_FOLLOWER:
                    if (MainUI.ScreenMainOn())
                    {
                        U2G.ShowPlayerProfile(null);
                    }
                    break;
                case PushAction.PA_ACTION_COUNTDOWN_FINISHED:
                    if (MainUI.ScreenMainOn())
                    {
                        MainUI.GameMain.SwitchMainView(UIMainViewType.view_channel);
                    }
                    break;
                case PushAction.PA_ACTION_LOGIN:
                    break;
                default:
                    break;
            }

        }
        catch (System.Exception e)
        {
            // Exceptions, including those from a null result or payload, are logged here instead
            // of leaving this handler.
            Debug.LogError(e.Message);
        }
    }

    /// <summary>
    /// Runs when a push arrives; it logs the body, display type and parsed action, but every action
    /// case is empty.
    /// </summary>
    private static void HandlePushNotificationReceived(OSNotification notification)
    {
        try
        {
            if (notification == null)
            {
                Debug.LogWarning("[HandlePushNotificationReceived] notification is null");
                return;
            }

            string message = notification.payload.body;
            Debug.Log("[HandlePushNotificationReceived] message=" + message);

            OSNotification.DisplayType displayType = notification.displayType;
            Debug.Log("[HandlePushNotificationReceived] displayType=" + displayType);

            PushAction action = PushAction.PA_ACTION_NONE;
            if (!GetPushActionFromAdditionalData(notification.payload.additionalData, out action))
            {
                return;
            }
            Debug.Log("[HandlePushNotificationReceived] actionID=" + action.ToString());

            switch (action)
            {
                case PushAction.PA_ACTION_NEW_VOCABULARY:
                    break;
                case PushAction.PA_ACTION_NEW_LEVEL:
                    break;
                case PushAction.PA_ACTION_SHOP_SALE:
                    break;
                case PushAction.PA_ACTION_SHOP_OPEN:
                    break;
                case PushAction.PA_ACTION_FRIEND_MSG:
                    break;
                case PushAction.PA_ACTION_FOLLOWER:
                    break;
                case PushAction.PA_ACTION_COUNTDOWN_FINISHED:
                    break;
                case PushAction.PA_ACTION_LOGIN:
                    break;
                default:
                    break;
            }
        }
        catch (System.Exception e)
        {
            Debug.LogError(e.Message);
        }
    }

    private static void OnOneSignalSubscriptionObserver(OSSubscriptionStateChanges stateChanges)
    {
        // to holds the state after the change.
        Debug.LogFormat("OnOneSignalSubscriptionObserver to.pushToken={0} to.userId={1} to.subscribed={2}", stateChanges.to.pushToken, stateChanges.to.userId, stateChanges.to.subscribed);

        // Assigning through the property stores the id and reports it to the server, or marks it
        // pending.
        RemoteNotificationUserId = stateChanges.to.userId;
    }

    private static void OnOneSignalPermissionObserver(OSPermissionStateChanges stateChanges)
    {
        Debug.LogFormat("OnOneSignalPermissionObserver to.status={0}", stateChanges.to.status);
    }


    /// <summary>
    /// The getter loads the stored id from PlayerPrefs on first use and returns string.Empty when
    /// none is saved.
    /// </summary>
    public static string RemoteNotificationUserId
    {
        get
        {
            if (s_remoteNotificationUserId == null)
            {
                s_remoteNotificationUserId = PlayerPrefs.GetString(KEY_REMOTE_NOTIFICATION_USER_ID, string.Empty);
                Debug.LogFormat("Loaded {0}={1}", KEY_REMOTE_NOTIFICATION_USER_ID, s_remoteNotificationUserId);
            }

            return s_remoteNotificationUserId;
        }
        set
        {
            // Null and empty count as the same, so going from no id to no id, or setting the
            // current id again, neither touches PlayerPrefs nor contacts the server.
            if (s_remoteNotificationUserId == value
                || (string.IsNullOrEmpty(s_remoteNotificationUserId) && string.IsNullOrEmpty(value)))
            {
                return;
            }

            if (string.IsNullOrEmpty(value))
            {
                // An empty id removes the key, and the field becomes string.Empty rather than null
                // so the getter does not read PlayerPrefs again.
                PlayerPrefs.DeleteKey(KEY_REMOTE_NOTIFICATION_USER_ID);
                Debug.LogFormat("Erased {0}", KEY_REMOTE_NOTIFICATION_USER_ID);

                s_remoteNotificationUserId = string.Empty;
            }
            else
            {
                PlayerPrefs.SetString(KEY_REMOTE_NOTIFICATION_USER_ID, value);
                Debug.LogFormat("Saved {0}={1}", KEY_REMOTE_NOTIFICATION_USER_ID, value);

                s_remoteNotificationUserId = value;
            }


            // When not logged in, the send is deferred; CheckForDeviceInfoUpdate reads the field
            // at send time, so only the latest id goes out.
            if (GameEngine.HttpNetworkClient != null && GameEngine.HttpNetworkClient.IsLogin())
            {
                SendDeviceInfoUpdateReq(s_remoteNotificationUserId);
            }
            else
            {
                s_remoteNotificationUserIdUpdateRequired = true;
            }
        }
    }


    /// <summary>
    /// Call after login: it sends the pending id once and clears the flag, and does nothing when no
    /// change is waiting.
    /// </summary>
    public static void CheckForDeviceInfoUpdate()
    {
        if (!s_remoteNotificationUserIdUpdateRequired)
        {
            return;
        }

        SendDeviceInfoUpdateReq(s_remoteNotificationUserId);
        s_remoteNotificationUserIdUpdateRequired = false;
    }


    static void SendDeviceInfoUpdateReq(string deviceId)
    {
        // The OneSignal user id is sent as the request's device id.
        HttpDeviceInfoUpdateReq req = new HttpDeviceInfoUpdateReq(deviceId);
        GameEngine.SendMainServer(req);
        Debug.LogFormat("SendDeviceInfoUpdateReq deviceId={0}", deviceId);
    }


    #region OneSignal Tags

    public static void DeleteOneSignalTag(string tag)
    {
        OneSignal.DeleteTag(tag);
    }

    public static void SendOneSignalTag(string tagName, string tagValue)
    {
        OneSignal.SendTag(tagName, tagValue);
    }

    public static void SendOneSignalTags(Dictionary<string, string> tags)
    {
        // A null or empty collection is skipped instead of being passed to OneSignal.
        if (tags != null && tags.Count > 0)
        {
            OneSignal.SendTags(tags);
        }
    }

    public static void DeleteOneSignalTags(List<string> tags)
    {
        if (tags != null && tags.Count > 0)
        {
            OneSignal.DeleteTags(tags);
        }
    }
    #endregion


    /// <summary>
    /// Posts a test push through OneSignal addressed to the stored user id and logs the response.
    /// </summary>
    public static void LocalTest()
    {
        var notification = new Dictionary<string, object>
        {
            ["contents"] = new Dictionary<string, string>() { { "en", "Sam Local Test Message" } },
            ["include_player_ids"] = new List<string>() { s_remoteNotificationUserId }
        };

        OneSignal.PostNotification(notification, (responseSuccess) =>
        {
            Debug.Log("Notification posted successful!\n" + HSMiniJSON.Json.Serialize(responseSuccess));
        }, (responseFailure) =>
        {
            Debug.LogError("Notification failed to post:\n" + HSMiniJSON.Json.Serialize(responseFailure));
        });
    }
}
