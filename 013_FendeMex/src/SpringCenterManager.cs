using System.Collections.Generic;
using GooglePlayServices;

namespace FendeMex
{
    /// <summary>
    /// The platform game service (Google Play Games) as the game uses it: sign-in, scores,
    /// achievements, saved games and friends, all through GooglePlayServicesManager's instance.
    /// </summary>
    class SpringCenterManager
    {
        internal enum SubmittingAchievementChainedStatusKind
        {
            NOT_SUBMITTING, SUBMITTING_ACHIEVEMENT_CHAINED, SUBMITTING_ACHIEVEMENT_CHAINED_FAILED, SUBMITTING_ACHIEVEMENT_CHAINED_SUCCEEDED
        }

        internal class AchievementSubmissionData
        {
            public string identifier;
            public float value;
        }

        internal class FriendData
        {
            public string id;
            public string displayName;
        }

        internal delegate void FriendsLoaded(FriendData[] friends);

        internal static SubmittingAchievementChainedStatusKind lastKnownSubmittingAchievementChainedStatus;

        static SpringCenterManager instance;

        internal static SpringCenterManager Instance()
        {
            if (instance == null)
            {
                instance = new SpringCenterManager();
            }
            return instance;
        }

        GooglePlayServicesManager services { get { return GooglePlayServicesManager.instance; } }

        public bool IsSignedIn()
        {
            return services != null && services.IsConnected;
        }

        /// <summary>
        /// The outcome arrives later through the service's connection callbacks.
        /// </summary>
        public void SignIn()
        {
            if (services != null)
            {
                services.Connect();
            }
        }

        public string GetPlayerID()
        {
            return services.GetPlayerID();
        }

        public string GetPlayerName()
        {
            return services.GetPlayerName();
        }

        public void SubmitScore(string LeaderboardID, long Score)
        {
            services.SubmitLeaderboardScore(LeaderboardID, Score);
        }

        /// <summary>
        /// Sends each achievement in turn; the status fails if the service drops out before the end.
        /// </summary>
        public void SubmitAchievementChained(List<AchievementSubmissionData> Achievements)
        {
            lastKnownSubmittingAchievementChainedStatus = SubmittingAchievementChainedStatusKind.SUBMITTING_ACHIEVEMENT_CHAINED;
            for (int i = 0; i < Achievements.Count; i++)
            {
                if (!IsSignedIn())
                {
                    lastKnownSubmittingAchievementChainedStatus = SubmittingAchievementChainedStatusKind.SUBMITTING_ACHIEVEMENT_CHAINED_FAILED;
                    return;
                }
                services.SubmitAchievement(Achievements[i].identifier);
            }
            lastKnownSubmittingAchievementChainedStatus = SubmittingAchievementChainedStatusKind.SUBMITTING_ACHIEVEMENT_CHAINED_SUCCEEDED;
        }

        public void ShowAchievements()
        {
            services.ShowAchievements();
        }

        public void ShowLeaderboard(string LeaderboardID)
        {
            services.ShowLeaderboards(LeaderboardID);
        }

        public void ShowSavedGames()
        {
            services.ShowSavedGamesUI();
        }

        /// <summary>
        /// The service holds no friends list, so the callback gets none.
        /// </summary>
        public void LoadFriendsData(FriendsLoaded CallBack)
        {
            CallBack(new FriendData[0]);
        }
    }
}
