/*
 * Keeps per-link traffic totals as ulong values in a dictionary keyed by LinkStat. Reset seeds all
 * seven stats with zero and must run before any Log method, each of which adds an int count to one
 * entry.
 */
using System;
using System.Collections.Generic;


namespace Shared
{
    public enum LinkStat
    {
        TransmitBytes,
        TransmitPackets,
        ReceiveBytes,
        ReceivePackets,
        DroppedReceivePackets,
        OutOfOrderReceivePackets,
        ResentTransmitPackets
    }

    public partial class NetLinkStats
    {
        //==================================================================================================
        public void Reset()
        {
            // Clear must come first because Add throws ArgumentException on a key already present;
            // afterwards every LinkStat has an entry, which the Log methods need.
            m_linkStatsDictionary.Clear();

            m_linkStatsDictionary.Add(LinkStat.TransmitBytes, 0UL);
            m_linkStatsDictionary.Add(LinkStat.TransmitPackets, 0UL);

            m_linkStatsDictionary.Add(LinkStat.ReceiveBytes, 0UL);
            m_linkStatsDictionary.Add(LinkStat.ReceivePackets, 0UL);

            m_linkStatsDictionary.Add(LinkStat.DroppedReceivePackets, 0UL);
            m_linkStatsDictionary.Add(LinkStat.OutOfOrderReceivePackets, 0UL);
            m_linkStatsDictionary.Add(LinkStat.ResentTransmitPackets, 0UL);
        }

        //==================================================================================================
        public System.Collections.Generic.Dictionary<LinkStat, ulong> GetLinkStats()
        {
            // Returns the live dictionary, so callers see later increments and resets, and any
            // change they make alters the counters themselves.
            return m_linkStatsDictionary;
        }
        
        //==================================================================================================
        public void LogTransmitBytes(int bytes)
        {
            // The += goes through the indexer and needs the key that Reset added; Convert.ToUInt64
            // throws OverflowException for a negative count, so only non-negative counts can be
            // logged.
            m_linkStatsDictionary[LinkStat.TransmitBytes] += Convert.ToUInt64(bytes);
        }

        //==================================================================================================
        public void LogTransmitPackets(int numPackets)
        {
            m_linkStatsDictionary[LinkStat.TransmitPackets] +=
                Convert.ToUInt64(numPackets);
        }

        //==================================================================================================
        public void LogReceiveBytes(int bytes)
        {
            m_linkStatsDictionary[LinkStat.ReceiveBytes] += Convert.ToUInt64(bytes);
        }

        //==================================================================================================
        public void LogReceivePackets(int numPackets)
        {
            m_linkStatsDictionary[LinkStat.ReceivePackets] += Convert.ToUInt64(numPackets);
        }
        
        Dictionary<LinkStat, ulong> m_linkStatsDictionary;
    }
}
