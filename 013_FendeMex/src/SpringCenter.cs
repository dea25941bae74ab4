using System.Collections.Generic;

////////////////////////////////////////////////////////////////////////////////
// An interface to Spring
////////////////////////////////////////////////////////////////////////////////
public class SpringCenterManager
{
    // Enumerator for SignIn job status
    static public SignInStatusKind lastKnownSignInStatus;

    // Enumerator for showAchievements job status 
    static public ShowAchievementsStatusKind lastKnownShowAchievementsStatus;

    // Enumerator for showing LeaderBoards job status 
    static public ShowLeaderboardsStatusKind lastKnownShowLeaderboardsStatus;

    // Enumerator for submiting Score Status 
    static public SubmittingScoreStatusKind lastKnownSubmittingScoreStatus;

    // Enumerator Status for chained data setting 
    static public SubmittingScoreChainedStatusKind lastKnownSubmittingScoreChainedStatus;

    // Enumerator status of setting up acheviements 
    static public SubmittingAchievementStatusKind lastKnownSubmittingAchievementStatus;

    // Enumerator for chaining achivement 
    static public SubmittingAchievementChainedStatusKind lastKnownSubmittingAchievementChainedStatus;

    public enum SignInStatusKind
    {
        NONE,
        SIGNING_IN,
        SIGN_IN_SUCCEEDED,
        SIGN_IN_FAILED,
        COUNT
    };

    public enum ShowAchievementsStatusKind
    {
        NONE,
        SHOWING_ACHIEVEMENTS,
        SHOWING_ACHIEVEMENTS_DONE,
        COUNT
    };

    public enum ShowLeaderboardsStatusKind
    {
        NONE,
        SHOWING_LEADERBOARDS,
        SHOWING_LEADERBOARDS_DONE,
        COUNT
    };

    public enum SubmittingScoreStatusKind
    {
        NONE,
        SUBMITTING_SCORE,
        SUBMITTING_SCORE_SUCCEEDED,
        SUBMITTING_SCORE_FAILED,
        COUNT
    };

    public enum SubmittingScoreChainedStatusKind
    {
        NONE,
        SUBMITTING_SCORE_CHAINED,
        SUBMITTING_SCORE_CHAINED_SUCCEEDED,
        SUBMITTING_SCORE_CHAINED_FAILED,
        COUNT

    }
    public enum SubmittingAchievementStatusKind
    {
        NONE,
        SUBMITTING_ACHIEVEMENT,
        SUBMITTING_ACHIEVEMENT_SUCCEEDED,
        SUBMITTING_ACHIEVEMENT_FAILED,
        COUNT

    };

    public enum SubmittingAchievementChainedStatusKind
    {
        NONE,
        SUBMITTING_ACHIEVEMENT_CHAINED,
        SUBMITTING_ACHIEVEMENT_CHAINED_SUCCEEDED,
        SUBMITTING_ACHIEVEMENT_CHAINED_FAILED,
        COUNT
    };

    // Singleton handling
    private static SpringCenterManager self;
    /// <summary>
    /// A lazy singleton with no locking, so it should only be used from one thread.
    /// </summary>
    public static SpringCenterManager Instance()
    {
        if (null == self)
        {
            self = new SpringCenterManager();
        }
        return self;
    }
    private SpringCenterManager() { }

    // Class that contains accumulated submissions.
    public class ScoreSubmissionData
    {
        /// <summary>
        /// The copy constructors below copy the fields one by one, so a copied entry does not
        /// change when the source entry is edited.
        /// </summary>
        public ScoreSubmissionData() { this.category = ""; value = 0; }
        public string category;
        public int value;
        public ScoreSubmissionData(ScoreSubmissionData _rhs) { category = _rhs.category; value = _rhs.value; }
    }

    public class AchievementSubmissionData
    {
        public AchievementSubmissionData() { this.identifier = ""; this.value = 0; }
        public string identifier;
        public float value;
        public AchievementSubmissionData(AchievementSubmissionData _rhs) { this.identifier = _rhs.identifier; this.value = _rhs.value; }
    }

    public class FriendData
    {
        public string id;
        public string displayName;
    }

    // Nobody is signed in, so there is no player id or name and no friends to load.
    public string GetPlayerID()
    {
        return "";
    }

    public string GetPlayerName()
    {
        return "";
    }

    public void LoadFriendsData(System.Action<FriendData[]> OnFriendsLoaded)
    {
        OnFriendsLoaded(new FriendData[0]);
    }

    public void ShowSavedGames()
    {
    }

    public bool IsSignedIn()
    {
        return false;
    }

    // Sign in the user
    public void SignIn()
    {
    }

    // Show the achievements of the user
    public void ShowAchievements()
    {
    }

    // Show the leaderboard of a specific category
    public void ShowLeaderboard(string category)
    {
    }

    // Submit a score on the leaderboard of a specific category
    public void SubmitScore(string category, int value)
    {
    }

    /// <summary>
    /// The list is presumably taken in submission order, but nothing is done with it here.
    /// </summary>
    public void SubmitScoreChained(List<ScoreSubmissionData> _orderedData)
    {
    }

    // Submit a success on the achievement named identifier
    public void SubmitAchievement(string identifier, float percentComplete)
    {
    }

    public void SubmitAchievementChained(List<AchievementSubmissionData> _orderedData)
    {
    }
}
