/*
 * One buffer serves both directions: writers append to it, and readers start from LoadBuffer and
 * move a read position forward. Values carry no type tags, so each Get must match the Serialize
 * that wrote that slot.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Xna.Framework;

namespace Shared
{
	/// <summary>
	/// Writes and reads packet values as little-endian bytes, in the order they are serialized.
	/// Strings are a byte count followed by UTF-8, with -1 for null.
	/// </summary>
	public class NetPacketSerializer
	{
		private List<byte> m_buffer = new List<byte>();
		private int m_readPos;

		public void InitializeForSerialization()
		{
			m_buffer.Clear();
			m_readPos = 0;
		}

		public void LoadBuffer(byte[] data, int length)
		{
			// Replaces the list rather than clearing it, so a list taken earlier from GetBuffer
			// keeps the old bytes.
			m_buffer = new List<byte>(length);
			for (int i = 0; i < length; i++)
			{
				m_buffer.Add(data[i]);
			}
			m_readPos = 0;
		}

		/// <summary>
		/// Returns the live list, so a caller can append raw bytes after the serialized values.
		/// </summary>
		public List<byte> GetBuffer()
		{
			return m_buffer;
		}

		public void Serialize(bool value) { m_buffer.Add(value ? (byte)1 : (byte)0); }
		public void Serialize(int value) { m_buffer.AddRange(BitConverter.GetBytes(value)); }
		public void Serialize(long value) { m_buffer.AddRange(BitConverter.GetBytes(value)); }
		public void Serialize(float value) { m_buffer.AddRange(BitConverter.GetBytes(value)); }
		/// <summary>
		/// Enums are written as four-byte ints, and GetEnum reads them back as an int.
		/// </summary>
		public void Serialize(Enum value) { Serialize(Convert.ToInt32(value)); }

		public void Serialize(Vector2 value)
		{
			Serialize(value.X);
			Serialize(value.Y);
		}

		public void Serialize(string value)
		{
			if (value == null)
			{
				Serialize(-1);
				return;
			}
			byte[] bytes = Encoding.UTF8.GetBytes(value);
			Serialize(bytes.Length);
			m_buffer.AddRange(bytes);
		}

		private byte[] Read(int count)
		{
			// A negative count, or one that runs past the end, throws before the position moves.
			if (count < 0 || m_readPos + count > m_buffer.Count)
			{
				throw new InvalidOperationException("Packet buffer ended before the value at " + m_readPos + ".");
			}
			byte[] bytes = m_buffer.GetRange(m_readPos, count).ToArray();
			m_readPos += count;
			return bytes;
		}

		public bool GetBool() { return Read(1)[0] != 0; }
		public int GetInt() { return BitConverter.ToInt32(Read(4), 0); }
		public long GetLong() { return BitConverter.ToInt64(Read(8), 0); }
		public float GetFloat() { return BitConverter.ToSingle(Read(4), 0); }
		public T GetEnum<T>() { return (T)Enum.ToObject(typeof(T), GetInt()); }

		public Vector2 GetVector2()
		{
			float x = GetFloat();
			return new Vector2(x, GetFloat());
		}

		public string GetString()
		{
			int length = GetInt();
			// For example, "ab" is a count of 2 followed by 2 bytes; a count of 0 gives an empty
			// string and -1 gives null.
			return length < 0 ? null : Encoding.UTF8.GetString(Read(length));
		}
	}
}
