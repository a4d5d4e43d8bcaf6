/*
 * Exercises the UDP client, server and connection classes over loopback by polling them: Pump
 * calls each side's Update in turn until a condition holds or time runs out. The tests cover a
 * full connect, send and disconnect against a GameServer, recovery of a dropped sequenced packet
 * through a relay socket, refused connect calls, and a connect that times out.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Threading;
using Servers;
using Shared;
using Xunit;

public class NetworkTests
{
	/// <summary>
	/// done is checked before the clock, so a condition met late still returns true; false comes
	/// only once timeoutMs has passed with it unmet, and each round sleeps 2 ms.
	/// </summary>
	public static bool Pump(Func<bool> done, int timeoutMs, params Action[] updates)
	{
		var clock = Stopwatch.StartNew();
		while (!done())
		{
			if (clock.ElapsedMilliseconds > timeoutMs)
				return false;
			foreach (Action update in updates)
				update();
			Thread.Sleep(2);
		}
		return true;
	}

	static NetworkClient Connect(GameServer server, List<NetPacket> received, List<NetError> errors)
	{
		var client = new NetworkClient();
		client.m_onPacketReceive += received.Add;
		client.m_onNetworkError += errors.Add;
		client.Initialize();
		client.ConnectToServer("127.0.0.1", server.Port.ToString());
		Assert.True(Pump(() => client.ConnectedToServer, 5000, client.Update, server.Update));
		return client;
	}

	[Fact]
	public void ClientConnectsAndItsGamePacketsComeBack()
	{
		var server = new GameServer(0);
		var received = new List<NetPacket>();
		var errors = new List<NetError>();
		NetworkClient client = Connect(server, received, errors);
		try
		{
			Assert.True(client.HostId > 0);
			// Whatever arrived while connecting is cleared, so the two packets sent next sit at
			// indices 0 and 1.
			received.Clear();
			client.SendPacket(new NetPacketCheerRequest { CheerToPlayerId = "p2", CheerId = "wave", CheerFromPlayerId = "p1", SessionToken = "t" });
			var big = new NetPacketGM { Command = "load", Params = new string('z', 5000) };
			client.SendPacket(big);
			Assert.True(Pump(() => received.Count >= 2, 5000, client.Update, server.Update));

			var cheer = (NetPacketCheerRequest)received[0];
			Assert.Equal("wave", cheer.CheerId);
			Assert.Equal("p1", cheer.CheerFromPlayerId);
			Assert.Equal(big.Params, ((NetPacketGM)received[1]).Params);
			Assert.Empty(errors);
			string log = System.IO.Path.GetTempFileName();
			// The stats go through a file logger, which is replaced by a null logger before the
			// file is read and deleted.
			OLog.RegisterLog(new LoggerFile(log));
			client.PrintNetStats();
			OLog.RegisterLog(new LoggerNull());
			string stats = System.IO.File.ReadAllText(log);
			System.IO.File.Delete(log);
			Assert.Matches("ReceivePackets: [1-9]", stats);
			Assert.Matches("TransmitBytes: [1-9]", stats);
		}
		finally
		{
			client.Shutdown();
			// Shutting the client down must show on the server as exactly one disconnect with no
			// session left.
			Assert.True(Pump(() => server.Disconnects == 1, 2000, server.Update));
			Assert.Equal(0, server.SessionCount);
			server.Shutdown();
		}
	}

	[Fact]
	public void AGapIsAskedForAndFilledByAResend()
	{
		// A relay between two connections drops the second sequenced packet the first time.
		var relay = new UdpSocket();
		var sender = new NetworkConnection();
		var receiver = new NetworkConnection();
		// Both connections send to the relay, which tells direction by the source port and
		// forwards to the other side's port.
		var relayAddress = new IPEndPoint(IPAddress.Loopback, relay.LocalAddress.Port);
		sender.Connect(relayAddress);
		receiver.Connect(relayAddress);
		int senderPort = sender.LocalAddress.Port, receiverPort = receiver.LocalAddress.Port;
		sender.EnableTransmitProtocol();
		sender.EnableReceiveProtocol(-1);
		receiver.EnableTransmitProtocol();
		receiver.EnableReceiveProtocol(-1);
		bool dropped = false;
		int resendRequests = 0;
		Action forward = () =>
		{
			relay.Update();
			for (NetPacket p = relay.GetPacket(); p != null; p = relay.GetPacket())
			{
				if (p.Header.Type == PacketType.RESEND_REQUEST)
					resendRequests++;
				// Only the first in-band packet numbered 1 is lost; out-of-band packets and the
				// later resend of that one pass.
				if (p.Header.SeqNum == 1 && !p.Header.IsOutOfBand && !dropped)
				{
					dropped = true;
					continue;
				}
				byte[] bytes = p.GetBuffer().ToArray();
				int to = p.ReceiveAddress.Port == senderPort ? receiverPort : senderPort;
				relay.SendPacket(bytes, new IPEndPoint(IPAddress.Loopback, to));
			}
		};

		for (int i = 0; i < 3; i++)
			sender.SendPacket(new NetPacketShotComplete("p" + i));
		var got = new List<string>();
		Action receive = () =>
		{
			receiver.Update();
			for (NetPacket p = receiver.GetPacket(); p != null; p = receiver.GetPacket())
				got.Add(((NetPacketShotComplete)p).PlayerId);
		};
		Assert.True(Pump(() => got.Count == 3, 5000, forward, sender.Update, receive));
		// The receiver hands packets on in order despite the gap, after asking once and getting
		// one resend.
		Assert.Equal(new[] { "p0", "p1", "p2" }, got);
		Assert.True(dropped);
		Assert.Equal(1, resendRequests);
		Assert.Equal(1, receiver.LinkStats.DroppedReceivePackets);
		Assert.Equal(1, sender.LinkStats.ResentTransmitPackets);
		sender.Shutdown();
		receiver.Shutdown();
		relay.Shutdown();
	}

	[Fact]
	public void ConnectIsRefusedBeforeInitializeOrWhileConnecting()
	{
		var errors = new List<NetError>();
		var client = new NetworkClient();
		client.m_onNetworkError += errors.Add;
		client.ConnectToServer(new IPEndPoint(IPAddress.Loopback, 9));
		// Connecting before Initialize gives one connect error; after Initialize, a second connect
		// while the first is pending gives another.
		Assert.IsType<NetErrorSessionConnect>(Assert.Single(errors));

		client.Initialize();
		client.ConnectToServer(new IPEndPoint(IPAddress.Loopback, 9));
		client.ConnectToServer(new IPEndPoint(IPAddress.Loopback, 9));
		Assert.Equal(2, errors.Count);
		Assert.IsType<NetErrorSessionConnect>(errors[1]);
		client.Shutdown();
	}

	[Fact]
	public void ConnectWithNoServerTimesOut()
	{
		var errors = new List<NetError>();
		var client = new NetworkClient();
		// The owner shuts the client down on the error, as the session connector does.
		client.m_onNetworkError += error => { errors.Add(error); client.Shutdown(); };
		client.Initialize();
		var silent = new UdpSocket();
		client.ConnectToServer(new IPEndPoint(IPAddress.Loopback, silent.LocalAddress.Port));
		var clock = Stopwatch.StartNew();
		Assert.True(Pump(() => errors.Count > 0, 40000, client.Update));
		// The silent socket never answers, so the connect gives up after 29 to 40 seconds with a
		// single error; the 40 s Pump limit leaves room above that.
		Assert.InRange(clock.Elapsed.TotalSeconds, 29, 40);
		Assert.IsType<NetErrorSessionConnect>(Assert.Single(errors));
		Assert.False(client.ConnectedToServer);
		silent.Update();
		// The request did reach the socket: its first packet is the connect request.
		Assert.Equal(PacketType.CLIENT_CONNECT_REQ, silent.GetPacket().Header.Type);
		silent.Shutdown();
	}
}
