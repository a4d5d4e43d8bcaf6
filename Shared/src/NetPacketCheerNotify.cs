namespace Shared
{
	/// <summary>
	/// Packet sent to the golfers in the game to notify them that someone
	/// successfully cheered them.
	/// </summary>
	public class NetPacketCheerNotify : NetPacket
	{
		public string CheerFromPlayerId { get; set; }
		public string CheerToPlayerId { get; set; }
		public string CheerId { get; set; }

		public NetPacketCheerNotify()
			: base(PacketType.CHEER_NOTIFY, PacketClass.GAME)
		{
		}

		/// <summary>
		/// The order is from-player, to-player, cheer id. DeserializeBody reads the same order, so
		/// change both together.
		/// </summary>
		protected override void SerializeBody()
		{
			m_serializer.Serialize(CheerFromPlayerId);
			m_serializer.Serialize(CheerToPlayerId);
			m_serializer.Serialize(CheerId);
		}

		protected override void DeserializeBody()
		{
			CheerFromPlayerId = m_serializer.GetString();
			CheerToPlayerId = m_serializer.GetString();
			CheerId = m_serializer.GetString();
		}
	}
}
