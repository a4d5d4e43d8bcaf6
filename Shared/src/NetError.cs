namespace Shared
{
	/// <summary>
	/// Class of error that occurred
	/// </summary>
	public enum NetErrorClass
	{
		None = 0,
		Socket,
		Connection,
		Fragment,
		Session,
		Player
	}

	/// <summary>
	/// Type of error that occurred.
	/// </summary>
	public enum NetErrorType
	{
		None = 0,
		SocketInitialize,
		SocketShutdown,
		SocketBind,
		SocketConnect,
		SocketTransmit,
		SocketReceive,
		SocketOperation,
		ConnectionInitialize,
		ConnectionShutdown,
		ApplicationLayer,
		ApplicationDataSend,
		ApplicationDataReceive,
		Fragment,
		SessionValidation,
		SessionDisconnect,
		/// <summary>
		/// Spelling kept as is; NetErrorSessionConnect refers to this member.
		/// </summary>
		SesssionConnect,
		PlayerDisconnect,
		GamePause,
	}

	/// <summary>
	/// Severity of the network error.
	/// </summary>
	public enum NetErrorSeverity
	{
		None = 0,
		Warning,
		/// <summary>
		/// Only Fatal reaches NetworkClient listeners; Warning and Reconnect are filtered out
		/// there.
		/// </summary>
		Reconnect,
		Fatal,
	}

	public class NetError
	{
		public NetErrorSeverity Severity { get; set; }
		public string Description { get; set; }

		/// <summary>
		/// Static, so every construction overwrites it: it holds the class of the latest error
		/// created, not this instance's.
		/// </summary>
		public static NetErrorClass Class { get; private set; }
		public NetErrorType Type { get; private set; }
		public string Name { get; private set; }

		/// <summary>
		/// Subclasses pass an empty description; raise sites set it afterwards through the public
		/// setter.
		/// </summary>
		public NetError(NetErrorClass errorClass, NetErrorSeverity severity, NetErrorType type, string name, string description)
		{
			Class = errorClass;
			Severity = severity;
			Type = type;
			Name = name;
			Description = description;
		}
	}

	/// <summary>
	/// Indicates a socket transmit error occurred.
	/// </summary>
	public class NetErrorSocketTransmit : NetError
	{
		public NetErrorSocketTransmit() : 
			base(NetErrorClass.Socket, NetErrorSeverity.Fatal, NetErrorType.SocketTransmit, "Socket Transmit Error", "")
		{}
	};

	/// <summary>
	/// Indicates a socket receive error occurred.
	/// </summary>
	public class NetErrorSocketReceive : NetError
	{
		public NetErrorSocketReceive() : base(NetErrorClass.Socket, NetErrorSeverity.Fatal, NetErrorType.SocketReceive, "Socket Receieve Error", "")	
		{}
	}

	/// <summary>
	/// Indicates a socket connect error occurred.
	/// </summary>
	public class NetErrorSocketConnect : NetError
	{
		public NetErrorSocketConnect() : base(NetErrorClass.Socket, NetErrorSeverity.Fatal, NetErrorType.SocketConnect, "Socket Connect Error", "")			
		{}
	}

	/// <summary>
	/// Indicates a socket bind error occurred.
	/// </summary>
	public class NetErrorSocketBind : NetError
	{
		public NetErrorSocketBind() : base(NetErrorClass.Socket, NetErrorSeverity.Fatal, NetErrorType.SocketBind, "Socket Bind Error", "")		
		{}
	}

	/// <summary>
	/// Indicates a socket shut down error occurred.
	/// </summary>
	public class NetErrorSocketShutdown : NetError
	{
		public NetErrorSocketShutdown() : base(NetErrorClass.Socket, NetErrorSeverity.Fatal, NetErrorType.SocketShutdown, "Socket Shutdown Error", "")
		{}
	}

	/// <summary>
	/// Indicates a socket initialization error occurred.
	/// </summary>
	public class NetErrorSocketInitialize : NetError
	{
		public NetErrorSocketInitialize() : base(NetErrorClass.Socket, NetErrorSeverity.Fatal, NetErrorType.SocketInitialize, "Socket Initialization Error", "")
		{}
	}

	/// <summary>
	/// Indicates a connection initialization error occured.
	/// </summary>
	public class NetErrorConnectionInitialize : NetError
	{
		public NetErrorConnectionInitialize():base(NetErrorClass.Connection, NetErrorSeverity.Fatal, NetErrorType.ConnectionInitialize, "Connection Initialization Error", "")
		{}
	}

	/// <summary>
	/// Indicates a connection shutdown error occurred.
	/// </summary>
	public class NetErrorConnectionShutdown : NetError
	{
		public NetErrorConnectionShutdown() : base(NetErrorClass.Connection, NetErrorSeverity.Fatal, NetErrorType.ConnectionShutdown, "Connection Shutdown Error", "")
		{}
	}

	/// <summary>
	/// Indicates a packet fragmentation error occured.  Either the handler isn't set, or the received packet fragment is invalid.
	/// </summary>
	public class NetErrorFragmentation : NetError
	{
		/// <summary>
		/// Marked with the Connection class, not Fragment.
		/// </summary>
		public NetErrorFragmentation(): base(NetErrorClass.Connection, NetErrorSeverity.Fatal, NetErrorType.Fragment, "Packet Fragmentation Error", "")
		{}
	}

	/// <summary>
	/// Indicates that a session disconnect error occurred.  This generally indicats that a request for an immediate session disconnect has been made.
	/// </summary>
	public class NetErrorSessionDisconnect : NetError
	{
		public NetErrorSessionDisconnect() : base(NetErrorClass.Session, NetErrorSeverity.Fatal, NetErrorType.SessionDisconnect, "Session Disconnect Error", "")
		{}
	}

	/// <summary>
	/// Indicates that a session connection could not be established.  For now this is raised when the client fails to receive an ack from the server and disconnects.
	/// </summary>
	public class NetErrorSessionConnect : NetError
	{
		public NetErrorSessionConnect() : base(NetErrorClass.Session, NetErrorSeverity.Fatal, NetErrorType.SesssionConnect, "Session Connect Error", "")
		{}
	}

	/// <summary>
	/// Indicates a session validation error occurred.  This is indicative of a session hijack type of condition.
	/// </summary>
	public class NetErrorSessionValidation : NetError
	{
		public NetErrorSessionValidation() : base(NetErrorClass.Session, NetErrorSeverity.Fatal, NetErrorType.SessionValidation, "Session Validation Error", "")
		{}
	}

	/// <summary>
	/// Signifies that a player disconnected.
	/// </summary>
	public class NetErrorPlayerDisconnect : NetError
	{
		public NetErrorPlayerDisconnect() : base(NetErrorClass.Session, NetErrorSeverity.Fatal, NetErrorType.PlayerDisconnect, "Player Disconnect", "")
		{}
	}

	/// <summary>
	/// Signifies that the game paused or resumed due to a player disconnecting
	/// </summary>
	public class NetErrorGamePause : NetError
	{
		/// <summary>
		/// Fatal like every other subclass here, even though it also covers a resume.
		/// </summary>
		public NetErrorGamePause() : base(NetErrorClass.Session, NetErrorSeverity.Fatal, NetErrorType.GamePause, "Player Disconnect due to Game Pause", "")
		{}
	}
}
