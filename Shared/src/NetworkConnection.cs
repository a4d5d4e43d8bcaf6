/*
 * Runs a sequenced, reliable message layer over a UdpSocket. Update must be called repeatedly: it
 * pumps the socket, sends a ping every five seconds once both protocol directions are enabled, and
 * passes each received packet either straight to the caller queue or through ProcessReceivePacket,
 * which orders packets by sequence number, and HandlePacket, which consumes ping, resend and
 * fragment traffic. SendPacket numbers outgoing packets, splits any packet above the MTU into
 * fragments and keeps each in a transmit store until a ping response acknowledges it. Gaps in the
 * receive sequence trigger out-of-band resend requests, and the transmit store answers them.
 */
using System;
using System.Collections.Generic;
using System.Net;

//==================================================================================================
// NetworkConnection
//==================================================================================================
namespace Shared
{
    public class NetworkConnection
    {
        //==================================================================================================
        public delegate void NetworkError(long connectionId, NetError error);

        //==================================================================================================
        public event NetworkError m_onNetworkError;

        //==================================================================================================
        public static readonly long InvalidConnectionId = -1;

        //==================================================================================================
        public NetworkConnection()
        {
            // m_connectionId comes from a static counter shared by all instances and only feeds
            // the log prefix; ConnectionId, which error callbacks report, starts at
            // InvalidConnectionId until a caller assigns it.
            m_connectionId = m_instanceCount++;
            // MTU is set only here and is read by SendPacket to choose between a single datagram
            // and fragmentation; the private setter keeps callers from changing it.
            MTU = 1400;
            ConnectionId = InvalidConnectionId;

            // Create a do-nothing network error handler to avoid worry about
            // checking the handler for null.
            m_onNetworkError = delegate(long connectionId, NetError e) { };
            // Initialize runs during construction, before any caller can subscribe to
            // m_onNetworkError, so a failure here reaches only the no-op handler and the error
            // log; a caller can check Initialized and call Initialize again, since the call does
            // nothing once m_initialized is set.
            Initialize();
        }

        //==================================================================================================
        public bool Active
        {
            get
            {
                return m_active;
            }
        }

        //==================================================================================================
        public System.Net.IPEndPoint RemoteAddress
        {
            get
            {
                // Returns null whenever the connection is not initialized, including after
                // Shutdown.
                if (m_initialized == true)
                {
                    return m_socket.RemoteAddress;
                }

                return null;
            }
        }

        //==================================================================================================
        public System.Net.IPEndPoint LocalAddress
        {
            get
            {
                // Same rule as RemoteAddress: null unless initialized.
                if (m_initialized == true)
                {
                    return m_socket.LocalAddress;
                }

                return null;
            }
        }

        //==================================================================================================
        public bool Initialized
        {
            get
            {
                return m_initialized;
            }
        }

        //==================================================================================================
        public long ConnectionId
        {
            // Every m_onNetworkError call passes this value, so errors raised before a caller sets
            // it report -1.
            get; set;
        }

        //==================================================================================================
        public NetLinkStats LinkStats
        {
            get
            {
                // Unlike the address properties this checks only the socket reference; Shutdown
                // leaves m_socket set, so statistics stay readable after shutdown, while a failed
                // Initialize nulls it and this returns null.
                if (m_socket != null)
                {
                    return m_socket.LinkStats;
                }

                return null;
            }
        }

        //==================================================================================================
        public int MTU
        {
            get;
            private set;
        }

        //==================================================================================================
        public bool DisablePing
        {
            get;
            // Per-connection switch read only by IsPingValid; GetPing ignores it and checks the
            // global flag alone.
            set;
        }

        //==================================================================================================
        public void Initialize()
        {
            // The m_initialized guard makes repeat calls no-ops; the state below is reset only
            // when moving from uninitialized to initialized.
            if (m_initialized == false)
            {
                try
                {
                    //create the UDP socket and bind to the any address
                    m_socket = new UdpSocket();
                    // The catch block undoes this subscription if a later step throws, so a socket
                    // it drops stops routing errors to this connection.
                    m_socket.m_socketError += OnSocketError;

                    // -1 makes 0 the first expected in-order receive number, matching
                    // m_transmitSeqNum's start of 0; EnableReceiveProtocol overrides it.
                    m_receiveSeqNum = -1;
                    m_transmitSeqNum = 0;

                    // Both directions start with sequencing off: outgoing packets go out raw and
                    // unnumbered, and incoming ones go straight to the caller queue until
                    // EnableTransmitProtocol and EnableReceiveProtocol are called.
                    m_receiveProtocolEnabled = false;
                    m_transmitProtocolEnabled = false;

                    m_active = true;
                    // Re-initializing clears any per-connection ping opt-out set earlier.
                    DisablePing = false;

                    // Seeds the ping history so GetPing has entries from the start; see
                    // InitializePing for how they read.
                    InitializePing();

                    // Set last, so any throw above leaves the connection uninitialized and a later
                    // Initialize can retry.
                    m_initialized = true;
                }
                catch (System.Exception ex)
                {
                    if (m_socket != null)
                    {
                        m_socket.m_socketError -= OnSocketError;
                    }
                    // Dropping the socket makes LinkStats return null and lets the next Initialize
                    // build a fresh one.
                    m_socket = null;

                    m_initialized = false;

                    NetErrorConnectionInitialize error = new NetErrorConnectionInitialize();
                    error.Description = GetDebugPrefix() + "initialization error: " + ex.Message;

                    // Listeners hear of the failure before it is logged; during construction only
                    // the no-op handler is attached.
                    m_onNetworkError(ConnectionId, error);
                    OLog.LogError(error.Description);
                }
            }
        }

        //==================================================================================================
        public void Shutdown()
        {
            if (m_initialized == true)
            {
                try
                {
                    // A socket shutdown error is reported, but the finally block still tears down
                    // the local state, so the connection always ends uninitialized.
                    m_socket.Shutdown();                    
                }
                catch (System.Exception ex)
                {
                    NetErrorConnectionShutdown error = new NetErrorConnectionShutdown();
                    error.Description = GetDebugPrefix() + "shutdown error: " + ex.Message;

                    OLog.LogError(error.Description);
                    m_onNetworkError(ConnectionId, error);
                }
                finally
                {
                    // Properly destroy socket and network state

                    m_receivedPackets.Clear();
                    // Together with the delivery queue cleared above, this discards undelivered
                    // packets, out-of-order packets waiting for a gap to fill, and unacknowledged
                    // sent packets; none of them survive into a later Initialize.
                    m_receivePacketStore.Clear();
                    m_transmitPacketStore.Clear();

                    // Active turns false only here, and Initialize sets it back to true.
                    m_active = false;
                    m_initialized = false;
                }
            }
        }      
        
        //==================================================================================================
        public bool Connect(IPEndPoint endPoint)
        {
            // Connect only hands the endpoint to the socket; this layer adds no packet of its own
            // and returns the socket's result, or false when not initialized.
            if (m_initialized)
            {
                // Send connection request
                OLog.Log(GetDebugPrefix() + "Connecting to endpoint " + endPoint.Address.ToString() +
                    ":" + endPoint.Port + ", local port: " + m_socket.LocalAddress);

                return m_socket.Connect(endPoint);
            }
            else
            {
                OLog.LogError(GetDebugPrefix() + "Attempt to connect while not initialized.  Connect attempt ignored.");
                return false;
            }
        }

        //==================================================================================================
        public void Update()
        {
            // Update is the connection's pump: nothing reaches GetPacket, no resend request or
            // ping goes out, and no incoming resend request is answered unless it is called
            // regularly. The order of steps matters, as received packets must be sorted into the
            // receive store before UpdateReceiveStore checks for gaps and CleanReceiveStore drains
            // them.
            if (m_initialized == true)
            {
                m_socket.Update();

                // Send periodic ping packets
                if (m_receiveProtocolEnabled && m_transmitProtocolEnabled)
                {
                    // If it's time to send another ping packet, send a ping packet to the remote host
                    if ((System.DateTime.UtcNow - m_lastPingSent).TotalMilliseconds > m_pingTime)
                    {
                        // Pings go out only when both directions are sequenced; with m_pingTime at
                        // 5000 and m_lastPingSent reset by each Enable call, the first ping leaves
                        // about five seconds after the later of the two calls.
                        NetPacketPing req = new NetPacketPing();
                        // The sender's own UTC tick count travels in the ping and comes back
                        // unchanged in the response, so the round trip is measured on this
                        // machine's clock alone.
                        req.PingTimestamp = System.DateTime.UtcNow.Ticks;

                        // Pings go through SendPacket, so they take a normal sequence number and
                        // sit in the transmit store like data until acknowledged.
                        SendPacket(req);
                        m_lastPingSent = System.DateTime.UtcNow;

                        // An INVALID_PING placeholder is pushed for every ping sent; a response
                        // later pushes the measured value, and after five unanswered pings the
                        // history holds only placeholders.
                        AddPingValue(INVALID_PING);
                    }
                }

                //all packets in the receive queue are processed
                NetPacket newPacket = m_socket.GetPacket();

                // Drains every packet the socket yields in one call.
                while (newPacket != null)
                {
                    if (Globals.LogPackets == true)
                    {
                        OLog.Log(String.Format("{0}Received packet {1} of type {2}", GetDebugPrefix(),
                            newPacket.Header.SeqNum, newPacket.Header.Type));
                    }

                    // If receive protocol is not enabled yet, accept all packets.
                    if (m_receiveProtocolEnabled == false)
                    {
                        // Before EnableReceiveProtocol, packets skip both sequencing and
                        // HandlePacket, so protocol packets such as pings also reach the caller
                        // through GetPacket.
                        m_receivedPackets.Enqueue(newPacket);
                    }
                    else
                    {
                        // Returns the packet only if it is out-of-band, or is exactly the next
                        // expected number with no backlog; anything else is stored for later or
                        // dropped, and the result is null.
                        newPacket = ProcessReceivePacket(newPacket);

                        if (newPacket != null)
                        {
                            HandlePacket(newPacket);
                        }
                    }

                    newPacket = m_socket.GetPacket();
                }

                // Runs after the drain, so gap timers start and resend requests reflect this
                // call's arrivals; CleanReceiveStore then delivers any stored run that now
                // continues m_receiveSeqNum.
                UpdateReceiveStore();
                CleanReceiveStore();
            }
        }

        //==================================================================================================
        public void EnableReceiveProtocol(int startingSeqNum)
        {
            // m_receiveSeqNum holds the last accepted number, so the next packet expected is
            // startingSeqNum + 1; passing -1, for example, expects 0.
            m_receiveProtocolEnabled = true;
            m_receiveSeqNum = startingSeqNum;
            // Restarts the ping interval timer that Update checks.
            m_lastPingSent = System.DateTime.UtcNow;
        }

        //==================================================================================================
        public void EnableTransmitProtocol()
        {
            m_transmitProtocolEnabled = true;
            m_lastPingSent = System.DateTime.UtcNow;
        }

        //==================================================================================================
        public void OnSocketError(NetError error)
        {
            // State is torn down before listeners are told, so a handler that receives a fatal
            // error already sees Initialized as false.
            if (error.Severity == NetErrorSeverity.Fatal)
            {
                OLog.LogError(GetDebugPrefix() + "Shutting down Network Connection due to a fatal socket error.");
                Shutdown();
            }

            // Every socket error, fatal or not, is forwarded under the public ConnectionId.
            m_onNetworkError(ConnectionId, error);
        }

        //==================================================================================================
        public NetPacket GetPacket()
        {
            // Returns null rather than blocking when nothing is queued, so a caller can loop until
            // null after each Update.
            if (m_receivedPackets.Count > 0)
            {
                return m_receivedPackets.Dequeue();
            }

            return null;
        }

        //==================================================================================================
        public NetPacket ProcessReceivePacket(NetPacket packet)
        {
            // Out Of Band packets bypass sequencing
            if (packet.Header.IsOutOfBand == true)
            {
                // Out-of-band packets carry numbers from the separate control counter, so they are
                // not compared with m_receiveSeqNum and are handed on at once.
                return packet;
            }

            NetPacket newPacket = null;

            // The fast path applies only when there is no backlog; if the store is non-empty, even
            // the next expected packet is stored, and CleanReceiveStore delivers it in order with
            // the buffered ones.
            if (m_receivePacketStore.Count == 0 &&
                    (packet.Header.SeqNum == m_receiveSeqNum + 1))
            {
                m_receiveSeqNum++;
                newPacket = packet;
            }
            else if (packet.Header.SeqNum >= m_receiveSeqNum + 1)
            {
                // Out of order packet.

                if (m_receivePacketStore.ContainsKey(packet.Header.SeqNum) == false)
                {
                    // Add out of order packet to the store
                    packet.Timestamp = System.DateTime.MinValue;
                    packet.ResendRequests = 0;

                    // Timestamp MinValue marks the entry as not yet timed, so UpdateReceiveStore
                    // starts its gap timer on the next pass; ResendRequests 0 selects the shorter
                    // initial timeout.
                    m_receivePacketStore.Add(packet.Header.SeqNum, packet);
                }
                else
                {
                    // A second copy of a number already in the store is discarded, and the first
                    // copy is kept.
                    if (Globals.LogErrors == true)
                    {
                        OLog.LogError(String.Format("{0}Received out of order packet (seq num {1}) that is already in the packet store. Dropping packet.",
                            GetDebugPrefix(), packet.Header.SeqNum));
                    }
                }
                
                newPacket = null;
            }
            else
            {
                // Numbers at or below m_receiveSeqNum were already delivered, so late duplicates
                // and resends are dropped silently; with m_receiveSeqNum 9, for example, a packet
                // 7 lands here.
                newPacket = null;
            }

            return newPacket;
        }

        //==================================================================================================
        public void UpdateReceiveStore()
        {
            // Walks the store in ascending key order and tracks the previous number, so each entry
            // can tell whether a gap comes before it. Example: m_receiveSeqNum 4 with 7 and 8
            // stored finds a gap before 7, with 5 and 6 missing, but none before 8.
            int lastReceiveSeqNum = m_receiveSeqNum;
            // logError limits timeout handling to the first already-timed entry with a gap, so
            // each call sends at most one resend request.
            bool logError = false;

            foreach (KeyValuePair<int, NetPacket> entry in m_receivePacketStore)
            {
                if ((lastReceiveSeqNum + 1) != entry.Value.Header.SeqNum)
                {
                    // Missing a packet.  Check if a timeout has occurred waiting for
                    // reception of the missing packets
                    if (entry.Value.Timestamp == System.DateTime.MinValue)
                    {
                        // The first sighting only starts the timer; the timeout is checked from
                        // the next call on.
                        entry.Value.Timestamp = System.DateTime.UtcNow;
                    }
                    else
                    {
                        if (logError == false)
                        {
                            logError = true;

                            // Check if timeout period has passed to send resend request

                            // Use the initial timeout value if this packet has never been requested for resend.
                            // Use the standard timeout value otherwise
                            int timeoutValue = m_receiveTimeout;

                            // A gap that has never been requested uses m_receiveInitialTimeout,
                            // 200 ms; after the first request, retries wait m_receiveTimeout, 1000
                            // ms.
                            if (entry.Value.ResendRequests == 0)
                            {
                                timeoutValue = m_receiveInitialTimeout;
                            }

                            double elapsedTime = (System.DateTime.UtcNow - entry.Value.Timestamp).TotalMilliseconds;
                            if (elapsedTime > timeoutValue)
                            {
                                // Send resend request
                                NetPacketResendRequest req = new NetPacketResendRequest();

                                // Resend treats both bounds as exclusive and resends the numbers
                                // strictly between them; for the 4 and 7 example this asks for 5
                                // and 6.
                                req.StartSeqNum = lastReceiveSeqNum;
                                req.EndSeqNum = entry.Value.Header.SeqNum;

                                // Goes out on the control link, so the request is out-of-band and
                                // skips the peer's sequencing; if the gap is still open, the same
                                // entry is requested again once m_receiveTimeout passes.
                                SendControlPacket(req);
                                entry.Value.ResendRequests++;

                                if (Globals.LogPackets == true || Globals.LogErrors == true)
                                {
									OLog.LogWarning( GetDebugPrefix() + "Requesting resend of packets between sequence " + req.StartSeqNum + " and " + req.EndSeqNum +
                                        ", time gap " + elapsedTime);
                                }

                                // Counts end - start - 1 packets as dropped, 2 in the example,
                                // once per request, so repeated requests for one gap count it
                                // again.
                                LogDroppedPacket(req.StartSeqNum, req.EndSeqNum);

                                // Reset timeout timer
                                entry.Value.Timestamp = System.DateTime.UtcNow;
                            }
                        }
                    }
                }

                // The comparison point advances even past entries that had a gap, so each entry is
                // tested only against its immediate predecessor in the store.
                lastReceiveSeqNum = entry.Value.Header.SeqNum;
            }
        }

        //==================================================================================================
        public void CleanReceiveStore()
        {
            // Drains the longest stored run that continues m_receiveSeqNum and stops at the first
            // gap; with m_receiveSeqNum 4 and 5, 6 and 8 stored, packets 5 and 6 are handled and 8
            // stays.
            if (m_receivePacketStore.Count > 0)
            {
                m_packetsToDelete.Clear();

                // Remove elements from the receive store as they fill the gaps in the packet sequence
                foreach (KeyValuePair<int, NetPacket> entry in m_receivePacketStore)
                {
                    if (entry.Value.Header.SeqNum == (m_receiveSeqNum + 1))
                    {
                        // HandlePacket runs in sequence order, so reassembly and delivery to
                        // GetPacket see packets in sequence-number order.
                        HandlePacket(entry.Value);
                        m_receiveSeqNum++;

                        // Can't modify the dictionary while enumerating it so store these
                        // strored packets to delete later.
                        m_packetsToDelete.Add(entry.Key);
                    }
                    else
                    {
                        // Gap in the packets has occurred, receive sequence is caught up
                        break;
                    }
                }

                // Remove the redundant packets that are stored
                foreach (int del in m_packetsToDelete)
                {
                    // Keys are removed after the loop because a SortedDictionary cannot be
                    // modified while it is being enumerated.
                    m_receivePacketStore.Remove(del);
                }

                m_packetsToDelete.Clear();
            }
        }

        //==================================================================================================
        public void HandlePacket(NetPacket packet)
        {
            // Non-PROTOCOL packets are delivered to the caller directly; protocol packets are
            // consumed here, and a PROTOCOL packet of a type not listed below is ignored.
            bool enqueuePacket = false;

            if (packet.Class == PacketClass.PROTOCOL)
            {
                switch (packet.Header.Type)
                {
                    case PacketType.PING:
                        {
                            // These casts rely on the packet's runtime type matching its header
                            // type; a mismatch throws InvalidCastException.
                            NetPacketPing ping = (NetPacketPing)packet;

                            // Send a response packet
                            NetPacketPingRsp resp = new NetPacketPingRsp();

                            resp.PingTimestamp = ping.PingTimestamp;
                            // The reply carries the highest in-order number accepted so far, and
                            // the sender drops everything up to that number from its transmit
                            // store.
                            resp.AckSeqNum = m_receiveSeqNum;

                            SendPacket(resp);

                            break;
                        }

                    case PacketType.PING_RESPONSE:
                        {
                            NetPacketPingRsp resp = (NetPacketPingRsp)packet;
                            // Rebuilds the DateTime from the echoed ticks; the difference to
                            // UtcNow is the round trip in milliseconds, so ticks sent 35 ms ago
                            // give 35.
                            System.DateTime requestTime = new System.DateTime(resp.PingTimestamp);

                            double elapsedPing = (System.DateTime.UtcNow - requestTime).TotalMilliseconds;
                            // The measured value enters the ping history, and the acknowledgement
                            // in the same response then trims the transmit store.
                            AddPingValue((int)elapsedPing);

                            // Delete packets in the transmit queue
                            DeleteAckedPackets(resp.AckSeqNum);

                            break;
                        }

                    case PacketType.RESEND_REQUEST:
                        {
                            NetPacketResendRequest req = (NetPacketResendRequest)packet;
                            // Resend requests made by SendControlPacket are out-of-band, so they
                            // get here straight from ProcessReceivePacket without waiting for the
                            // sequence to catch up.
                            Resend(req.StartSeqNum, req.EndSeqNum);

                            break;
                        }

                    case PacketType.FRAGMENT:
                        {
                            NetPacketFragment fragmentPacket = (NetPacketFragment)packet;
                            
                            // A non-null result is queued for the caller like any received packet;
                            // null means there is nothing to deliver yet.
                            NetPacket reassembledPacket = m_fragContainer.HandlePacket(fragmentPacket);

                            // FatalError is checked before the result, so after a fatal
                            // fragmentation error any returned packet is discarded and only the
                            // error is reported.
                            if (m_fragContainer.FatalError == true)
                            {
                                // Fatal error in fragment handling has occurred
                                NetErrorFragmentation error = new NetErrorFragmentation();
                                error.Description = GetDebugPrefix() + "Fatal Packet fragmentation error.";

                                OLog.LogError(error.Description);
                                m_onNetworkError(ConnectionId, error);
                            }
                            else if (reassembledPacket != null)
                            {
                                // The reassembled packet is queued as a received packet
                                m_receivedPackets.Enqueue(reassembledPacket);
                            }

                            break;
                        }
                }
            }
            else
            {
                // Non-fragmentation packets should not be recieved while fragmentation in still in progress.
                // if this happens, report a fatal error.

                if (m_fragContainer.IsActive == true)
                {
                    // While the fragment container reports IsActive, an ordinary packet in
                    // sequence is reported as a fragmentation error and dropped instead of queued.
                    NetErrorFragmentation error = new NetErrorFragmentation();
                    error.Description = GetDebugPrefix() + "Received non-fragment packet in the middle of reassembly.  Fatal error.";

                    // Fatal error in fragment handling has occurred
                    OLog.LogError(error.Description);
                    m_onNetworkError(ConnectionId, error);
                }
                else
                {
                    enqueuePacket = true;
                }
            }

            if (enqueuePacket == true)
            {
                m_receivedPackets.Enqueue(packet);
            }
        }

        //==================================================================================================
        public void SendPacket(NetPacket packet)
        {
            // If transmit protocol is not enabled, send the packet raw with no sequence number,
            // If transmit protocol is enabled, assign a sequence number and optionally fragment before sending.

            if (m_transmitProtocolEnabled == false)
            {
                // Raw mode: the packet is serialized with whatever SeqNum its header holds, and it
                // is not stored, so it can never be resent.
                packet.Serialize();
                m_socket.SendPacket(packet.GetBuffer().ToArray());

                if (Globals.LogPackets == true)
                {
                    // Note: sending non-sequenced packet, don't bother logging sequence number since sequence numbers are not enabled.
                    OLog.Log(String.Format("{0}Sending packet of type {2} (no sequence number, protocol not enabled yet).",
                        GetDebugPrefix(), packet.Header.SeqNum, packet.Header.Type));
                }
            }
            else
            {
                // Assign the packet the next sequence number
                int nextSeqNum = GetNextTransmitSeqNum();

                // Write the current sequence number for the start of the NetPacketFragment series
                int fragSeqNum = nextSeqNum;

                // The number is written into the header before Serialize, so it is part of the
                // sent bytes; the serialized buffer, header included, is what gets fragmented
                // below.
                packet.Header.SeqNum = nextSeqNum;
                packet.Serialize();

                if (Globals.LogPackets == true)
                {
                    OLog.Log(String.Format("{0}Sending packet {1} of type {2}", GetDebugPrefix(), packet.Header.SeqNum, packet.Header.Type));
                }

                // Split the packet into fragments if it is larger than the MTU.
                if (packet.GetBuffer().Count <= MTU)
                {
                    // Send normally
                    m_socket.SendPacket(packet.GetBuffer().ToArray());
                    // Only sequenced sends are stored, under their number, so Resend can find them
                    // until a ping response acknowledges them.
                    AddToTransmitStore(packet);
                }
                else
                {
                    // Split the packet into multiple smaller packets

                    // Fragmentation packets have bandwidth overhead, calculate the overhead
                    NetPacketFragment fragPacket = new NetPacketFragment();
                    // Each fragment adds overhead bytes of its own, so it carries MTU - overhead
                    // bytes of the original buffer.
                    int overhead = fragPacket.GetPacketOverhead();

                    // The usable MTU is the total MTU reduced by the protocol-overhead
                    int availableMTU = MTU - overhead;

                    // Iterate through the packet buffer and stuff as many bytes as possible into the fragment packet
                    List<byte> packetStream = packet.GetBuffer();
                    int size = packetStream.Count;
                    int streamHead = 0;
                    int packetNumber = 0;
                    
                    // Figure out how many fragment packets are required
                    int totalFrags = size / availableMTU;

                    // Ceiling division: with availableMTU 1000, a 2500-byte buffer gives 2 full
                    // fragments plus 1 for the remaining 500, so totalFrags is 3.
                    if ((size % availableMTU) != 0)
                    {
                        totalFrags++;
                    }

                    // Construct fragment packets and send them
                    while (size > 0 && packetNumber < totalFrags)
                    {
                        // Each pass takes a full availableMTU slice except the last, which takes
                        // what is left: 1000, 1000 and 500 in the example.
                        int elementsAdded = availableMTU;

                        if (size < availableMTU)
                        {
                            elementsAdded = size;
                        }

                        // size and streamHead move together, so streamHead + size stays equal to
                        // the buffer length and each slice fits; the else branch abandons the
                        // remaining fragments after the earlier ones were already sent and stored.
                        if ((streamHead + elementsAdded) <= packetStream.Count)
                        {
                            // Fragments take consecutive sequence numbers: the first reuses the
                            // number already given to the whole packet and the rest draw new ones,
                            // so no number is skipped; sending 3 fragments when the counter reads
                            // 10 uses 10, 11 and 12.
                            if (packetNumber == 0)
                            {
                                // For the first packet, grab the seq number of the main packet that started the fragmentation
                                fragPacket.Header.SeqNum = packet.Header.SeqNum;
                            }
                            else
                            {
                                // For all subsequent fragments put in their own sequence number                                
                                fragPacket.Header.SeqNum = GetNextTransmitSeqNum();
                            }

                            // Populate fragment packet
                            fragPacket.SeqNum = fragSeqNum;
                            // The fragment's own SeqNum above holds the original packet's number
                            // for every fragment, while FragNum counts from 0 to totalFrags - 1.
                            fragPacket.FragNum = packetNumber;
                            fragPacket.TotalFrags = totalFrags;

                            fragPacket.Data.AddRange(packetStream.GetRange(streamHead, elementsAdded));

                            // Serialize
                            fragPacket.Serialize();

                            // Send raw
                            m_socket.SendPacket(fragPacket.GetBuffer().ToArray());

                            // The fragments go into the transmit store instead of the original
                            // packet, so a resend request repeats individual fragments by their
                            // own numbers.
                            AddToTransmitStore(fragPacket);

                            // Begin constructing new packet
                            fragPacket = new NetPacketFragment();

                            // Each slice needs the fresh object created above, because Data is
                            // filled with AddRange and a reused object would accumulate earlier
                            // slices.
                            packetNumber++;
                        }
                        else
                        {
                            // This should never happen
                            NetErrorFragmentation fragError = new NetErrorFragmentation();
                            fragError.Description = GetDebugPrefix() + "Fatal error in fragmenting packet.  Packet send aborted.";

                            OLog.LogError(fragError.Description);
                            m_onNetworkError(ConnectionId, fragError);

                            return;
                        }

                        // Next fragment packet
                        size -= elementsAdded;
                        streamHead += elementsAdded;
                    }
                }
            }
        }
        
        //==================================================================================================
        public void SendControlPacket(NetPacket packet)
        {
            // Only send control packets if the protocol is enabled and the packet is a type that
            // is intended to be sent over control.

            if (m_transmitProtocolEnabled == true && m_receiveProtocolEnabled == true)
            {
                // Control packets must be PROTOCOL class and both directions must be enabled;
                // otherwise the packet is only logged and not sent.
                if (packet.Class == PacketClass.PROTOCOL)
                {
                    // Out-of-band makes the receiver's ProcessReceivePacket skip sequencing, and
                    // the number comes from a separate control counter, so control traffic neither
                    // consumes nor fills numbers in the data sequence.
                    packet.Header.IsOutOfBand = true;
                    packet.Header.SeqNum = GetNextControlTransmitSeqNum();
                    packet.Timestamp = System.DateTime.UtcNow;

                    packet.Serialize();

                    m_socket.SendPacket(packet.GetBuffer().ToArray());

                    if (Globals.LogPackets == true)
                    {
                        OLog.Log(String.Format("{0}Sending control packet {1} of type {2}",
                            GetDebugPrefix(), packet.Header.SeqNum, packet.Header.Type));
                    }
                }
                else
                {
                    OLog.LogError(GetDebugPrefix() + "Attempt to send a packet that is not type PROTOCOL over the control link.");
                }
            }
            else
            {
                OLog.LogError(GetDebugPrefix() + "Attempt to send a packet of type PROTOCOL before protocol is enabled.");
            }
        }

        //==================================================================================================
        private int GetNextTransmitSeqNum()
        {
            // Post-increment returns the current value, so numbering starts at 0 and rises by one
            // per sequenced packet or fragment.
            return m_transmitSeqNum++;
        }

        //==================================================================================================
        private int GetNextControlTransmitSeqNum()
        {
            return m_transmitControlSeqNum++;
        }

        //==================================================================================================
        private void Resend(int startSeqNum, int endSeqNum)
        {
            // With nothing stored, the request is logged as failed and otherwise ignored.
            if (m_transmitPacketStore.Count == 0)
            {
                OLog.LogError(GetDebugPrefix() + string.Format("Resend of seqence numbers {0} to {1} failed.  Transmit store is empty.",
                    startSeqNum, endSeqNum));

                return;
            }

            // The store is in ascending order, so its first entry is the oldest unacknowledged
            // packet; if that is past start + 1, the first wanted packet was already acknowledged
            // and deleted. A request for 4 to 7 against a store starting at 6 fails, since 5 is
            // gone.
            if (m_transmitPacketStore.Count > 0 &&
                m_transmitPacketStore[0].m_seqNum > (startSeqNum + 1))
            {
                OLog.LogError(GetDebugPrefix() + string.Format("Resend of seq numbers {0} to {1} failed.  Transmit store starting seq number is {2}.",
                    startSeqNum, endSeqNum, m_transmitPacketStore[0].m_seqNum));
                
                return;
            }

            if (Globals.LogPackets == true || Globals.LogErrors == true)
            {
                OLog.LogWarning(GetDebugPrefix() + "Network connection: Attempting resend of packets between " +
                    startSeqNum + " and " + endSeqNum);
            }

            bool resendFound = false;
            foreach (NetworkTransmitStoreEntry entry in m_transmitPacketStore)
            {
                // Exclusive bounds: for start 4 and end 7, entries 5 and 6 are resent; the loop
                // stops at the first entry numbered end or higher, since later ones cannot match.
                if (entry.m_seqNum > startSeqNum && entry.m_seqNum < endSeqNum)
                {
                    if (Globals.LogPackets == true || Globals.LogErrors == true)
                    {
                        OLog.LogWarning(GetDebugPrefix() + "Resending packet " + entry.m_seqNum +
                            " (type " + entry.m_packet.Header.Type.ToString() +
                            ") due to resend request from remote host");
                    }

                    // The header number is restored from the store entry and the packet
                    // re-serialized, so the resent bytes carry the original sequence number.
                    entry.m_packet.Header.SeqNum = entry.m_seqNum;
                    entry.m_packet.Serialize();

                    m_socket.SendPacket(entry.m_packet.GetBuffer().ToArray());

                    resendFound = true;
                }

                if (entry.m_seqNum >= endSeqNum)
                {
                    break;
                }
            }

            if (resendFound == false)
            {
                OLog.LogError(GetDebugPrefix() + "Transmit store entry not found.  Unable to resend packet.");
            }

            // Counts end - start - 1 packets as retransmitted, 2 for the 4 to 7 example, whether
            // or not that many entries were found.
            LogRetramsmit(startSeqNum, endSeqNum);
        }

        //==================================================================================================
        private void AddToTransmitStore(NetPacket packet)
        {
            // Entries are appended as numbers are assigned, which keeps the list ascending; Resend
            // and DeleteAckedPackets depend on that order.
            m_transmitPacketStore.Add(new NetworkTransmitStoreEntry(packet.Header.SeqNum, packet));
        }

        //==================================================================================================
        private void DeleteAckedPackets(int ackedSeqNum)
        {
            // index ends as the count of entries up to and including ackedSeqNum: a store of 3, 4,
            // 5, 6 with ack 4 gives index 2 and removes 3 and 4, while ack 10 runs off the end
            // with index 4 and empties the store; an empty store gives 0 and removes nothing.
            int index = 0;
            foreach (NetworkTransmitStoreEntry entry in m_transmitPacketStore)
            {
                index++;

                if (entry.m_seqNum == ackedSeqNum)
                {
                    // Remove all the elements in the transmit store with seq numbers
                    // less than and equal to ackSeqNum 
                    break;
                }
                else if (entry.m_seqNum > ackedSeqNum)
                {
                    // We've missed a packet delete so just abort.
                    // This should never happen.
                    OLog.LogError(GetDebugPrefix() + "acked packets missing from transmit store.");
                    // An entry past ackedSeqNum before any match means the ack is older than
                    // everything stored, as with ack 2 against a store starting at 3; nothing is
                    // removed.
                    return;
                }
            }

            // Erase from begin() to the index of the last acked packet
            // This should never happen but check for safety
            if (index <= m_transmitPacketStore.Count)
            {
                m_transmitPacketStore.RemoveRange(0, index);
            }
            else
            {
                OLog.LogError(GetDebugPrefix() + "attempt to remove " + index +
                    " elements from transmit queue when only " + m_transmitPacketStore.Count + " elements exist.");
            }
        }

        //==================================================================================================
        private void UpdateTransmitControlStore()
        {
            if (m_transmitControlStore.Count > 0)
            {
                m_controlPacketsToDelete.Clear();

                // Resend any expired packets
                foreach (NetPacket packet in m_transmitControlStore)
                {
                    if ((System.DateTime.UtcNow - packet.Timestamp).TotalMilliseconds > m_controlPacketTimeout)
                    {
                        OLog.Log(GetDebugPrefix() + "resending control packet of type " + packet.Header.Type +
                            " seq number " + packet.Header.SeqNum + " due to ack timeout.");

                        m_socket.SendPacket(packet.GetBuffer().ToArray());

                        packet.Timestamp = System.DateTime.UtcNow;
                        packet.ResendRequests++;
                    }

                    // If the packet has been resent too many times, mark it for deletion
                    if (packet.ResendRequests >= m_controlPacketResendCap)
                    {
                        m_controlPacketsToDelete.Add(packet);
                    }
                }
            }

            // Clean the control transmit store
            foreach (NetPacket packet in m_controlPacketsToDelete)
            {
                m_transmitControlStore.Remove(packet);
            }

            m_controlPacketsToDelete.Clear();
        }

        //==================================================================================================
        private void DeleteControlPacket(int seqNum)
        {
            for (int i = 0; i < m_transmitControlStore.Count; i++)
            {
                if(m_transmitControlStore[i].Header.SeqNum == seqNum)
                {
                    m_transmitControlStore.RemoveAt(i);
                    return;
                }
            }
        }

        //==================================================================================================
        private void InitializePing()
        {
            // Fills the history with UNINITIALIZED_PING, which has no initializer or constructor
            // assignment and so is 0; GetPing reports that 0 as a real reading until newer values
            // push it out.
            m_pingQueue.Clear();

            for (int i = 0; i < m_pingQueueDepth; i++)
            {
                AddPingValue(UNINITIALIZED_PING);
            }
        }

        //==================================================================================================
        private void AddPingValue(int ping)
        {
            // The trim runs after the enqueue and fires at Count >= depth, so the queue holds at
            // most m_pingQueueDepth - 1 values, five with a depth of 6, and drops the oldest
            // first.
            m_pingQueue.Enqueue(ping);

            // Keep the queue size limited to the ping queue depth
            if (m_pingQueue.Count >= m_pingQueueDepth)
            {
                m_pingQueue.Dequeue();
            }
        }

        //==================================================================================================
        public int GetPing()
        {
            // If we're debug flagged to disable ping, return 0
            if (Globals.DisablePing == true)
            {
                // Only the global flag is checked here; the per-connection DisablePing affects
                // only IsPingValid.
                return 0;
            }

            // Scans from the oldest entry and returns the first that is not INVALID_PING, so the
            // result is the oldest measurement still held; [-1, 35, -1, 40, -1] yields 35.
            foreach (int ping in m_pingQueue)
            {
                if (ping != INVALID_PING)
                {
                    return ping;
                }
            }

            // Reached only when every held entry is INVALID_PING.
            return INVALID_PING;
        }

        //==================================================================================================
        public bool IsPingValid()
        {
            // If ping is disabled, treat it as valid
            if (Globals.DisablePing == true || DisablePing == true)
            {
                // Either opt-out makes the ping count as valid, even when GetPing would still
                // return INVALID_PING because only the per-connection flag is set.
                return true;
            }

            if(GetPing() == INVALID_PING)
            {
                return false;
            }

            return true;
        }

        //==================================================================================================
        private void LogDroppedPacket(int startSeqNum, int endSeqNum)
        {
            if (Globals.EnableLinkStats == true)
            {
                // The bounds are exclusive, so start 4 and end 7 count 2 dropped packets; adjacent
                // bounds give 0 and nothing is logged.
                int numPackets = endSeqNum - startSeqNum - 1;

                if (numPackets > 0)
                {
                    m_socket.LinkStats.LogDroppedReceivePacket(numPackets);
                }
            }
        }

        //==================================================================================================
        private void LogOutOfOrderReceive()
        {
            if (Globals.EnableLinkStats == true)
            {
                m_socket.LinkStats.LogOutOfOrderReceivePackets(1);
            }
        }

        //==================================================================================================
        private void LogRetramsmit(int startSeqNum, int endSeqNum)
        {
            if (Globals.EnableLinkStats == true)
            {
                // Uses the same exclusive-bounds count as LogDroppedPacket.
                int numPackets = endSeqNum - startSeqNum - 1;

                if (numPackets > 0)
                {
                    m_socket.LinkStats.LogResentTransmitPackets(numPackets);
                }
            }
        }


        //==================================================================================================
        private string GetDebugPrefix()
        {
            // Uses the private instance counter instead of ConnectionId, so log lines can be told
            // apart even before an id is assigned.
            return "Network Connection (" + m_connectionId.ToString() + "): ";
        }

        //==================================================================================================
        // Private variables
        private bool m_active = true;

        private UdpSocket m_socket;

        /// <summary>
        /// True between a successful Initialize and Shutdown; Update, Connect and the address
        /// properties check it.
        /// </summary>
        private bool m_initialized;

        // Sequence numbers
        private int m_transmitSeqNum;
        /// <summary>
        /// Set only by the Enable methods and cleared by Initialize; Shutdown leaves them as they
        /// are.
        /// </summary>
        private bool m_receiveProtocolEnabled;
        private bool m_transmitProtocolEnabled;

        // Client sequence numbers
        private int m_transmitControlSeqNum;

        //==================================================================================================
        // Received Stuff

        // Server receive packet store
        private System.Collections.Generic.SortedDictionary<int, NetPacket> m_receivePacketStore =
            new System.Collections.Generic.SortedDictionary<int, NetPacket>();

        // Internal to the connection, this is the location that 
        // received packets are stored in after being processed by the protocol layer.
        private System.Collections.Generic.Queue<NetPacket> m_receivedPackets =
            new System.Collections.Generic.Queue<NetPacket>();

        //==================================================================================================
        // Transmit Stuff

        // Sent packets are stored so reliable resends can be performed
        private System.Collections.Generic.List<NetworkTransmitStoreEntry> m_transmitPacketStore =
            new System.Collections.Generic.List<NetworkTransmitStoreEntry>();

        // Handy to have a list of temporary packets that need to be deleted
        private System.Collections.Generic.List<int> m_packetsToDelete = new System.Collections.Generic.List<int>();

        // Receive timeout before a resend request is sent
        private int m_receiveSeqNum = -1;
        /// <summary>
        /// Both timeouts are in milliseconds and are compared with how long a store entry with a
        /// gap has waited.
        /// </summary>
        private int m_receiveInitialTimeout = 200;  // Initial timeout for the first resend request
        private int m_receiveTimeout = 1000;        // Standard timeout ms

        // Reference to the fragmentation container that takes care of reassembling fragments.
        private NetPacketFragContainer m_fragContainer = new NetPacketFragContainer();
    //==================================================================================================
    // Bandwidth control link - secondary channel that is used to send control packets
    // and reliably stores those packets

        // Transmit store
        private System.Collections.Generic.List<NetPacket> m_transmitControlStore =
            new System.Collections.Generic.List<NetPacket>();

        // Handy to have a list of temporary packets that need to be deleted
        private System.Collections.Generic.List<NetPacket> m_controlPacketsToDelete = new System.Collections.Generic.List<NetPacket>();
        private int m_controlPacketTimeout = 1000;

        // Resend control packets this many times in between re-evaluting current conditions
        private int m_controlPacketResendCap = 1;

    //==================================================================================================
    // Ping

        // Send ping packets based on this interval
        private int m_pingTime = 5000;

        // last time a ping was sent
        private System.DateTime m_lastPingSent = System.DateTime.MinValue;

        // queue of recent ping values
        System.Collections.Generic.Queue<int> m_pingQueue = new System.Collections.Generic.Queue<int>();

        // Number of ping values to keep track of
        private int m_pingQueueDepth = 6;

        // Initialize ping queue values to this
        private readonly int UNINITIALIZED_PING;

        // Misc
        private readonly int INVALID_PING = -1;

        /// <summary>
        /// Shared by all instances and incremented in the constructor; it numbers connections only
        /// for the log prefix.
        /// </summary>
        private static int m_instanceCount = 0;
        private int m_connectionId = 0;
    }
}
