/*
 * DYNAMIC_OBSTACLES_SYNC packet carrying one float, a time step held in the public deltaTime
 * field; both body methods write and read it as the sole body value.
 */
namespace Shared
{
	public class NetPacketDynamicObstacleSync : NetPacket
	{
		public NetPacketDynamicObstacleSync(float dt)
			: base(PacketType.DYNAMIC_OBSTACLES_SYNC, PacketClass.GAME)
		{
			deltaTime = dt;
		}

		public NetPacketDynamicObstacleSync()
			: base(PacketType.DYNAMIC_OBSTACLES_SYNC, PacketClass.GAME)
		{
		}

		protected override void SerializeBody()
		{
			m_serializer.Serialize(deltaTime);
		}

		protected override void DeserializeBody()
		{
			deltaTime = m_serializer.GetFloat();
		}

		public float deltaTime;
	}
}
