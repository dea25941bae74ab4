/*
 * Animated fireball sprite. The constructor sets a 4-frame animation from a 7x15 frame, a
 * pixel-scaled size and a random speed. SpawnUpwardsFireBall activates it and clears the
 * front-layer flag, UpdateUpwardFireBall sets that flag, and DrawUpwardFireBall draws it through
 * WorldOffsetDistanceDraw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Particles;
using FendeMex.Audio;
using FendeMex.Game;
using FendeMex.Game.EnemyAttacks;
using FendeMex.Game.EnemyAttacks.EnemyVehicles;
using FendeMex.Game.EnemyAttacks.Explosions;
using FendeMex.Game.EnemyAttacks.Projectiles;
using FendeMex.Game.GameBoat;
using FendeMex.Pets;
using FendeMex.TownMenu;
using FendeMex.Utility;

namespace FendeMex.Game.EnemyAttacks
{
    class UpwardFireBall : AnimatedGameObject
    {
        Vector2 LaunchSpeed;
        float Speed;
        bool HasMovedToFrontLayer;

        public UpwardFireBall()
        {
            this.bActive = false;
            // Starts inactive and only shows after SpawnUpwardsFireBall.
            this.DrawRect = new Rectangle(172, 43, 7, 15);
            this.scale = SceneData.PixelScale;
            this.SetUpAnimation(DrawRect, 4, true, 0.03f, 0.09f, Game1.Rnd);
            // The x origin is half of the 7-pixel frame width.
            this.DrawOrigin = new Vector2(3.5f, 3.5f);
            // Random.Next excludes its upper bound, so the speed is a whole number from 150 to
            // 199.
            Speed = Game1.Rnd.Next(150, 200);
            HasMovedToFrontLayer = false;
         }

        /// <summary>
        /// Resets the front-layer flag on each spawn, so a reused instance starts behind until
        /// UpdateUpwardFireBall runs again.
        /// </summary>
        public void SpawnUpwardsFireBall(float DeltaTime)
        {
            this.bActive = true;
            HasMovedToFrontLayer = false;
        }

        public void UpdateUpwardFireBall()
        {
            this.HasMovedToFrontLayer = true;
        }

        public void DrawUpwardFireBall(SpriteBatch pointspritebatch)
        {
            this.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.vikingIslands, false, false, false, false, 1f, 0f, 0f);
        }







    }
}
