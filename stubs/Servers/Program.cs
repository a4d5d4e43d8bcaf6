// Starts the stand-in servers on loopback: Servers --game <port> [--main <port> [--waiting <file>]]
using System;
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
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				if (args[i] == "--game")
					game = new GameServer(int.Parse(args[i + 1]));
			}
			if (game == null)
			{
				Console.Error.WriteLine("usage: Servers --game <port>");
				Environment.Exit(2);
			}

			while (true)
			{
				game.Update();
				Thread.Sleep(5);
			}
		}
	}
}
