/*
 * Keeps a fixed pool of fifteen Explosion objects, all created up front. Each new explosion
 * request goes to the first free one, and every per-frame update and draw call is forwarded to all
 * pool members, each of which ignores it while inactive.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Game.EnemyAttacks;

namespace FendeMex.Game.EnemyAttacks.Explosions
{
    internal class ExplosionManager
    {
        private List<Explosion> explosions;

        public ExplosionManager()
        {
            explosions = new List<Explosion>();
            // The pool never grows: with all fifteen active, AddNewExplosions finds no free slot
            // and the request is dropped without notice.
            int MaxExplosions = 15;
            for (int i = 0; i < MaxExplosions; i++)
            {
                Explosion explosion = new Explosion();
                explosions.Add(explosion);
            }
        }

        public void AddNewExplosions(Vector2 PositionInWorldSpace, bool ThisWasAGuy, EnemyProjectileType enemyprojectilestype = EnemyProjectileType.None)
        {
            bool ExplosionAdded = false;
            //lets only create on either if they hit a guy or they hit the boat
            foreach (Explosion explosion in explosions)
            {
                // Once one explosion accepts the request, the flag stops any further calls, so one
                // request fills at most one slot.
                if (ExplosionAdded == false)
                    ExplosionAdded = explosion.TryToMakeNewExplosion(PositionInWorldSpace, ThisWasAGuy, enemyprojectilestype);
            }
        }

        public void UpdateExplosionManager(float DeltaTime)
        {
            foreach (Explosion explosion in explosions)
            {
                explosion.UpdateExplosions(DeltaTime);
            }
        }

        public void DrawExplosionManager(SpriteBatch pointspritebatch, Vector2 BoatPosition)
        {
            foreach (Explosion explosion in explosions)
            {
                explosion.DrawExplosion(pointspritebatch, BoatPosition);
            }
        }
    }
}
