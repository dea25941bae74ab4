/*
 * Pairs a push processor with the object it is to work on, as one value.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;



using System.Security.Cryptography;

using Spring.Comms.Utils;






namespace Spring.Comms.Core.PushProcessors
{
    public struct PushProcessorAndObjectPair
    {
        public BasePushProcessor PushProcessor;
        public object ObjectData;
    }
}
