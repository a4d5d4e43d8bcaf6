/*
 * Sends a CHEER_REQUEST naming the cheered player, the cheer id, the sender and a session token.
 * All four are strings written and read in that order. The properties have public setters, so the
 * sender fills them after constructing the packet.
 */
namespace Shared
{
	public class NetPacketCheerRequest : NetPacket
	{
		public string CheerToPlayerId { get; set; }
		public string CheerId { get; set; }
		public string CheerFromPlayerId { get; set; }
		public string SessionToken { get; set; }

		public NetPacketCheerRequest()
			: base(PacketType.CHEER_REQUEST, PacketClass.GAME)
		{
		}

		protected override void SerializeBody()
		{
			m_serializer.Serialize(CheerToPlayerId);
			m_serializer.Serialize(CheerId);
			m_serializer.Serialize(CheerFromPlayerId);
			m_serializer.Serialize(SessionToken);
		}

		protected override void DeserializeBody()
		{
			CheerToPlayerId = m_serializer.GetString();
			CheerId = m_serializer.GetString();
			CheerFromPlayerId = m_serializer.GetString();
			SessionToken = m_serializer.GetString();
		}
	}
}
