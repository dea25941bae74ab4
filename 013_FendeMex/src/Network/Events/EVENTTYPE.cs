/*
 * Event kinds and reward classes; EVENTTYPE None is 2, and RewardClass is explicitly numbered from
 * 0.
 */
namespace FendeMex.Network.Events
{
    enum EVENTTYPE
    {
        CO_OP_Cummulative, CO_OP_NonCummulative, None
    }
    enum RewardClass
    {
        ParticipationReward = 0, RankingReward, ClanReward
    }
}
