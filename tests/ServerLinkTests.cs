/*
 * Runs the client engine against local servers over sockets: a GameServer for session connections,
 * and a shared MainServer for login, the on-call waiting list and device ids. Tests advance by
 * calling Frames, which pumps Host.RunFrame and any extra update actions until a condition holds
 * or the limit of 5000 passed to NetworkTests.Pump runs out. The MainServer is built on first use
 * and kept for every test afterwards. Its counters, such as Logins and DeviceIds, therefore carry
 * over, and tests compare them against earlier values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using net.velmevel.proto;
using Servers;
using Shared;
using UnityEngine;
using Xunit;

public class ServerLinkTests
{
	// The main server stand-in at the address GameConfig names, started once for every test.
	public static MainServer MainServer { get { return s_mainServer.Value; } }

	/// <summary>
	/// Listens on port 18080 and serves the waiting list read from waiting.txt beside the test
	/// binaries.
	/// </summary>
	static readonly Lazy<MainServer> s_mainServer = new Lazy<MainServer>(() =>
		new MainServer(18080, MainServer.ReadWaitingList(Path.Combine(AppContext.BaseDirectory, "waiting.txt"))));

	/// <summary>
	/// Returns whether done became true. Host.RunFrame is placed ahead of the extra actions in the
	/// update list.
	/// </summary>
	static bool Frames(Func<bool> done, params Action[] more)
	{
		var updates = new List<Action> { Host.RunFrame };
		updates.AddRange(more);
		return NetworkTests.Pump(done, 5000, updates.ToArray());
	}

	[Fact]
	public void SessionConnectorConnectsAndHandsErrorsToItsOwner()
	{
		ClientTests.StartEngine();
		var server = new GameServer(0);
		SessionConnector connector = GameEngine.SessionConnector;
		var session = new SessionInfo { Host = "127.0.0.1", Port = server.Port };
		var errors = new List<NetError>();
		// Errors are reported through the handler passed here, which collects them in errors.
		connector.ConnectSession("match", session, errors.Add);
		Assert.True(Frames(() => connector.IsConnected, server.Update));
		Assert.True(GameEngine.SessionMgr.SessionConnected);

		// A disconnect under a name other than the one that connected leaves the session up.
		connector.DisconnectSession("someone else");
		Assert.True(GameEngine.SessionMgr.SessionConnected);
		connector.DisconnectSession("match");
		Assert.False(GameEngine.SessionMgr.SessionConnected);
		Assert.True(Frames(() => server.Disconnects == 1, server.Update));

		// Disconnecting while the request is pending drops it.
		connector.ConnectSession("match", session, errors.Add);
		connector.DisconnectSession("match");
		// The pump is expected to time out, with neither the connector nor the session manager
		// reporting a connection within 500.
		Assert.False(NetworkTests.Pump(() => connector.IsConnected || GameEngine.SessionMgr.SessionConnected, 500, Host.RunFrame, server.Update));

		connector.ConnectSession("match", session, errors.Add);
		// A second request while one is pending produces exactly one NetErrorSessionConnect and
		// leaves the connector in error. A third request after that connects normally.
		connector.ConnectSession("match", session, errors.Add);
		Assert.IsType<NetErrorSessionConnect>(Assert.Single(errors));
		Assert.True(connector.IsError);
		connector.ConnectSession("match", session, errors.Add);
		Assert.True(Frames(() => connector.IsConnected, server.Update));
		GameEngine.Instance.Shutdown();
		server.Shutdown();
	}

	[Fact]
	public void OnCallWaitingListComesFromTheMainServer()
	{
		MainServer main = s_mainServer.Value;
		ClientTests.StartEngine();
		Assert.True(Frames(() => GameEngine.HttpNetworkClient.IsLogin()));
		OnCallMgr onCall = GameEngine.OnCallMgr;
		// Requests 2 waiting players, and the main server answers with alice and bob.
		onCall.SendOnCallListWaitingReq(2);
		Assert.True(Frames(() => onCall.GetWaitingList().Count > 0));
		Assert.Equal(new[] { "alice", "bob" }, onCall.GetWaitingList().ConvertAll(p => p.playerId));
		Assert.Equal(12, onCall.GetWaitingPlayer(1).waitSeconds);
		Assert.False(onCall.GetWaitingPlayer(1).isLive);
		// An index past the end or below zero returns null rather than throwing.
		Assert.Null(onCall.GetWaitingPlayer(2));
		Assert.Null(onCall.GetWaitingPlayer(-1));

		int logins = main.Logins;
		// Logins is compared against its earlier count because the main server is shared between
		// tests. Requesting 0 and logging in again ends with an empty list.
		onCall.SendOnCallListWaitingReq(0);
		GameEngine.HttpNetworkClient.Login();
		Assert.True(Frames(() => main.Logins > logins && onCall.GetWaitingList().Count == 0));
	}

	[Fact]
	public void ADeviceIdSetBeforeLoginReachesTheMainServerAfterIt()
	{
		MainServer main = s_mainServer.Value;
		// Quits the running host so that a new GameEngine starts without a login.
		Host.Quit();
		new GameObject("GameEngine").AddComponent<GameEngine>();
		Assert.False(GameEngine.HttpNetworkClient.IsLogin());
		// A fresh Guid keeps the id from matching any id that earlier tests sent to the shared
		// server.
		string id = "device-" + Guid.NewGuid().ToString("N");
		RemoteNotificationMgr.RemoteNotificationUserId = id;
		Assert.DoesNotContain(id, main.DeviceIds);
		Assert.True(Frames(() => main.DeviceIds.Contains(id)));
		Assert.True(GameEngine.HttpNetworkClient.IsLogin());
	}

	[Fact]
	public void MiniGamePlayTakesOnlyTheFieldsSet()
	{
		// Only date and freePlayTimes are set, so every other value reads as zero, and a null
		// source gives zeros as well.
		var play = new DataMiniGamePlay(new MemMiniGamePlay { date = 1700000000000L, freePlayTimes = 2 });
		Assert.Equal(1700000000000L, play.Date);
		Assert.Equal(2, play.FreePlayTimes);
		Assert.Equal(0, play.ExtraPlayedTimes);
		Assert.Equal((CourseType)0, play.CourseType);
		Assert.Equal(0, new DataMiniGamePlay(null).FreePlayTimes);
	}
}
