/*
 * SPELL_ACTIVATION packet laid out like the boost install packet: player id, spell id, an int
 * quantity, and activate and error flags, written and read in that order.
 */
using Shared;

namespace Shared
{
	public class NetPacketSpellActivation : NetPacket
	{
		public NetPacketSpellActivation(string playerId, string spellId, int quantity, bool activate, bool error)
			: base(PacketType.SPELL_ACTIVATION, PacketClass.GAME)
		{
			PlayerId = playerId;
			SpellId = spellId;
			Quantity = quantity;
			Activate = activate;
			Error = error;
		}

		/// <summary>
		/// Leaves all five properties at their defaults until DeserializeBody fills them.
		/// </summary>
		public NetPacketSpellActivation()
			: base(PacketType.SPELL_ACTIVATION, PacketClass.GAME)
		{
		}

		// Properties.
		public string PlayerId { get; private set; }
		public string SpellId { get; private set; }
		public int Quantity { get; private set; }
		public bool Activate { get; private set; }
		public bool Error { get; private set; }

		protected override void SerializeBody()
		{
			m_serializer.Serialize(PlayerId);
			m_serializer.Serialize(SpellId);
			m_serializer.Serialize(Quantity);
			m_serializer.Serialize(Activate);
			m_serializer.Serialize(Error);
		}

		protected override void DeserializeBody()
		{
			PlayerId = m_serializer.GetString();
			SpellId = m_serializer.GetString();
			// Quantity is read as an int between the two strings and the two bools, mirroring
			// SerializeBody.
			Quantity = m_serializer.GetInt();
			Activate = m_serializer.GetBool();
			Error = m_serializer.GetBool();
		}
	}
}
