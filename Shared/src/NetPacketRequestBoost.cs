/*
 * REQ_BOOST packet carrying only the requested boost id, a single string that is written and read
 * back as the whole body.
 */
using Shared;

namespace Shared
{
	public class NetPacketRequestBoost : NetPacket
	{
		public NetPacketRequestBoost(string boostId)
			: base(PacketType.REQ_BOOST, PacketClass.GAME)
		{
			BoostId = boostId;
		}

		public NetPacketRequestBoost()
			: base(PacketType.REQ_BOOST, PacketClass.GAME)
		{
		}

		// Properties.
		public string BoostId { get; private set; }

		protected override void SerializeBody()
		{
			m_serializer.Serialize(BoostId);
		}

		protected override void DeserializeBody()
		{
			BoostId = m_serializer.GetString();
		}
	}
}
