/*
 * Holds the boss types: static health defaults in BossStats, an empty BossStates class, a
 * BossContainer, and a BossManager. The container always builds a J_Whale_Behaviour at boss level
 * zero when it is created. The manager owns a list of containers and passes each update, pre-draw
 * and draw call to every container in index order. Its list starts empty and the manager never
 * adds to it, so its loops do nothing until a container is added to that list.
 */
using System.Collections.Generic;

using FendeMex.Game.EnemyAttacks.EnemyVehicles.Bosses.EltatorWhaile;
using FendeMex.Game.GameBoat;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.Bosses
{
    class BossStats
    {
        #region Stats - General Bosses Used
        /// <summary>
        /// Static and not readonly, so any code that changes these values changes them for every
        /// reader from then on.
        /// </summary>
        internal static int BossChargingHealth = 10;
        internal static int BossMainHealth = 100;
        #endregion
    }
    class BossStates
    {
    }
    class BossContainer
    {
        /// <summary>
        /// Stays zero after construction and is passed unchanged to the whale behaviour.
        /// </summary>
        int BossLevel_StartsAtZero;
        J_Whale_Behaviour j_whale;
        public BossContainer()
        {
            BossLevel_StartsAtZero = 0;
            j_whale = new J_Whale_Behaviour(BossLevel_StartsAtZero); 
        }
        /// <summary>
        /// The body is empty, so a call from BossManager has no effect on the boss.
        /// </summary>
        public void UpdateBossContainer(float DeltaTime, ingame_BoatManager ingameboatmanager)
        {
            
        }
        public void PreDrawBossContainer(SpriteBatch pointspritebatch)
        {

        }
        public void DrawBossContainer(SpriteBatch pointspritebatch)
        {

        }
    }
    class BossManager
    {
        List<BossContainer> bosscontainers;
        public BossManager()
        {
            bosscontainers = new List<BossContainer>();
        }
        public void UpdateBossManager(float DeltaTime, ingame_BoatManager ingameboatmanager)
        {
            // Each phase runs over Count read fresh on every pass, in list order, so containers
            // are handled in the order they were added.
            for (int i = 0; i < bosscontainers.Count; i++)
            {
                bosscontainers[i].UpdateBossContainer(DeltaTime, ingameboatmanager);
            }
        }
        public void PreDrawBossManager(SpriteBatch pointspritebatch)
        {
            for (int i = 0; i < bosscontainers.Count; i++)
            {
                bosscontainers[i].PreDrawBossContainer(pointspritebatch);
            }
        }
        public void DrawBossManager(SpriteBatch pointspritebatch)
        {
            for (int i = 0; i < bosscontainers.Count; i++)
            {
                bosscontainers[i].DrawBossContainer(pointspritebatch);
            }
        }
    }
}
