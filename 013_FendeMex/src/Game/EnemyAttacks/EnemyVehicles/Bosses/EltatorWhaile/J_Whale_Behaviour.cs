/*
 * Boss behaviour built on BossBase. Its constructor sets TotalHealth from the current event's wave
 * data, using boss index 0 and the main-health stat.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Events;
using FendeMex.Game.GameBoat;
using FendeMex.Game.ParticleSystems;
using FendeMex.Utility;
using static FendeMex.Game1;
using static FendeMex.Utility.UtilityFunction;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.Bosses.EltatorWhaile
{
    class J_Whale_Behaviour: BossBase
    {
        public J_Whale_Behaviour(int BossLevel_StartsAtZero)
        {
            TotalHealth = FendeMex.Events.CurrentEvent.Event_WaveManagerConstructionData.GetHealthForThisBoss(0, BossStats.BossMainHealth);
        }
    }
}
