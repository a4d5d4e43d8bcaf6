/*
 * SPELLS_ALLOWED packet whose whole body is one bool, SpellsAllowed; the parameterless constructor
 * leaves it false until DeserializeBody reads it.
 */
using Shared;

namespace Shared
{
	public class NetPacketSpellsAllowed : NetPacket
	{
		public NetPacketSpellsAllowed(bool spellsAllowed)
			: base(PacketType.SPELLS_ALLOWED, PacketClass.GAME)
		{
			SpellsAllowed = spellsAllowed;
		}

		public NetPacketSpellsAllowed()
			: base(PacketType.SPELLS_ALLOWED, PacketClass.GAME)
		{
		}

		// Properties.
		public bool SpellsAllowed { get; private set; }

		protected override void SerializeBody()
		{
			m_serializer.Serialize(SpellsAllowed);
		}

		protected override void DeserializeBody()
		{
			SpellsAllowed = m_serializer.GetBool();
		}
	}
}
