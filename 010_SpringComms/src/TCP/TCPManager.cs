/*
 * Owns one TCPMainLoop and a cipher built from its own key string. It hands out TCPRequest objects
 * that share both, each with its own packet index.
 */
using System.Security.Cryptography;
using Spring.Comms.Utils;

using System.Net.Sockets;


namespace Spring.Comms.TCP
{
    // holds references to the TCP Main Loop
    // holds reference to the encryption and decrytion handles
    internal class TCPManager
    {
        private TCPMainLoop mMainLoop;
        
        private volatile static string TCPHASHKEY = "TCP_HASH_KEY_PLACEHOLDER";
        public TCPManager()
        {
            TCPRijn = StringCipher.GetRijndaelManaged(TCPHASHKEY, ref TCPRijnKey);
			
			mMainLoop = new TCPMainLoop();
        }
		
        //connect to the server
        public bool StartConnection(string inIP,int inPort)
        {
			return mMainLoop.InitMainLoop(inIP,inPort);

        }
        public void ForceDisconnect()
        {
            mMainLoop.Disconnect();
        }
		
		int CurrentIndex = 0;
		/// <summary>
		/// Returns 0, 1, 2 and so on in call order, so each request made here waits on its own
		/// reply slot in MsgReturned.
		/// </summary>
		public int GetPacketIndex()
		{
			return CurrentIndex++;
		}
		
		public TCPRequest GetRequest()
		{
			return new TCPRequest (mMainLoop, GetPacketIndex()) {TCPRijn = TCPRijn, TCPRijnKey = TCPRijnKey};
		}


        RijndaelManaged TCPRijn;
        byte[] TCPRijnKey;

 

    }   
}
