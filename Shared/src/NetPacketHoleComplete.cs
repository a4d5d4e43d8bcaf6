/*
 * Sends the end-of-hole result for two players as HOLE_COMPLETE: each player's id with a list of
 * ScoreCardData, plus course-complete and sudden-death flags. Each score list is written as a
 * count followed by that many cards, and each card serializes itself. This lets the reader rebuild
 * both lists before it reads the two flags.
 */
using Shared;
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Shared
{
	public class NetPacketHoleComplete : NetPacket
	{
		/// <summary>
		/// Both score lists are copied into new lists, so the caller may reuse its own lists
		/// afterwards.
		/// </summary>
		public NetPacketHoleComplete(string playerId1, List<ScoreCardData> scores1,
									 string playerId2, List<ScoreCardData> scores2, bool courseComplete, bool suddenDeath)
			: base(PacketType.HOLE_COMPLETE, PacketClass.GAME)
		{
			PlayerId1 = playerId1;
			ScoresPlayer1 = new List<ScoreCardData>(scores1);
			PlayerId2 = playerId2;
			ScoresPlayer2 = new List<ScoreCardData>(scores2);
			CourseComplete = courseComplete;
			SuddenDeath = suddenDeath;
		}

		public NetPacketHoleComplete()
			: base(PacketType.HOLE_COMPLETE, PacketClass.GAME)
		{
			PlayerId1 = "";
			ScoresPlayer1 = new List<ScoreCardData>();
			PlayerId2 = "";
			ScoresPlayer2 = new List<ScoreCardData>();
			CourseComplete = false;
			SuddenDeath = false;
		}

		// Properties.
		public string PlayerId1 { get; private set; }
		/// <summary>
		/// A public field rather than a property, so outside code can replace or edit the list
		/// directly.
		/// </summary>
		public List<ScoreCardData> ScoresPlayer1;
		public string PlayerId2 { get; private set; }
		public List<ScoreCardData> ScoresPlayer2;
		public bool CourseComplete { get; private set; }
		public bool SuddenDeath {get; private set;}

		protected override void SerializeBody()
		{
			m_serializer.Serialize(PlayerId1);
			// With three cards for player one and none for player two, the body is id1, 3, three
			// cards, id2, 0, then the two flags. A zero count writes no cards, and the matching
			// read loop runs zero times.
			m_serializer.Serialize(ScoresPlayer1.Count);
			foreach (var scoreCard in ScoresPlayer1)
			{
				scoreCard.SerializeBody(m_serializer);
			}
			m_serializer.Serialize(PlayerId2);
			m_serializer.Serialize(ScoresPlayer2.Count);
			foreach (var scoreCard in ScoresPlayer2)
			{
				scoreCard.SerializeBody(m_serializer);
			}
			m_serializer.Serialize(CourseComplete);
			m_serializer.Serialize(SuddenDeath);
		}

		protected override void DeserializeBody()
		{
			PlayerId1 = m_serializer.GetString();
			// A new list replaces whatever the packet held, so reading into an already filled
			// packet does not append to old scores.
			ScoresPlayer1 = new List<ScoreCardData>();
			int size = m_serializer.GetInt();
			for (int index = 0; index <size; ++index)
			{
				ScoreCardData data = new ScoreCardData(m_serializer);
				ScoresPlayer1.Add(data);
			}
			PlayerId2 = m_serializer.GetString();
			ScoresPlayer2 = new List<ScoreCardData>();
			size = m_serializer.GetInt();
			for (int index = 0; index <size; ++index)
			{
				ScoreCardData data = new ScoreCardData(m_serializer);
				ScoresPlayer2.Add(data);
			}
			CourseComplete = m_serializer.GetBool();
			SuddenDeath = m_serializer.GetBool();
		}
	}
}
