/*
 * Bundles a byte buffer, an IPEndPoint and a release DateTime in public mutable fields; the
 * constructor stores the buffer reference without copying it.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace Shared
{
    public class LagQueueEntry
    {
        public byte[] m_buffer;
        public IPEndPoint m_address;
        public DateTime m_releaseTime;

        public LagQueueEntry(byte[] buffer, IPEndPoint address, DateTime releaseTime)
        {
            m_buffer = buffer;
            m_address = address;
            m_releaseTime = releaseTime;
        }
    }
}
