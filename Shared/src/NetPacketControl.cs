using System.Collections.Generic;

namespace Shared
{
	/// <summary>
	/// Sent by the server from the port it gives the client: the port to move to and the host id.
	/// </summary>
	public class NetPacketClientConnectResponse : NetPacket
	{
		public int m_port;
		public long m_hostId;
		public bool m_pingDisabled;

		public NetPacketClientConnectResponse() : base(PacketType.CLIENT_CONNECT_RSP, PacketClass.CONTROL)
		{}

		protected override void SerializeBody()
		{
			m_serializer.Serialize(m_port);
			m_serializer.Serialize(m_hostId);
			m_serializer.Serialize(m_pingDisabled);
		}

		protected override void DeserializeBody()
		{
			m_port = m_serializer.GetInt();
			m_hostId = m_serializer.GetLong();
			m_pingDisabled = m_serializer.GetBool();
		}
	}

	/// <summary>
	/// Sent by the client to the port it was given, once it has moved there.
	/// </summary>
	public class NetPacketConnectComplete : NetPacket
	{
		public long m_hostId;

		public NetPacketConnectComplete() : base(PacketType.CONNECT_COMPLETE, PacketClass.CONTROL)
		{}

		protected override void SerializeBody()
		{
			m_serializer.Serialize(m_hostId);
		}

		protected override void DeserializeBody()
		{
			m_hostId = m_serializer.GetLong();
		}
	}

	/// <summary>
	/// Sent by the server to start the sequenced stream; its sequence number is the first one.
	/// </summary>
	public class NetPacketEnableTraffic : NetPacket
	{
		public NetPacketEnableTraffic() : base(PacketType.ENABLE_TRAFFIC, PacketClass.CONTROL)
		{}
	}

	public class NetPacketDisconnect : NetPacket
	{
		public NetPacketDisconnect() : base(PacketType.DISCONNECT, PacketClass.CONTROL)
		{}
	}

	public class NetPacketPing : NetPacket
	{
		public long PingTimestamp { get; set; }

		public NetPacketPing() : base(PacketType.PING, PacketClass.PROTOCOL)
		{}

		protected override void SerializeBody()
		{
			m_serializer.Serialize(PingTimestamp);
		}

		protected override void DeserializeBody()
		{
			PingTimestamp = m_serializer.GetLong();
		}
	}

	/// <summary>
	/// Echoes the ping's time and acknowledges every packet up to AckSeqNum.
	/// </summary>
	public class NetPacketPingRsp : NetPacket
	{
		public long PingTimestamp { get; set; }
		public int AckSeqNum { get; set; }

		public NetPacketPingRsp() : base(PacketType.PING_RESPONSE, PacketClass.PROTOCOL)
		{}

		protected override void SerializeBody()
		{
			m_serializer.Serialize(PingTimestamp);
			m_serializer.Serialize(AckSeqNum);
		}

		protected override void DeserializeBody()
		{
			PingTimestamp = m_serializer.GetLong();
			AckSeqNum = m_serializer.GetInt();
		}
	}

	/// <summary>
	/// Asks for the packets strictly between StartSeqNum and EndSeqNum.
	/// </summary>
	public class NetPacketResendRequest : NetPacket
	{
		public int StartSeqNum { get; set; }
		public int EndSeqNum { get; set; }

		public NetPacketResendRequest() : base(PacketType.RESEND_REQUEST, PacketClass.PROTOCOL)
		{}

		protected override void SerializeBody()
		{
			m_serializer.Serialize(StartSeqNum);
			m_serializer.Serialize(EndSeqNum);
		}

		protected override void DeserializeBody()
		{
			StartSeqNum = m_serializer.GetInt();
			EndSeqNum = m_serializer.GetInt();
		}
	}

	/// <summary>
	/// One piece of a packet larger than the MTU. SeqNum is the sequence number of the first
	/// fragment of the series.
	/// </summary>
	public class NetPacketFragment : NetPacket
	{
		public int SeqNum { get; set; }
		public int FragNum { get; set; }
		public int TotalFrags { get; set; }
		public List<byte> Data { get; private set; }

		public NetPacketFragment() : base(PacketType.FRAGMENT, PacketClass.PROTOCOL)
		{
			Data = new List<byte>();
		}

		/// <summary>
		/// The bytes a fragment takes besides its data: the header and the fields above.
		/// </summary>
		public int GetPacketOverhead()
		{
			NetPacketFragment empty = new NetPacketFragment();
			empty.Serialize();
			return empty.GetBuffer().Count;
		}

		protected override void SerializeBody()
		{
			m_serializer.Serialize(SeqNum);
			m_serializer.Serialize(FragNum);
			m_serializer.Serialize(TotalFrags);
			m_serializer.Serialize(Data.Count);
			m_serializer.GetBuffer().AddRange(Data);
		}

		protected override void DeserializeBody()
		{
			SeqNum = m_serializer.GetInt();
			FragNum = m_serializer.GetInt();
			TotalFrags = m_serializer.GetInt();
			int count = m_serializer.GetInt();
			List<byte> buffer = m_serializer.GetBuffer();
			Data = buffer.GetRange(buffer.Count - count, count);
		}
	}

	/// <summary>
	/// Puts a fragmented packet back together. Fragments must arrive as one series in order; any
	/// other fragment is a fatal error.
	/// </summary>
	public class NetPacketFragContainer
	{
		private List<byte> m_data = new List<byte>();
		private int m_seqNum;
		private int m_nextFrag;
		private int m_totalFrags;

		public bool FatalError { get; private set; }
		public bool IsActive { get { return m_totalFrags > 0; } }

		/// <summary>
		/// Returns the whole packet once the last fragment arrives, null before.
		/// </summary>
		public NetPacket HandlePacket(NetPacketFragment packet)
		{
			if (!IsActive && packet.FragNum == 0 && packet.TotalFrags > 0)
			{
				m_seqNum = packet.SeqNum;
				m_totalFrags = packet.TotalFrags;
				m_nextFrag = 0;
				m_data.Clear();
			}

			if (!IsActive || packet.SeqNum != m_seqNum || packet.FragNum != m_nextFrag || packet.TotalFrags != m_totalFrags)
			{
				FatalError = true;
				m_totalFrags = 0;
				return null;
			}

			m_data.AddRange(packet.Data);
			m_nextFrag++;
			if (m_nextFrag < m_totalFrags)
			{
				return null;
			}

			m_totalFrags = 0;
			NetPacket whole = UdpSocket.CreatePacket(m_data.ToArray(), m_data.Count);
			whole.ReceiveAddress = packet.ReceiveAddress;
			return whole;
		}
	}

	public class NetworkTransmitStoreEntry
	{
		public int m_seqNum;
		public NetPacket m_packet;

		public NetworkTransmitStoreEntry(int seqNum, NetPacket packet)
		{
			m_seqNum = seqNum;
			m_packet = packet;
		}
	}
}
