/*
 * Declares BossBase, a GameObject subclass that adds a total health count and a target index
 * starting at -1.
 */
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.Bosses
{
    class BossBase : GameObject
    {
        public int TotalHealth;
        public int m_TargetIndex = -1;
        public BossBase() : base()
        {
        }
    }
}
