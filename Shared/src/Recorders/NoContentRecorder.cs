/*
 * Serves a channel with no content: it ignores incoming packets and never records or replays. Its
 * only output is one prebuilt NoContent channel-init packet, sent either to a single joining host
 * before that host is added to the active hosts, or to every active host when Initialize is
 * called.
 */
namespace Shared.Recorders
{
	using System.Collections.Generic;

	public class NoContentRecorder : RecorderBase
	{
		private NetPacketTVChannelInit m_initPacket;

		public NoContentRecorder(IRecordingNetworkProvider netProvider, List<long> activeHosts)
			: base(netProvider, activeHosts)
		{
			// The packet is built in the constructor, so Initialize and InitializeClientState
			// always have something to send.
			this.InitializeContent();
		}

		public override void OnReceivePacket(NetPacket packet)
		{
		}

		public override void Record()
		{
		}

		public override bool Replay()
		{
			return false;
		}

		public override bool IsReplayDone()
		{
			return false;
		}

		public override void Update()
		{
		}

		public override void InitializeClientState(long hostId)
		{
			this.m_networkProvider.RNP_SendPacket(this.m_initPacket, hostId);
			this.Playback(hostId);
		}

		public override void Playback(long hostId)
		{
			this.m_activeHosts.Add(hostId);
		}

		public override void Initialize()
		{
			this.m_networkProvider.RNP_SendPacket(this.m_initPacket, this.m_activeHosts);
		}

		public override void Initialize(byte[] buffer)
		{
		}

		public override byte[] Serialize()
		{
			return new byte[1];
		}

		private void InitializeContent()
		{
			this.m_initPacket = new NetPacketTVChannelInit();
			this.m_initPacket.m_type = NetPacketTVChannelInit.ContentType.NoContent;
			this.m_initPacket.m_isPvP = false;
			this.m_initPacket.m_player1Id = string.Empty;
			this.m_initPacket.m_player2Id = string.Empty;
			this.m_initPacket.m_courseId = string.Empty;
			this.m_initPacket.m_sessionToken = string.Empty;
		}
	}
}
