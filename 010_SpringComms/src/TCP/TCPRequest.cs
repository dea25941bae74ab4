/*
 * Sends one request over the shared TCPMainLoop and blocks the calling thread until the reply with
 * its packet index arrives. The request is wrapped in a small JSON object, encrypted and queued
 * through Send, and its reply slot in MsgReturned is polled every 500 ms. Disconnect can end the
 * wait early through SetForRemoval. The manager's running-request count goes up on entry and down
 * on each way out.
 */
using System;
using System.Security.Cryptography;

using System.Collections.Generic;

using System.Threading;


using Spring.Comms.Request;
using Spring.Comms.Errors;
using Spring.Comms.Utils;


namespace Spring.Comms.TCP
{
    internal class TCPRequest
    {
        TCPMainLoop mTCPLoop;
        int mPacketIndex;


        public RijndaelManaged TCPRijn;
        public byte[] TCPRijnKey;

        public static string RequestType = "game";
        public static string Version = "v1";
        
        public int CurrentWaitTimeAmount;

        public bool RemoveFromRequest;

        /// <summary>
        /// Number of 500 ms ticks to wait; the check fails on tick 41, about 20.5 s after sending.
        /// </summary>
        public int MAXWaitTimeAmount = 40;
        public TCPRequest(TCPMainLoop inTCPLoop, int inPacketID)
        {
            mTCPLoop = inTCPLoop;
            mPacketIndex = inPacketID;
            RemoveFromRequest = false;
        }


        /// <summary>
        /// Disconnect calls this on each owning request; the wait loop sees the flag within 500 ms
        /// and throws the timeout error.
        /// </summary>
        public void SetForRemoval()
        {
            RemoveFromRequest = true;
        }
        


        /// <summary>
        /// Returns the decrypted reply with NUL characters removed, or an empty string if the loop
        /// was disconnected before queuing. It throws ErrorDataPacketException on timeout, on
        /// removal, or when the connection is gone.
        /// </summary>
        public string SendRequestSync(string inVersion,
                                     string inRequestHeader,
                                     string inRequestString,
                                     string inUserCommunicationKey)
        {
            SpringCommManager.Singleton.mNumberOfRunningRequest++;
            string retObj = "";
            string encryptedString;

            // V is the static Version, PK the user key, EReq the header and EData the request
            // text; the values are inserted exactly as given.
            string finalString = "{\"V\":\"" + Version + "\",\"PK\":\"" + inUserCommunicationKey + "\",\"EReq\":\"" + inRequestHeader + "\",\"EData\":\"" + inRequestString + "\"}";
            encryptedString = StringCipher.Encrypt(finalString, TCPRijn, ref TCPRijnKey);
            // The Base64 text from Encrypt is turned into raw bytes, so the frame body carries
            // binary cipher text.
            byte[] dataToSend = Convert.FromBase64String(encryptedString);

            // send data
            bool success = mTCPLoop.Send(dataToSend, 0, dataToSend.Length, 10000, mPacketIndex);

            if (!success)
            {
                lock (mTCPLoop.MsgReturned)
                {
                    if (!mTCPLoop.MsgReturned.ContainsKey(mPacketIndex))
                        mTCPLoop.MsgReturned.Remove(mPacketIndex);
                }
                SpringCommManager.Singleton.mNumberOfRunningRequest--;
                return "";
            }
            //GET THE SOCK TO WORK ON THIS PACKET
            lock (mTCPLoop.MsgReturned)
            {

                if (!mTCPLoop.MsgReturned.ContainsKey(mPacketIndex))
                    mTCPLoop.MsgReturned.Add(mPacketIndex, new TCP_MSG());

                // Marking this request as the slot's owner is how Disconnect finds it to flag for
                // removal.
                mTCPLoop.MsgReturned[mPacketIndex].OwnerTCPRequest = this;
            }

            // after a packet is recieved send, need to make sure that this keeps on checking if data is returned or error occured
            //WAIT FOR DATA TO BE RETURNED
            bool waitForResponseFromServer = true;
            while (waitForResponseFromServer)
            {
                // The first check comes half a second after sending.
                Thread.Sleep(500);
                CurrentWaitTimeAmount++;
                // Both a timeout and removal by Disconnect end up here, and both are reported with
                // the TIMEOUT code.
                if (CurrentWaitTimeAmount > MAXWaitTimeAmount || RemoveFromRequest)
                {
                    lock (mTCPLoop.MsgReturned)
                    {
                        mTCPLoop.MsgReturned.Remove(mPacketIndex);
                    }
                    waitForResponseFromServer = false;
                    //remote from requests running total
                    SpringCommManager.Singleton.mNumberOfRunningRequest--;
                    CurrentWaitTimeAmount = 0;

                    ErrorDataPacket errorPacket = new ErrorDataPacket();

                    errorPacket.MsgHeadStacks.Add(CommsError.TIMEOUT);
                    errorPacket.MsgBodyStacks.Add("Request Timed out");
                    errorPacket.ErrorPayload = 10;

                    ErrorDataPacketException e = new ErrorDataPacketException();
                    e.EDP = errorPacket;
                    throw e;
                }

                lock (mTCPLoop.MsgReturned)
                {
                    // While the slot exists but holds no data, the loop keeps waiting; the
                    // connection check runs only once the slot is gone.
                    if (mTCPLoop.MsgReturned.ContainsKey(mPacketIndex))
                    {
                        if (mTCPLoop.MsgReturned[mPacketIndex].RecievedData)
                        {
                            //remote from requests running total
                            SpringCommManager.Singleton.mNumberOfRunningRequest--;

                            retObj = mTCPLoop.MsgReturned[mPacketIndex].Data;
                            mTCPLoop.MsgReturned.Remove(mPacketIndex);
                            waitForResponseFromServer = false;
							
							retObj = retObj.Replace("\0", "");

                            return retObj;
                        }
                    }
                    else if (SpringCommManager.Singleton.mConnected == false)
                    {
                        //remove requests

                        mTCPLoop.MsgReturned.Remove(mPacketIndex);
                        waitForResponseFromServer = false;

                        //remote from requests running total
                        SpringCommManager.Singleton.mNumberOfRunningRequest--;

                        ErrorDataPacket errorPacket = new ErrorDataPacket();

                        // A missing slot while the manager reports no connection gives the
                        // NO_CONNECTION code.
                        errorPacket.MsgHeadStacks.Add(CommsError.NO_CONNECTION);
                        errorPacket.MsgBodyStacks.Add("Request Timed out");
                        errorPacket.ErrorPayload = 10;

                        ErrorDataPacketException e = new ErrorDataPacketException();
                        e.EDP = errorPacket;
                        throw e;

                    }
                }
            }

            return retObj;
        }
    }
}
