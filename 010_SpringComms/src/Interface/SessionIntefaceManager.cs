/*
 * Lazily creates one instance that keeps the SpringSessionInteface listeners that
 * SesssionFinalizeResponseHandler notifies, and AddInterface appends to it without a duplicate
 * check, so a listener added twice is told twice. Its constructor turns off
 * ServicePointManager.Expect100Continue for the whole process.
 */
namespace Spring.Comms.Interface
{
    internal class SessionIntefaceManager
	{
        private static SessionIntefaceManager localSingleton;
        public static SessionIntefaceManager Singleton
        {
            get
            {
                if(localSingleton == null)
                {
                    localSingleton = new SessionIntefaceManager();
                }

                return localSingleton;
            }
        }

        public System.Collections.Generic.List<SpringSessionInteface> SessionsList = new System.Collections.Generic.List<SpringSessionInteface>();

        private SessionIntefaceManager() {
            System.Net.ServicePointManager.Expect100Continue = false;
        }

        public void AddInterface(SpringSessionInteface inCEvent)
        {
            SessionsList.Add(inCEvent);
        }
	}
}
