/*
 * NEXT_HOLE packet with an empty body; its type alone signals the event.
 */
using Shared;
using Microsoft.Xna.Framework;

namespace Shared
{
	public class NetPacketNextHole : NetPacket
	{
		public NetPacketNextHole()
			: base(PacketType.NEXT_HOLE, PacketClass.GAME)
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
