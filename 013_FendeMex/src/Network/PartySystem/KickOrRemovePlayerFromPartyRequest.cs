/*
 * Request naming a player UID to remove, plus its error-only reply.
 */
namespace FendeMex.Network.PartySystem
{
    internal class KickOrRemovePlayerFromPartyRequest
    {
        public string UIDOfPlayerToKick;
    }
    internal class KickOrRemovePlayerFromPartyResponse
    {
        public ServerRequestErrorType error;
    }
}
