/*
 * Moves a projectile in a straight line toward a chosen boat seat and reports when it has gone
 * past that point. It also decides when the projectile becomes hittable by the player.
 * SetUpNewTrajectory must run first to store the target and direction that UpdateTrajctory uses
 * each frame. Three static flags are shared with other code, and becoming hittable sets one of
 * them plus a tutorial flag.
 */
using Microsoft.Xna.Framework;
using FendeMex.Game.Tutorial.TeachShooting;

namespace FendeMex.Game.EnemyAttacks.Projectiles
{
    class TargetCalculator
    {
        Vector2 BoatSeatToHit;
        internal static bool SOmethingCanBeHitWithAProjectile = false;
        internal static bool HasProjectilesToTarget = false;
        internal static bool HasEnemiesToTarget = false;

        public void SetUpNewTrajectory(Vector2 BoatSeatPositionInWorldSpace,
            EnemyProjectile enemyporjectile)
        {
            BoatSeatToHit = BoatSeatPositionInWorldSpace;
            // If the projectile already sits on the seat, the difference is zero and Normalize
            // yields NaN components.
            enemyporjectile.DirectionNormalized = BoatSeatPositionInWorldSpace - enemyporjectile.vLocation;
            enemyporjectile.DirectionNormalized.Normalize();
        }
        internal static void SetUpAtStartOfNewGame()
        {
            SOmethingCanBeHitWithAProjectile = false;
            HasProjectilesToTarget = false;
            HasEnemiesToTarget = false;
        }
        public bool UpdateTrajctory(float DeltaTime, EnemyProjectile enemyporjectile, Vector2 BoatPosition)
        {
            bool ReadyToMove = false;

            // Overshoot test: with the seat 100 away and a 150 step, End is 50, which is below
            // Begin, so no flag yet. The next 150 step gives End 200 against Begin 50, and the
            // method returns true.
            float Begin = (BoatSeatToHit - enemyporjectile.vLocation).Length();
            enemyporjectile.vLocation += enemyporjectile.DirectionNormalized * enemyporjectile.Speed * DeltaTime;

            // Spins one way for leftward travel and the other way for rightward travel.
            if (enemyporjectile.DirectionNormalized.X < 0)
            {
                enemyporjectile.Rotation -= enemyporjectile.m_RotationSpeed * DeltaTime;
            }
            else
            {
                enemyporjectile.Rotation += enemyporjectile.m_RotationSpeed * DeltaTime;
            }

            float End = (BoatSeatToHit - enemyporjectile.vLocation).Length();
            if (End > Begin)
            {
                ReadyToMove = true;
            }

            // Checked only until the projectile first becomes hittable. It becomes hittable once
            // its bottom edge, at origin plus the rest of its height times scale, is below the top
            // of the screen and its X is left of the reference width.
            if (enemyporjectile.CanBeHitWithPlayerProjectile == false)
            {
                Vector2 ProjectileScreenSpaceLocation = SEngine.RenderMath.TranslateWorldSpaceToScreenSpace(BoatPosition + enemyporjectile.vLocation);
                if (ProjectileScreenSpaceLocation.Y +
                        (enemyporjectile.DrawRect.Height - enemyporjectile.DrawOrigin.Y) *
                        enemyporjectile.scale > 0.0f)
                {
                    if (ProjectileScreenSpaceLocation.X < SEngine.Sengine.ReferenceScreenRes.X)
                    {
                        enemyporjectile.CanBeHitWithPlayerProjectile = true;
                        TeachShootingManager.TargetIsOnScreen = true;
                        SOmethingCanBeHitWithAProjectile = true;
                    }
                }
            }

            return ReadyToMove;
        }

        /// <summary>
        /// Clears only the hittable flag; the other two flags are cleared by SetUpAtStartOfNewGame.
        /// </summary>
        internal static void CheckForActiveEnemyProjectiles()
        {
            SOmethingCanBeHitWithAProjectile = false;
        }
    }
}
