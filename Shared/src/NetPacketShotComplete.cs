/*
 * SHOT_COMPLETE packet whose entire body is one string, the player id; the parameterless
 * constructor leaves it null for DeserializeBody to set.
 */
using Shared;
using Microsoft.Xna.Framework;

namespace Shared
{
	public class NetPacketShotComplete : NetPacket
	{
		public NetPacketShotComplete(string playerId)
			: base(PacketType.SHOT_COMPLETE, PacketClass.GAME)
		{
			PlayerId = playerId;
		}

		public NetPacketShotComplete()
			: base(PacketType.SHOT_COMPLETE, PacketClass.GAME)
		{
		}

		// Properties.
		public string PlayerId { get; private set; }

		protected override void SerializeBody()
		{
			m_serializer.Serialize(PlayerId);
		}

		protected override void DeserializeBody()
		{
			PlayerId = m_serializer.GetString();
		}
	}
}
