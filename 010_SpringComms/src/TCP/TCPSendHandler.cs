/*
 * Writes one framed message to a socket with an asynchronous send. The frame is the body length
 * and packet ID as BitConverter bytes, then the body, then the terminator, which is the layout
 * TCPMainLoop's parser reads. A send that cannot start because the socket buffer is full is
 * retried every 30 ms.
 */
using System;
using System.Net.Sockets;
using System.Collections.Generic;

using System.Threading;




namespace Spring.Comms.TCP
{
    internal class TCPSendHandler
    {
        private bool isSendingMSG;

        public TCPSendHandler()
        {
            isSendingMSG = false;
        }
        private void SendCallback(IAsyncResult ar)
        {
            try
            {
                Socket handler = (Socket)ar.AsyncState;

                // Completion callback: it logs the byte count, or the exception if the send
                // failed.
                int bytesSent = handler.EndSend(ar);
                Console.WriteLine("Sent {0} bytes to server.", bytesSent);
            }
            catch (Exception e)
            {

                Console.WriteLine(e.ToString());

            }
            isSendingMSG = false;
        }

        /// <summary>
        /// Returns false only when BeginSend fails with some other socket error; true means the
        /// send was started, and SendCallback reports its completion. The length field holds the
        /// body size alone, without the header or terminator.
        /// </summary>
        public bool DoSend(Socket socket, byte[] buffer, int offset, int size, int timeout, int packID)
        {
            isSendingMSG = true;
            List<Byte> packetList = new List<byte>();

            byte[] lengthOfMSG = BitConverter.GetBytes(size);
            byte[] packetIDofMSG = BitConverter.GetBytes(packID);


            packetList.AddRange(lengthOfMSG);
            packetList.AddRange(packetIDofMSG);
            for (int i = offset; i < offset + size; i++)
            {
                packetList.Add(buffer[i]);
            }
            packetList.AddRange(TCPHelper.CharacterTerminate);

            //alter size
            size += TCPHelper.MSGLENGTH;
            size += TCPHelper.PACKETIDLENGTH;
            size += TCPHelper.TERMINATELENGTH;

            byte[] sendBuffer = packetList.ToArray();
            bool sendStarted = false;
            while (!sendStarted)
            {
            try
            {
                // Size now covers the whole frame and matches sendBuffer.
                socket.BeginSend(sendBuffer, 0, size, SocketFlags.None, SendCallback, socket);
                sendStarted = true;
            }
            catch (SocketException e)
            {
                // On a full buffer the code sleeps and then retries the send.
                if (e.SocketErrorCode == SocketError.WouldBlock || e.SocketErrorCode == SocketError.IOPending || e.SocketErrorCode == SocketError.NoBufferSpaceAvailable)
                {
                    // socket buffer is probably full, wait and try again
                    Thread.Sleep(30);
                }
                else
                {
                    return false;
                }
            }
            }


            return true;
        }
    }
}
