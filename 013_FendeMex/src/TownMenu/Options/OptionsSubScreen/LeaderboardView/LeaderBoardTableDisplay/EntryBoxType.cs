/*
 * Leaderboard row columns, Rank pinned at 0 through Score at 3.
 */
namespace FendeMex.TownMenu.Options.OptionsSubScreen.LeaderboardView.LeaderBoardTableDisplay
{
    enum EntryBoxType
    {
        Rank=0,Face,Name, Score
    }
}
