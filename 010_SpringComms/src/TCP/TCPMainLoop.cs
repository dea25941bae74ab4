/*
 * Runs one client TCP connection. It connects, queues outgoing packets for a sending thread,
 * watches the link with a polling thread, and parses incoming bytes through chained asynchronous
 * receives. A frame is a length field, a packet ID field, an encrypted body and a terminator. The
 * parser moves through PacketBufferState and finds where the body ends by searching for the
 * terminator, not by counting the length. A finished body is decrypted. A body with ID -1 goes to
 * the push processor manager; any other body is stored in MsgReturned under its ID, where a
 * waiting TCPRequest collects it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Net.Sockets;

using Spring.Comms.Core.PushProcessors;
using Spring.Comms.Request;
using Spring.Comms.Errors;
using Spring.Comms.Utils;
using Spring.Comms.Interface;

using System.Security.Cryptography;
namespace Spring.Comms.TCP
{
    internal class TCPMainLoop
    {
        /// <summary>
        /// Outgoing messages in send order. Every access holds SendLock, and the sending thread
        /// drains the list from the front.
        /// </summary>
        private List<TCPMSG> MsgQueue = new List<TCPMSG> ();

        public List<int> MsgWaiting = new List<int>();  
        private volatile static string TCPHASHKEY = "TCP_HASH_KEY_PLACEHOLDER";

        /// <summary>
        /// Guards MsgQueue and the Connected check in Send. Disconnect takes the MsgReturned lock
        /// while it holds this one, so when both are needed, take SendLock first.
        /// </summary>
        private object SendLock = new object();
        /// <summary>
        /// Cipher used to decrypt every received body.
        /// </summary>
        private RijndaelManaged TCPRijn;
        private byte[] TCPRijnKey;
        private TcpClient tcpClient = new TcpClient ();
        /// <summary>
        /// Reply slots keyed by packet ID, shared with TCPRequest. All code here and in TCPRequest
        /// locks the dictionary itself before touching it.
        /// </summary>
        public volatile Dictionary<int, TCP_MSG> MsgReturned = new Dictionary<int,TCP_MSG> ();
        private string IPToUse = "";
        /// <summary>
        /// Set by a successful connect and cleared only in Disconnect. When it is false, Send
        /// refuses messages and the sending thread's loop ends.
        /// </summary>
        private bool Connected;

        int PortToUse;

        Thread RecieveThread;
        Thread SendingThread;
        Thread PollThread;
        /// <summary>
        /// Target of every BeginReceive. When a terminator byte has been held back, it sits at
        /// index 0 and new data lands after it.
        /// </summary>
        byte[] RecieveBuffer = new byte[1024];

        /// <summary>
        /// Size of the length field plus the packet ID field; a header is parsed only once this
        /// many bytes are gathered.
        /// </summary>
        int FULLHEADERSIZE = TCPHelper.MSGLENGTH + TCPHelper.PACKETIDLENGTH;
        /// <summary>
        /// Number of header bytes already in HeaderBuffer while a header is split across receives.
        /// </summary>
        int IndexBufferDataForHeader = 0;
        byte[] HeaderBuffer = new byte[TCPHelper.MSGLENGTH + TCPHelper.PACKETIDLENGTH];
        bool IsProcessingPacket = false;

        bool GotHeader = false;
        int PacketLength = 0;
        /// <summary>
        /// -2 while no header has been parsed. -1 marks a server push; any other value is a reply
        /// to the request with that ID.
        /// </summary>
        int PacketID = -2;
        /// <summary>
        /// Body bytes of the current packet, of which the first DataBufferIndex are used.
        /// AllocateDataBuffer sizes it and EnsureDataBufferCapacity grows it.
        /// </summary>
        byte[] DataBuffer;
        int DataBufferIndex = 0;
        /// <summary>
        /// Terminator bytes that ended the last chunk: they are put back at the start of
        /// RecieveBuffer and the next chunk is received after them.
        /// </summary>
        int TerminatorBytesHeld = 0;

        /// <summary>
        /// Parser state that HandleDataBuffer switches on; HandleNewData returns it to NO_HEADER
        /// after each packet.
        /// </summary>
        PacketBufferState CurrentPcktBState;

        /// <summary>
        /// True while a receive chain is running, so AltRecieve does not start a second one.
        /// </summary>
        bool RECIEVING = false;
        bool SentAlready = false;
        /// <summary>
        /// Tells the poll and sending threads to exit. It is volatile because a different thread
        /// sets it.
        /// </summary>
        volatile bool ENDIT = false;

        public TCPMainLoop()
        {
            // Builds the receive cipher from the static key string and passes TCPRijnKey to the
            // call by reference.
            TCPRijn = StringCipher.GetRijndaelManaged(TCPHASHKEY,ref TCPRijnKey); 
        }

        /// <summary>
        /// The receive chain and both threads start only after a successful connect; the return
        /// value is the connect result.
        /// </summary>
        public bool InitMainLoop(string inIP,int inPort)
        {
            var GotResponse = ConnectToServer(inIP,inPort);
            if (GotResponse)
            {
                InitRecieveAndSend();
                
            }
            return GotResponse;
        }

        /// <summary>
        /// Only queues the message; the sending thread writes it on its next 100 ms pass. Once
        /// disconnected, it returns false and queues nothing.
        /// </summary>
        public bool Send(byte[] buffer, int offset, int size, int timeout, int packetNumber)
        {

            lock (SendLock)
            {
                if (!Connected)
                    return false;
                MsgQueue.Add(new TCPMSG(buffer, offset, size, timeout, packetNumber));
            }

            return true;
        }

        void InitRecieveAndSend()
        {
            // Parser state is reset before the first receive so the first bytes are read as a
            // header. The threads start last.
            HandleNewData();
            AltRecieve(tcpClient);
            SendingDataLoop(tcpClient);
        }


        /// <summary>
        /// Connects synchronously, building a new TcpClient if Disconnect set the old one to null,
        /// then tells every registered socket listener. If a listener throws after the connect
        /// succeeds, Disconnect runs in full and the method returns false.
        /// </summary>
        bool ConnectToServer(string inIP, int inPort)
        {
            IPToUse = inIP;
            PortToUse = inPort;


            try
            {
                if (tcpClient == null)
                    tcpClient = new TcpClient();
                tcpClient.Connect(inIP, inPort);
                Connected = true;


                foreach (SpringTCPSocketInterface tcpSocket in TCPSocketInterfaceManager.Singleton.SocketLists)
                {
                    tcpSocket.Connected();
                }
            }
            catch (System.Exception e)
            {
                Disconnect ();
            }

            return Connected;
        }

        /// <summary>
        /// Does the teardown only on the first call made while Connected is true; later calls
        /// return early. inSocket defaults to the client's own socket, and with no client the call
        /// does nothing. Under SendLock it blanks reply data, drops queued messages, closes the
        /// socket, clears the push manager's key fields, flags waiting requests for removal and
        /// notifies listeners.
        /// </summary>
        internal void Disconnect(System.Net.Sockets.Socket inSocket = null)
        {
            
            // Cleared before any early return, so after a reconnect AltRecieve starts a new
            // receive chain.
            RECIEVING = false;
            lock (SendLock)
            {
                if (inSocket == null)
                {
                    if (tcpClient == null)
                        return;
                    inSocket = tcpClient.Client;
                }

                if (!Connected)
                    return;
                Connected = false;

                lock (MsgReturned)
                {
                    try
                    {
                        // Blanks the data of every stored reply, including replies already
                        // received but not yet collected.
                        foreach (var k in MsgReturned.Keys)
                            MsgReturned[k].Data = "";
                    }
                    catch { }

                    
                    try
                    {
                        // Slots for packets still queued are blanked as well; a queued packet
                        // without a slot throws, and the catch ends this loop at that point.
                        foreach (var k in MsgQueue)
                            MsgReturned[k.PacketNumber].Data = "";
                    }
                    catch { }


                }
                MsgQueue.Clear();

                try
                {
                    if (RecieveThread != null)
                    {
                        RecieveThread.Abort();
                        RecieveThread = null;
                    }
                }
                catch (Exception e) { }

                try
                {
                    if (inSocket != null)
                    {
                        // Shutdown, disconnect, dispose and close run in turn; any failure is
                        // logged and the teardown continues.
                        inSocket.Shutdown(SocketShutdown.Both);
                        inSocket.Disconnect(true);
                        inSocket.Dispose();
                        inSocket.Close();

                    }

                }
                catch (Exception e)
                {
                    Console.WriteLine("ERROR,FROM DISCONNECT");
                }
                inSocket = null;


                PushProcessorManager.Singleton.HashRignKey = null;
                PushProcessorManager.Singleton.HashRijn = null;


                lock (MsgReturned)
                {

                    // Flags each owning request, so its SendRequestSync loop stops on the next
                    // half-second tick and throws the timeout error.
                    foreach (TCP_MSG m in MsgReturned.Values)
                    {
                        if (m.OwnerTCPRequest != null)
                        {
                            m.OwnerTCPRequest.SetForRemoval();
                        }
                    }
                }

                // A later ConnectToServer sees null here and builds a fresh TcpClient.
                tcpClient = null;

                foreach (SpringTCPSocketInterface tcpSocket in TCPSocketInterfaceManager.Singleton.SocketLists)
                {
                    tcpSocket.Disconnected();
                }
            }
            
        }

        /// <summary>
        /// Completes a header split across receives; totalBytesIHaveForHeader is the count still
        /// missing. Example, if the header were 8 bytes with 3 held: 5 are needed. A 20-byte chunk
        /// gives 5 to the header and leaves 15 for the body; a 4-byte chunk is stored whole and 1
        /// byte is still missing.
        /// </summary>
        public void ProcessPendingPacketHeader(ref int bytesToRead, ref int startReadingIndex)
        {
            int totalBytesIHaveForHeader = FULLHEADERSIZE - IndexBufferDataForHeader;
            if (bytesToRead >= totalBytesIHaveForHeader)
            {
                Array.Copy(RecieveBuffer, startReadingIndex, HeaderBuffer, IndexBufferDataForHeader, totalBytesIHaveForHeader); //copy min of bytes to read or bytes i need for full header
                // Both fields are read in the machine's byte order, the same BitConverter order
                // TCPSendHandler uses to write them.
                PacketLength = BitConverter.ToInt32(HeaderBuffer, 0);
                PacketID = BitConverter.ToInt32(HeaderBuffer, TCPHelper.MSGLENGTH);

                AllocateDataBuffer();

                startReadingIndex += totalBytesIHaveForHeader;
                bytesToRead -= totalBytesIHaveForHeader;

                CurrentPcktBState = PacketBufferState.BODY;
                return;

            }
            Array.Copy(RecieveBuffer, startReadingIndex, HeaderBuffer, IndexBufferDataForHeader, bytesToRead); //copy min of bytes to read or bytes i need for full header

            //we didn't send enough
            startReadingIndex += bytesToRead;

            // Records how many header bytes are gathered, so the next chunk is copied in after
            // them; this chunk is now fully consumed.
            IndexBufferDataForHeader += bytesToRead;
            bytesToRead -= bytesToRead;
            return;

        }

        //return true if node annother call to process header is possible. IElse, we need to wait for more data to arive 
        public bool ProcessPacketHeader(ref int bytesToRead, ref int startReadingIndex)
        {
            // Reads a header starting at startReadingIndex. If there are fewer bytes than a full
            // header, nothing is consumed: the state becomes WAITING_HEADER, and the next step in
            // HandleDataBuffer copies those bytes into HeaderBuffer from index 0.
            IndexBufferDataForHeader = 0;
            if (bytesToRead < FULLHEADERSIZE)
            {
                IndexBufferDataForHeader = 0;
                CurrentPcktBState = PacketBufferState.WAITING_HEADER;
                return false;
            }
            Array.Copy(RecieveBuffer, startReadingIndex, HeaderBuffer, 0, FULLHEADERSIZE);
            PacketLength = BitConverter.ToInt32(HeaderBuffer, 0);
            PacketID = BitConverter.ToInt32(HeaderBuffer, TCPHelper.MSGLENGTH);

            // A negative length throws here; the receive callback catches the exception, resets
            // the parser and starts a fresh receive.
            AllocateDataBuffer();

            startReadingIndex += FULLHEADERSIZE;
            bytesToRead -= FULLHEADERSIZE;

            CurrentPcktBState = PacketBufferState.BODY;

            return true;
        }

        // Handle TCP receive event (when a buffer is received)
        void AltRecieve(TcpClient client)
        {
            // Starts the receive chain only once; HandleTCPDataRecieved keeps it going by calling
            // BeginReceive again after each chunk.
            if (RECIEVING)
                return;
            RECIEVING = true;

            Socket socket;
            try
            {
                socket = client.Client;
                socket.BeginReceive(RecieveBuffer, 0, 1024, SocketFlags.None, HandleTCPDataRecieved, socket);
            }
            catch (Exception e)
            {
                socket = client.Client;
                socket.BeginReceive(RecieveBuffer, 0, 1024, SocketFlags.None, HandleTCPDataRecieved, socket);
            }
        }
        /// <summary>
        /// The buffer starts at the declared length capped at the 1024-byte receive size, so a
        /// large declared length is not allocated up front. For example, 3000 gives 1024 bytes and
        /// 200 gives 200.
        /// </summary>
        private void AllocateDataBuffer()
        {
            if (PacketLength < 0)
                throw new FormatException("Invalid packet length: " + PacketLength);
            DataBuffer = new byte[Math.Min(PacketLength, RecieveBuffer.Length)];
        }

        /// <summary>
        /// Grows DataBuffer so it can hold the required bytes, doubling it but never past
        /// PacketLength. With PacketLength 3000 and a 1024-byte buffer, asking for 1500 grows it to
        /// max(1500, min(3000, 2048)) = 2048. Asking for 3001 throws, so a body cannot run past its
        /// declared length.
        /// </summary>
        private void EnsureDataBufferCapacity(int required)
        {
            if (required < 0 || required > PacketLength)
                throw new FormatException("Packet body exceeds declared length");
            if (required <= DataBuffer.Length)
                return;
            // The long cast stops the doubling from overflowing int.
            int newSize = Math.Max(required, (int)Math.Min(PacketLength, (long)DataBuffer.Length * 2));
            Array.Resize(ref DataBuffer, newSize);
        }

        /// <summary>
        /// Resets the parser for the next header. It is called after each finished packet, before
        /// the first receive, and after a parse error.
        /// </summary>
        public void HandleNewData()
        {
            IsProcessingPacket = false;
            GotHeader = false;
            PacketID = -2;
            PacketLength = 0;
            DataBufferIndex = 0;
            TerminatorBytesHeld = 0;
            CurrentPcktBState = PacketBufferState.NO_HEADER;
        }
        /// <summary>
        /// Copies body bytes up to the terminator. The chunk is read as ASCII, one character per
        /// byte, so a match at character i starts at byte startReadingIndex + i. With no
        /// terminator, every byte is stored and the state stays BODY; with one, the body is
        /// finished, decrypted and routed.
        /// </summary>
        public void ProcessTCPPacketBody(ref int bytesToRead, ref int startReadingIndex)
        {
            //check if the rest of packet exists

            string checkTerminate = Encoding.ASCII.GetString(RecieveBuffer, startReadingIndex, bytesToRead);

            int pakSearchLocation = checkTerminate.IndexOf(TCPHelper.CharacterTerminateString);

            bool foundTerminator = false;
            bool isMoreData = false;

            // A match at index 0 means the chunk begins with the terminator, so the body ends
            // there.
            if (pakSearchLocation >= 0)
            {
                foundTerminator = true;
                // Trace, if the terminator were 2 bytes: in a 20-byte chunk with the terminator at
                // index 12, bytesToRead drops to 18, which is more than 12. So 12 bytes are
                // copied, the index skips 12 + 2, and 6 bytes are left for the next header. With
                // the terminator at index 18, 18 is not more than 18, so all 18 bytes are copied.
                bytesToRead -= TCPHelper.TERMINATELENGTH; // if we didnt copy the terminator in array, remove it from copie size
                //check if what to be copied goes beyond terminator
                if (bytesToRead > pakSearchLocation)
                {
                    isMoreData = true;
                }
            }


            // A chunk that ends with the terminator's first byte holds it back, so that the next
            // chunk finds the terminator whole.
            if (!foundTerminator && checkTerminate.EndsWith(TCPHelper.CharacterTerminateString[0]))
            {
                // The held byte is left out of this copy. HandleTCPDataRecieved writes the
                // terminator's first byte back at RecieveBuffer[0] and adds it to the next count,
                // so it is either matched as part of the terminator or copied as body.
                TerminatorBytesHeld = 1;
                bytesToRead -= TerminatorBytesHeld;
            }

            int bytesInPack = bytesToRead;
            if (isMoreData)
            {
                bytesInPack = pakSearchLocation;
            }

            EnsureDataBufferCapacity(DataBufferIndex + bytesInPack);
            Array.Copy(RecieveBuffer, startReadingIndex, DataBuffer, DataBufferIndex, bytesInPack);
            DataBufferIndex += bytesInPack;
            startReadingIndex += bytesInPack;
            bytesToRead -= bytesInPack;



            //not found terminator without data
            if (!foundTerminator)
            {
                CurrentPcktBState = PacketBufferState.BODY;
                return;
            }

            // Steps over the terminator so the next header is read right after it.
            startReadingIndex += TCPHelper.TERMINATELENGTH; // contains termniator characters

            // The gathered body bytes are read as ASCII text and decrypted with this loop's
            // cipher.
            string translatedString = Encoding.ASCII.GetString(DataBuffer, 0, DataBufferIndex);

            string decryptedStr = StringCipher.Decrypt(translatedString, TCPRijn, ref TCPRijnKey);

            if (PacketID == -1)
            {
                //push processor
                PushProcessorManager.Singleton.PushRequestString(decryptedStr);
            }
            else
            {
                // Get request and process it
                // return it
                lock (MsgReturned)
                {

                    // A reply may arrive before its request has registered a slot, so the slot is
                    // created here and the request then finds it filled.
                    if (!MsgReturned.ContainsKey(PacketID))
                        MsgReturned.Add(PacketID, new TCP_MSG());

                    MsgReturned[PacketID].RecievedData = true;
                    MsgReturned[PacketID].Data = decryptedStr;
                }
            }

            // Resets the parser; HandleDataBuffer's loop then reads any remaining bytes as the
            // next header.
            HandleNewData();
            return;


        }
        /// <summary>
        /// Runs the state steps in order within each pass, so a single pass can finish a header and
        /// start its body. Every step consumes bytes, and a short header moves to WAITING_HEADER,
        /// which then consumes them, so the loop ends when the chunk is used up. Always returns
        /// true.
        /// </summary>
        public bool HandleDataBuffer(ref int bytesToRead, ref int startReadingIndex)
        {

            while (bytesToRead > 0)
            {
                if (CurrentPcktBState == PacketBufferState.NO_HEADER)
                    ProcessPacketHeader(ref bytesToRead, ref startReadingIndex);
                if (CurrentPcktBState == PacketBufferState.WAITING_HEADER)
                    ProcessPendingPacketHeader(ref bytesToRead, ref startReadingIndex);
                if (CurrentPcktBState == PacketBufferState.BODY)
                    ProcessTCPPacketBody(ref bytesToRead, ref startReadingIndex);
            }

            return true;

        }
        /// <summary>
        /// Receive callback: it counts any held terminator byte, parses the chunk, then starts the
        /// next receive just after the held byte.
        /// </summary>
        public void HandleTCPDataRecieved(IAsyncResult ar)
        {
            Socket socket = (Socket)ar.AsyncState;

            try
            {
                int bytesToRead = 0;

                int startReadingIndex = 0;

                bytesToRead = socket.EndReceive(ar);

                // A receive of 0 bytes means the server closed the link: .NET keeps Connected true
                // then, so receiving again would only recurse on the closed socket.
                bool serverClosed = bytesToRead == 0;
                // The held byte already sits at RecieveBuffer[0], so it is counted with the new
                // bytes and parsing starts at 0.
                bytesToRead += TerminatorBytesHeld;
                TerminatorBytesHeld = 0;

                HandleDataBuffer(ref bytesToRead, ref startReadingIndex);


                // A server close or a dropped socket ends the receive chain here; the poll thread
                // then detects the closed link and disconnects.
                if (socket.Connected && !serverClosed)
                {//recieve
                    Array.Copy(TCPHelper.CharacterTerminate, RecieveBuffer, TerminatorBytesHeld);
                    socket.BeginReceive(RecieveBuffer, TerminatorBytesHeld, 1024 - TerminatorBytesHeld, SocketFlags.None, HandleTCPDataRecieved, socket);
                }
            }
            catch (System.Net.Sockets.SocketException e)
            {
                Console.WriteLine(e.ErrorCode);

                // The Winsock errors would-block (10035), timed out (10060) and host down (10064)
                // lead to a disconnect. Other socket errors are only logged, and no new receive is
                // started.
                if (e.ErrorCode == 10035 || e.ErrorCode == 10060 || e.ErrorCode == 10064)
                {
                    Disconnect(socket);
                }
            }
            catch (Exception e0)
            {
                try
                {
                    //on finding error. fixing packet header problem
                    Console.WriteLine("TCPMAIN LOOP DATA RECIEVED FAILED::" + e0.ToString());
                    Console.WriteLine(e0.StackTrace);
                    
                    if (socket.Connected)
                    {
                        
                        // Drops the partial packet and restarts receiving at offset 0; whatever
                        // remained of the failed chunk is discarded.
                        HandleNewData();

                        socket.BeginReceive(RecieveBuffer, 0, 1024, SocketFlags.None, HandleTCPDataRecieved, socket);
                        
                    }
                    else
                    {
                        Disconnect(socket);
                    }
                }
                catch (System.Exception e1)
                {
                    Disconnect(socket);
                }

                


            }

            return;
        }
        /// <summary>
        /// Starts a poll thread and a sending thread for this client, first waiting for any
        /// previous pair to end. Both are background threads, so they do not keep the process
        /// alive.
        /// </summary>
        void SendingDataLoop(TcpClient client)
        {


            try
            {
                var sock = client.Client;
                sock.ReceiveTimeout = 5000;
                sock.Blocking = true;
                var d = client.GetStream();

                // Set while the old threads end (.NET has no Thread.Abort), so any that are still
                // running exit through their ENDIT check.
                ENDIT = true;

                if (SendingThread != null)
                {
                    // Busy-waits until the old thread has ended, so the old and new threads
                    // never run together.
                    while (SendingThread.IsAlive)
                    {
                        //idle
                    }
                }

                if (PollThread != null)
                {
                    while (PollThread.IsAlive)
                    {
                        //idle
                    }
                }

                ENDIT = false;

                // Every 2 s it checks the link. Poll with SelectRead returns true with nothing
                // available when the peer has closed; that result, or a false Connected, ends the
                // thread through Disconnect.
                PollThread = new Thread(() =>
                {

                    while (true)
                    {
                        bool endit = ENDIT;
                        if (endit)
                        {
                            Logger.Log("TCPCALL", "SENDING THREAD NOT EXISTS");
                            Disconnect(sock);
                            return;
                        }
                        Thread.Sleep(2000);
                        try
                        {
                            if ((sock.Poll(1000, SelectMode.SelectRead) && sock.Available == 0) || !sock.Connected)
                            {
                                Logger.Log("TCPCALL", "POLLeNDDISCONNECTED");
                                Disconnect(sock);
                                break;
                            }
                        }
                        catch (Exception e)
                        {
                            Logger.Log("TCPCALL", "POLLERRORENDDISCONNECTED");
                            Disconnect(sock);
                            break;
                        }
                    }
                    return;
                });

                PollThread.IsBackground = true;
                PollThread.Start();


                // Every 100 ms it sends all queued messages in FIFO order while holding SendLock,
                // so Send calls wait until the batch is handed to BeginSend; each message gets its
                // own TCPSendHandler. When Connected turns false the loop ends and calls
                // Disconnect.
                SendingThread = new Thread(() =>
                {
                    while (Connected)
                    {
                        bool endit = ENDIT;
                        if (endit)
                        {
                            Logger.Log("TCPCALL", "SENDING THREAD NOT EXISTS");
                            Disconnect(sock);
                            return;
                        }

                        TCPMSG SendMsg;


                        Thread.Sleep(100);

                        lock (SendLock)
                        {
                            while (MsgQueue.Count != 0)
                            {
                                SentAlready = false;
                                SendMsg = MsgQueue[0];
                                MsgQueue.RemoveAt(0);

                                var sendHandle = new TCPSendHandler();
                                sendHandle.DoSend(client.Client, SendMsg.Buffer, SendMsg.Offset, SendMsg.Size, SendMsg.TimeOut, SendMsg.PacketNumber);

                            }
                        }


                    }

                    try
                    {
                        Logger.Log("TCPCALL", "SENDINGEND");
                        Disconnect(sock);
                    }
                    catch { };
                    return;
                });

                SendingThread.IsBackground = true;
                SendingThread.Start();
            }
            catch (System.Exception e)
            {
                // Any failure while setting up the socket or the threads disconnects at once.
                Console.WriteLine(e.Message);
                Logger.Log("TCPCALL", "SENDINGENDDISCONNECTED");
                Disconnect(client.Client);
            }
        }
    }
}
