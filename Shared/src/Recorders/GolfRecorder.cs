/*
 * Records each incoming packet with a sequence number and a timestamp measured from the start of
 * recording, and forwards it live to the active hosts. The same list is replayed later on that
 * clock. Replay first checks that the recording holds a match channel-init, a course start and a
 * course completion, then resumes at the first course start so the wait before it is skipped. A
 * host joining mid-stream gets a snapshot folded from the packets already sent, then joins the
 * active hosts. Every LOAD_HOLE packet, live or replayed, resets the simulation clock whose time
 * goes into that snapshot, and Update must run regularly during replay to emit due packets.
 */
using System;

namespace Shared.Recorders
{
	using Shared;
	using Shared.Golf;
	using System.Collections.Generic;

	public class GolfRecorder : RecorderBase
	{
		/// <summary>
		/// Idle is set by Initialize, Recording by Record, and Replay and ReplayDone by Replay or
		/// Update.
		/// </summary>
		private enum RecorderState
		{
			Uninitialized,
			Idle,
			Recording,
			Replay,
			ReplayDone
		}

		/// <summary>
		/// One recorded packet; timestamp is wall-clock time since Record was called.
		/// </summary>
		private class RecorderEntry
		{
			public NetPacket packet;

			public int seqNum;

			public TimeSpan timestamp;

			public RecorderEntry(NetPacket pkt, int seq, TimeSpan time)
			{
				this.packet = pkt;
				this.seqNum = seq;
				this.timestamp = time;
			}
		}

		private int m_nextSeqNum;

		private DateTime m_startTime = DateTime.MinValue;

		/// <summary>
		/// Recording time at which replay resumes; Update adds it to the wall-clock time elapsed
		/// since replay started.
		/// </summary>
		private TimeSpan m_startTimeOffset = TimeSpan.MinValue;

		/// <summary>
		/// Next entry to send during replay; it also limits how much history InitializeClientState
		/// folds.
		/// </summary>
		private int m_replayIndex;

		private List<GolfRecorder.RecorderEntry> m_packets = new List<GolfRecorder.RecorderEntry>();

		private bool m_initialized;

		private GolfRecorder.RecorderState m_state;

		/// <summary>
		/// Clock reset by every LOAD_HOLE packet; joining clients receive its current time.
		/// </summary>
		private SimTime m_masterSimTime;

		public GolfRecorder(IRecordingNetworkProvider netProvider, List<long> activeHosts)
			: base(netProvider, activeHosts)
		{
			this.m_masterSimTime = new SimTime();
			this.Initialize();
		}

		public override void OnReceivePacket(NetPacket packet)
		{
			if (this.m_initialized && this.m_state == GolfRecorder.RecorderState.Recording)
			{
				this.ProcessPacket(packet);
				GolfRecorder.RecorderEntry entry = new GolfRecorder.RecorderEntry(packet, this.m_nextSeqNum++, DateTime.Now - this.m_startTime);
				this.m_packets.Add(entry);
				// Packets are forwarded immediately, so recording does not delay live delivery.
				this.m_networkProvider.RNP_SendPacket(packet, this.m_activeHosts);
			}
		}

		private void ProcessPacket(NetPacket packet)
		{
			if (packet.Header.Type == PacketType.LOAD_HOLE)
			{
				this.m_masterSimTime.Reset();
			}
		}

		public override void Update()
		{
			if (this.m_state == GolfRecorder.RecorderState.Replay)
			{
				// Example: if START_COURSE was recorded at 30 s, the offset is 30 s, so 2 s into
				// replay elapsed is 32 s and every entry stamped before 32 s is sent. The test is
				// strict, so an entry stamped exactly at elapsed waits for the next tick.
				TimeSpan elapsed = DateTime.Now - this.m_startTime + this.m_startTimeOffset;
				// All due entries are drained in one call, so a late tick catches up.
				while (this.m_replayIndex >= 0 && this.m_replayIndex < this.m_packets.Count && elapsed > this.m_packets[this.m_replayIndex].timestamp)
				{
					this.ProcessPacket(this.m_packets[this.m_replayIndex].packet);
					this.m_networkProvider.RNP_SendPacket(this.m_packets[this.m_replayIndex].packet, this.m_activeHosts);
					this.m_replayIndex++;
				}
				// The recorder stays in ReplayDone until Record or Replay is called again.
				if (this.m_replayIndex >= this.m_packets.Count)
				{
					this.m_state = GolfRecorder.RecorderState.ReplayDone;
				}
			}
		}

		public override void Record()
		{
			if (this.m_initialized)
			{
				// Starting a recording discards the previous one.
				this.m_packets.Clear();
				this.m_state = GolfRecorder.RecorderState.Recording;
				this.m_startTime = DateTime.Now;
				this.m_nextSeqNum = 0;
			}
		}

		public override bool Replay()
		{
			if (this.m_initialized)
			{
				if (this.ValidateReplay())
				{
					this.InitializeReplay();
				}
				else
				{
					OLog.LogError("GolfRecorder: Invalid Replay, unable to play back.");
					this.m_state = GolfRecorder.RecorderState.ReplayDone;
					return false;
				}
			}
			// An uninitialized recorder reports success without starting anything.
			return true;
		}

		public override bool IsReplayDone()
		{
			return this.m_state == GolfRecorder.RecorderState.ReplayDone;
		}

		/// <summary>
		/// All three packet kinds only have to appear somewhere in the list; their order is not
		/// checked.
		/// </summary>
		public bool ValidateReplay()
		{
			bool hasMatchInit = false;
			bool hasStartCourse = false;
			bool hasCourseComplete = false;
			foreach (GolfRecorder.RecorderEntry entry in this.m_packets)
			{
				if (entry.packet.Header.Type == PacketType.TV_CHANNEL_INIT)
				{
					NetPacketTVChannelInit netPacketTVChannelInit = (NetPacketTVChannelInit)entry.packet;
					if (netPacketTVChannelInit.m_type == NetPacketTVChannelInit.ContentType.Match || netPacketTVChannelInit.m_type == NetPacketTVChannelInit.ContentType.MatchReplay)
					{
						hasMatchInit = true;
					}
				}
				else if (entry.packet.Header.Type == PacketType.START_COURSE)
				{
					hasStartCourse = true;
				}
				else if (entry.packet.Header.Type == PacketType.COURSE_COMPLETE)
				{
					hasCourseComplete = true;
				}
			}
			return hasMatchInit && hasStartCourse && hasCourseComplete;
		}

		/// <summary>
		/// Scans only up to the first START_COURSE, keeping the last match channel-init before it.
		/// Replay then starts at that START_COURSE, using its timestamp as the clock offset.
		/// ValidateReplay guarantees a START_COURSE exists, so the index and offset are always set.
		/// </summary>
		private void InitializeReplay()
		{
			this.m_state = GolfRecorder.RecorderState.Replay;
			this.m_startTime = DateTime.Now;
			NetPacketTVChannelInit initPacket = null;
			for (int index = 0; index < this.m_packets.Count; index++)
			{
				GolfRecorder.RecorderEntry recorderEntry = this.m_packets[index];
				if (recorderEntry.packet.Header.Type == PacketType.TV_CHANNEL_INIT)
				{
					NetPacketTVChannelInit candidate = (NetPacketTVChannelInit)recorderEntry.packet;
					if (candidate.m_type == NetPacketTVChannelInit.ContentType.Match || candidate.m_type == NetPacketTVChannelInit.ContentType.MatchReplay)
					{
						initPacket = candidate;
					}
				}
				else if (recorderEntry.packet.Header.Type == PacketType.START_COURSE)
				{
					this.m_replayIndex = index;
					this.m_startTimeOffset = recorderEntry.timestamp;
					break;
				}
			}
			if (initPacket != null)
			{
				OLog.Log("GolfRecorder InitializeReplay: Sending TVInit packet to clients");
				// This changes the stored packet object itself, so later joiners also receive the
				// MatchReplay type.
				initPacket.m_type = NetPacketTVChannelInit.ContentType.MatchReplay;
				this.m_networkProvider.RNP_SendPacket(initPacket, this.m_activeHosts);
			}
		}

		/// <summary>
		/// Builds a catch-up for one joining host by folding recorded packets in order; during
		/// replay, only entries already sent (below m_replayIndex) are folded.
		/// </summary>
		public override void InitializeClientState(long hostId)
		{
			bool windEnabled = false;
			float windSpeed = 0f;
			float windDirX = 0f;
			float windDirY = 0f;
			NetPacketTVChannelInit netPacketTVChannelInit = null;
			NetPacketGolferInfo netPacketGolferInfo = null;
			NetPacketStartBetting netPacketStartBetting = null;
			NetPacketStartCourse netPacketStartCourse = null;
			NetPacketLoadHole netPacketLoadHole = null;
			List<Tuple<string, float, float, bool>> ballLocations = new List<Tuple<string, float, float, bool>>();
			List<Tuple<string, List<string>>> activeSpells = new List<Tuple<string, List<string>>>();
			List<Tuple<string, int>> playerScores = new List<Tuple<string, int>>();
			int count = this.m_packets.Count;
			if (this.m_state == GolfRecorder.RecorderState.Replay)
			{
				count = this.m_replayIndex;
			}
			for (int i = 0; i < count && i < this.m_packets.Count; i++)
			{
				NetPacket packet = this.m_packets[i].packet;
				switch (packet.Header.Type)
				{
				case PacketType.UPDATE_WIND:
				{
					NetPacketUpdateWind netPacketUpdateWind = (NetPacketUpdateWind)packet;
					windEnabled = netPacketUpdateWind.WindEnabled;
					windSpeed = netPacketUpdateWind.WindSpeed;
					windDirX = netPacketUpdateWind.WindDirection.X;
					windDirY = netPacketUpdateWind.WindDirection.Y;
					break;
				}
				case PacketType.TV_CHANNEL_INIT:
				{
					netPacketTVChannelInit = (NetPacketTVChannelInit)packet;
					break;
				}
				case PacketType.LOAD_GOLFER_INFO:
				{
					netPacketGolferInfo = (NetPacketGolferInfo)packet;
					break;
				}
				case PacketType.START_BETTING:
				{
					netPacketStartBetting = (NetPacketStartBetting)packet;
					break;
				}
				case PacketType.UPDATE_BETTING:
				{
					// Betting updates after the course has started are ignored; earlier ones copy
					// the remaining seconds onto the kept START_BETTING packet object.
					if (netPacketStartCourse == null)
					{
						if (netPacketStartBetting == null)
						{
							OLog.LogError("GolfRecorder: Got Update Betting packet without Start Betting packet.  Creating Start Betting packet.");
							netPacketStartBetting = new NetPacketStartBetting();
						}
						NetPacketUpdateBetting netPacketUpdateBetting = (NetPacketUpdateBetting)packet;
						netPacketStartBetting.BettingSecondsLeft = netPacketUpdateBetting.BettingSecondsLeft;
					}
					break;
				}
				case PacketType.START_COURSE:
				{
					netPacketStartCourse = (NetPacketStartCourse)packet;
					// Starting the course ends betting, so the joiner gets the play phase, and
					// per-hole state starts empty.
					netPacketStartBetting = null;
					ballLocations.Clear();
					activeSpells.Clear();
					playerScores.Clear();
					break;
				}
				case PacketType.LOAD_HOLE:
				{
					netPacketLoadHole = (NetPacketLoadHole)packet;
					ballLocations.Clear();
					activeSpells.Clear();
					playerScores.Clear();
					break;
				}
				case PacketType.BALL_FLIGHT:
				{
					NetPacketBallFlight netPacketBallFlight = (NetPacketBallFlight)packet;
					// The last flight point is where the ball rests; a Cup obstacle there marks
					// the ball as holed.
					if (netPacketBallFlight.Points.Count > 0)
					{
						bool found = false;
						int lastIndex = netPacketBallFlight.Points.Count - 1;
						float x = netPacketBallFlight.Points[lastIndex].Position.X;
						float y = netPacketBallFlight.Points[lastIndex].Position.Y;
						bool inCup = netPacketBallFlight.Points[lastIndex].ObstacleType == ObstacleType.Cup;
						foreach (Tuple<string, float, float, bool> location in ballLocations)
						{
							if (location.item1 == netPacketBallFlight.PlayerId)
							{
								location.item2 = x;
								location.item3 = y;
								location.item4 = inCup;
								found = true;
								break;
							}
						}
						if (!found)
						{
							ballLocations.Add(new Tuple<string, float, float, bool>(netPacketBallFlight.PlayerId, x, y, inCup));
						}
					}
					break;
				}
				case PacketType.ALLOW_USER_STROKE:
				{
					NetPacketAllowUserStroke netPacketAllowUserStroke = (NetPacketAllowUserStroke)packet;
					bool found = false;
					// A player allowed to stroke is not in the cup, so this flag is always false.
					bool inCup = false;
					foreach (Tuple<string, float, float, bool> location in ballLocations)
					{
						if (location.item1 == netPacketAllowUserStroke.PlayerId)
						{
							location.item2 = netPacketAllowUserStroke.BallPosition.X;
							location.item3 = netPacketAllowUserStroke.BallPosition.Y;
							location.item4 = inCup;
							found = true;
						}
					}
					if (!found)
					{
						ballLocations.Add(new Tuple<string, float, float, bool>(netPacketAllowUserStroke.PlayerId, netPacketAllowUserStroke.BallPosition.X, netPacketAllowUserStroke.BallPosition.Y, inCup));
					}
					break;
				}
				case PacketType.SPELL_ACTIVATION:
				{
					NetPacketSpellActivation netPacketSpellActivation = (NetPacketSpellActivation)packet;
					bool found = false;
					// Failed activations are skipped, and deactivating a spell for a player with
					// no entry adds nothing.
					if (!netPacketSpellActivation.Error)
					{
						foreach (Tuple<string, List<string>> spells in activeSpells)
						{
							if (spells.item1 == netPacketSpellActivation.PlayerId)
							{
								if (!netPacketSpellActivation.Activate && spells.item2.Contains(netPacketSpellActivation.SpellId))
								{
									spells.item2.Remove(netPacketSpellActivation.SpellId);
								}
								else if (netPacketSpellActivation.Activate && !spells.item2.Contains(netPacketSpellActivation.SpellId))
								{
									spells.item2.Add(netPacketSpellActivation.SpellId);
								}
								found = true;
								break;
							}
						}
						if (!found && netPacketSpellActivation.Activate)
						{
							Tuple<string, List<string>> newSpells = new Tuple<string, List<string>>(netPacketSpellActivation.PlayerId, new List<string>());
							newSpells.item2.Add(netPacketSpellActivation.SpellId);
							activeSpells.Add(newSpells);
						}
					}
					break;
				}
				case PacketType.HOLE_SCORE_UPDATE:
				{
					NetPacketHoleScoreUpdate netPacketHoleScoreUpdate = (NetPacketHoleScoreUpdate)packet;
					bool found = false;
					foreach (Tuple<string, int> score in playerScores)
					{
						if (score.item1 == netPacketHoleScoreUpdate.PlayerId)
						{
							// Only the latest shot count per player is kept.
							score.item2 = netPacketHoleScoreUpdate.ScoreCard.ShotCount;
							found = true;
						}
					}
					if (!found)
					{
						playerScores.Add(new Tuple<string, int>(netPacketHoleScoreUpdate.PlayerId, netPacketHoleScoreUpdate.ScoreCard.ShotCount));
					}
					break;
				}
				// Finishing a hole or course drops the loaded hole and its per-player state, so a
				// joiner between holes receives none.
				case PacketType.HOLE_COMPLETE:
					netPacketLoadHole = null;
					ballLocations.Clear();
					activeSpells.Clear();
					playerScores.Clear();
					break;
				case PacketType.COURSE_COMPLETE:
					netPacketLoadHole = null;
					ballLocations.Clear();
					activeSpells.Clear();
					playerScores.Clear();
					break;
				}
			}
			if (netPacketTVChannelInit != null)
			{
				OLog.Log("GolfRecorder: Sending TVInit packet to client " + hostId);
				this.m_networkProvider.RNP_SendPacket(netPacketTVChannelInit, hostId);
			}
			if (netPacketGolferInfo != null)
			{
				OLog.Log("GolfRecorder: Sending Golfer Info packet to client " + hostId);
				this.m_networkProvider.RNP_SendPacket(netPacketGolferInfo, hostId);
			}
			// A pending betting phase is sent instead of course state; course, hole and snapshot
			// packets go out only once a START_COURSE has ended betting.
			if (netPacketStartBetting != null)
			{
				OLog.Log("GolfRecorder: Initializing bet phase on client " + hostId + " with " + netPacketStartBetting.BettingSecondsLeft + " seconds remaining.");
				this.m_networkProvider.RNP_SendPacket(netPacketStartBetting, hostId);
			}
			else
			{
				OLog.Log("GolfRecorder: Initializing play phase on client " + hostId);
				if (netPacketStartCourse != null)
				{
					this.m_networkProvider.RNP_SendPacket(netPacketStartCourse, hostId);
					if (netPacketLoadHole != null)
					{
						this.m_networkProvider.RNP_SendPacket(netPacketLoadHole, hostId);
					}
					NetPacketInitializeState netPacketInitializeState = new NetPacketInitializeState();
					netPacketInitializeState.m_windEnabled = windEnabled;
					netPacketInitializeState.m_windSpeed = windSpeed;
					netPacketInitializeState.m_windDirX = windDirX;
					netPacketInitializeState.m_windDirY = windDirY;
					netPacketInitializeState.m_ballLocations.AddRange(ballLocations);
					netPacketInitializeState.m_activeSpells.AddRange(activeSpells);
					netPacketInitializeState.m_playerScores.AddRange(playerScores);
					// Sim time comes from the live clock, not from the folded packets.
					netPacketInitializeState.m_simTime = this.m_masterSimTime.CurrentTimeS;
					this.m_networkProvider.RNP_SendPacket(netPacketInitializeState, hostId);
				}
			}
			OLog.Log("GolfRecorder: adding hostId " + hostId + " to active channels.");
			// The host joins the active list only after its snapshot has been sent, so later
			// packets arrive after it.
			this.Playback(hostId);
		}

		public override void Playback(long hostId)
		{
			this.m_activeHosts.Add(hostId);
		}

		public override void Initialize()
		{
			if (!this.m_initialized)
			{
				this.m_initialized = true;
				this.m_state = GolfRecorder.RecorderState.Idle;
			}
		}

		/// <summary>
		/// The buffer is not read; this only runs the parameterless initialization.
		/// </summary>
		public override void Initialize(byte[] buffer)
		{
			this.Initialize();
		}

		/// <summary>
		/// Returns a one-byte array; no recorded packets are included.
		/// </summary>
		public override byte[] Serialize()
		{
			return new byte[1];
		}
	}
}
