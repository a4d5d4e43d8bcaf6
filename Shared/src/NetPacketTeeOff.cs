/*
 * TEE_OFF packet giving a tee location and a direction flag; the location travels as X then Y
 * floats, followed by the bool.
 */
using Shared;
using Microsoft.Xna.Framework;

namespace Shared
{
	public class NetPacketTeeOff : NetPacket
	{
		public NetPacketTeeOff(Vector2 teeLocation, bool directionRight)
			: base(PacketType.TEE_OFF, PacketClass.GAME)
		{
			TeeLocation = teeLocation;
			DirectionRight = directionRight;
		}

		/// <summary>
		/// TeeLocation stays at zero and DirectionRight stays false until DeserializeBody sets
		/// them.
		/// </summary>
		public NetPacketTeeOff()
			: base(PacketType.TEE_OFF, PacketClass.GAME)
		{
		}

		// Properties.
		public Vector2 TeeLocation { get; private set; }
		public bool DirectionRight { get; private set; }

		protected override void SerializeBody()
		{
			m_serializer.Serialize(TeeLocation.X);
			m_serializer.Serialize(TeeLocation.Y);
			m_serializer.Serialize(DirectionRight);
		}

		protected override void DeserializeBody()
		{
			float x = m_serializer.GetFloat();
			float y = m_serializer.GetFloat();
			TeeLocation = new Vector2(x, y);

			DirectionRight = m_serializer.GetBool();
		}
	}
}
