/*
 * Carries a player id, a ball position, a putting flag and the name and start angle of a dynamic
 * obstacle to follow, as a GAME-class ALLOW_USER_STROKE packet. SerializeBody writes these values
 * and DeserializeBody reads them back in the same fixed order. A field added to one method must be
 * added at the same position in the other.
 */
using Shared;
using Microsoft.Xna.Framework;

namespace Shared
{
	public class NetPacketAllowUserStroke : NetPacket
	{
		public NetPacketAllowUserStroke(string playerId, string followObstacleName,
										float followObstacleAngle, Vector2 ballPosition, bool isPutting)
			: base(PacketType.ALLOW_USER_STROKE, PacketClass.GAME)
		{
			PlayerId = playerId;
			FollowDynamicObstacleName = followObstacleName;
			FollowDynamicObstacleStartAngle = followObstacleAngle;
			BallPosition = ballPosition;
			IsPutting = isPutting;
		}

		/// <summary>
		/// Leaves every property at its default (null strings, zero vector, false) until
		/// DeserializeBody fills them.
		/// </summary>
		public NetPacketAllowUserStroke()
			: base(PacketType.ALLOW_USER_STROKE, PacketClass.GAME)
		{
		}

		// Properties.
		public string PlayerId { get; private set; }
		public Vector2 BallPosition { get; private set; }
		public bool IsPutting { get; private set; }
		public string FollowDynamicObstacleName { get; private set; }
		public float FollowDynamicObstacleStartAngle { get; private set; }

		protected override void SerializeBody()
		{
			m_serializer.Serialize(PlayerId);
			m_serializer.Serialize(FollowDynamicObstacleName);
			m_serializer.Serialize(FollowDynamicObstacleStartAngle);
			// The vector goes out as two separate floats, X then Y, which DeserializeBody reads
			// back in that order and rebuilds.
			m_serializer.Serialize(BallPosition.X);
			m_serializer.Serialize(BallPosition.Y);
			m_serializer.Serialize(IsPutting);
		}

		protected override void DeserializeBody()
		{
			PlayerId = m_serializer.GetString();
			FollowDynamicObstacleName = m_serializer.GetString();
			FollowDynamicObstacleStartAngle = m_serializer.GetFloat();
			float x = m_serializer.GetFloat();
			float y = m_serializer.GetFloat();
			BallPosition = new Vector2(x, y);
			IsPutting = m_serializer.GetBool();
		}
	}
}
