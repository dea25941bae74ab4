/*
 * Lazily creates one instance that keeps a list of SpringTCPSocketInterface listeners, and
 * AddInterface appends to it without a duplicate check. Its constructor turns off
 * ServicePointManager.Expect100Continue for the whole process, so later HTTP POSTs skip waiting
 * for a 100 Continue reply.
 */
namespace Spring.Comms.Interface
{
    internal class TCPSocketInterfaceManager
    {
        private static TCPSocketInterfaceManager localSingleton;
        public static TCPSocketInterfaceManager Singleton {
            get {
                if (localSingleton == null) {
                    localSingleton = new TCPSocketInterfaceManager();
                }
                return localSingleton;
            }
        }

        public System.Collections.Generic.List<SpringTCPSocketInterface> SocketLists = new System.Collections.Generic.List<SpringTCPSocketInterface>();

        private TCPSocketInterfaceManager() {
            System.Net.ServicePointManager.Expect100Continue = false;
        }

        public void AddInterface(SpringTCPSocketInterface inCEvent)
        {
            SocketLists.Add(inCEvent);
        }
    }
}
