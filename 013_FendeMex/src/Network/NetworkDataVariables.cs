/*
 * Holds a static wait time in minutes after a server timeout.
 */
namespace FendeMex.Network
{
    class NetworkDataVariables
    {
        internal static int MinutesToWaitIfServerTimedOut=15;
       
    }
}
