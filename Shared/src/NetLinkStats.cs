using System;

namespace Shared
{
	/// <summary>
	/// Tracks and dumps network statistics.  This is a feature that must be enabled in Globals.cs
	/// </summary>
	public partial class NetLinkStats
	{
		/// <summary>
		/// Set once at construction; all averages are over the whole lifetime, not a recent window.
		/// </summary>
		DateTime m_startTime = DateTime.MinValue;

		public int PacketsReceived { get; private set; }
		public int BytesReceived { get; private set; }
		/// <summary>
		/// These peak fields are never written in this class and read as 0.
		/// </summary>
		public int PeakAvgBytesReceived5 { get; private set; }
		public int PeakAvgBytesReceived10 { get; private set; }
		public int PeakAvgBytesReceived20 { get; private set; }
		public int AvgBytesReceivedPerSec
		{
			get
			{
				if (BytesReceived != 0)
				{
					// For example, 12000 bytes over 60 seconds gives 200.
					return (int)((double)BytesReceived / TotalSeconds);
				}
				else
				{
					return 0;
				}
			}
		}
		public int MinPacketSizeReceived { get; private set; }
		public int MaxPacketSizeReceived { get; private set; }
		public int AvgPacketSizeReceived
		{
			get
			{
				if (BytesReceived != 0)
				{
					// Non-zero bytes imply at least one packet, so this division is safe only
					// while sizes are positive.
					return BytesReceived/PacketsReceived;
				}
				else
				{
					return 0;
				}
			}
		}

		public int PacketsTransmitted { get; private set; }
		public int BytesTransmitted { get; private set; }
		public int PeakAvgBytesTransmitted5 { get; private set; }
		public int PeakAvgBytesTransmitted10 { get; private set; }
		public int PeakAvgBytesTransmitted20 { get; private set; }
		public int AvgBytesTransmittedPerSec
		{
			get
			{
				if (BytesTransmitted != 0)
				{
					return (int)((double)BytesTransmitted / TotalSeconds);
				}
				else
				{
					return 0;
				}
			}
		}
		public int MinPacketSizeTransmitted { get; private set; }
		public int MaxPacketSizeTransmitted { get; private set; }
		public int AvgPacketSizeTransmitted
		{
			get
			{
				if (BytesTransmitted != 0)
				{
					return BytesTransmitted / PacketsTransmitted;
				}
				else
				{
					return 0;
				}
			}
		}
		public int DroppedReceivePackets { get; private set; }
		public int OutOfOrderReceivePackets { get; private set; }
		public int ResentTransmitPackets { get; private set; }


		public double TotalSeconds 
		{ 
			get 
			{ 
				return (DateTime.Now - m_startTime).TotalSeconds; 
			} 
		}

		public NetLinkStats()
		{
			m_startTime = DateTime.Now;
			m_linkStatsDictionary = new System.Collections.Generic.Dictionary<LinkStat, ulong>();

			Reset();
		}

		/// <summary>
		/// Does nothing; no windowed averages are kept.
		/// </summary>
		public void Update()
		{
		}

		/// <summary>
		/// Records the specified packet as being received.
		/// </summary>
		/// <param name="packet">Packet.</param>
		/// <param name="packetSize">Packet size.</param>
		public void ProcessReceivePacket(NetPacket packet, int packetSize)
		{
			PacketsReceived++;
			// Counters are int, so a long session past about 2 GB wraps negative.
			BytesReceived += packetSize;
			MinPacketSizeReceived = PacketsReceived == 1 ? packetSize : System.Math.Min(MinPacketSizeReceived, packetSize);
			MaxPacketSizeReceived = System.Math.Max(MaxPacketSizeReceived, packetSize);
			LogReceivePackets(1);
			LogReceiveBytes(packetSize);
		}

		/// <summary>
		/// Records the specified packet as having being transmitted
		/// </summary>
		/// <param name="packetSize">Packet size.</param>
		public void ProcessTransmitPacket(int packetSize)
		{
			PacketsTransmitted++;
			BytesTransmitted += packetSize;
			MinPacketSizeTransmitted = PacketsTransmitted == 1 ? packetSize : System.Math.Min(MinPacketSizeTransmitted, packetSize);
			MaxPacketSizeTransmitted = System.Math.Max(MaxPacketSizeTransmitted, packetSize);
			LogTransmitPackets(1);
			LogTransmitBytes(packetSize);
		}

		/// <summary>
		/// Records the specified number of dropped receive packets.
		/// </summary>
		/// <param name="numDropped">Number dropped.</param>
		public void LogDroppedReceivePacket(int numDropped)
		{
			DroppedReceivePackets += numDropped;
			m_linkStatsDictionary[LinkStat.DroppedReceivePackets] += Convert.ToUInt64(numDropped);
		}

		/// <summary>
		/// Records the specifed number of receive packets being out of order.
		/// </summary>
		/// <param name="numOutOfOrder">Number out of order.</param>
		public void LogOutOfOrderReceivePackets(int numOutOfOrder)
		{
			OutOfOrderReceivePackets += numOutOfOrder;
			m_linkStatsDictionary[LinkStat.OutOfOrderReceivePackets] += Convert.ToUInt64(numOutOfOrder);
		}

		/// <summary>
		/// Technically, this is the number of dropped receive packets from the other party.
		/// Records the number of transmit packets that needed to be resent.
		/// </summary>
		/// <param name="numResent">Number resent.</param>
		public void LogResentTransmitPackets(int numResent)
		{
			ResentTransmitPackets += numResent;
			m_linkStatsDictionary[LinkStat.ResentTransmitPackets] += Convert.ToUInt64(numResent);
		}
	}
}
