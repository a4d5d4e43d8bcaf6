/*
 * Carries one stroke as a STRIKE_BALL packet: player id, sim time, direction, power, and the
 * putting and right flags. Both body methods walk the same seven values, with the direction split
 * into X then Y floats.
 */
using Shared;
using Microsoft.Xna.Framework;

namespace Shared
{
	public class NetPacketBallStrike : NetPacket
	{
		public NetPacketBallStrike(string playerId, float simTime, Vector2 direction, float power, bool isPutting, bool isRight)
			: base(PacketType.STRIKE_BALL, PacketClass.GAME)
		{
			PlayerId = playerId;
			SimTime = simTime;
			BallDirection = direction;
			BallPower = power;
			IsPutting = isPutting;
			IsRight = isRight;
		}

		/// <summary>
		/// Properties stay at their defaults until DeserializeBody assigns them.
		/// </summary>
		public NetPacketBallStrike()
			: base(PacketType.STRIKE_BALL, PacketClass.GAME)
		{
		}

		// Properties.
		public string PlayerId { get; private set; }
		public float SimTime { get; private set; }
		public Vector2 BallDirection { get; private set; }
		public float BallPower { get; private set; }
		public bool IsPutting { get; private set; }
		public bool IsRight { get; private set; }

		protected override void SerializeBody()
		{
			m_serializer.Serialize(PlayerId);
			m_serializer.Serialize(SimTime);
			// The direction is written component by component; DeserializeBody reads X and Y into
			// locals before rebuilding the vector.
			m_serializer.Serialize(BallDirection.X);
			m_serializer.Serialize(BallDirection.Y);
			m_serializer.Serialize(BallPower);
			m_serializer.Serialize(IsPutting);
			m_serializer.Serialize(IsRight);
		}

		protected override void DeserializeBody()
		{
			PlayerId = m_serializer.GetString();
			SimTime = m_serializer.GetFloat();
			float x = m_serializer.GetFloat();
			float y = m_serializer.GetFloat();
			BallDirection = new Vector2(x, y);
			BallPower = m_serializer.GetFloat();
			IsPutting = m_serializer.GetBool();
			IsRight = m_serializer.GetBool();
		}
	}
}
