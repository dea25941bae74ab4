/*
 * Public leaderboard scopes and tiers, both numbered by position.
 */
namespace FendeMex.Network.Leaderboard
{
    public enum LEADERBOARDTYPE
    {
        Friends, AllPlayers, WorldBest,Event, None
    }
    /// <summary>
    /// Platinum is 0 and Wood is 10, so numeric comparisons follow this listed order.
    /// </summary>
    public enum LeaderBoardTier
    {
        Platinum, Diamond, Gold, Emmerald, Sapphire, Ruby, Silver, Bronze, Tin, Stone, Wood
    }
}
