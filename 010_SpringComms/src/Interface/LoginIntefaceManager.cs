/*
 * Lazily creates one instance that keeps a list of SpringLoginInteface listeners, and AddInterface
 * appends to it without a duplicate check. Its constructor turns off
 * ServicePointManager.Expect100Continue for the whole process, so later HTTP POSTs send their
 * bodies without waiting for a 100 Continue reply.
 */
namespace Spring.Comms.Interface
{
	internal class LoginIntefaceManager
	{
        private static LoginIntefaceManager localSingleton;
        public static LoginIntefaceManager Singleton
        {
            get
            {
                if(localSingleton == null)
                {
                    localSingleton = new LoginIntefaceManager();
                }

                return localSingleton;
            }
        }

        public System.Collections.Generic.List<SpringLoginInteface> LoginSessionList = new System.Collections.Generic.List<SpringLoginInteface>();

        private LoginIntefaceManager() {
            System.Net.ServicePointManager.Expect100Continue = false;
        }

        public void AddInterface(SpringLoginInteface inCEvent)
        {
            LoginSessionList.Add(inCEvent);
        }
	}
}
