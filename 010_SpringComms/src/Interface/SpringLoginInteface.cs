/*
 * Callbacks for a login: success passes the login response, and failure passes the error details.
 */
using Spring.Comms.Request;
namespace Spring.Comms.Interface
{
    public interface SpringLoginInteface
    {
        void LoginSucceded (Spring.Comms.Request.LoginResponse inResponse);
        void LoginFailed (ErrorDataPacket inErrorDataPacket);
    }
}
