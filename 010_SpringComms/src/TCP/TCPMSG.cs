/*
 * A queued outgoing message. It holds the byte range Offset to Offset+Size of Buffer, a timeout
 * value handed on to the send, and the packet number that goes into the frame header.
 */
using System;
namespace Spring.Comms.TCP
{
    public struct TCPMSG
    {
        public byte[] Buffer;
        public int Size;
        public int Offset;
        public int TimeOut;
        public int PacketNumber;

        public TCPMSG(byte[] buffer, int offset, int size, int timeout, int packetNumber)
        {
            this.Buffer = buffer;
            this.Size = size;
            this.Offset = offset;
            this.TimeOut = timeout;
            this.PacketNumber = packetNumber;

        }
    }
}
