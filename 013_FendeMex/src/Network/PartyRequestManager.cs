/*
 * Declares an empty class that PersistentNetworkManager creates and holds.
 */
namespace FendeMex.Network
{
    class PartyRequestManager
    {
    }
}
