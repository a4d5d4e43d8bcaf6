using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace Shared
{
	/// <summary>
	/// A non-blocking UDP socket. It sends to the remote end point it is connected to and receives
	/// from any sender, so a reply from another port of the same host is seen. Received datagrams
	/// become packets of the class their header names. Globals' lag and packet-loss switches act on
	/// sends.
	/// </summary>
	public class UdpSocket
	{
		public delegate void SocketError(NetError error);

		public event SocketError m_socketError;

		private Socket m_socket;
		private byte[] m_receiveBuffer = new byte[65536];
		private Queue<NetPacket> m_receivedPackets = new Queue<NetPacket>();
		private List<LagQueueEntry> m_lagQueue = new List<LagQueueEntry>();
		private Random m_random = new Random();

		public NetLinkStats LinkStats { get; private set; }
		public IPEndPoint RemoteAddress { get; private set; }

		public IPEndPoint LocalAddress
		{
			get { return m_socket == null ? null : (IPEndPoint)m_socket.LocalEndPoint; }
		}

		public UdpSocket()
		{
			LinkStats = new NetLinkStats();
			m_socketError = delegate(NetError e) { };
			BindResult result = Bind(0);
			if (result.Error)
			{
				throw new SocketException((int)System.Net.Sockets.SocketError.AddressNotAvailable);
			}
		}

		/// <summary>
		/// Binds to the port on the address, every address when none is given; 0 takes a free port.
		/// </summary>
		public BindResult Bind(int port, IPAddress address = null)
		{
			try
			{
				// A socket binds once, so each bind takes a new socket.
				m_socket?.Close();
				m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
				m_socket.Blocking = false;
				m_socket.Bind(new IPEndPoint(address ?? IPAddress.Any, port));
				return new BindResult(false, false);
			}
			catch (SocketException ex)
			{
				RaiseError(new NetErrorSocketBind(), ex.Message);
				return new BindResult(true, ex.SocketErrorCode == System.Net.Sockets.SocketError.AddressAlreadyInUse);
			}
		}

		public bool Connect(IPEndPoint endPoint)
		{
			RemoteAddress = endPoint;
			return true;
		}

		public void SendPacket(byte[] buffer)
		{
			SendPacket(buffer, RemoteAddress);
		}

		/// <summary>
		/// Sends to the address given rather than the connected one, as a server's shared port does.
		/// </summary>
		public void SendPacket(byte[] buffer, IPEndPoint address)
		{
			if (Globals.EnablePacketLoss && m_random.Next(100) < Globals.PacketLossPercent)
			{
				return;
			}

			if (Globals.EnableLag)
			{
				DateTime release = DateTime.UtcNow.AddMilliseconds(m_random.Next(Globals.LagMin, Globals.LagMax + 1));
				m_lagQueue.Add(new LagQueueEntry(buffer, address, release));
				return;
			}

			Transmit(buffer, address);
		}

		private void Transmit(byte[] buffer, IPEndPoint address)
		{
			try
			{
				m_socket.SendTo(buffer, address);
				if (Globals.EnableLinkStats)
				{
					LinkStats.ProcessTransmitPacket(buffer.Length);
				}
			}
			catch (Exception ex)
			{
				RaiseError(new NetErrorSocketTransmit(), ex.Message);
			}
		}

		/// <summary>
		/// Sends what the lag queue has released and reads every datagram waiting, without blocking.
		/// </summary>
		public void Update()
		{
			for (int i = 0; i < m_lagQueue.Count; i++)
			{
				if (m_lagQueue[i].m_releaseTime <= DateTime.UtcNow)
				{
					Transmit(m_lagQueue[i].m_buffer, m_lagQueue[i].m_address);
					m_lagQueue.RemoveAt(i--);
				}
			}

			try
			{
				while (m_socket != null && m_socket.Available > 0)
				{
					EndPoint sender = new IPEndPoint(IPAddress.Any, 0);
					int length = m_socket.ReceiveFrom(m_receiveBuffer, ref sender);
					NetPacket packet = CreatePacket(m_receiveBuffer, length);
					packet.ReceiveAddress = (IPEndPoint)sender;
					if (Globals.EnableLinkStats)
					{
						LinkStats.ProcessReceivePacket(packet, length);
					}
					m_receivedPackets.Enqueue(packet);
				}
			}
			catch (SocketException ex)
			{
				// A send to a closed port is reported on the next receive; it is not fatal to UDP.
				if (ex.SocketErrorCode != System.Net.Sockets.SocketError.ConnectionReset)
				{
					RaiseError(new NetErrorSocketReceive(), ex.Message);
				}
			}
			catch (Exception ex)
			{
				// A datagram that does not decode is dropped.
				OLog.LogError("UdpSocket: dropped a packet that does not decode: " + ex.Message);
			}
		}

		public NetPacket GetPacket()
		{
			return m_receivedPackets.Count > 0 ? m_receivedPackets.Dequeue() : null;
		}

		public void Shutdown()
		{
			if (m_socket != null)
			{
				m_socket.Close();
				m_socket = null;
			}
			m_lagQueue.Clear();
			m_receivedPackets.Clear();
		}

		private void RaiseError(NetError error, string message)
		{
			error.Description = "UdpSocket: " + message;
			OLog.LogError(error.Description);
			m_socketError(error);
		}

		/// <summary>
		/// Builds the packet of the class that the header's type names and reads it from the bytes.
		/// </summary>
		public static NetPacket CreatePacket(byte[] data, int length)
		{
			NetPacket packet;
			switch ((PacketType)BitConverter.ToInt32(data, 0))
			{
				case PacketType.CLIENT_CONNECT_REQ: packet = new NetPacketClientConnectRequest(); break;
				case PacketType.CLIENT_CONNECT_RSP: packet = new NetPacketClientConnectResponse(); break;
				case PacketType.CONNECT_COMPLETE: packet = new NetPacketConnectComplete(); break;
				case PacketType.ENABLE_TRAFFIC: packet = new NetPacketEnableTraffic(); break;
				case PacketType.DISCONNECT: packet = new NetPacketDisconnect(); break;
				case PacketType.PING: packet = new NetPacketPing(); break;
				case PacketType.PING_RESPONSE: packet = new NetPacketPingRsp(); break;
				case PacketType.RESEND_REQUEST: packet = new NetPacketResendRequest(); break;
				case PacketType.FRAGMENT: packet = new NetPacketFragment(); break;
				case PacketType.TV_CHANNEL_INIT: packet = new NetPacketTVChannelInit(); break;
				case PacketType.LOAD_GOLFER_INFO: packet = new NetPacketGolferInfo(); break;
				case PacketType.START_BETTING: packet = new NetPacketStartBetting(); break;
				case PacketType.UPDATE_BETTING: packet = new NetPacketUpdateBetting(); break;
				case PacketType.START_COURSE: packet = new NetPacketStartCourse(); break;
				case PacketType.LOAD_HOLE: packet = new NetPacketLoadHole(); break;
				case PacketType.HOLE_LOADED: packet = new NetPacketHoleLoaded(); break;
				case PacketType.INITIALIZE_STATE: packet = new NetPacketInitializeState(); break;
				case PacketType.TEE_OFF: packet = new NetPacketTeeOff(); break;
				case PacketType.ALLOW_USER_STROKE: packet = new NetPacketAllowUserStroke(); break;
				case PacketType.STRIKE_BALL: packet = new NetPacketBallStrike(); break;
				case PacketType.BALL_SPIN: packet = new NetPacketBallSpin(); break;
				case PacketType.BALL_FLIGHT: packet = new NetPacketBallFlight(); break;
				case PacketType.SHOT_COMPLETE: packet = new NetPacketShotComplete(); break;
				case PacketType.SHOT_CLOCK_EXPIRED: packet = new NetPacketShotTimerExpired(); break;
				case PacketType.UPDATE_WIND: packet = new NetPacketUpdateWind(); break;
				case PacketType.DYNAMIC_OBSTACLES_SYNC: packet = new NetPacketDynamicObstacleSync(); break;
				case PacketType.REQ_BOOST: packet = new NetPacketRequestBoost(); break;
				case PacketType.INSTALL_BOOST: packet = new NetPacketInstallBoost(); break;
				case PacketType.SPELL_REQUEST: packet = new NetPacketSpellRequest(); break;
				case PacketType.SPELL_ACTIVATION: packet = new NetPacketSpellActivation(); break;
				case PacketType.SPELLS_ALLOWED: packet = new NetPacketSpellsAllowed(); break;
				case PacketType.UPDATE_SPELL_MAP: packet = new NetPacketSpellMap(); break;
				case PacketType.HOLE_SCORE_UPDATE: packet = new NetPacketHoleScoreUpdate(); break;
				case PacketType.HOLE_COMPLETE: packet = new NetPacketHoleComplete(); break;
				case PacketType.NEXT_HOLE: packet = new NetPacketNextHole(); break;
				case PacketType.COURSE_COMPLETE: packet = new NetPacketCourseComplete(); break;
				case PacketType.GOLFER_FORFEIT: packet = new NetPacketGolferForfeit(); break;
				case PacketType.CHEER_REQUEST: packet = new NetPacketCheerRequest(); break;
				case PacketType.CHEER_NOTIFY: packet = new NetPacketCheerNotify(); break;
				case PacketType.GM: packet = new NetPacketGM(); break;
				default: throw new InvalidOperationException("Unknown packet type " + BitConverter.ToInt32(data, 0));
			}
			packet.LoadBuffer(data, length);
			packet.Deserialize();
			return packet;
		}
	}
}
