// Plain stand-in for the game server, on loopback only: it answers the connect handshake from a
// port of its own with a host id, enables traffic, and sends every game packet it receives back to
// its sender. It runs on the project's own UdpSocket and NetworkConnection.
using System.Collections.Generic;
using System.Net;
using Shared;

namespace Servers
{
	public class GameServer
	{
		class Session
		{
			public NetworkConnection Connection;
			public long HostId;
			public bool TrafficEnabled;
		}

		private readonly UdpSocket m_listener = new UdpSocket();
		private readonly Dictionary<string, Session> m_sessions = new Dictionary<string, Session>();
		private long m_nextHostId = 1;

		public int Port { get; private set; }
		public int Disconnects { get; private set; }
		public int SessionCount { get { return m_sessions.Count; } }

		public GameServer(int port)
		{
			if (m_listener.Bind(port, IPAddress.Loopback).Error)
				throw new System.InvalidOperationException("Game server could not bind port " + port);
			Port = m_listener.LocalAddress.Port;
			OLog.Log("Game server listening on 127.0.0.1:" + Port);
		}

		public void Update()
		{
			m_listener.Update();
			for (NetPacket packet = m_listener.GetPacket(); packet != null; packet = m_listener.GetPacket())
			{
				if (packet.Header.Type == PacketType.CLIENT_CONNECT_REQ)
					Answer(packet.ReceiveAddress);
			}

			foreach (var entry in new List<KeyValuePair<string, Session>>(m_sessions))
			{
				Session session = entry.Value;
				session.Connection.Update();
				for (NetPacket packet = session.Connection.GetPacket(); packet != null; packet = session.Connection.GetPacket())
				{
					if (packet.Header.Type == PacketType.CONNECT_COMPLETE)
					{
						if (!session.TrafficEnabled)
						{
							session.Connection.EnableReceiveProtocol(packet.Header.SeqNum);
							session.Connection.EnableTransmitProtocol();
							session.TrafficEnabled = true;
						}
						session.Connection.SendPacket(new NetPacketEnableTraffic());
						OLog.Log("Game server: host " + session.HostId + " connected");
					}
					else if (packet.Header.Type == PacketType.DISCONNECT)
					{
						OLog.Log("Game server: host " + session.HostId + " disconnected");
						Disconnects++;
						session.Connection.Shutdown();
						m_sessions.Remove(entry.Key);
						break;
					}
					else if (packet.Class == PacketClass.GAME && session.TrafficEnabled)
					{
						session.Connection.SendPacket(packet);
					}
				}
			}
		}

		/// <summary>
		/// Gives the client a connection of its own, or repeats the answer to a repeated request.
		/// </summary>
		private void Answer(IPEndPoint client)
		{
			Session session;
			if (!m_sessions.TryGetValue(client.ToString(), out session))
			{
				session = new Session { Connection = new NetworkConnection(), HostId = m_nextHostId++ };
				session.Connection.Connect(client);
				m_sessions.Add(client.ToString(), session);
			}
			if (session.TrafficEnabled)
				return;

			var response = new NetPacketClientConnectResponse();
			response.m_port = session.Connection.LocalAddress.Port;
			response.m_hostId = session.HostId;
			session.Connection.SendPacket(response);
		}

		public void Shutdown()
		{
			foreach (Session session in m_sessions.Values)
				session.Connection.Shutdown();
			m_sessions.Clear();
			m_listener.Shutdown();
		}
	}
}
