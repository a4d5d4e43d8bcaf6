/*
 * GM packet carrying two strings, Command then Params, set through public setters and written and
 * read in that order.
 */
namespace Shared
{
	public class NetPacketGM : NetPacket
	{
		public string Command { get; set; }
		public string Params { get; set; }

		public NetPacketGM()
			: base(PacketType.GM, PacketClass.GAME)
		{
		}

		protected override void SerializeBody()
		{
			m_serializer.Serialize(Command);
			m_serializer.Serialize(Params);
		}

		protected override void DeserializeBody()
		{
			Command = m_serializer.GetString();
			Params = m_serializer.GetString();
		}
	}
}
