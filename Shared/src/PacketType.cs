namespace Shared
{
	/// <summary>
	/// The type of a packet, written first in its header so the receiver can build the right class.
	/// </summary>
	public enum PacketType
	{
		// Connection handshake.
		CLIENT_CONNECT_REQ,
		CLIENT_CONNECT_RSP,
		CONNECT_COMPLETE,
		ENABLE_TRAFFIC,
		DISCONNECT,

		// Protocol.
		PING,
		PING_RESPONSE,
		RESEND_REQUEST,
		FRAGMENT,

		// Game.
		TV_CHANNEL_INIT,
		LOAD_GOLFER_INFO,
		START_BETTING,
		UPDATE_BETTING,
		START_COURSE,
		LOAD_HOLE,
		HOLE_LOADED,
		INITIALIZE_STATE,
		TEE_OFF,
		ALLOW_USER_STROKE,
		STRIKE_BALL,
		BALL_SPIN,
		BALL_FLIGHT,
		SHOT_COMPLETE,
		SHOT_CLOCK_EXPIRED,
		UPDATE_WIND,
		DYNAMIC_OBSTACLES_SYNC,
		REQ_BOOST,
		INSTALL_BOOST,
		SPELL_REQUEST,
		SPELL_ACTIVATION,
		SPELLS_ALLOWED,
		UPDATE_SPELL_MAP,
		HOLE_SCORE_UPDATE,
		HOLE_COMPLETE,
		NEXT_HOLE,
		COURSE_COMPLETE,
		GOLFER_FORFEIT,
		CHEER_REQUEST,
		CHEER_NOTIFY,
		GM,
	}

	/// <summary>
	/// Control packets set up and tear down a connection, protocol packets keep it reliable, game
	/// packets carry the match.
	/// </summary>
	public enum PacketClass
	{
		CONTROL,
		PROTOCOL,
		GAME,
	}

	/// <summary>
	/// The common header of every packet.
	/// </summary>
	public class NetPacketHeader
	{
		public PacketType Type { get; set; }
		public int SeqNum { get; set; }
		public bool IsOutOfBand { get; set; }

		public void Serialize(NetPacketSerializer serializer)
		{
			serializer.Serialize((int)Type);
			serializer.Serialize(SeqNum);
			serializer.Serialize(IsOutOfBand);
		}

		public void Deserialize(NetPacketSerializer serializer)
		{
			Type = (PacketType)serializer.GetInt();
			SeqNum = serializer.GetInt();
			IsOutOfBand = serializer.GetBool();
		}
	}
}
