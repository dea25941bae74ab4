/*
 * Fetches the current event from the server and turns the reply into a LatestEventResponse for a
 * DEL_EventDataResponseRetrieved delegate. The constructor stores the callback and calls DoRequest
 * at once, which sends a GetCurrentEventFromServer packet with an empty VERSION. On a reply of the
 * expected type, SerializePayload parses the ID and V strings as integers, copies the start and
 * end dates, and deserializes the EDAT JSON string into SerializeEventData to fill the remaining
 * fields. Error packets are mapped by their first message to an error type. Other failures, a
 * parse failure included, reach the delegate as NoInternet.
 */
using Android.Runtime;
using Newtonsoft.Json;
using Spring.Comms;
using System;
using FendeMex.Network;
using FendeMex.Network.Events;
using static FendeMex.Network.EventRequestManager;

namespace FendeMex.Server
{
    /// <summary>
    /// Sends to the server, to GET the current event details.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class GetCurrentEventFromServer : DataPacket
    {
        public string VERSION = "";
    }


    [Preserve(AllMembers = true)]
    public class GetCurrentEventFromServerResponse : DataPacket {
        /// <summary>
        /// START and END are copied unchanged into the response's st and et.
        /// </summary>
        public DateTime START { get; set; }
        public DateTime END { get; set; }
        /// <summary>
        /// ID and V arrive as text and must hold integers for SerializePayload to succeed.
        /// </summary>
        public string ID { get; set; }
        public string V { get; set; }
        /// <summary>
        /// JSON text that SerializePayload decodes into SerializeEventData.
        /// </summary>
        public string EDAT { get; set; }

    }

    

    /// <summary>
    /// Shape of the JSON inside EDAT; JsonConvert fills these fields by matching their names
    /// against the JSON keys.
    /// </summary>
    [Preserve(AllMembers =true)]
    class SerializeEventData : DataPacket
    {
        public string EvNme;
        public string Rwad;
        public string PLoad;
        /// <summary>
        /// Stays 0 when the JSON has no matching key.
        /// </summary>
        public byte Pf = 0;
        public string ww;
        public string t;
    }

    class DoGetCurrentEventFromServer
    {
        DEL_EventDataResponseRetrieved delegateCallback;
        GetCurrentEventFromServer DataPacket;

        public DoGetCurrentEventFromServer(GetCurrentEventFromServer inRequest, DEL_EventDataResponseRetrieved inDelegate)
        {
            delegateCallback = inDelegate;
            DoRequest(inRequest);
        }

        public void DoRequest(GetCurrentEventFromServer inRequest)
        {
            // A fresh packet is built for each call, with VERSION set to an empty string.
            DataPacket = new GetCurrentEventFromServer()
            {
                VERSION = "",
            };

            // A false return means nothing was sent, so the delegate gets NoInternet immediately.
            bool Success = SpringCommManager.Singleton.DoRequest<GetCurrentEventFromServerResponse>(DataPacket, CallToDelegate);

            if (Success == false)
            {
                LatestEventResponse LEreply= new LatestEventResponse(ServerRequestErrorType.NoInternet);
                delegateCallback(LEreply);
            }
        }

        /// <summary>
        /// Any exception from JsonConvert or int.Parse makes this return false: null or malformed
        /// EDAT, or an ID such as "12a" (FormatException). An ID such as "12" becomes 12. Fields
        /// are assigned in order, so a failure partway leaves the response partly filled. The
        /// caller then sends a separate response instead of this one.
        /// </summary>
        private bool SerializePayload(GetCurrentEventFromServerResponse inServerResponse, ref LatestEventResponse inLESponese)
        {
            try
            {
                SerializeEventData PLoad = Newtonsoft.Json.JsonConvert.DeserializeObject<SerializeEventData>(inServerResponse.EDAT);

                // The JSON text null deserializes to null without throwing.
                if (PLoad == null)
                {
                    //if 'PLoad' is null, then came some sort of parse error after deserizing
                    return false;
                }

                inLESponese.ID = int.Parse(inServerResponse.ID);
                inLESponese.V = int.Parse(inServerResponse.V);
                inLESponese.st = inServerResponse.START;
                inLESponese.et = inServerResponse.END;
                inLESponese.EvNme = PLoad.EvNme;
                inLESponese.Rwad = PLoad.Rwad;
                inLESponese.PLoad = PLoad.PLoad;
                inLESponese.Pf = PLoad.Pf;
                inLESponese.ww = PLoad.ww;
                inLESponese.t = PLoad.t;


            }
            catch
            {
                return false;
            }

            return true;

        }

        private void CallToDelegate(object inResponse)
        {
            GetCurrentEventFromServerResponse DataPacket = inResponse as GetCurrentEventFromServerResponse;

            if (DataPacket == null)
            {
                // Replies that are neither the expected type nor an error packet keep the
                // NoInternet default.
                ErrorDataPacket ErrorPacket = inResponse as ErrorDataPacket;
                
                LatestEventResponse LEreply = new LatestEventResponse(ServerRequestErrorType.NoInternet);

                if (ErrorPacket != null)
                {
                    // Only the first message is compared. "EVENT IS NOT RUNNING" becomes
                    // NoEventWasFound, "NO EVENT TO GET!!" stays NoInternet, and any other text
                    // leaves the default.
                    if (ErrorPacket.MsgHeadStacks[0] == "EVENT IS NOT RUNNING")
                    {
                         Console.WriteLine("EVENT NOT RUNNING");
                         LEreply.error = ServerRequestErrorType.NoEventWasFound;
                    }
                    else if (ErrorPacket.MsgHeadStacks[0] == "NO EVENT TO GET!!")
                    {
                        Console.WriteLine("NO EVENT");
                        LEreply.error = ServerRequestErrorType.NoInternet;
                    }
                }

                delegateCallback(LEreply);
            }
            else
            {
                
                LatestEventResponse LEreply = new LatestEventResponse(ServerRequestErrorType.NoError_EverythingIsGreat);

                // On failure a new NoInternet response replaces LEreply, so partly copied values
                // are not delivered.
                if(!SerializePayload(DataPacket,ref LEreply))
                {
                    LatestEventResponse errorReply = new LatestEventResponse(ServerRequestErrorType.NoInternet);

                    delegateCallback(errorReply);
                }
                else
                {
                    delegateCallback(LEreply);
                }

                
            }
            
        }

    }
}
