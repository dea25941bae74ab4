/*
 * Carries the server's latest event answer; EventInfo's constructor copies each data field into
 * its named counterpart. The error-only constructor leaves every event field at its default, for
 * example null strings.
 */
using System;

namespace FendeMex.Network.Events
{
    class LatestEventResponse
    {
        public ServerRequestErrorType error;
        //these are from EventInfo, for constructor of the class.
        public DateTime st;
        public DateTime et;
        public int ID;
        public int V;
        public string EvNme;
        public string Rwad;
        public string PLoad;
        public Byte Pf;
        public string ww;
        public string t;
        
        public LatestEventResponse()
        {
            
        }

        public LatestEventResponse(ServerRequestErrorType inError)
        {
            this.error = inError;
        }
    }
}
