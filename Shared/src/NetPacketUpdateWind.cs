/*
 * UPDATE_WIND packet with a wind-enabled flag, a speed and a direction vector, written as bool,
 * float, X, Y and read back in that order.
 */
using Shared;
using Microsoft.Xna.Framework;

namespace Shared
{
	public class NetPacketUpdateWind : NetPacket
	{
		public NetPacketUpdateWind(bool windEnabled, float windSpeed, Vector2 windDirection)
			: base(PacketType.UPDATE_WIND, PacketClass.GAME)
		{
			WindEnabled = windEnabled;
			WindSpeed = windSpeed;
			WindDirection = windDirection;
		}

		/// <summary>
		/// Properties stay at their defaults until DeserializeBody assigns them.
		/// </summary>
		public NetPacketUpdateWind()
			: base(PacketType.UPDATE_WIND, PacketClass.GAME)
		{
		}

		// Properties.
		public bool WindEnabled { get; private set; }
		public float WindSpeed { get; private set; }
		public Vector2 WindDirection { get; private set; }

		protected override void SerializeBody()
		{
			m_serializer.Serialize(WindEnabled);
			m_serializer.Serialize(WindSpeed);
			m_serializer.Serialize(WindDirection.X);
			m_serializer.Serialize(WindDirection.Y);
		}

		protected override void DeserializeBody()
		{
			WindEnabled = m_serializer.GetBool();
			WindSpeed = m_serializer.GetFloat();
			// Arguments are evaluated left to right, so the first float read becomes X, matching
			// SerializeBody.
			WindDirection = new Vector2(m_serializer.GetFloat(), m_serializer.GetFloat());
		}
	}
}
