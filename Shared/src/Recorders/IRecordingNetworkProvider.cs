namespace Shared
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// What a recorder needs of the server that hosts the spectator channels: the packets relayed to
	/// it, and sends to one viewer or to a list of them.
	/// </summary>
	public interface IRecordingNetworkProvider
	{
		event Action<NetPacket> RNP_OnReceivePacket;

		void RNP_SendPacket(NetPacket packet, List<long> hostIds);

		void RNP_SendPacket(NetPacket packet, long hostId);
	}
}
