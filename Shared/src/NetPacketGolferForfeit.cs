/*
 * GOLFER_FORFEIT packet naming the player and a message name, two strings serialized as PlayerId
 * then MessageName.
 */
using Shared;
using Microsoft.Xna.Framework;

namespace Shared
{
	public class NetPacketGolferForfeit : NetPacket
	{
		public NetPacketGolferForfeit(string playerId, string messageName)
			: base(PacketType.GOLFER_FORFEIT, PacketClass.GAME)
		{
			PlayerId = playerId;
			MessageName = messageName;
		}

		/// <summary>
		/// Leaves both strings null until DeserializeBody sets them.
		/// </summary>
		public NetPacketGolferForfeit()
			: base(PacketType.GOLFER_FORFEIT, PacketClass.GAME)
		{
		}

		// Properties.
		public string PlayerId { get; private set; }
		public string MessageName { get; private set; }

		protected override void SerializeBody()
		{
			m_serializer.Serialize(PlayerId);
			m_serializer.Serialize(MessageName);
		}

		protected override void DeserializeBody()
		{
			PlayerId = m_serializer.GetString();
			MessageName = m_serializer.GetString();
		}
	}
}
