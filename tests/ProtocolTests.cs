/*
 * Checks the packet layer end to end: each packet is serialized, rebuilt from its bytes through
 * UdpSocket.CreatePacket, and serialized again so the two byte arrays can be compared. RoundTrip
 * is the shared path for this, and it returns the rebuilt packet so field values can be checked
 * afterwards. Other tests cover protobuf message bodies and the reassembly of a packet split into
 * fragments by NetPacketFragContainer. A last test covers the defaults SpreadsheetReader returns
 * when a sheet, row or cell is absent or of the wrong type.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using net.velmevel.proto;
using Shared;
using Shared.Golf;
using Xunit;

public class ProtocolTests
{
	/// <summary>
	/// Any field that the reader skips, or reads at a different width from the writer, shows up
	/// here as a byte mismatch on the second serialize. The cast on return relies on the type check
	/// having passed.
	/// </summary>
	static T RoundTrip<T>(T packet) where T : NetPacket
	{
		packet.Serialize();
		byte[] bytes = packet.GetBuffer().ToArray();
		NetPacket received = UdpSocket.CreatePacket(bytes, bytes.Length);
		Assert.Equal(packet.GetType(), received.GetType());
		received.Serialize();
		Assert.Equal(bytes, received.GetBuffer().ToArray());
		return (T)received;
	}

	/// <summary>
	/// Builds a ScoreCardData the way a receiver would: the shot count is written into a
	/// serializer, and its first 4 bytes are loaded back as the read buffer before the constructor
	/// reads from it. SharedTests also uses this.
	/// </summary>
	public static ScoreCardData ScoreCard(int shots)
	{
		var serializer = new NetPacketSerializer();
		serializer.Serialize(shots);
		serializer.LoadBuffer(serializer.GetBuffer().ToArray(), 4);
		return new ScoreCardData(serializer);
	}

	[Fact]
	public void MessageBodyGoesThroughProtobufAndBack()
	{
		var body = new MessageBody { playerLoadReq = new MsgPlayerLoadReq() };
		var stream = new MemoryStream();
		ProtoBuf.Serializer.Serialize(stream, body);
		// Serialize leaves the stream at its end, so it is rewound before Deserialize reads it.
		stream.Position = 0;
		MessageBody back = ProtoBuf.Serializer.Deserialize<MessageBody>(stream);
		Assert.NotNull(back.playerLoadReq);
		// Only the member that was set comes back, and the unset response stays null.
		Assert.Null(back.playerLoadRsp);

		var player = new MemOnCallServicePlayerInfo { playerId = "p1", waitSeconds = 0 };
		stream = new MemoryStream();
		ProtoBuf.Serializer.Serialize(stream, player);
		stream.Position = 0;
		var playerBack = ProtoBuf.Serializer.Deserialize<MemOnCallServicePlayerInfo>(stream);
		Assert.Equal("p1", playerBack.playerId);
		// waitSeconds was assigned 0 and still reports as specified after the trip, while a fresh
		// MemMiniGamePlay reports its date as not specified.
		Assert.True(playerBack.waitSecondsSpecified);
		Assert.False(new MemMiniGamePlay().dateSpecified);
	}

	[Fact]
	public void EveryPacketTypeKeepsItsValues()
	{
		var point = new NetPacketBallFlight.BallInfo(new Vector2(1, 2), new Vector2(3, 4), 5, "id", "Sand", ObstacleType.Sand);
		var betting = new NetPacketUpdateBetting { BettingSecondsLeft = 3 };
		betting.m_newWatcherList.Add("w");
		// 5000000001 is above 2^32, which is 4294967296, so the amount only survives if it is
		// written as a full long.
		betting.m_amountList.Add(new Shared.Tuple<string, long>("p", 5000000001L));
		var state = new NetPacketInitializeState { m_windEnabled = true, m_windSpeed = 2, m_simTime = 7 };
		state.m_ballLocations.Add(new Shared.Tuple<string, float, float, bool>("p", 1, 2, true));
		state.m_activeSpells.Add(new Shared.Tuple<string, List<string>>("p", new List<string> { "s1", "s2" }));
		state.m_playerScores.Add(new Shared.Tuple<string, int>("p", 3));
		var fragment = new NetPacketFragment { SeqNum = 4, FragNum = 1, TotalFrags = 2 };
		fragment.Data.AddRange(new byte[] { 9, 8, 7 });

		// One instance for each packet type. The distinct-type count below fails if PacketType
		// gains a value that has no packet in this list.
		var packets = new List<NetPacket>
		{
			new NetPacketClientConnectRequest { m_clientToken = 12 },
			new NetPacketClientConnectResponse { m_port = 4000, m_hostId = 1L << 40, m_pingDisabled = true },
			new NetPacketConnectComplete { m_hostId = 77 },
			new NetPacketEnableTraffic(), new NetPacketDisconnect(),
			new NetPacketPing { PingTimestamp = 123456789012345 },
			new NetPacketPingRsp { PingTimestamp = 5, AckSeqNum = 6 },
			new NetPacketResendRequest { StartSeqNum = 2, EndSeqNum = 5 },
			fragment,
			new NetPacketTVChannelInit { m_type = NetPacketTVChannelInit.ContentType.Match, m_isPvP = true, m_player1Id = "a", m_player2Id = "b", m_courseId = "c", m_sessionToken = null },
			new NetPacketGolferInfo(), new NetPacketStartBetting { BettingSecondsLeft = 9 }, betting,
			new NetPacketStartCourse(), new NetPacketLoadHole(), new NetPacketHoleLoaded(), state,
			new NetPacketTeeOff(new Vector2(1, 2), true),
			new NetPacketAllowUserStroke("p", "mover", 30, new Vector2(3, 4), true),
			new NetPacketBallStrike("p", 1, new Vector2(1, 0), 0.5f, false, true),
			new NetPacketBallSpin("p", 1, 0.25f, new Vector2(5, 6)),
			new NetPacketBallFlight("p", 2, new List<NetPacketBallFlight.BallInfo> { point }, true, false, true, "mover", new Vector2(1, 1), 45),
			new NetPacketShotComplete("p"), new NetPacketShotTimerExpired(),
			new NetPacketUpdateWind(true, 3, new Vector2(0, 1)), new NetPacketDynamicObstacleSync(0.5f),
			new NetPacketRequestBoost("b"), new NetPacketInstallBoost("p", "b", 2, true, false),
			new NetPacketSpellRequest("s"), new NetPacketSpellActivation("p", "s", 1, true, false),
			new NetPacketSpellsAllowed(true), new NetPacketSpellMap("p", 3),
			new NetPacketHoleScoreUpdate("p", ScoreCard(4), new ShotResult()),
			new NetPacketHoleComplete("a", new List<ScoreCardData> { ScoreCard(3) }, "b", new List<ScoreCardData>(), true, false), new NetPacketNextHole(), new NetPacketCourseComplete(),
			new NetPacketGolferForfeit("p", "m"),
			new NetPacketCheerRequest { CheerToPlayerId = "a", CheerId = "c", CheerFromPlayerId = "b", SessionToken = "t" },
			new NetPacketCheerNotify { CheerFromPlayerId = "a", CheerToPlayerId = "b", CheerId = "c" },
			new NetPacketGM { Command = "cmd", Params = "x" },
		};
		foreach (NetPacket packet in packets)
		{
			RoundTrip(packet);
		}
		// The list must cover as many distinct header types as PacketType has values.
		Assert.Equal(System.Enum.GetValues<PacketType>().Length, packets.Select(p => p.Header.Type).Distinct().Count());

		// These checks run each packet through a second time and read back fields whose width or
		// nesting could be lost.
		Assert.Equal(5000000001L, RoundTrip(betting).m_amountList[0].Item2);
		Assert.Equal(new byte[] { 9, 8, 7 }, RoundTrip(fragment).Data);
		Assert.Equal(ObstacleType.Sand, RoundTrip((NetPacketBallFlight)packets.Find(p => p is NetPacketBallFlight)).Points[0].ObstacleType);
		var stateBack = RoundTrip(state);
		Assert.Equal("s2", stateBack.m_activeSpells[0].item2[1]);
		Assert.True(stateBack.m_ballLocations[0].item4);
		Assert.Equal(3, RoundTrip((NetPacketHoleComplete)packets.Find(p => p is NetPacketHoleComplete)).ScoresPlayer1[0].ShotCount);
		// 1L << 40 is 1099511627776, which needs more than 32 bits.
		Assert.Equal(1L << 40, RoundTrip((NetPacketClientConnectResponse)packets[1]).m_hostId);
	}

	[Fact]
	public void FragmentsReassembleOnlyAsOneOrderedSeries()
	{
		// A 50-character Params makes the serialized packet long enough to cut at byte 20 and
		// still leave a non-empty second piece.
		var whole = new NetPacketGM { Command = "hello", Params = new string('x', 50) };
		whole.Serialize();
		List<byte> bytes = whole.GetBuffer();
		// Wraps a slice of the whole packet's bytes as fragment num of a two-fragment series with
		// sequence number 10. It passes the fragment through RoundTrip so the container gets
		// packets rebuilt from bytes.
		NetPacketFragment Piece(int num, int start, int count)
		{
			var f = new NetPacketFragment { SeqNum = 10, FragNum = num, TotalFrags = 2 };
			f.Data.AddRange(bytes.GetRange(start, count));
			return RoundTrip(f);
		}

		var container = new NetPacketFragContainer();
		// The first fragment alone returns nothing, and the container stays active while it waits
		// for the rest.
		Assert.Null(container.HandlePacket(Piece(0, 0, 20)));
		Assert.True(container.IsActive);
		// The second fragment completes the series, so the container returns the rebuilt packet
		// and goes inactive.
		var back = (NetPacketGM)container.HandlePacket(Piece(1, 20, bytes.Count - 20));
		Assert.Equal(whole.Params, back.Params);
		Assert.False(container.IsActive);
		Assert.False(container.FatalError);

		var broken = new NetPacketFragContainer();
		broken.HandlePacket(Piece(0, 0, 20));
		// Sending fragment 0 again where fragment 1 was due breaks the series: the container
		// returns null and sets FatalError.
		Assert.Null(broken.HandlePacket(Piece(0, 0, 20)));
		Assert.True(broken.FatalError);
	}

	[Fact]
	public void SpreadsheetReaderFallsBackToDefaults()
	{
		// Sheet S has one row holding a string, a float, an int, a bool and an enum name. Sheet T
		// has no rows.
		var reader = new SpreadsheetReader("t", "{\"S\":[{\"A\":\"x\",\"N\":2.5,\"I\":3,\"B\":true,\"E\":\"cup\"}],\"T\":[]}");
		Assert.Equal(new List<string> { "S", "T" }, reader.Sheets);
		reader.Sheet = "S";
		Assert.Equal(1, reader.GetNumRows("S"));
		Assert.Equal(0, reader.GetNumRows("missing"));
		Assert.Equal(2.5f, reader.GetFloat("N", 0, 0));
		// GetString on a numeric cell returns the number's text.
		Assert.Equal("2.5", reader.GetString("N", 0, ""));
		Assert.Equal(3, reader.GetInt("I", 0, 0));
		// A string cell that doesn't parse as an int gives back the default passed in, 7.
		Assert.Equal(7, reader.GetInt("A", 0, 7));
		Assert.True(reader.GetBool("B", 0, false));
		Assert.Equal(ObstacleType.Cup, reader.GetEnum("E", 0, ObstacleType.Unknown));
		Assert.Equal(ObstacleType.Unknown, reader.GetEnum("A", 0, ObstacleType.Unknown));
		// Sheet S has no row 1, so the default comes back.
		Assert.Equal("d", reader.GetString("A", 1, "d"));
		// Text that isn't JSON yields a reader with no sheets instead of an exception.
		Assert.Empty(new SpreadsheetReader("bad", "not json").Sheets);
	}
}
