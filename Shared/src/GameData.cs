/*
 * Wire bodies for game packets and for the score and shot values they carry. Each class writes its
 * fields through a NetPacketSerializer and reads them back in exactly the same order, so a writer
 * and its reader must change together. No field tags or lengths are written, except the counts in
 * front of lists. Packets use the m_serializer they inherit from NetPacket, while the value
 * classes take a serializer as an argument.
 */
using System.Collections.Generic;

namespace Shared
{
	/// <summary>
	/// One hole of a player's score card.
	/// </summary>
	public class ScoreCardData
	{
		public int ShotCount { get; private set; }

		public ScoreCardData(ScoreCardData other)
		{
			ShotCount = other.ShotCount;
		}

		/// <summary>
		/// Reads the one int that SerializeBody writes, so the serializer must be positioned at
		/// that value.
		/// </summary>
		public ScoreCardData(NetPacketSerializer serializer)
		{
			ShotCount = serializer.GetInt();
		}

		public void SerializeBody(NetPacketSerializer serializer)
		{
			serializer.Serialize(ShotCount);
		}
	}

	/// <summary>
	/// The result of the shot that changed a score; it carries no values yet.
	/// </summary>
	public class ShotResult
	{
		public ShotResult()
		{}

		/// <summary>
		/// Reads nothing, and SerializeBody writes nothing, so a ShotResult takes no bytes; a field
		/// added later must go into both methods at the same point.
		/// </summary>
		public ShotResult(NetPacketSerializer serializer)
		{}

		public void SerializeBody(NetPacketSerializer serializer)
		{}
	}

	/// <summary>
	/// Tells a spectator what its channel shows and who plays.
	/// </summary>
	public class NetPacketTVChannelInit : NetPacket
	{
		public enum ContentType
		{
			NoContent,
			Match,
			MatchReplay,
		}

		public ContentType m_type;
		public bool m_isPvP;
		public string m_player1Id;
		public string m_player2Id;
		public string m_courseId;
		public string m_sessionToken;

		public NetPacketTVChannelInit() : base(PacketType.TV_CHANNEL_INIT, PacketClass.GAME)
		{}

		/// <summary>
		/// This order is the wire format that DeserializeBody reads back; the enum is written as a
		/// four-byte int and a null id as a length of -1.
		/// </summary>
		protected override void SerializeBody()
		{
			m_serializer.Serialize(m_type);
			m_serializer.Serialize(m_isPvP);
			m_serializer.Serialize(m_player1Id);
			m_serializer.Serialize(m_player2Id);
			m_serializer.Serialize(m_courseId);
			m_serializer.Serialize(m_sessionToken);
		}

		protected override void DeserializeBody()
		{
			m_type = m_serializer.GetEnum<ContentType>();
			m_isPvP = m_serializer.GetBool();
			m_player1Id = m_serializer.GetString();
			m_player2Id = m_serializer.GetString();
			m_courseId = m_serializer.GetString();
			m_sessionToken = m_serializer.GetString();
		}
	}

	/// <summary>
	/// Has no body, so the packet type in the header is the whole message, as for the two classes
	/// below.
	/// </summary>
	public class NetPacketGolferInfo : NetPacket
	{
		public NetPacketGolferInfo() : base(PacketType.LOAD_GOLFER_INFO, PacketClass.GAME)
		{}
	}

	public class NetPacketStartCourse : NetPacket
	{
		public NetPacketStartCourse() : base(PacketType.START_COURSE, PacketClass.GAME)
		{}
	}

	public class NetPacketLoadHole : NetPacket
	{
		public NetPacketLoadHole() : base(PacketType.LOAD_HOLE, PacketClass.GAME)
		{}
	}

	/// <summary>
	/// The state of the hole under way, sent to a spectator who joins late: wind, where each ball
	/// lies and whether it is in the cup, each player's active spells and shot count.
	/// </summary>
	public class NetPacketInitializeState : NetPacket
	{
		public bool m_windEnabled;
		public float m_windSpeed;
		public float m_windDirX;
		public float m_windDirY;
		public float m_simTime;
		public List<Tuple<string, float, float, bool>> m_ballLocations = new List<Tuple<string, float, float, bool>>();
		public List<Tuple<string, List<string>>> m_activeSpells = new List<Tuple<string, List<string>>>();
		public List<Tuple<string, int>> m_playerScores = new List<Tuple<string, int>>();

		public NetPacketInitializeState() : base(PacketType.INITIALIZE_STATE, PacketClass.GAME)
		{}

		protected override void SerializeBody()
		{
			m_serializer.Serialize(m_windEnabled);
			m_serializer.Serialize(m_windSpeed);
			m_serializer.Serialize(m_windDirX);
			m_serializer.Serialize(m_windDirY);
			m_serializer.Serialize(m_simTime);
			// Each list is written as its count, then its entries. For two balls that is a 4-byte
			// count, then for each ball a string (4 bytes plus its UTF-8), two 4-byte floats and a
			// 1-byte flag.
			m_serializer.Serialize(m_ballLocations.Count);
			foreach (var location in m_ballLocations)
			{
				m_serializer.Serialize(location.item1);
				m_serializer.Serialize(location.item2);
				m_serializer.Serialize(location.item3);
				m_serializer.Serialize(location.item4);
			}
			m_serializer.Serialize(m_activeSpells.Count);
			foreach (var spells in m_activeSpells)
			{
				m_serializer.Serialize(spells.item1);
				m_serializer.Serialize(spells.item2.Count);
				// The method group binds to the string overload, so each spell name follows the
				// count written on the line above.
				spells.item2.ForEach(m_serializer.Serialize);
			}
			m_serializer.Serialize(m_playerScores.Count);
			foreach (var score in m_playerScores)
			{
				m_serializer.Serialize(score.item1);
				m_serializer.Serialize(score.item2);
			}
		}

		protected override void DeserializeBody()
		{
			m_windEnabled = m_serializer.GetBool();
			m_windSpeed = m_serializer.GetFloat();
			m_windDirX = m_serializer.GetFloat();
			m_windDirY = m_serializer.GetFloat();
			m_simTime = m_serializer.GetFloat();
			// Each loop reads a count and then that many entries; a zero or negative count reads
			// none. Entries are appended to the lists created with the object.
			for (int count = m_serializer.GetInt(); count > 0; count--)
			{
				// Reads follow the written order: id, x, y, then the flag inside the constructor
				// call.
				string playerId = m_serializer.GetString();
				float x = m_serializer.GetFloat();
				float y = m_serializer.GetFloat();
				m_ballLocations.Add(new Tuple<string, float, float, bool>(playerId, x, y, m_serializer.GetBool()));
			}
			for (int count = m_serializer.GetInt(); count > 0; count--)
			{
				var spells = new Tuple<string, List<string>>(m_serializer.GetString(), new List<string>());
				for (int spell = m_serializer.GetInt(); spell > 0; spell--)
				{
					spells.item2.Add(m_serializer.GetString());
				}
				m_activeSpells.Add(spells);
			}
			for (int count = m_serializer.GetInt(); count > 0; count--)
			{
				string playerId = m_serializer.GetString();
				m_playerScores.Add(new Tuple<string, int>(playerId, m_serializer.GetInt()));
			}
		}
	}
}
