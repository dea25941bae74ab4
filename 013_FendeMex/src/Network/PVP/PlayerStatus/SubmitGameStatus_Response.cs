/*
 * Reply to a game status submission, carrying only the error type given to its constructor.
 */
namespace FendeMex.Network.PVP.PlayerStatus
{
    internal class SubmitGameStatus_Response
    {
        public ServerRequestErrorType error;

        public SubmitGameStatus_Response(ServerRequestErrorType _error)
        {
            error = _error;
        }
    }
}
