/*
 * Callbacks that are told when a session connects or disconnects.
 */
namespace Spring.Comms.Interface
{
    public interface SpringSessionInteface
    {
        void SessionConnected();
        void SessionDisconnected();
    }
}
