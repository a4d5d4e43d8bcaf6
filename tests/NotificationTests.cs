/*
 * Checks the client's notification handling through the plugin classes, whose recorded state is
 * read back: local notifications posted on pause and cancelled on resume, routing of the action
 * carried by a launch notification or an opened push, and the push subscription id and tags. Local
 * puts its action under data in UserInfo, while Push puts it under action in additionalData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using VoxelBusters.NativePlugins;
using Xunit;

public class NotificationTests
{
	static List<CrossPlatformNotification> Scheduled { get { return NPBinding.NotificationService.Scheduled; } }

	static CrossPlatformNotification Local(string action)
	{
		return new CrossPlatformNotification { AlertBody = "tap", UserInfo = new Dictionary<string, string> { ["data"] = action } };
	}

	static OSNotification Push(string action)
	{
		return new OSNotification { payload = new OSNotificationPayload { body = "push", additionalData = new Dictionary<string, object> { ["action"] = action } } };
	}

	[Fact]
	public void PausingPostsChestAndMiniGameNotificationsAndResumingCancelsThem()
	{
		GameEngine engine = ClientTests.StartEngine();
		long now = OUtility.NowMilliSec;
		List<ChestInfo> chests = GameEngine.PlayerMgr.LocalPlayer.ChestList;
		// Only slot 1 is both unlocking and not yet openable, so it gets the one chest
		// notification; slot 2 is already due and slot 3 is not unlocking.
		chests.Add(new ChestInfo { Slot = 1, IsInUnlockProcess = true, CanOpenTime = now + 60000 });
		chests.Add(new ChestInfo { Slot = 2, IsInUnlockProcess = true, CanOpenTime = now - 1000 });
		chests.Add(new ChestInfo { Slot = 3, IsInUnlockProcess = false, CanOpenTime = now + 60000 });
		GameEngine.MiniGameMgr.NextChangeTime = now + 120000;

		Host.Pause(true);
		Assert.Equal(2, Scheduled.Count);
		CrossPlatformNotification chest = Scheduled[0];
		Assert.Equal("Your chest is ready to open.", chest.AlertBody);
		Assert.Equal("Chest unlocked", chest.AndroidProperties.ContentTitle);
		Assert.Equal("chest_1", chest.AndroidProperties.Tag);
		Assert.Equal("chests.mp3", chest.SoundName);
		Assert.Equal("LA_CHEST_OPEN", chest.UserInfo["data"]);
		// The chest can open 60 s from now, so its fire date lies about that far ahead.
		Assert.InRange((chest.FireDate - DateTime.Now).TotalSeconds, 55, 61);
		Assert.Equal("minigame", Scheduled[1].AndroidProperties.Tag);
		Assert.Equal("LA_MINI_GAME", Scheduled[1].UserInfo["data"]);

		Host.Pause(false);
		Assert.Empty(Scheduled);

		// Once the engine is shut down, pausing schedules nothing.
		engine.Shutdown();
		Host.Pause(true);
		Assert.Empty(Scheduled);
	}

	[Fact]
	public void ALaunchByANotificationRoutesItsAction()
	{
		ClientTests.StartEngine();
		MainUI.GameMain.SwitchMainView(UIMainViewType.view_channel);
		// The mini-game panel is hidden first so that showing it later can be seen.
		MainUI.MiniGameSelect.SwitchIn(false);
		NotificationService.LaunchWith(Local("LA_CHEST_OPEN"));
		Assert.Equal(UIMainViewType.view_game_play, MainUI.GameMain.CurrentView);

		NotificationService.LaunchWith(Local("LA_MINI_GAME"));
		Assert.True(MainUI.MiniGameSelect.IsShown);

		MainUI.GameMain.SwitchMainView(UIMainViewType.view_channel);
		string log = ClientTests.CaptureLog(() => NotificationService.LaunchWith(Local("LA_TREASURE")));
		Assert.Contains("has wrong action, value=LA_TREASURE", log);
		// An unknown action is logged and leaves the view as it was.
		Assert.Equal(UIMainViewType.view_channel, MainUI.GameMain.CurrentView);
	}

	[Fact]
	public void AnOpenedPushRoutesItsAction()
	{
		ClientTests.StartEngine();
		Assert.Equal("golf-app", OneSignal.AppId);
		Assert.True(OneSignal.Initialized);
		Assert.Equal("level", RemoteNotificationMgr.REMOTE_NOTIFICATION_TAG_LEVEL);
		Assert.Equal("following", RemoteNotificationMgr.REMOTE_NOTIFICATION_TAG_FOLLOW);

		// A finished countdown push leaves the channel view; for the vocabulary push the second
		// argument of Deliver decides: false changes nothing, true opens game play.
		OneSignal.Deliver(Push("PA_ACTION_COUNTDOWN_FINISHED"), true);
		Assert.Equal(UIMainViewType.view_channel, MainUI.GameMain.CurrentView);
		OneSignal.Deliver(Push("PA_ACTION_NEW_VOCABULARY"), false);
		Assert.Equal(UIMainViewType.view_channel, MainUI.GameMain.CurrentView);
		OneSignal.Deliver(Push("PA_ACTION_NEW_VOCABULARY"), true);
		Assert.Equal(UIMainViewType.view_game_play, MainUI.GameMain.CurrentView);
		OneSignal.Deliver(Push("PA_ACTION_FRIEND_MSG"), true);
		Assert.True(MainUI.Friends.IsDialogOpen);
		OneSignal.Deliver(Push("PA_ACTION_FOLLOWER"), true);
		Assert.True(U2G.IsProfileShown);
		string log = ClientTests.CaptureLog(() => OneSignal.Deliver(Push("PA_ACTION_PARTY"), true));
		Assert.Contains("has wrong action, action=PA_ACTION_PARTY", log);
	}

	[Fact]
	public void ASubscriptionChangeKeepsTheUserIdAndTagsGoThroughThePushClient()
	{
		Servers.MainServer main = ServerLinkTests.MainServer;
		ClientTests.StartEngine();
		Assert.True(NetworkTests.Pump(() => GameEngine.HttpNetworkClient.IsLogin(), 5000, Host.RunFrame));
		// A new id each run, so the server cannot already list it.
		string id = "user-" + Guid.NewGuid().ToString("N");
		OneSignal.ChangeSubscription(new OSSubscriptionState { userId = id, subscribed = true });
		Assert.Equal(id, PlayerPrefs.GetString("RemoteNotificationUserId", ""));
		Assert.True(NetworkTests.Pump(() => main.DeviceIds.Contains(id), 5000, Host.RunFrame));

		// An empty id removes the saved key, so the default gone comes back, and clears the kept
		// id.
		OneSignal.ChangeSubscription(new OSSubscriptionState { userId = "" });
		Assert.Equal("gone", PlayerPrefs.GetString("RemoteNotificationUserId", "gone"));
		Assert.Equal("", RemoteNotificationMgr.RemoteNotificationUserId);

		RemoteNotificationMgr.SendOneSignalTag("level", "3");
		RemoteNotificationMgr.SendOneSignalTags(new Dictionary<string, string> { ["following"] = "bob", ["user_id"] = "u" });
		RemoteNotificationMgr.DeleteOneSignalTags(new List<string> { "user_id" });
		RemoteNotificationMgr.DeleteOneSignalTag("following");
		// Of the three tags set, the two deleted, one through a list and one singly, are gone and
		// only level is left.
		Assert.Equal(new[] { "level" }, OneSignal.Tags.Keys.ToArray());
	}
}
