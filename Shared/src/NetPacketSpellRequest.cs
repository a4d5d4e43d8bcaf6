/*
 * SPELL_REQUEST packet whose body is a single string, the requested spell id, written and read
 * back on its own.
 */
using Shared;

namespace Shared
{
	public class NetPacketSpellRequest : NetPacket
	{
		public NetPacketSpellRequest(string spellId)
			: base(PacketType.SPELL_REQUEST, PacketClass.GAME)
		{
			SpellId = spellId;
		}

		public NetPacketSpellRequest()
			: base(PacketType.SPELL_REQUEST, PacketClass.GAME)
		{
		}

		// Properties.
		public string SpellId { get; private set; }

		protected override void SerializeBody()
		{
			m_serializer.Serialize(SpellId);
		}

		protected override void DeserializeBody()
		{
			SpellId = m_serializer.GetString();
		}
	}
}
