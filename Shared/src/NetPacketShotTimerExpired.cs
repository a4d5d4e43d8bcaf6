/*
 * SHOT_CLOCK_EXPIRED packet with an empty body; the packet type is the whole message.
 */
using Shared;
using Microsoft.Xna.Framework;

namespace Shared
{
	public class NetPacketShotTimerExpired : NetPacket
	{
		public NetPacketShotTimerExpired()
			: base(PacketType.SHOT_CLOCK_EXPIRED, PacketClass.GAME)
		{
		}

		protected override void SerializeBody()
		{
		}

		protected override void DeserializeBody()
		{
		}
	}
}
