/*
 * Sends a player's spin value with a sim time and ball position as a BALL_SPIN packet, writing and
 * reading the four values in the same order.
 */
using Shared;
using Microsoft.Xna.Framework;

namespace Shared
{
	public class NetPacketBallSpin : NetPacket
	{
		public NetPacketBallSpin(string playerId, float simTime, float spinVal, Vector2 ballPosition)
			: base(PacketType.BALL_SPIN, PacketClass.GAME)
		{
			PlayerId = playerId;
			SimTime = simTime;
			SpinValue = spinVal;
			BallPosition = ballPosition;
		}

		public NetPacketBallSpin()
			: base(PacketType.BALL_SPIN, PacketClass.GAME)
		{
		}

		// Properties.
		public string PlayerId { get; private set; }
		public float SimTime { get; private set; }
		public float SpinValue { get; private set; }
		public Vector2 BallPosition { get; private set; }

		protected override void SerializeBody()
		{
			m_serializer.Serialize(PlayerId);
			m_serializer.Serialize(SimTime);
			m_serializer.Serialize(SpinValue);
			// The position goes through the serializer's Vector2 overload rather than as two
			// floats, so it must be read back with GetVector2.
			m_serializer.Serialize(BallPosition);
		}

		protected override void DeserializeBody()
		{
			PlayerId = m_serializer.GetString();
			SimTime = m_serializer.GetFloat();
			SpinValue = m_serializer.GetFloat();
			BallPosition = m_serializer.GetVector2();
		}
	}
}
