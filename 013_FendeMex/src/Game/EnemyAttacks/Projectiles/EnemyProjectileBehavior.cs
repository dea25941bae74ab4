/*
 * Base class for enemy projectile behaviours, called each frame to update, pre-draw, draw and
 * destroy a projectile. Its defaults report no hit and draw nothing, so subclasses override the
 * parts they need. It also holds the target index that the downward aim loaders fill by ref.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Particles;
using System.Collections.Generic;
using FendeMex.Game;
using FendeMex.Game.GameBoat;

namespace FendeMex.Game.EnemyAttacks.Projectiles
{
    class EnemyProjectileBehavior
    {
        /// <summary>
        /// A new TargetCalculator is created for each behaviour instance.
        /// </summary>
        public TargetCalculator targetcalculator;
        //---------------------------------------------------------------------------
        public int ArrayIndexForTargetGuy;
        //---------------------------------------------------------------------------
        public EnemyProjectileBehavior()
        {
            targetcalculator = new TargetCalculator();
        }
        //---------------------------------------------------------------------------
        public void SetUpDownShotDefaults()
        {
            // Subclasses call this just before loading the aim component, so the loader always
            // starts from -1.
            ArrayIndexForTargetGuy = -1;
        }
        //---------------------------------------------------------------------------
        public virtual bool UpdateEnemyProjectile(float DeltaTime, EnemyProjectile enemyprojectile, List<ExplodingThing> explodingthings, ingame_BoatManager boatmanager)
        {
            // The default update never reports a hit, so a projectile without an override can
            // never damage the target.
            bool HasHitTarget = false;
            return HasHitTarget;
        }
        //---------------------------------------------------------------------------
        public virtual void PreDrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {
        }
        //---------------------------------------------------------------------------
        public virtual void DrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {
        }
        //---------------------------------------------------------------------------
        public virtual void OnDestroy(EnemyProjectile enemyprojectile)
        {

        }
    }
}
