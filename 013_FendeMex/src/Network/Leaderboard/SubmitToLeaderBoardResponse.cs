namespace FendeMex.Network.Leaderboard
{
    class SubmitToLeaderBoardResponse
    {
        public ServerRequestErrorType errortype;
        public int Score; // Hmm not sure about this bit here, really if it fails we just don't go to the leaderboard page.

        /// <summary>
        /// Stores the passed score unchanged, whatever the error type is.
        /// </summary>
        public SubmitToLeaderBoardResponse(ServerRequestErrorType _errorType, int _Score_ReturnValueISentToServer)
        {
            Score = _Score_ReturnValueISentToServer;
            errortype = _errorType;
        }

    }
}
