/*
 * COURSE_COMPLETE packet whose type alone is the message; both body methods write and read
 * nothing.
 */
using Shared;
using Microsoft.Xna.Framework;

namespace Shared
{
	public class NetPacketCourseComplete : NetPacket
	{
		public NetPacketCourseComplete()
			: base(PacketType.COURSE_COMPLETE, PacketClass.GAME)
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
