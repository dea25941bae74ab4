/*
 * Pairs a request-processed delegate with the object that is passed to it.
 */
namespace Spring.Comms.Core
{
    public struct RequestProcessorAndObjectPair
    {
        public RequestProcessed Request;
        public object ObjectData;
    }
}
