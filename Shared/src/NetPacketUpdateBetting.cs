/*
 * UPDATE_BETTING packet with the betting seconds left, a list of new watcher ids, and a list of
 * player id and amount pairs. Each list is written as a count followed by its entries. The reader
 * appends to the lists the constructor creates.
 */
using System;
using System.Collections.Generic;

namespace Shared
{
	public class NetPacketUpdateBetting : NetPacket
	{
		public float BettingSecondsLeft { get; set; }
		public List<string> m_newWatcherList;
		/// <summary>
		/// Item1 is a player id and Item2 a long amount, written in that order for each entry.
		/// </summary>
		public List<Tuple<string, long>> m_amountList;

		//Constructor
		public NetPacketUpdateBetting()
			: base(PacketType.UPDATE_BETTING, PacketClass.GAME)
		{
			BettingSecondsLeft = 0;
			m_newWatcherList = new List<string>();
			m_amountList = new List<Tuple<string, long>>();
		}

		protected override void SerializeBody()
		{
			m_serializer.Serialize(BettingSecondsLeft);
			m_serializer.Serialize(m_newWatcherList.Count);
			foreach (string playerId in m_newWatcherList)
			{
				m_serializer.Serialize(playerId);
			}
			m_serializer.Serialize(m_amountList.Count);
			foreach (Tuple<string, long> idAmount in m_amountList)
			{
				m_serializer.Serialize(idAmount.Item1);
				// With two pairs, this section of the body is 2, id, amount, id, amount.
				m_serializer.Serialize(idAmount.Item2);
			}
		}

		//Deserialize
		protected override void DeserializeBody()
		{
			BettingSecondsLeft = m_serializer.GetFloat();
			int size = m_serializer.GetInt();
			for (int index = 0; index < size; ++index)
			{
				String item = m_serializer.GetString();
				// Appends rather than replacing, so the list must start empty, as the constructor
				// leaves it.
				m_newWatcherList.Add(item);
			}
			size = m_serializer.GetInt();
			for (int index = 0; index < size; ++index)
			{
				String playerId = m_serializer.GetString();
				long amount = m_serializer.GetLong();
				m_amountList.Add(new Tuple<string, long>(playerId, amount));
			}
		}
	}
}
