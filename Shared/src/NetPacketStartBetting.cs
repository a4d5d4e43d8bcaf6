/*
 * START_BETTING packet holding the betting seconds left as one float, set through a public setter
 * and serialized as the whole body.
 */
using Shared;
using Microsoft.Xna.Framework;

namespace Shared
{
	public class NetPacketStartBetting : NetPacket
	{
		public float BettingSecondsLeft { get; set; }

      public NetPacketStartBetting()
			: base(PacketType.START_BETTING, PacketClass.GAME)
		{
		}

		protected override void SerializeBody()
		{
			m_serializer.Serialize(BettingSecondsLeft);
		}

		protected override void DeserializeBody()
		{
			BettingSecondsLeft = m_serializer.GetFloat();
		}
	}
}
