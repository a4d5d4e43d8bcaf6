/*
 * Describes a ball's flight as a BALL_FLIGHT packet: a list of sampled ball states plus shot flags
 * and the dynamic obstacle to follow. Each BallInfo writes and reads its own eight values through
 * the shared serializer. The packet writes the point count ahead of the points, so the reader
 * knows how many BallInfo objects to build before it moves on to the trailing flags. Write and
 * read orders must match value for value.
 */
using Shared;
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Shared.Golf;

namespace Shared
{
	public class NetPacketBallFlight : NetPacket
	{
		/// <summary>
		/// One sampled ball state: position, linear and angular velocity, and the id, name and type
		/// of an obstacle.
		/// </summary>
		public class BallInfo
		{
			// Properties.
			public Vector2 Position { get; private set; }
			public Vector2 LinearVelocity { get; private set; }
			public float AngularVelocity { get; private set; }
			public string ObstacleId { get; private set; }
			public string ObstacleName { get; private set; }
			public ObstacleType ObstacleType { get; private set; }

			public BallInfo(Vector2 pos, Vector2 linear, float angular, string obstacleId, string obstacleName, ObstacleType obstacleType)
			{
				Position = pos;
				LinearVelocity = linear;
				AngularVelocity = angular;
				ObstacleId = obstacleId;
				ObstacleName = obstacleName;
				ObstacleType = obstacleType;
			}

			public BallInfo()
			{
			}

			/// <summary>
			/// Writes position X and Y, velocity X and Y, angular velocity, then obstacle id, name
			/// and type; the constructor that takes a serializer reads exactly this sequence.
			/// </summary>
			public void SerializeBody(NetPacketSerializer serializer)
			{
				serializer.Serialize(Position.X);
				serializer.Serialize(Position.Y);
				serializer.Serialize(LinearVelocity.X);
				serializer.Serialize(LinearVelocity.Y);
				serializer.Serialize(AngularVelocity);
				serializer.Serialize(ObstacleId);
				serializer.Serialize(ObstacleName);
				serializer.Serialize(ObstacleType);
			}

			/// <summary>
			/// Reads the state in the order SerializeBody writes it; x and y are reused for the
			/// velocity once the position has been built.
			/// </summary>
			public BallInfo(NetPacketSerializer serializer)
			{
				float x = serializer.GetFloat();
				float y = serializer.GetFloat();
				Position = new Vector2(x, y);
				x = serializer.GetFloat();
				y = serializer.GetFloat();
				LinearVelocity = new Vector2(x, y);
				AngularVelocity = serializer.GetFloat();
				ObstacleId = serializer.GetString();
				ObstacleName = serializer.GetString();
				ObstacleType = serializer.GetEnum<ObstacleType>();
			}
		}

		// Constructor.
		public NetPacketBallFlight(string playerId, float simTime, List<BallInfo> points, bool powerShot, bool isUpdate, bool allowsSpin, string followDynamicObstacleName, Vector2 followDynamicObstacleOffset, float followDynamicObstacleAngle)
			: base(PacketType.BALL_FLIGHT, PacketClass.GAME)
		{
			PlayerId = playerId;
			SimTime = simTime;
			// The list is copied, so later changes to the caller's list do not change the packet,
			// though the BallInfo objects themselves are shared.
			Points = new List<BallInfo>(points);
			PowerShot = powerShot;
			IsUpdate = isUpdate;
			AllowsSpin = allowsSpin;
			FollowDynamicObstacleName = followDynamicObstacleName;
			FollowDynamicObstacleOffset = followDynamicObstacleOffset;
			FollowDynamicObstacleStartAngle = followDynamicObstacleAngle;
		}

		/// <summary>
		/// Gives every property a non-null value; DeserializeBody appends to the empty Points list
		/// created here.
		/// </summary>
		public NetPacketBallFlight()
			: base(PacketType.BALL_FLIGHT, PacketClass.GAME)
		{
			PlayerId = "";
			SimTime = 0.0f;
			Points = new List<BallInfo>();
			PowerShot = false;
			IsUpdate = false;
			AllowsSpin = false;
			FollowDynamicObstacleName = "";
			FollowDynamicObstacleOffset = Vector2.Zero;
			FollowDynamicObstacleStartAngle = 0.0f;
		}

		// Properties.
		public string PlayerId { get; private set; }
		public float SimTime { get; private set; }
		public List<BallInfo> Points { get; private set; }
		public bool PowerShot { get; private set; }
		public bool IsUpdate { get; private set; }
		public bool AllowsSpin { get; private set; }
		public string FollowDynamicObstacleName { get; private set; }
		public Vector2 FollowDynamicObstacleOffset { get; private set; }
		public float FollowDynamicObstacleStartAngle { get; private set; }

		protected override void SerializeBody()
		{
			m_serializer.Serialize(PlayerId);
			m_serializer.Serialize(SimTime);
			// The count comes first. With two points the stream holds 2, then sixteen BallInfo
			// values (eight each), then the three flags and the follow data.
			m_serializer.Serialize(Points.Count);
			for (int index = 0; index < Points.Count; ++index)
			{
				Points[index].SerializeBody(m_serializer);
			}
			m_serializer.Serialize(PowerShot);
			m_serializer.Serialize(IsUpdate);
			m_serializer.Serialize(AllowsSpin);
			m_serializer.Serialize(FollowDynamicObstacleName);
			m_serializer.Serialize(FollowDynamicObstacleOffset.X);
			m_serializer.Serialize(FollowDynamicObstacleOffset.Y);
			m_serializer.Serialize(FollowDynamicObstacleStartAngle);
		}

		protected override void DeserializeBody()
		{
			PlayerId = m_serializer.GetString();
			SimTime = m_serializer.GetFloat();
			int count = m_serializer.GetInt();
			for (int index = 0; index < count; ++index)
			{
				BallInfo info = new BallInfo(m_serializer);
				// Points is appended to, not replaced, so it relies on starting empty.
				Points.Add(info);
			}
			PowerShot = m_serializer.GetBool();
			IsUpdate = m_serializer.GetBool();
			AllowsSpin = m_serializer.GetBool();
			FollowDynamicObstacleName = m_serializer.GetString();
			// C# evaluates arguments left to right, so the first float read becomes X, matching
			// the write order.
			FollowDynamicObstacleOffset = new Vector2(m_serializer.GetFloat(), m_serializer.GetFloat());
			FollowDynamicObstacleStartAngle = m_serializer.GetFloat();
		}
	}
}
