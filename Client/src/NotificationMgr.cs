/*
 * Schedules device-local notifications for unlocking chests and for the mini game's next free
 * opening, and reacts when the app is launched by tapping one. RegisterEvents subscribes the
 * launch and receive callbacks once. PostNotifications reads chest and mini-game timers from the
 * game engine and schedules a notification for each pending event through SendNotification.
 * CancelNotifications removes both scheduled and displayed notifications. On launch, the action
 * name stored in a notification's user info is parsed back into LocalAction to choose which screen
 * to open.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using net.velmevel.proto;
using VoxelBusters.NativePlugins;

public static class NotificationMgr
{
    // received action id
    public enum LocalAction
    {
        LA_CHEST_OPEN = 0,
        LA_MINI_GAME = 1,
        LA_NONE = 2,
    }

    /// <summary>
    /// Localization keys passed to UIUtility.GetLocal for the ticker, title and body of chest
    /// notifications.
    /// </summary>
    private static readonly string k_chestOpenBarTextTag = "NOTIFICATION/CHEST_OPEN_BAR_TEXT";
    private static readonly string k_chestOpenTitleTag = "NOTIFICATION/CHEST_OPEN_TITLE";
    private static readonly string k_chestOpenTextTag = "NOTIFICATION/CHEST_OPEN";

    private static readonly string k_miniGameFreeOpenBarTextTag = "NOTIFICATION/MINIGAME_FREE_OPEN_BAR_TEXT";
    private static readonly string k_miniGameFreeOpenTitleTag = "NOTIFICATION/MINIGAME_FREE_OPEN_TITLE";
    private static readonly string k_miniGameFreeOpenTextTag = "NOTIFICATION/MINIGAME_FREE_OPEN";

    /// <summary>
    /// Sound file names handed to the platform notification as SoundName.
    /// </summary>
    private static readonly string k_soundChests = "chests.mp3";
    private static readonly string k_soundMiniGame = "mini_game.mp3";

    /// <summary>
    /// Every public entry point and SendNotification checks this first; because it returns true,
    /// those guards never stop a call.
    /// </summary>
    public static bool GlobalNotificationEnable()
    {
        return true;
    }

    /// <summary>
    /// Set after the first registration so repeated RegisterEvents calls do not attach the same
    /// handlers twice.
    /// </summary>
    private static bool s_eventRegistered = false;

    public static void RegisterEvents()
    {
        if (!GlobalNotificationEnable() || s_eventRegistered)
        {
            return;
        }

        Debug.Log("NotificationMgr RegisterEvents");

        // Asks for alert, badge and sound permissions before hooking the launch and in-app receive
        // events.
        NPBinding.NotificationService.RegisterNotificationTypes(
            NotificationType.Alert | NotificationType.Badge | NotificationType.Sound
            );

        NotificationService.DidLaunchWithLocalNotificationEvent += OnAppStartWithNotification;
        NotificationService.DidReceiveLocalNotificationEvent += OnReceiveLocalNotificationEvent;

        s_eventRegistered = true;
    }

    public static void PostNotifications()
    {
        if (!GlobalNotificationEnable())
        {
            return;
        }

        Debug.Log("NotificationMgr PostNotifications");

        // Chest and mini-game timers come from the engine's managers, so nothing is scheduled
        // until the engine reports ready.
        if (GameEngine.Instance == null || !GameEngine.Instance.IsReady)
        {
            Debug.LogWarning("GameEngine not ready or instance null in NotificationMgr.PostNotifications");
            return;
        }

        SendChestOpenNotifications();

        SendMiniGameFreeOpenNotifications();
    }

    public static void CancelNotifications()
    {
        if (!GlobalNotificationEnable())
        {
            return;
        }

        Debug.Log("NotificationMgr CancelNotifications");

        // Cancels notifications still waiting to fire, then clears those already shown.
        NPBinding.NotificationService.CancelAllLocalNotification();
        NPBinding.NotificationService.ClearNotifications();
    }

    /// <summary>
    /// Builds one non-repeating notification that fires secondsInFuture seconds from local now,
    /// with its iOS and Android parts, and schedules it. badgeCount defaults to 1, and tag is set
    /// only on the Android properties.
    /// </summary>
    private static void SendNotification(string barText, string title, string text, int secondsInFuture, LocalAction localAction, string tag, string soundName, int badgeCount = 1)
    {
        if (!GlobalNotificationEnable())
        {
            return;
        }

        Debug.Log("NotificationMgr SendNotification" + ":barText=" + barText + " ,title=" + title + " ,text=" + text + ", secondsInFuture=" + secondsInFuture + " ,soundName=" + soundName);

        IDictionary userInfo = new Dictionary<string, string>();
        // The action travels as its enum name under the key "data", which
        // OnAppStartWithNotification reads back.
        userInfo["data"] = localAction.ToString();

        CrossPlatformNotification.iOSSpecificProperties iosProp = new CrossPlatformNotification.iOSSpecificProperties();
        {
            iosProp.HasAction = true;
            iosProp.AlertAction = "alert action";
            iosProp.BadgeCount = badgeCount;

        }

        CrossPlatformNotification.AndroidSpecificProperties androidProp = new CrossPlatformNotification.AndroidSpecificProperties();
        {
            androidProp.ContentTitle = title;
            androidProp.TickerText = barText;
            androidProp.LargeIcon = string.Empty;
            androidProp.BadgeCount = badgeCount;
            androidProp.Tag = tag;
        }

        CrossPlatformNotification notification = new CrossPlatformNotification();
        notification.AlertBody = text;
        {
            // FireDate uses local DateTime.Now; for example, 90 gives a time a minute and a half
            // ahead.
            notification.FireDate = System.DateTime.Now.AddSeconds(secondsInFuture);
            notification.RepeatInterval = eNotificationRepeatInterval.NONE;
            notification.SoundName = soundName;
            notification.UserInfo = userInfo;
            notification.iOSProperties = iosProp;
            notification.AndroidProperties = androidProp;
        }

        // Schedule notification
        string notificationID = NPBinding.NotificationService.ScheduleLocalNotification(notification);
        // A null or empty id from the scheduler is only logged, and the caller is not told.
        if (string.IsNullOrEmpty(notificationID))
        {
            Debug.LogWarning("Local Notification schedule failed. ");
        }
    }

    // Adding delegate to be called, when receiving local notification while application is running.
    public static void OnReceiveLocalNotificationEvent(CrossPlatformNotification _notification)
    {
        // Only logs the body; no action runs for a notification received while the app is running.
        if (_notification != null)
        {
            Debug.Log("[OnReceiveLocalNotificationEvent] with notification: " + _notification.AlertBody);
        }
        else
        {
            Debug.LogWarning("[OnReceiveLocalNotificationEvent] will null notification");
            return;
        }
    }

    // Callback invokes if application launched up through click on notification 
    public static void OnAppStartWithNotification(CrossPlatformNotification _notification)
    {
        if (!GlobalNotificationEnable())
        {
            return;
        }

        // Any exception while reading the user info, such as a missing "data" key or a non-string
        // value, is caught here and logged.
        try
        {
            if (_notification != null)
            {
                Debug.Log("Launch with notification event raised with notification: " + _notification.AlertBody);
            }
            else
            {
                Debug.LogWarning("Launch with notification event raised will null notification");
                return;
            }

            if (_notification.UserInfo == null)
            {
                Debug.LogWarning("[OnAppStartWithNotification] UserInfo is null");
                return;
            }

            Debug.Log("[OnAppStartWithNotification] UserInfo: " + HSMiniJSON.Json.Serialize(_notification.UserInfo));

            string actionName = (string)_notification.UserInfo["data"];
            // IsDefined with a string is case-sensitive and needs an exact member name; an unknown
            // name is logged and ignored instead of reaching Enum.Parse.
            if (Enum.IsDefined(typeof(LocalAction), actionName) == false)
            {
                Debug.LogError("[OnAppStartWithNotification] has wrong action, value=" + actionName);
                return;
            }

            LocalAction localAction = (LocalAction)Enum.Parse(typeof(LocalAction), actionName);

            Debug.Log("[OnAppStartWithNotification] action=" + localAction.ToString());

            switch (localAction)
            {
                case LocalAction.LA_CHEST_OPEN:
                    OnStartWithChestOpenNotification();
                    break;
                case LocalAction.LA_MINI_GAME:
                    OnStartWithMiniGameFreeOpenNotification();
                    break;
                // LA_NONE, and any other value, leaves the app where it launched.
                default:
                    break;
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e.Message);
        }
    }

    private static void SendChestOpenNotifications()
    {
        Player player = GameEngine.PlayerMgr.LocalPlayer;
        if (player == null)
        {
            return;
        }

        // Only chests that are unlocking and whose open time is still ahead get a notification,
        // one for each such chest.
        foreach (ChestInfo info in player.ChestList)
        {
            if (info.IsInUnlockProcess
                && info.CanOpenTime > OUtility.NowMilliSec)
            {
                string barText = UIUtility.GetLocal(k_chestOpenBarTextTag);
                string title = UIUtility.GetLocal(k_chestOpenTitleTag);
                string text = UIUtility.GetLocal(k_chestOpenTextTag);
                int timeInSeconds = GetTimeSpanInSeconds(info.CanOpenTime, OUtility.NowMilliSec);
                // Gives each slot its own Android tag; slot 2, for example, gives "chest_2".
                string tag = "chest_" + info.Slot.ToString();
                LocalAction localAction = LocalAction.LA_CHEST_OPEN;

                SendNotification(barText, title, text, timeInSeconds, localAction, tag, k_soundChests);
            }
        }
    }

    private static void SendMiniGameFreeOpenNotifications()
    {
        // Scheduled only while the next free change time lies ahead, always under the single fixed
        // tag "minigame".
        if (OUtility.NowMilliSec < GameEngine.MiniGameMgr.NextChangeTime)
        {
            string barText = UIUtility.GetLocal(k_miniGameFreeOpenBarTextTag);
            string title = UIUtility.GetLocal(k_miniGameFreeOpenTitleTag);
            string text = UIUtility.GetLocal(k_miniGameFreeOpenTextTag);
            LocalAction localAction = LocalAction.LA_MINI_GAME;
            int timeInSeconds = GetTimeSpanInSeconds(GameEngine.MiniGameMgr.NextChangeTime, OUtility.NowMilliSec);

            SendNotification(barText, title, text, timeInSeconds, localAction, "minigame", k_soundMiniGame);
        }
    }

    public static int GetTimeSpanInSeconds(long timeInMills1, long timeInMills2)
    {
        // Subtracts the second time from the first in milliseconds and divides by 1000. Integer
        // division drops the remainder, so 90,999 ms ahead yields 90 seconds, and a time already
        // past gives a negative count.
        return (int)((timeInMills1 - timeInMills2) / 1000);
    }

    private static void OnStartWithChestOpenNotification()
    {
        Debug.Log("[NotificationMgr OnStartWithChestOpenNotification]");

        // The view switches only when the main screen is up; otherwise the launch action is
        // dropped.
        if (MainUI.ScreenMainOn())
        {
            MainUI.GameMain.SwitchMainView(UIMainViewType.view_game_play);
        }
    }

    private static void OnStartWithMiniGameFreeOpenNotification()
    {
        Debug.Log("[NotificationMgr OnStartWithMiniGameFreeOpenNotification]");
        if (MainUI.ScreenMainOn())
        {
            MainUI.MiniGameSelect.SwitchIn(true);
        }

        Debug.Log("Game started through MiniGameFreeOpen Notification.");
    }

    /// <summary>
    /// Schedules a chest notification five seconds ahead under tag chest_1, without checking the
    /// engine or any chest state.
    /// </summary>
    public static void LocalTest()
    {
        string barText = UIUtility.GetLocal(k_chestOpenBarTextTag);
        string title = UIUtility.GetLocal(k_chestOpenTitleTag);
        string text = UIUtility.GetLocal(k_chestOpenTextTag);
        string tag = "chest_1";
        LocalAction localAction = LocalAction.LA_CHEST_OPEN;
        SendNotification(barText, title, text, 5, localAction, tag, k_soundChests);
    }
}
