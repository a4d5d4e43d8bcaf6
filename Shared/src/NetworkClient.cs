using System;
using System.Net;

namespace Shared
{
	/// <summary>
	/// Client side of the handshake: Disconnected, then Connecting, then ConnectionAcked once the
	/// server answers, then Connected once traffic is enabled.
	/// </summary>
	public class NetworkClient
	{
		public delegate void PacketHandler(NetPacket packet);
		public delegate void NetworkError(NetError error);

		public event PacketHandler m_onPacketReceive;
		public event NetworkError m_onNetworkError;


		NetworkConnection m_serverConnection;
		bool m_initialized;

		/// <summary>
		/// -1 until the server's connect response assigns one; reset to -1 on every new connect
		/// attempt.
		/// </summary>
		long m_hostId = -1;				//Unique session id given by the server.  Used to identify this connection session when logging

		System.DateTime m_connectStartTime = System.DateTime.MinValue;
		System.DateTime m_lastPingTime = System.DateTime.MinValue;
		/// <summary>
		/// The whole handshake must finish within 30 seconds of ConnectToServer; handshake packets
		/// are resent every 5 seconds until then.
		/// </summary>
		int m_connectTimeoutSec = 30;
		int m_connectPingTime = 5;

		IPEndPoint m_serverAddress;
		ConnectionState m_state;
		enum ConnectionState
		{
			Invalid,
			Disconnected,
			Connecting,
			ConnectionAcked,
			Connected
		};

		enum TrafficState
		{
			Invalid,
			Internal,
			Validating,
			Enabled
		};

		public long HostId
		{
			get
			{
				return m_hostId;
			}
		}
		public bool ConnectedToServer
		{
			get { return m_state == ConnectionState.Connected; }
		}
		public NetworkClient()
		{
			m_state = ConnectionState.Invalid;

			//Initialize the event handlers with stubs so that there's no need to check for null prior to invocation
			m_onPacketReceive = (packet) => { };
			m_onNetworkError = (error) => { };
		}

		/// <summary>
		/// Updates the connection with the server.
		/// </summary>
		public void Update()
		{
			if (m_initialized)
			{
				// Handshake timing runs before the connection update so resends go out in the same
				// frame.
				if (m_state == ConnectionState.Connecting || m_state == ConnectionState.ConnectionAcked)
				{
					UpdateConnect();

					// A handler of the connect error may have shut the client down.
					if (!m_initialized)
					{
						return;
					}
				}

				m_serverConnection.Update();
				ReceivePackets();

				// Raised on every Update while the ping stays invalid; the state is not changed
				// here, so the error repeats until the handler acts.
				if (m_state == ConnectionState.Connected && !m_serverConnection.IsPingValid())
				{
					NetErrorSessionDisconnect err = new NetErrorSessionDisconnect();
					err.Description = "Lost connection to server.  Disconnecting.";
					OLog.Log(err.Description);
					m_onNetworkError(err);
				}
			}
		}

		/// <summary>
		/// Initializes the network system.  Must be called before Update.
		/// </summary>
		public void Initialize()
		{
			if (!m_initialized)
			{
				OLog.Log("Initializing Network Client.");

				m_serverConnection = new NetworkConnection();
				m_state = ConnectionState.Disconnected;
				m_initialized = true;

				//Subscribe to the network error event
				m_serverConnection.m_onNetworkError += new NetworkConnection.NetworkError(OnNetworkConnectionError);
			}
		}

		/// <summary>
		/// Shuts down the network client, disconnecting from any connected server.
		/// </summary>
		public void Shutdown()
		{
			if (m_initialized)
			{
				OLog.Log("Shutting Down Network Client.");

				// The disconnect is only sent when fully connected, since SendPacket drops packets
				// in any other state.
				if (ConnectedToServer)
				{
					NetPacket disconnectPacket = new NetPacketDisconnect();
					SendPacket(disconnectPacket);
				}

				// Unsubscribes before shutdown so errors raised during teardown do not reach the
				// client.
				m_serverConnection.m_onNetworkError -= OnNetworkConnectionError;
				m_serverConnection.Shutdown();
				m_serverConnection = null;

				m_state = ConnectionState.Disconnected;
				m_initialized = false;
			}
		}

		/// <summary>
		/// Connect to the server.
		/// </summary>
		/// <param name="hostname">IP address.</param>
		/// <param name="port">Port.</param>
		public void ConnectToServer(string hostname, string port)
		{
			// A failed lookup returns null and the connect is silently skipped; the reason was
			// already logged.
			IPEndPoint endPoint = GetServerAddress(hostname, port);
			if (endPoint != null)
			{
				ConnectToServer(endPoint);
			}
		}

		/// <summary>
		/// Attempt to connect to the server.  If the connection is not acked in time, the error event will be triggered with a NetErrorSessionConnect.
		/// </summary>
		/// <param name="endPoint">Server end point.</param>
		public void ConnectToServer(IPEndPoint endPoint)
		{
			if (!m_initialized)
			{
				NetErrorSessionConnect err = new NetErrorSessionConnect();
				err.Description = "Attempt to connect to server before NetworkClient is initialized.";
				OLog.LogError(err.Description);
				m_onNetworkError(err);
				return;
			}

			// A second call during a handshake or live session is refused instead of restarting
			// it.
			if (m_state != ConnectionState.Disconnected)
			{
				NetErrorSessionConnect err = new NetErrorSessionConnect();
				err.Description = String.Format("Attempt to connect to server while in connection state {0}.  Connect aborted.", m_state);
				OLog.LogError(err.Description);
				m_onNetworkError(err);
				return;
			}

			m_state = ConnectionState.Connecting;
			m_connectStartTime = DateTime.Now;

			m_serverAddress = endPoint;
			m_serverConnection.Connect(m_serverAddress);
			m_hostId = -1;

			// Clears the last ping time so the first Update sends the connect request at once.
			ForceConnectPing();
		}

		void UpdateConnect()
		{
			// The timeout starts at ConnectToServer and is not reset on ack, so both handshake
			// stages share the 30 seconds.
			if ((DateTime.Now - m_connectStartTime).TotalSeconds > m_connectTimeoutSec)
			{
				// Only this state is reset; the underlying connection stays pointed at the old
				// address.
				m_state = ConnectionState.Disconnected;

				NetErrorSessionConnect error = new NetErrorSessionConnect();
				error.Description = "Server connect attempt failed.";
				OLog.LogError(error.Description);
				m_onNetworkError(error);
			}
			else
			{
				if ((DateTime.Now - m_lastPingTime).TotalSeconds > m_connectPingTime)
				{
					m_lastPingTime = DateTime.Now;

					//Try connecting on the server's shared port.
					if (m_state == ConnectionState.Connecting)
					{
						NetPacket connectPacket = new NetPacketClientConnectRequest();
						m_serverConnection.SendPacket(connectPacket);
					}
					//Let the server know we received the connect response and are switching to communication on the specified port.
					else if (m_state == ConnectionState.ConnectionAcked)
					{
						NetPacketConnectComplete connectComplete = new NetPacketConnectComplete();
						connectComplete.m_hostId = m_hostId;
						m_serverConnection.SendPacket(connectComplete);
					}
				}
			}
		}

		/// <summary>
		/// Forces the next call to update to send a ping.
		/// </summary>
		void ForceConnectPing()
		{
			m_lastPingTime = DateTime.MinValue;
		}

		public void OnNetworkConnectionError(long connectionId, NetError error)
		{
			// Warnings and reconnect-level errors are dropped here without logging.
			if (error.Severity == NetErrorSeverity.Fatal)
				m_onNetworkError(error);
		}

		/// <summary>
		/// Performs emptying and handling of messages in the receive queue.
		/// </summary>
		void ReceivePackets()
		{
			if (m_initialized)
			{
				NetPacket packet = m_serverConnection.GetPacket();
				while (packet != null)
				{
					// The handshake is handled first so the ENABLE_TRAFFIC packet that switches to
					// Connected is also passed to listeners.
					HandlePacket(packet);

					// Packets received before the connection completes are consumed but not passed
					// on.
					if (ConnectedToServer)
						m_onPacketReceive(packet);

					packet = m_serverConnection.GetPacket();
				}
			}
		}

		/// <summary>
		/// Sends a packet to the server.
		/// </summary>
		/// <param name="packet">Packet.</param>
		public void SendPacket(NetPacket packet)
		{
			// Packets sent while not connected are dropped without error.
			if (ConnectedToServer)
			{
				m_serverConnection.SendPacket(packet);
			}
		}

		void HandlePacket(NetPacket packet)
		{
			PacketType type = packet.Header.Type;

			switch (type)
			{
				case PacketType.CLIENT_CONNECT_RSP:
					if (m_state == ConnectionState.Connecting)
					{
						NetPacketClientConnectResponse connectRsp = ((NetPacketClientConnectResponse)packet);
						// The server gives a dedicated port; the client keeps the responder's IP
						// but switches to that port.
						IPEndPoint receiveAddress = new IPEndPoint(connectRsp.ReceiveAddress.Address, connectRsp.m_port);
						m_serverAddress = receiveAddress;

						m_hostId = connectRsp.m_hostId;
						m_serverConnection.DisablePing = connectRsp.m_pingDisabled;

						m_serverConnection.Connect(m_serverAddress);
						// Transmit is enabled here, receive only on ENABLE_TRAFFIC, starting at
						// that packet's sequence number.
						m_serverConnection.EnableTransmitProtocol();

						OLog.Log(String.Format("Received connect request response from {0}:{1}, connecting to server port {2}", connectRsp.ReceiveAddress.Address, connectRsp.ReceiveAddress.Port, connectRsp.m_port));
						m_state = ConnectionState.ConnectionAcked;
						// Sends ConnectComplete on the next Update instead of waiting for the 5
						// second interval.
						ForceConnectPing();
					}
					break;
				case PacketType.ENABLE_TRAFFIC:
					// Ignored in any other state, so a stray or repeated enable cannot re-sync the
					// receive sequence.
					if (m_state == ConnectionState.ConnectionAcked)
					{
						//Switch to normal packet stream
						OLog.Log(String.Format("Received enable traffic command from {0}:{1}", m_serverAddress.Address, m_serverAddress.Port));
						m_serverConnection.EnableReceiveProtocol(packet.Header.SeqNum);
						m_state = ConnectionState.Connected;
					}
					break;
			}
		}

		IPEndPoint GetServerAddress(string hostname, string sPort)
		{
			try
			{
				IPHostEntry ipEntry = Dns.GetHostEntry(hostname);
				if (ipEntry.AddressList.Length > 0)
				{
					IPAddress target = null;
					foreach (IPAddress ipAddr in ipEntry.AddressList)
					{
						//Use the first valid address
						if (ipAddr.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
						{
							target = ipAddr;
							break;
						}
					}

					if (target == null)
					{
						OLog.LogError("Unable to find valid target address.  Connect failed.");
						return null;
					}

					// A port string that isn't a number throws and is caught below, giving null.
					int port = Int32.Parse(sPort);
					return new IPEndPoint(target, port);
				}

				return null;
			}
			catch (Exception e)
			{
				OLog.LogError(e.Message);
				return null;
			}
		}

		/// <summary>
		/// Prints a breakdown of the network stats to the log.
		/// </summary>
		public void PrintNetStats()
		{
			if (Globals.EnableLinkStats && m_serverConnection != null)
			{
				NetLinkStats stats = m_serverConnection.LinkStats;
				if (stats != null)
				{
					OLog.Log("Network Stats:");
					OLog.Log(String.Format("ReceivePackets: {0}", stats.PacketsReceived));
					OLog.Log(String.Format("ReceiveBytes: {0}", stats.BytesReceived));
					OLog.Log(String.Format("Average Bytes Received Per Sec: {0}", stats.AvgBytesReceivedPerSec));
					OLog.Log("");
					OLog.Log(String.Format("TransmitPackets: {0}", stats.PacketsTransmitted));
					OLog.Log(String.Format("TransmitBytes: {0}", stats.BytesTransmitted));
					OLog.Log(String.Format("Average Bytes Transmitted Per Sec: {0}", stats.AvgBytesTransmittedPerSec));
					OLog.Log("");
					OLog.Log(String.Format("Dropped Receive Packets: {0}", stats.DroppedReceivePackets));
					OLog.Log(String.Format("Out of order Receive Packets: {0}", stats.OutOfOrderReceivePackets));
					// This format string ends with a colon after the number.
					OLog.Log(String.Format("Retransmitted Packets: {0}:", stats.ResentTransmitPackets));
					OLog.Log("");
				}
			}
		}
	}
}
