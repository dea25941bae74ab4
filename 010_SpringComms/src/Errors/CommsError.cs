/*
 * Error header strings that SessionResponseHandler compares to choose reconnecting over
 * disconnecting.
 */
namespace Spring.Comms.Errors
{
    public class CommsError
    {
        public static string NO_CONNECTION = "CONNECTION OUT";
        public static string TIMEOUT = "TIME OUT";
    }
}
