using System;
using System.Net;
using System.Collections.Generic;

namespace Shared
{
	/// <summary>
	/// This is the base class for all packets.  Once a packet has been serialized into the buffer,
	/// the packet object becomes immutable.  
	/// </summary>
	public class NetPacket
	{
		/// <summary>
		/// MinValue until the first send, so an age check treats an unsent packet as very old.
		/// </summary>
		public DateTime Timestamp {get; set;}	//The time of the last transmit attempt for this packet
		public int ResendRequests { get; set; }	//The number of times a reliable receiver has requested that this packet be resend

		/// <summary>
		/// The type is fixed at construction; the rest of the header must be filled in before
		/// Serialize.
		/// </summary>
		public NetPacketHeader Header { get; private set; }	//Packet header.  For external success, it must be properly filled in by the specific packet type
		public PacketClass Class { get; private set; }		//There are three classes of packets: control, acking and data	

		protected NetPacketSerializer m_serializer = new NetPacketSerializer();

		public System.Net.IPEndPoint ReceiveAddress { get; set; }	//Arbitrarily set to follow the packet.  Used for ack transport and cannot be serialized.

		public NetPacket(PacketType packetType, PacketClass packetClass)
		{
			Header = new NetPacketHeader();
			Header.Type = packetType;
			Class = packetClass;

			Timestamp = System.DateTime.MinValue;
			ResendRequests = 0;
		}

		/// <summary>
		/// Gets the serialized version of this packet.  Should only be called once the packet has been serialized.
		/// </summary>
		/// <returns>The buffer.</returns>
		public List<Byte> GetBuffer()
		{
			return m_serializer.GetBuffer();
		}
			
		/// <summary>
		/// Loads a raw packet buffer.
		/// </summary>
		/// <param name="data">Data.</param>
		/// <param name="length">Length.</param>
		public void LoadBuffer(byte[] data, int length)
		{
			m_serializer.LoadBuffer(data, length);
		}

		public void Serialize()
		{
			// Resets the serializer, so serializing again overwrites the earlier buffer.
			m_serializer.InitializeForSerialization();

			//Serialize the common packet header.
			Header.Serialize(m_serializer);

			//Serialize the packet body if it exists.
			SerializeBody();
		}

		/// <summary>
		/// Serializes the body of this packet type.
		/// </summary>
		protected virtual void SerializeBody()
		{}

		/// <summary>
		/// Deserialize this packet instance.
		/// </summary>
		public void Deserialize()
		{
			// The header is read before the body, matching the write order in Serialize.
			Header.Deserialize(m_serializer);
			DeserializeBody();
		}

		/// <summary>
		/// Deserializes the body of a specific packet type.
		/// </summary>
		protected virtual void DeserializeBody()
		{}
	}

	/// <summary>
	/// Packet sent by the client when it is first attempting to request a connection.
	/// </summary>
	public class NetPacketClientConnectRequest : NetPacket
	{
		public int m_clientToken;

		public NetPacketClientConnectRequest(): base(PacketType.CLIENT_CONNECT_REQ, PacketClass.CONTROL)
		{}

		protected override void SerializeBody ()
		{
			// Body order must match DeserializeBody: one int token.
			m_serializer.Serialize(m_clientToken);
		}

		protected override void DeserializeBody ()
		{
			m_clientToken = m_serializer.GetInt();
		}
	}
}
