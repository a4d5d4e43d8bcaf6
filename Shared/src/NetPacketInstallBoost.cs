/*
 * INSTALL_BOOST packet reporting a player's boost id, a quantity, and activate and error flags.
 * The five values are written and read in the fixed order player id, boost id, quantity, activate,
 * error.
 */
using Shared;

namespace Shared
{
	public class NetPacketInstallBoost : NetPacket
	{
		public NetPacketInstallBoost(string playerId, string boostId, int quantity, bool activate, bool error)
			: base(PacketType.INSTALL_BOOST, PacketClass.GAME)
		{
			PlayerId = playerId;
			BoostId = boostId;
			Quantity = quantity;
			Activate = activate;
			Error = error;
		}

		/// <summary>
		/// Properties keep their defaults (null, 0, false) until DeserializeBody assigns them.
		/// </summary>
		public NetPacketInstallBoost()
			: base(PacketType.INSTALL_BOOST, PacketClass.GAME)
		{
		}

		// Properties.
		public string PlayerId { get; private set; }
		public string BoostId { get; private set; }
		public int Quantity { get; private set; }
		public bool Activate { get; private set; }
		public bool Error { get; private set; }

		protected override void SerializeBody()
		{
			m_serializer.Serialize(PlayerId);
			m_serializer.Serialize(BoostId);
			// Quantity goes out as an int and must be read back with GetInt before the two bools.
			m_serializer.Serialize(Quantity);
			m_serializer.Serialize(Activate);
			m_serializer.Serialize(Error);
		}

		protected override void DeserializeBody()
		{
			PlayerId = m_serializer.GetString();
			BoostId = m_serializer.GetString();
			Quantity = m_serializer.GetInt();
			Activate = m_serializer.GetBool();
			Error = m_serializer.GetBool();
		}
	}
}
