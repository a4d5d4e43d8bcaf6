//Globals.cs

namespace Shared
{
	/// <summary>
	/// Compile-wide switches read as static readonly fields, so changing one needs a rebuild.
	/// </summary>
	public static class Globals
	{
		public static readonly bool LogPackets = false;						//Controls whether packets are logged.  This is a high volume log event and should only be enabled when necessary.
		public static readonly bool LogErrors = true;						//Controls whether error messages are logged.
		public static readonly bool DisablePing = false;                    // Controls Pings between the server and the clients.  Used for debugging (mainly suppresses network stats on screen)
		public static readonly bool EnableLinkStats = true;					//Enables the NetLinkStats class which records statistics pertaining to the link and allows for stat logging upon destruction
		public static readonly bool EnableLag = false;						//Used to turn on/off intentional lag to simulate a laggy network connection
		/// <summary>
		/// With lag enabled, LagMin and LagMax are the lower and upper bounds of the added delay;
		/// keep LagMin at or below LagMax.
		/// </summary>
		public static readonly int LagMin = 100;							//If a network lag is enabled, this is the minimum amount of lag to introduce
		public static readonly int LagMax = 500;							//If a network lag is enabled, this is the maximum amount of lag to introduce
		public static readonly bool EnablePacketLoss = false;				//Used to turn on/off intentional packet loss to simulate a poor network connection
		/// <summary>
		/// 5 means about one packet in twenty is dropped, but only while EnablePacketLoss is true.
		/// </summary>
		public static readonly int PacketLossPercent = 5;					//Controls how many packets are lost: min value 0 (no packet loss) max value 100 (all packets lost)
		
		public static readonly string playerId1 = "Player1";				//Placeholder string id for player1
		public static readonly string token1 = "Player1Token";				//Placeholder token string for player1
		public static readonly string playerId2 = "Player2";				//Placeholder string id for player 2
		public static readonly string token2 = "Player2Token";				//Placeholder token string for player 2

		/// <summary>
		/// The watcher joins the match under this fixed id and token, separate from the two
		/// players.
		/// </summary>
		public static readonly string watcherId = "WatchingPlayer";			// this is the ID as which the director camera joins the match
		public static readonly string watcherToken = "WatchingPlayerToken";	// this is the token ID as which the director camera joins the match
		
		/// <summary>
		/// 0.01 seconds per step is 100 physics steps per second; a mismatch with the server breaks
		/// the corrections.
		/// </summary>
		public static readonly float phySampleTime = 0.01f;					//Should match ServerLib and be synchronized with server so that the corrections can happen
	}

}
