/*
 * HOLE_LOADED packet with an empty body; its type is the whole message.
 */
using Shared;
using Microsoft.Xna.Framework;

namespace Shared
{
	public class NetPacketHoleLoaded : NetPacket
	{
		public NetPacketHoleLoaded()
			: base(PacketType.HOLE_LOADED, PacketClass.GAME)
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
