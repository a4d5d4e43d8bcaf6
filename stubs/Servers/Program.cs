// Starts the stand-in servers on loopback:
// Servers --game <port> --main <port> [--waiting <file>]
// The waiting list defaults to waiting.txt beside the program.
using System;
using System.IO;
using System.Threading;
using Shared;

namespace Servers
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			OLog.RegisterLog(new LoggerConsole());
			GameServer game = null;
			int mainPort = 0;
			string waiting = Path.Combine(AppContext.BaseDirectory, "waiting.txt");
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				if (args[i] == "--game")
					game = new GameServer(int.Parse(args[i + 1]));
				else if (args[i] == "--main")
					mainPort = int.Parse(args[i + 1]);
				else if (args[i] == "--waiting")
					waiting = args[i + 1];
			}
			if (game == null && mainPort == 0)
			{
				Console.Error.WriteLine("usage: Servers --game <port> --main <port> [--waiting <file>]");
				Environment.Exit(2);
			}
			if (mainPort != 0)
				new MainServer(mainPort, MainServer.ReadWaitingList(waiting));

			while (true)
			{
				game?.Update();
				Thread.Sleep(5);
			}
		}
	}
}
