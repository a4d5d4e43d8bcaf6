/*
 * Base for channel recorders. It keeps a network provider and the active host list, hooks the
 * subclass's OnReceivePacket to the provider's receive event, and unhooks it on Shutdown. The host
 * list is the caller's own list object, so additions and removals made here are visible there.
 */
namespace Shared.Recorders
{
	using Shared;
	using System.Collections.Generic;

	public abstract class RecorderBase
	{
		protected IRecordingNetworkProvider m_networkProvider;

		protected List<long> m_activeHosts;

		public RecorderBase(IRecordingNetworkProvider netProvider, List<long> activeHosts)
		{
			this.m_networkProvider = netProvider;
			// Because the handler is attached here, packets can reach it before the subclass
			// constructor body has run.
			this.m_networkProvider.RNP_OnReceivePacket += OnReceivePacket;
			this.m_activeHosts = activeHosts;
		}

		public abstract void OnReceivePacket(NetPacket packet);

		public abstract void Record();

		public abstract bool Replay();

		public abstract bool IsReplayDone();

		public abstract void Update();

		public abstract void InitializeClientState(long hostId);

		public abstract void Playback(long hostId);

		public abstract void Initialize();

		public abstract void Initialize(byte[] buffer);

		public abstract byte[] Serialize();

		public void ResetProvider(IRecordingNetworkProvider netProvider, List<long> activeHosts)
		{
			// Shutdown runs first, so the old provider no longer calls the handler.
			this.Shutdown();
			this.m_networkProvider = netProvider;
			this.m_networkProvider.RNP_OnReceivePacket += OnReceivePacket;
			this.m_activeHosts = activeHosts;
		}

		public void RemoveClient(long hostId)
		{
			this.m_activeHosts.Remove(hostId);
		}

		public void Shutdown()
		{
			if (this.m_networkProvider != null)
			{
				this.m_networkProvider.RNP_OnReceivePacket -= OnReceivePacket;
				this.m_networkProvider = null;
				// After Shutdown, both fields stay null until ResetProvider supplies new ones.
				this.m_activeHosts = null;
			}
		}
	}
}
