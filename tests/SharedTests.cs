/*
 * Exercises shared game logic without a network: the GolfRecorder and NoContentRecorder, the OLog
 * file logger, JSON data tables, OptionalData parsing, and SpellBase timers and quantities.
 * TestNetworkProvider plays the server's side for the recorders. Receive raises the event a
 * recorder listens to, and each packet the recorder sends is stored with its host id so a test can
 * read back what each host got. The assembly attribute runs tests one at a time, which keeps tests
 * that touch static state such as GolfData or the registered OLog logger from overlapping.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Xna.Framework;
using Shared;
using Shared.Golf;
using Shared.Recorders;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The server side that hands packets to a recorder and keeps what it sends.
/// </summary>
class TestNetworkProvider : IRecordingNetworkProvider
{
	public event Action<NetPacket> RNP_OnReceivePacket;
	public List<KeyValuePair<NetPacket, long>> Sent = new List<KeyValuePair<NetPacket, long>>();

	public void Receive(NetPacket packet) { RNP_OnReceivePacket?.Invoke(packet); }
	/// <summary>
	/// Records one entry for each host id, in the order of the list.
	/// </summary>
	public void RNP_SendPacket(NetPacket packet, List<long> hostIds) { hostIds.ForEach(id => RNP_SendPacket(packet, id)); }
	public void RNP_SendPacket(NetPacket packet, long hostId) { Sent.Add(new KeyValuePair<NetPacket, long>(packet, hostId)); }
	/// <summary>
	/// Returns the packets sent to one host, in the order they were sent.
	/// </summary>
	public List<NetPacket> SentTo(long hostId) { return Sent.Where(s => s.Value == hostId).Select(s => s.Key).ToList(); }
}

/// <summary>
/// A concrete SpellBase whose module creation does nothing, so timers and quantities can be tested
/// on their own.
/// </summary>
class TestSpell : SpellBase
{
	public override void CreateModule(SpellType spellType, string optData) { }
}

public class SharedTests
{
	/// <summary>
	/// Reads Data/&lt;name&gt;.json from the test output folder.
	/// </summary>
	public static string Data(string name)
	{
		return File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Data", name + ".json"));
	}

	[Fact]
	public void GolfRecorderRelaysAndBringsALateJoinerUpToDate()
	{
		var provider = new TestNetworkProvider();
		var recorder = new GolfRecorder(provider, new List<long> { 1 });
		// Before Record is called, incoming packets are not relayed.
		provider.Receive(new NetPacketStartCourse());
		Assert.Empty(provider.Sent);

		recorder.Record();
		var init = new NetPacketTVChannelInit { m_type = NetPacketTVChannelInit.ContentType.Match };
		var course = new NetPacketStartCourse();
		var hole = new NetPacketLoadHole();
		var cupPoint = new NetPacketBallFlight.BallInfo(new Vector2(4, 5), Vector2.Zero, 0, "cup", "Cup", ObstacleType.Cup);
		foreach (NetPacket packet in new NetPacket[] { init, new NetPacketGolferInfo(), new NetPacketStartBetting(), course, hole,
			new NetPacketUpdateWind(true, 3, new Vector2(0, 1)),
			new NetPacketBallFlight("p1", 0, new List<NetPacketBallFlight.BallInfo> { cupPoint }, false, false, false, "", Vector2.Zero, 0),
			new NetPacketAllowUserStroke("p2", "", 0, new Vector2(1, 1), false),
			new NetPacketSpellActivation("p1", "s1", 1, true, false), new NetPacketSpellActivation("p1", "s2", 1, true, false),
			new NetPacketSpellActivation("p1", "s1", 1, false, false),
			new NetPacketHoleScoreUpdate("p1", ProtocolTests.ScoreCard(2), new ShotResult()),
			new NetPacketHoleScoreUpdate("p1", ProtocolTests.ScoreCard(3), new ShotResult()) })
		{
			provider.Receive(packet);
		}
		// Thirteen packets went in and thirteen reached host 1, so each one is relayed as it
		// arrives while recording.
		Assert.Equal(13, provider.SentTo(1).Count);

		// Host 2 joins late. The first four packets it gets hold the recorded init, start course
		// and load hole objects at slots 0, 2 and 3, where slot 1 is not checked. Slot 4 is a
		// NetPacketInitializeState built from the recorded state.
		recorder.InitializeClientState(2);
		List<NetPacket> joined = provider.SentTo(2);
		Assert.Equal(new NetPacket[] { init, joined[1], course, hole }, joined.Take(4));
		var state = (NetPacketInitializeState)joined[4];
		Assert.True(state.m_windEnabled);
		Assert.Equal(1f, state.m_windDirY);
		// p1's entry ends at the cup point (4, 5) with its bool true. p2's entry, from the stroke
		// allowance, has its bool false.
		var ball = state.m_ballLocations.Single(b => b.item1 == "p1");
		Assert.True(ball.item4);
		Assert.Equal(4f, ball.item2);
		Assert.False(state.m_ballLocations.Single(b => b.item1 == "p2").item4);
		// s1 was activated and then deactivated while s2 stayed on, so only s2 is listed.
		Assert.Equal(new List<string> { "s2" }, state.m_activeSpells.Single().item2);
		// Of p1's two score updates, only the later count, 3, remains.
		Assert.Equal(3, state.m_playerScores.Single().item2);

		provider.Receive(new NetPacketNextHole());
		// Once joined, host 2 also receives packets relayed afterwards.
		Assert.Single(provider.Sent, s => s.Key is NetPacketNextHole && s.Value == 2);
	}

	[Fact]
	public void GolfRecorderReplaysFromStartCourseAndRefusesAnInvalidRecording()
	{
		var provider = new TestNetworkProvider();
		var recorder = new GolfRecorder(provider, new List<long> { 1 });
		recorder.Record();
		var init = new NetPacketTVChannelInit { m_type = NetPacketTVChannelInit.ContentType.Match };
		var course = new NetPacketStartCourse();
		provider.Receive(init);
		provider.Receive(new NetPacketGolferInfo());
		provider.Receive(course);
		// This recording stops after start course. Replay refuses it, and the recorder reports
		// itself done.
		Assert.False(recorder.Replay());
		Assert.True(recorder.IsReplayDone());

		recorder.Record();
		provider.Receive(init);
		provider.Receive(new NetPacketGolferInfo());
		Thread.Sleep(20);
		provider.Receive(course);
		provider.Receive(new NetPacketCourseComplete());
		// Clears what was relayed during recording, so only replayed packets are left to check.
		provider.Sent.Clear();
		Assert.True(recorder.Replay());
		// Replay changes the content type on the recorded init object itself.
		Assert.Equal(NetPacketTVChannelInit.ContentType.MatchReplay, init.m_type);
		Thread.Sleep(20);
		recorder.Update();
		// After a 20 ms wait, one Update has sent init, start course and course complete. The
		// golfer info packet is not among them, and the replay is then done.
		Assert.Equal(new[] { PacketType.TV_CHANNEL_INIT, PacketType.START_COURSE, PacketType.COURSE_COMPLETE },
			provider.Sent.Select(s => s.Key.Header.Type));
		Assert.True(recorder.IsReplayDone());

		// A viewer who joins during replay gets a sim time counted from the replayed hole load.
		recorder.Record();
		provider.Receive(init);
		provider.Receive(course);
		provider.Receive(new NetPacketLoadHole());
		Thread.Sleep(200);
		provider.Receive(new NetPacketCourseComplete());
		Assert.True(recorder.Replay());
		Thread.Sleep(5);
		recorder.Update();
		recorder.InitializeClientState(2);
		// The hole load was recorded about 200 ms before course complete. The joiner's sim time
		// still lands between 0 and 0.1, since only about 5 ms passed between Replay and the join.
		Assert.InRange(((NetPacketInitializeState)provider.SentTo(2).Last()).m_simTime, 0f, 0.1f);
	}

	[Fact]
	public void NoContentRecorderSendsOnlyItsInit()
	{
		var provider = new TestNetworkProvider();
		var hosts = new List<long> { 1 };
		var recorder = new NoContentRecorder(provider, hosts);
		recorder.InitializeClientState(2);
		recorder.Initialize();
		provider.Receive(new NetPacketStartCourse());
		// Sends go to hosts 2, 1 and 2, in that order. Every one of them is a NoContent init, so
		// the start course packet itself is never relayed.
		Assert.Equal(new long[] { 2, 1, 2 }, provider.Sent.Select(s => s.Value));
		Assert.All(provider.Sent, s => Assert.Equal(NetPacketTVChannelInit.ContentType.NoContent, ((NetPacketTVChannelInit)s.Key).m_type));
		Assert.False(recorder.Replay());
		recorder.Shutdown();
		// Receiving a packet after Shutdown must not throw.
		provider.Receive(new NetPacketStartCourse());
	}

	[Fact]
	public void OLogWritesToAFileAndRollsIt()
	{
		string dir = Path.Combine(Path.GetTempPath(), "olog" + Guid.NewGuid().ToString("N"));
		string path = Path.Combine(dir, "game.log");
		// Logs into a new temp folder. The finally block registers a LoggerNull again and deletes
		// the folder, so no later test writes there.
		OLog.RegisterLog(new LoggerFile(path));
		try
		{
			OLog.Log("first line");
			OLog.LogError("an error");
			// Log and LogError each append their text followed by \n, in call order.
			Assert.Contains("first line\nan error\n", File.ReadAllText(path));
			// Rolling moves the current contents into a single .txt file in the same folder and
			// restarts game.log with text beginning "Log Start".
			OLog.RollLog();
			string rolled = Directory.GetFiles(dir, "*.txt").Single();
			Assert.Contains("first line", File.ReadAllText(rolled));
			Assert.DoesNotContain("first line", File.ReadAllText(path));
			Assert.StartsWith("Log Start", File.ReadAllText(path));
		}
		finally
		{
			OLog.RegisterLog(new LoggerNull());
			Directory.Delete(dir, true);
		}
	}

	[Fact]
	public void GolfDataAndObstaclesLoadFromTheirTables()
	{
		// GolfData is static, so Init sets values shared by every test that reads them.
		GolfData.Init(Data(GolfData.k_fileName));
		Assert.Equal(3.0f, GolfData.ShotPower);
		Assert.Equal(1.2f, GolfData.PuttPower);

		var obstacles = new ObstacleDataMgr();
		obstacles.LoadFrom(Data(ObstacleDataMgr.k_fileName));
		ObstacleData gravity = obstacles.GetObstacleData("GravityField");
		Assert.Equal(ObstacleType.Gravity, gravity.ObstacleType);
		// GetFloat with no index reads the first value of GravityField's optional data.
		Assert.Equal(4.9f, gravity.OptData.GetFloat());
		Assert.Equal(1.5f, obstacles.GetObstacleData("Water").ResetDelayTime);
		// An unknown obstacle name returns null.
		Assert.Null(obstacles.GetObstacleData("Nothing"));
	}

	[Fact]
	public void OptionalDataSplitsEntriesAndElements()
	{
		// Entries are split on ';' and elements within an entry on '/', so "1.5;2/3" holds entry 0
		// = [1.5] and entry 1 = [2, 3].
		var data = new OptionalData("1.5;2/3");
		Assert.Equal(2, data.GetCount());
		Assert.Equal(1.5f, data.GetFloat(0));
		Assert.Equal(2f, data.GetFloat(1, 0));
		Assert.Equal("3", data.GetString(1, 1));
		// Reading an entry past the end gives an empty string.
		Assert.Equal("", data.GetString(5, 0));
		Assert.Equal(7, new OptionalData("7").GetInt());
	}

	[Fact]
	public void SpellTimersAndQuantities()
	{
		// A spell with a duration of 2 and a cooldown of 4.
		var reader = new SpreadsheetReader("Spells", "{\"Spells\":[{\"Name\":\"s1\",\"Spell Duration\":2,\"Spell Cooldown\":4}]}");
		reader.Sheet = "Spells";
		var spell = new TestSpell();
		spell.LoadFrom(reader, 0);
		Assert.True(spell.IsReady());

		spell.Activate();
		Assert.False(spell.IsReady());
		// After 1 of the 2 seconds the spell is still active, so TickTimers returns false and the
		// duration stands at 50%.
		Assert.False(spell.TickTimers(1));
		Assert.Equal(0.5f, spell.GetDurationPercent());
		// Another 1.5 seconds passes the duration, so TickTimers returns true. The cooldown
		// percent of 0.375 is 1.5 / 4, which matches 1.5 of the 4 seconds left when the cooldown
		// is counted from activation, 2.5 seconds earlier.
		Assert.True(spell.TickTimers(1.5f));
		Assert.False(spell.IsActive);
		Assert.Equal(0.375f, spell.GetCooldownPercent());
		spell.TickTimers(10);
		Assert.True(spell.IsReady());
		spell.Activate();
		spell.TickTimers(1);
		// After a second Activate, the full 2-second duration runs again and ends on the second
		// 1-second tick.
		Assert.True(spell.TickTimers(1));

		spell.SetQuantity(2);
		spell.AddQuanity(3);
		// Subtracting more than is held leaves the quantity at 0.
		spell.SubtractQuantity(9);
		Assert.Equal(0, spell.Quantity);
		spell.SetQuantity(-1);
		// A quantity of -1 is left unchanged by AddQuanity.
		spell.AddQuanity(3);
		Assert.Equal(-1, spell.Quantity);
	}
}
