/*
 * Each SendRequest call runs one request on its own task: it picks the cipher key for the packet
 * type, serializes and encrypts the packet, sends it synchronously through the TCP request object,
 * then decrypts the reply and parses it into the expected type. Key state is static and shared by
 * all requests. A Session request sets the communication key, and its reply supplies an RSA
 * modulus and exponent. A SessionFinalizeRequest then derives the user key from CSPK and sends
 * CSPK RSA-encrypted, and all other packets use that user key. Results and errors go either to a
 * ClientResponseHandler, called directly on the worker task, or to a RequestProcessed callback
 * queued on the SpringCommManager pump.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json.Converters;
using Spring.Comms.Request;
using Spring.Comms.Response;
using Spring.Comms.Utils;
using System.Security.Cryptography;
using Spring.Comms.Errors;
using Spring.Comms.TCP;
using Spring.Comms.Core.PushProcessors;

namespace Spring.Comms
{
	//Create a middleman that handles safe process of the function
	internal class RequestManager
	{
		#region Definition
		//Server URL
		public static string Server = "http://api.gameserver.example/";
		public static string RequestType = "game";
		public static string Version = "v1";
		/// <summary>
		/// The general key string seeds GeneralRijin; UserCommunicationHashKey starts as the
		/// general key and becomes CommunicationHashKey after a finalize reply.
		/// </summary>
		private static volatile string GeneralUserHashKey = "YOUR_GENERAL_HASH_KEY"; 
		private static volatile string GeneralCommunicationKey = "YOUR_COMMUNICATION_KEY";
		public static volatile string UserCommunicationHashKey = GeneralUserHashKey;
		private static volatile string UserCommunicationKey = GeneralCommunicationKey;
		private static volatile string CommunicationHashKey = "";
		/// <summary>
		/// Filled from the Session reply (SMO, SEX) and empty until then, so a
		/// SessionFinalizeRequest has to follow a Session reply.
		/// </summary>
		private static volatile string USessMod = "";
		private static volatile string USessPubKey = "";

		public static TCPManager TCPMgr;
		private static RequestManager RManager;
		public static RequestManager Singleton{
			get{ 
				if (RManager == null) {
					RManager = new RequestManager ();
				}
				return RManager;
			}
		}

		private class RequestObjectHandler{
			public void FireRequest<T>(DataPacket inReq, ClientResponseHandler<T> inHandler){
				DoFireRequest<T> (inReq, null, inHandler);
			}

			public void FireRequest<T>(DataPacket inReq, RequestProcessed funcToCall){
				DoFireRequest<T> (inReq, funcToCall, null);
			}

			private void DoFireRequest<T>(DataPacket inReq, RequestProcessed funcToCall = null, ClientResponseHandler<T> inHandler = null){
				var decryptString = "";
				var recievedString = "";
				var useRijin = (RijndaelManaged)null;
				var useKey = (byte[])null;

				try {			
					// Packets are dispatched by runtime class name, so a subclass of Session or
					// SessionFinalizeRequest falls to the default branch.
					var inTypeString = inReq.GetType ().Name.ToString ();

					if (inTypeString == typeof(SessionFinalizeRequest).Name) {
						var sessionRequest = ((SessionFinalizeRequest)inReq);
						CommunicationHashKey = sessionRequest.CSPK;
						// CSPK is copied into CommunicationHashKey and the user key derived from
						// it before Encrypt overwrites CSPK with RSA ciphertext; reversing these
						// steps would derive the key from the ciphertext.
						UserRijin = StringCipher.GetRijndaelManaged (CommunicationHashKey, ref UserRijinHashKey);
						PushProcessorManager.Singleton.HashRignKey = UserRijinHashKey;
						PushProcessorManager.Singleton.HashRijn = UserRijin;
						sessionRequest.Encrypt (USessMod, USessPubKey);

						UserCommunicationHashKey = GeneralUserHashKey;

						// Finalize is still encrypted with the general key; the newly derived user
						// key applies only to later packets.
						useRijin = GeneralRijin;
						useKey = GeneralRijinHashKey;
					} else if (inTypeString == typeof(Session).Name) {
						var sessionRequest = ((Session)inReq);
						UserCommunicationHashKey = GeneralUserHashKey;
						UserCommunicationKey = sessionRequest.SCOMMKEY;

						useRijin = GeneralRijin;
						useKey = GeneralRijinHashKey;
					} else {
						// Every other packet uses the user key, which stays null until a
						// SessionFinalizeRequest has been sent.
						useRijin = UserRijin;
						useKey = UserRijinHashKey;
					}

					EntryHandler.Singleton.SerializeJSON (inReq);
					var encryptedString = StringCipher.Encrypt (inReq.EncodedData, useRijin, ref useKey);
					var requestString = encryptedString;

					var wReq = TCPMgr.GetRequest ();
					// The class name goes out as the request type, so renaming a packet class
					// changes what the server receives.
					recievedString = wReq.SendRequestSync (Version, inTypeString, requestString, UserCommunicationKey);
					// The reply is a DefaultResponse JSON envelope whose Res holds the Base64
					// ciphertext; recievedString keeps that ciphertext for the error path.
					var DefResObject = JsonConvert.DeserializeObject<DefaultResponse> (recievedString);

					recievedString = DefResObject.Res;
					decryptString = StringCipher.Decrypt (recievedString, useRijin, ref useKey);
					decryptString = decryptString.Replace ("\0", "");

					// An error reply is turned into an exception so that the catch below parses it
					// as an ErrorDataPacket.
					if (ErrorDataPacket.IsErrorDataPacket (decryptString)) {
						throw new Exception ();
					}

					T ResponseClass = JsonConvert.DeserializeObject<T> (decryptString, new JsonSerializerSettings {
						Error = (sender, args) => {
							throw new Exception();
						}
					});

					RequestManager.HandlePostInternalCatches (inTypeString, decryptString);

					// Callbacks are queued on the pump and run when SpringCommManager.PumpAndDump
					// is called, while handlers run right here on the worker task.
					if (funcToCall != null) {
						SpringCommManager.Singleton.PumpMGR ().AddEventToCall (funcToCall, ResponseClass);
					} else if (inHandler != null) {
						inHandler.HandleResponse (ResponseClass);
					}

					if (ResponseClass == null) {
						SpringCommManager.Singleton.PumpMGR ().AddEventToCall (funcToCall, ResponseClass);
					}
				} catch (ErrorDataPacketException edpe) {
					if (funcToCall != null) {
						SpringCommManager.Singleton.PumpMGR ().AddEventToCall (funcToCall, edpe.EDP);
					} else if (inHandler != null) {
						inHandler.HandleFailedResponse (edpe.EDP);
					}
				} catch (Exception e) {
					// Try to Convert
					ErrorDataPacket edp = null;

					// A reply was received, so it is decrypted with the general key and parsed as
					// an ErrorDataPacket; edp stays null if parsing fails.
					if (recievedString != "") {
						decryptString = StringCipher.Decrypt (recievedString, GeneralRijin, ref GeneralRijinHashKey);
						decryptString = decryptString.Replace ("\0", "");

						try {
							edp = JsonConvert.DeserializeObject<ErrorDataPacket> (decryptString);
						} catch {
							edp = null;
						}
					} else {
						// No reply arrived, so a local error is built from the exception message,
						// with payload 0.
						try {
							edp = new ErrorDataPacket ();
							edp.MsgHeadStacks.Add ("INTERNAL_REQUEST_FAILED");
							edp.MsgBodyStacks.Add (e.Message);
							edp.ErrorPayload = 0;
						} catch {
							edp = null;
						}
					} 

					if (funcToCall != null) {
						SpringCommManager.Singleton.PumpMGR ().AddEventToCall (funcToCall, edp);
					} else if (inHandler != null) {
						inHandler.HandleFailedResponse (edp);
					}
				}
			}
		}

		#endregion

		#region Singleton and Member Variables
		private static RijndaelManaged UserRijin;
		private static byte[] UserRijinHashKey;
		private static RijndaelManaged GeneralRijin;
		private static byte[] GeneralRijinHashKey;

		/// <summary>
		/// The first access to Singleton, made in the CommunicationRequestManager constructor,
		/// derives the general key before any request uses it.
		/// </summary>
		private RequestManager (){
			GeneralRijin = StringCipher.GetRijndaelManaged (GeneralUserHashKey, ref GeneralRijinHashKey);
		}
		#endregion

		public static void HandlePostInternalCatches(string typeString, string decodedString)
		{
			if (typeString == typeof(Session).Name) {
				var sessionResponse = JsonConvert.DeserializeObject<SessionResponse> (decodedString);
				USessMod = sessionResponse.SMO;
				USessPubKey = sessionResponse.SEX;
			} else if (typeString == typeof(SessionFinalizeRequest).Name) {
				UserCommunicationHashKey = CommunicationHashKey;
			}
		}

		public void SendRequest<T>(DataPacket inReq, ClientResponseHandler<T> inHandler)
		{
			Task newTask = new Task(() => {
				var reqObjectHandler = new RequestObjectHandler ();
				reqObjectHandler.FireRequest<T> (inReq, inHandler);

			});
			newTask.Start();
		}

		public void SendRequest<T>(DataPacket inReq, RequestProcessed funcToCall)
		{
			Task newTask = new Task(() => {
				var reqObjectHandler = new RequestObjectHandler ();
				reqObjectHandler.FireRequest<T> (inReq, funcToCall);
			});
			newTask.Start();
		}
	}
}
