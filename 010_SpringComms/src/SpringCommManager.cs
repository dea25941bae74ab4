/*
 * Client-facing entry point: a lazily created singleton that owns the CommunicationRequestManager
 * and the request pump, checks connection state before sending each request, and listens to its
 * own session, login and TCP socket interfaces to keep that state current. Initialize must come
 * before the other calls, a connected session before any login, and a successful login before most
 * requests. Each request method returns true when the request was queued, not when it succeeded.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Spring.Comms.Request;
using Spring.Comms.Response;
using Spring.Comms.Core;
using Spring.Comms.Core.PushProcessors;
using Spring.Comms.Errors;
using Spring.Comms.Interface;

namespace Spring.Comms
{
	public class SpringCommManager : SpringSessionInteface, SpringLoginInteface, SpringPixBoxInteface, SpringTCPSocketInterface
	{
		public static string MSGIDEVENTSTART = "!";
		private static SpringCommManager mSpringCommManager;

		public static SpringCommManager Singleton{
			get{ 
				if (mSpringCommManager == null) {
					mSpringCommManager = new SpringCommManager();
				}
				return mSpringCommManager;
			}
		}

		private RequestPumpManager PumpMgr;
		private CommunicationRequestManager CRM;
		internal string mSessionID = "";
		internal int mPixBoxCheckTime = 2000;
		internal string mSelvanexAToken = "";
		internal int mNumberOfRunningRequest = 0;
		/// <summary>
		/// Set and cleared by the interface callbacks below; the request checks read these flags
		/// together with mSelvanexAToken.
		/// </summary>
		internal bool mSessionConnected = false;
		internal bool mLoginSucceded = false;
		internal bool mConnected = false;
		internal SocialType mLoginType = SocialType.None;
		internal Dictionary<SocialType, string> mSocialToID = new Dictionary<SocialType, string>();
		internal Dictionary<SocialType, string> mSocialToATOKEN = new Dictionary<SocialType, string>();

		internal RequestPumpManager PumpMGR(){ return PumpMgr; }
		/// <summary>
		/// Registers this instance with the session, login and TCP socket interface managers, so it
		/// receives the same callbacks as client listeners.
		/// </summary>
		private SpringCommManager()
		{
			SessionIntefaceManager.Singleton.AddInterface (this);
			LoginIntefaceManager.Singleton.AddInterface (this);
			TCPSocketInterfaceManager.Singleton.AddInterface (this);
		}

		public bool IsSessionConnected
		{
			get{ return mSessionConnected; }
		}

		public bool ConnectedToServer
		{
			// True only when a token is held, login succeeded and the session is connected;
			// mConnected is not consulted.
			get{ return (mSelvanexAToken != "") && mLoginSucceded && mSessionConnected; }
		}

		public void Initialize()
		{
			// Repeat calls do nothing and keep the first managers. StartSession and
			// ReconnectSession use CRM without a null check, so Initialize must come first.
			if (CRM != null || PumpMgr != null) {
				return;
			}

			CRM = new CommunicationRequestManager ();
			PumpMgr = new RequestPumpManager ();
		}

		public void PumpAndDump()
		{
			// Needs regular calls: RequestManager queues RequestProcessed results on PumpMgr, and
			// the ProcessPump call here handles them.
			if (CRM == null || PumpMgr == null) {
				return;
			}

			PumpMgr.ProcessPump ();
			PushProcessorManager.Singleton.ProcessPump ();
		}

		public bool StartConnection(string inIP, int inPort)
		{
			if (CRM == null || PumpMgr == null) {
				return false;
			}
				
			return CRM.StartConnection (inIP, inPort);
		}

		public bool ForceDisconnect()
		{
			if (CRM == null || PumpMgr == null) {
				return false;
			}

			CRM.ForceDisconnect ();
			// Blocks the caller for three seconds after asking the TCP manager to disconnect.
			Thread.Sleep (3000);
			return true;
		}

		#region ClientToComManager Interface For Session
		public void AddClientSpringComSessionInterface(SpringSessionInteface inInterface){
			SessionIntefaceManager.Singleton.AddInterface(inInterface);
		}

		#endregion

		#region ClientToComManager Interface For TCP Socket
		public void AddClientSpringComTCPSocketInterface(SpringTCPSocketInterface inInterface){
			TCPSocketInterfaceManager.Singleton.AddInterface(inInterface);
		}

		#endregion

		#region ClientToComManager Interface For Login Status
		public void AddClientSpringComLoginInterface(SpringLoginInteface inInterface){
			LoginIntefaceManager.Singleton.AddInterface(inInterface);
		}
		#endregion

		#region Client Request
		//Client Request
		public void StartSession(string inSessionID = "")
		{
			var sessionHandler = new SessionResponseHandler ();
			var sessionReq = new Session(){ SCOMMKEY = mSessionID };

			// An empty argument starts a fresh session under a new GUID; otherwise the given ID is
			// reused. Both the handler and the request receive it.
			if (inSessionID == "") {
				mSessionID = sessionReq.GenerateSessionUID ();
			} else {
				mSessionID = inSessionID;
			}
				
			sessionHandler.SCOMMKEY = mSessionID;
			sessionReq.SCOMMKEY = mSessionID;
			CRM.SendRequest<SessionResponse> (sessionReq, sessionHandler);
		}

		public void ReconnectSession()
		{
			// Resends a Session with the stored ID, which is empty if StartSession never ran.
			var sessionHandler = new SessionResponseHandler ();
			sessionHandler.SCOMMKEY = mSessionID;
			var session = new Session (){ SCOMMKEY = mSessionID };
			CRM.SendRequest<SessionResponse> (session, sessionHandler);
		}

		public void LoginWithGameAccount(string inGAToken, string inGameAccID, SocialType inType)
		{
			// Returns silently when no session is connected.
			if (!mSessionConnected) {
				return;
			}
				
			var regionStr = Core.Region.RegionHelper.GetRegionString();
			var lrh = new LoginResponseHandler ();
			var lr = new Login(){ ATokenID = inGAToken, SubAcc = true, 
				SubAccID = inGameAccID, REG = regionStr, PIXID = "", SType = inType};
			
			RequestManager.Singleton.SendRequest<LoginResponse> (lr, lrh);
			// Stored before any reply arrives; LoginSucceded replaces it with ATOK and LoginFailed
			// clears it, both reached through LoginResponseHandler.
			mSelvanexAToken = inGAToken;
		}

		public bool LoginWithSubAccount(string inAToken, SocialType inType, RequestProcessed inRequestProcessed, string inSelvanexID = "", string inSubAccID = "")
		{
			if (!mSessionConnected) {
				return false;
			}

			var regionStr = Core.Region.RegionHelper.GetRegionString();
			var lr = new Sub_Login(){ PIXID = inSelvanexID, ATokenID = inAToken, SubAcc = true, SubAccID = inSubAccID, REG = regionStr, SType = inType };

			// The reply goes to inRequestProcessed through the pump rather than to
			// LoginResponseHandler.
			RequestManager.Singleton.SendRequest<Sub_LoginResponse> (lr, inRequestProcessed);
			mSelvanexAToken = inAToken;
			return true;
		}

		public bool DoRequest<Res>(DataPacket inReq, RequestProcessed inRequestProcessed, bool inRequiresLogin = true)
		{
			// Example: with the session connected, no login and inRequiresLogin false, the request
			// is sent; with inRequiresLogin true the method returns false. A connected session is
			// required either way.
			if ((inRequiresLogin && (mSelvanexAToken == "" || !mLoginSucceded)) || !mSessionConnected) {
				return false;
			}

			RequestManager.Singleton.SendRequest<Res> (inReq, inRequestProcessed);
			return true;
		}

		public bool DoGoogleIAPValidation(IAP_GoogleCheck inGCheck, RequestProcessed inRequestProcessed)
		{
			// Same check as DoRequest with login required.
			if (mSelvanexAToken == "" || !mLoginSucceded || !mSessionConnected) {
				return false;
			}

			RequestManager.Singleton.SendRequest<IAP_GoogleCheckResponse> (inGCheck, inRequestProcessed);
			return true;
		}

		public bool GetGameRegionVersion(string inGameCode, string inRegionVersion, RequestProcessed inRequestProcessed)
		{
			if (mSelvanexAToken == "" || !mLoginSucceded || !mSessionConnected) {
				return false;
			}

			var vReq = new Get_GameRegionVersion ();
			// inRegionVersion is sent as the RC field; DC stays null.
			vReq.GC = inGameCode;
			vReq.RC = inRegionVersion;

			RequestManager.Singleton.SendRequest<Get_GameRegionVersionResponse>(vReq, inRequestProcessed);
			return true;
		}

		public bool SendServerProcessedPackage(List<string> inRecipients, PixPackage inMSG, RequestProcessed inRequestProcessed)
		{
			if (mSelvanexAToken == "" || !mLoginSucceded || !mSessionConnected) {
				return false;
			}

			var inPP = new PixPackage ();
			// Wraps the message and the recipient list in a SendPixBoxPackage.
			var inGP = new SendPixBoxPackage (){ PPCKG = inMSG, RECID = inRecipients};

			RequestManager.Singleton.SendRequest<SendPixBoxPackageResponse>(inGP, inRequestProcessed);
			return true;
		}
		#endregion

		#region Interface Implementation
		void SpringSessionInteface.SessionConnected(){
			Singleton.mSessionConnected = true;
		}

		void SpringSessionInteface.SessionDisconnected(){
			// A lost session immediately starts a new one under a fresh GUID before the flag is
			// cleared.
			StartSession ();
			Singleton.mSessionConnected = false;
		}

		void SpringLoginInteface.LoginSucceded (LoginResponse inResponse){
			mLoginSucceded = true;
			// The server's ATOK replaces the token passed to LoginWithGameAccount.
			mSelvanexAToken = inResponse.ATOK;
		}

		void SpringLoginInteface.LoginFailed (ErrorDataPacket inEDP){
			mLoginType = SocialType.None;
			mSelvanexAToken = "";
			mLoginSucceded = false;
		}

		void SpringTCPSocketInterface.Connected(){
			mConnected = true;
		}

		void SpringTCPSocketInterface.FailedConnection(){
			// A connection failure or a disconnect resets the connection, session, login and token
			// together, so every checked request returns false until those steps are redone.
			mConnected = false;
			mSessionConnected = false;
			mLoginSucceded = false;
			mSelvanexAToken = "";
		}

		void SpringTCPSocketInterface.Disconnected(){
			mConnected = false;
			mSessionConnected = false;
			mLoginSucceded = false;
			mSelvanexAToken = "";
		}
		#endregion
	}
}
