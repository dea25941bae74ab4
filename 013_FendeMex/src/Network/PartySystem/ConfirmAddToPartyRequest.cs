/*
 * Request naming a party and a player to confirm, and its error-only reply.
 */
namespace FendeMex.Network.PartySystem
{
    internal class ConfirmAddToPartyRequest
    {
        public string PartyUID;
        public string PlayerUID;
    }
    internal class ConfirmAddToPartyResponse
    {
        public ServerRequestErrorType error;
    }
}
