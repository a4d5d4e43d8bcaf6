// Plain stand-in for the main server, on loopback only: it decodes each posted MessageBody and
// answers the login (playerLoadReq), the on-call waiting list (the first count entries of the list
// it was started with) and the device id update (kept and printed).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using net.velmevel.proto;

namespace Servers
{
	public class MainServer
	{
		private readonly HttpListener m_listener = new HttpListener();
		private readonly List<MemOnCallServicePlayerInfo> m_waiting;

		public List<string> DeviceIds { get; } = new List<string>();
		public int Logins { get; private set; }

		public MainServer(int port, List<MemOnCallServicePlayerInfo> waiting)
		{
			m_waiting = waiting;
			m_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			m_listener.Start();
			Console.WriteLine("Main server listening on http://127.0.0.1:" + port + "/ with " + waiting.Count + " players waiting");
			Task.Run(Serve);
		}

		/// <summary>
		/// Reads a waiting list: one player a line, as playerId courseId isLive waitSeconds.
		/// </summary>
		public static List<MemOnCallServicePlayerInfo> ReadWaitingList(string path)
		{
			return File.ReadAllLines(path).Where(line => line.Trim() != "").Select(line => line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
				.Select(f => new MemOnCallServicePlayerInfo { playerId = f[0], courseId = f[1], isLive = bool.Parse(f[2]), waitSeconds = int.Parse(f[3]) }).ToList();
		}

		private async Task Serve()
		{
			while (m_listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = await m_listener.GetContextAsync();
				}
				catch (Exception)
				{
					return;
				}
				MessageBody request = ProtoBuf.Serializer.Deserialize<MessageBody>(context.Request.InputStream);
				var reply = new MessageBody();
				lock (this)
				{
					if (request.playerLoadReq != null)
					{
						Logins++;
						Console.WriteLine("Main server: player logged in");
						reply.playerLoadRsp = new MsgPlayerLoadRsp();
					}
					if (request.onCallListWaitingReq != null)
					{
						reply.onCallListWaitingRsp = new MsgOnCallListWaitingRsp();
						reply.onCallListWaitingRsp.players.AddRange(m_waiting.Take(request.onCallListWaitingReq.count));
					}
					if (request.deviceInfoUpdateReq != null)
					{
						DeviceIds.Add(request.deviceInfoUpdateReq.deviceId);
						Console.WriteLine("Main server: device id " + request.deviceInfoUpdateReq.deviceId);
					}
				}
				var body = new MemoryStream();
				ProtoBuf.Serializer.Serialize(body, reply);
				context.Response.ContentType = "application/x-protobuf";
				context.Response.OutputStream.Write(body.ToArray());
				context.Response.Close();
			}
		}
	}
}
