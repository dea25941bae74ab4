/*
 * Callbacks for socket events; TCPMainLoop calls Connected and Disconnected on each registered
 * listener.
 */
namespace Spring.Comms.Interface
{
    public interface SpringTCPSocketInterface
    {
        void Disconnected();
        void Connected();
        void FailedConnection();
    }
}
