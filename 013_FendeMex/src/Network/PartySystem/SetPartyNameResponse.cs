/*
 * Reply to a party rename, carrying only an error type.
 */
namespace FendeMex.Network.PartySystem
{
    internal class SetPartyNameResponse
    {
        public ServerRequestErrorType error;
    }
}
