/*
 * Keeps the client connected and logged in through the SpringCommManager singleton, choosing the
 * host from FlagSettings.server and using port 11000. The constructor registers this object for
 * socket, session and login callbacks, copies the player's IDs and access token, and starts
 * TryConnect. The callbacks form a chain: Connected starts a session, SessionConnected starts
 * TryVikingLogin, and Disconnected or FailedConnection start another connect loop. Both loops run
 * on background tasks, so the fields they touch are shared with whatever thread raises the
 * callbacks.
 */
using System.Threading.Tasks;
using SEngine;
using Spring.Comms;
using Spring.Comms.Errors;
using Spring.Comms.Interface;
using Spring.Comms.Request;

namespace FendeMex.Network
{
    class LogInManager : SpringTCPSocketInterface, SpringSessionInteface, SpringLoginInteface
    {
        private const string LIVE_SERVER_IP = "live.sample.example";
        private const string TEST_SERVER_IP = "test.sample.example"; 
		private const string LOCAL_SERVER_IP = "127.0.0.1";

        private string ServerIP;
        private int ServerPort;
        private bool Connecting = false;
        private readonly object ConnectLock = new object();

        private string LastVikingUserID;
        private string FacebookID;
        public string SelvanexID = "";
        public string AccessToken = "";
        public bool HasAccessToken = false;

        private Player Player = null;


        public LogInManager(Player player)
        {
            this.Player = player;
            switch (FlagSettings.server)
            {
                case Servers.LIVE:
                    ServerIP = LIVE_SERVER_IP;
                    break;
                case Servers.TEST:
                    ServerIP = TEST_SERVER_IP;
                    break;
				case Servers.LOCAL:
					ServerIP = LOCAL_SERVER_IP;
					break;
            }

            ServerPort = 11000;

            // Registration comes before TryConnect so the first Connected or FailedConnection
            // callback reaches this object.
            SpringCommManager.Singleton.AddClientSpringComTCPSocketInterface(this);
            SpringCommManager.Singleton.AddClientSpringComSessionInterface(this);
            SpringCommManager.Singleton.AddClientSpringComLoginInterface(this);

            bool DoNotUseThis;

            this.LastVikingUserID = player.socialData.GetThisUID(SocialType.VIKING_ACCOUNT, out DoNotUseThis);
            this.FacebookID = player.socialData.GetThisUID(SocialType.FACEBOOK, out DoNotUseThis);
            this.SelvanexID = player.socialData.GetThisUID(SocialType.SELVANEX_ID, out DoNotUseThis);
            this.AccessToken = player.socialData.AccessToken;
            TryConnect();
        }

        public void Response (Player player, string SelvanexID)
        {
            player.socialData.NeedsToRegisterWithServer = true;
            player.SaveThisPlayer();
        }

        void TryConnect()
        {
            // Connecting stops a second connect loop from starting. It is cleared only once the
            // loop has connected, so a callback arriving meanwhile cannot start another loop.
            lock (ConnectLock)
            {
                if (Connecting)
                    return;

                Connecting = true;
            }

            // Initializes the comms manager and waits two seconds, then calls StartConnection once
            // a second, with no limit, until it reports success.
            Task task = new Task(() =>
            {
                SpringCommManager.Singleton.Initialize();
                System.Threading.Thread.Sleep(2000);
                while (true)
                {
                    System.Threading.Thread.Sleep(1000);
                    bool connected = SpringCommManager.Singleton.StartConnection(ServerIP, ServerPort);
                    if (connected)
                        break;
                }
                lock (ConnectLock)
                    Connecting = false;
            });
            task.Start();
        }

        void TryVikingLogin()
        {
            // Polls once a second until the session is up, then sends a single login. The token
            // and VIKING_ACCOUNT UID are read at that moment, so values changed since construction
            // are used.
            Task task = new Task(() =>
            {
                while (true)
                {
                    System.Threading.Thread.Sleep(1000);
                    if (SpringCommManager.Singleton.IsSessionConnected)
                    {

                        this.AccessToken=Player.socialData.AccessToken;

                        string ATOK = this.AccessToken;
                        bool DoNotUseThis;

                        this.LastVikingUserID = this.Player.socialData.GetThisUID(SocialType.VIKING_ACCOUNT, out DoNotUseThis);

                       // The UID is sent with the social-type prefix from
                       // SocialTypes.PrependReturn rather than raw.
                       string stringt = SocialTypes.PrependReturn(SocialType.VIKING_ACCOUNT, this.LastVikingUserID);

                        SpringCommManager.Singleton.LoginWithGameAccount(ATOK, stringt , SocialType.VIKING_ACCOUNT);
                        break;
                    }
                }
            });
            task.Start();
        }

        void SpringTCPSocketInterface.Disconnected()
        {
            Logger.Log("ROBIN::", "DISCONNECTED");
            TryConnect();
            
        }

        void SpringTCPSocketInterface.Connected()
        {
            Logger.Log("ROBIN::", "CONNECTED");
            // A session starts only after the socket connects; its success comes back through
            // SessionConnected.
            SpringCommManager.Singleton.StartSession("");
        }

        void SpringTCPSocketInterface.FailedConnection()
        {
            Logger.Log("ROBIN::", "CONNECT FAILED");
            TryConnect();
        }

        void SpringSessionInteface.SessionConnected()
        {
			Logger.Log("ROBIN::", "SESSIONCONNECTED");
			TryVikingLogin ();
        }

        void SpringSessionInteface.SessionDisconnected()
        {
            // Only logs; it starts neither a new session nor a login.
            Logger.Log("ROBIN::", "SESSIONDISCONNECTED");
            
        }

        void SpringLoginInteface.LoginSucceded(LoginResponse inResponse)
        {
            Logger.Log("ROBIN::", "LOGINCONNECTED");


             // A token counts as missing when it is null, empty or the text null in either case.
             // Only then is the server's ATOK adopted and HasAccessToken set, so an existing token
             // is kept.
             if(AccessToken == "" || AccessToken == "null" || AccessToken == "NULL" || AccessToken == null)
            {
                AccessToken = inResponse.ATOK;
                
                HasAccessToken = true;
				
            }
        }

        void SpringLoginInteface.LoginFailed(ErrorDataPacket inEDP)
        {
            // Only the first entry of MsgHeadStacks is checked. Lost connection, timeout and
            // FACEBOOK_NO_SUB_ACCOUNT start another login loop; any other error is only logged.
            if (inEDP.MsgHeadStacks[0] == CommsError.NO_CONNECTION || inEDP.MsgHeadStacks[0] == CommsError.TIMEOUT)
            {
                Logger.Log("ROBIN::", "RE_LOGIN FROM FAIL");
				TryVikingLogin ();
            }
			else if (inEDP.MsgHeadStacks[0] == LoginError.FACEBOOK_NO_SUB_ACCOUNT)
			{
				TryVikingLogin ();
			}

            Logger.Log("ROBIN::", "LOGINFAILED");
        }
    }
}
