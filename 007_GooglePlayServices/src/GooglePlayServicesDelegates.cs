/*
 * Declares the callback signatures the manager exposes as public delegate fields, raised on
 * connection changes and when the achievements or leaderboards screen closes.
 */
namespace GooglePlayServices
{
    // GPS Delegates
    public static class GooglePlayServicesDelegates
    {
        public delegate void OnConnected(string _playerID, string _playerDisplayName);
        public delegate void OnConnectionFailed();
        public delegate void OnConnectionSuspended();
        public delegate void OnDisconnected();
        public delegate void OnDoneShowingAchievements();
        public delegate void OnDoneShowingLeaderboards();
    }
}
