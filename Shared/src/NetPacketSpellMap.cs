/*
 * UPDATE_SPELL_MAP packet sending a player id and a spell map held as a single int; the body is
 * the id string followed by that int.
 */
namespace Shared
{
	public class NetPacketSpellMap : NetPacket
	{
		public NetPacketSpellMap(string playerId, int spellMap)
			: base(PacketType.UPDATE_SPELL_MAP, PacketClass.GAME)
		{
			PlayerId = playerId;
			SpellMap = spellMap;
		}

		public NetPacketSpellMap()
			: base(PacketType.UPDATE_SPELL_MAP, PacketClass.GAME)
		{
		}

		// Properties.
		public string PlayerId { get; private set; }
		public int SpellMap { get; private set; }

		protected override void SerializeBody()
		{
			m_serializer.Serialize(PlayerId);
			m_serializer.Serialize(SpellMap);
		}


		/// <summary>
		/// Reads the string before the int; any other order would not match what SerializeBody
		/// wrote.
		/// </summary>
		protected override void DeserializeBody()
		{
			PlayerId = m_serializer.GetString();
			SpellMap = m_serializer.GetInt();
		}
	}
}
