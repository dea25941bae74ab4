/*
 * Drives a two-phase enemy shot: an ascent run by a fire-up component, then a descent aimed at a
 * boat target by an aim-down component, with smoke particles following it. Each frame,
 * UpdateEnemyProjectile advances whichever phase IsGoingUpwards selects. It switches to the
 * descent through SetDownShot once the ascent reports ReadyToEnd. Drawing is split the same way:
 * PreDrawEnemyProjectile draws only while ascending, and DrawEnemyProjectile draws only while
 * descending. All three components come from manager singletons and are handed back by flagging
 * them for deletion, either on a hit or in OnDestroy.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Particles;
using System.Collections.Generic;
using FendeMex.Game;
using FendeMex.Game.EnemyAttacks.EnemyProjectileComponent;
using FendeMex.Game.GameBoat;
using FendeMex.Game.ParticleSystems;
using FendeMex.TownMenu;
using FendeMex.Utility;

namespace FendeMex.Game.EnemyAttacks.Projectiles
{
    class SerpentShotProjectileBehavior : EnemyProjectileBehavior
    {
        /// <summary>
        /// These are released by setting FlagForDeletion, not disposed here.
        /// </summary>
        EnemyProjectileParticleComponent m_ParticleComponent = null;
        FireProjectileUpComponent m_FireProjectileUpComponent = null;
        AimProjectileDownComponent m_AimProjectileDownComponent = null;

        /// <summary>
        /// Offset from the projectile to the smoke emitter. It is zero during the ascent and is set
        /// once in SetDownShot.
        /// </summary>
        Vector2 m_SmokeParticleComponentDisplacement;
        float m_SmokeParticleComponentDisplacementMagnitude = 20.0f;
        
        /// <summary>
        /// Launch offset from the boat. It becomes a position only on the first ascent PreDraw, and
        /// StartLocUsed records that this has happened.
        /// </summary>
        private Vector2 OriginLoc;
        private bool StartLocUsed = false;
        /// <summary>
        /// The fire-up component is loaded here, but the aim-down component is only created. It is
        /// loaded in SetDownShot, against the boat manager as it stands when the descent begins.
        /// Smoke emission does not start until then.
        /// </summary>
        public SerpentShotProjectileBehavior(EnemyProjectile enemyprojectile, Vector2 Origin)
        {
            m_ParticleComponent = null;
            m_FireProjectileUpComponent = null;
            m_AimProjectileDownComponent = null;
            OriginLoc = Origin;

            m_FireProjectileUpComponent = FireProjectileUpComponentManager.Singleton.CreateFireProjectileUpComponent();
            FireProjectileUp_Loader.Load_FireProjectileUpComponent(enemyprojectile, m_FireProjectileUpComponent, EnemyProjectileType.Meteor);

            m_AimProjectileDownComponent = AimProjectileDownComponentManager.Singleton.CreateAimProjectileDownComponent();
            m_ParticleComponent = EnemyProjectileParticleComponentManager.Singleton.CreateParticleComponent(EnemyProjectileParticleType.SMOKE, 5);



        }

        /// <summary>
        /// Starts the descent by applying descent data, resetting the shared down-shot defaults and
        /// loading the aim component. The loader writes the chosen target slot back through
        /// ArrayIndexForTargetGuy.
        /// </summary>
        private void SetDownShot(EnemyProjectile enemyprojectile,
            ingame_BoatManager boatmanager)
        {
            EnemyProjectileData.SetDownShot(EnemyProjectileType.Meteor, enemyprojectile);

            SetUpDownShotDefaults();

            AimProjectileDown_Loader.Load_AimProjectileDownComponent
                (enemyprojectile, m_AimProjectileDownComponent,
                EnemyProjectileType.Meteor, boatmanager,
                ref ArrayIndexForTargetGuy, -1, -1);

            // Computed after the loader, so it uses the direction as it stands after loading.
            // Example: magnitude 20, PixelScale 1 and direction (0, 1) give an offset of (0, -20),
            // which puts the smoke behind a projectile moving along +Y.
            m_SmokeParticleComponentDisplacement = -m_SmokeParticleComponentDisplacementMagnitude *  SceneData.PixelScale * enemyprojectile.DirectionNormalized;

            m_ParticleComponent.StartEmission = true;

        }

        /// <summary>
        /// Returns the aim component's HitTarget in both phases.
        /// </summary>
        public override bool UpdateEnemyProjectile(float DeltaTime, EnemyProjectile enemyprojectile, List<ExplodingThing> explodingthings,
        ingame_BoatManager boatmanager)
        {
            enemyprojectile.UpdateAnimation(DeltaTime);
            if (enemyprojectile.IsGoingUpwards == true)
            {
                m_FireProjectileUpComponent.UpdateFireProjectileUpComponent(DeltaTime);
                if (m_FireProjectileUpComponent.ReadyToEnd == true)
                {
                    SetDownShot(enemyprojectile, boatmanager);
                }
            }
            else
            {
                m_AimProjectileDownComponent.UpdateAimProjectileDownComponent(DeltaTime,boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                if (m_AimProjectileDownComponent.HitTarget == true)
                {
                    // On a hit, the projectile is deactivated, smoke stops, and every owned
                    // component is flagged so its manager can reclaim it.
                    enemyprojectile.bActive = false;
                    m_FireProjectileUpComponent.FlagForDeletion = true;
                    m_AimProjectileDownComponent.FlagForDeletion = true;
                    m_ParticleComponent.StartEmission = false;
                    m_ParticleComponent.FlagForDeletion = true;
                }
            }
            // Runs in both phases, so before SetDownShot the smoke simply follows the projectile
            // with a zero offset.
            if (m_ParticleComponent != null)
                m_ParticleComponent.UpdateParticleComponentPosition(enemyprojectile.vLocation + m_SmokeParticleComponentDisplacement);

            return m_AimProjectileDownComponent.HitTarget;
        }
        public override void PreDrawEnemyProjectile(SpriteBatch pointspritebatch,
            EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {
            if (enemyprojectile.IsGoingUpwards == true)
            {
                // The start point is fixed once, from the boat location at the first ascent draw.
                // Later frames keep the projectile's own location.
                if(!StartLocUsed)
                {
                    enemyprojectile.vLocation =BoatLocation + OriginLoc;
                    StartLocUsed = true;
                }
                // Converts the world offset to screen space using the inverted depth, then back to
                // world space. The sprite is drawn at that depth-adjusted position.
                var out1 = RenderMath.TranslateWorldOffsetDistanceToScreenSpace(enemyprojectile.vLocation, enemyprojectile.ZDepth_Inverted,false,false,0 ,0);
                Vector2 ScreenSpacePos = RenderMath.TranslateScreenSpaceToWorldSpace(out1);
                enemyprojectile.WorldOffsetDraw(pointspritebatch, (AssetContainer.SpriteSheet2), ScreenSpacePos,
                    enemyprojectile.scale, enemyprojectile.Rotation);
            }
        }

        public override void DrawEnemyProjectile(SpriteBatch pointspritebatch,
            EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {
            // Descent locations are boat-relative, so BoatLocation is added at draw time.
            if (enemyprojectile.IsGoingUpwards == false)
            {
                enemyprojectile.WorldOffsetDraw(pointspritebatch, (AssetContainer.SpriteSheet2), enemyprojectile.vLocation + BoatLocation,
                    enemyprojectile.scale, enemyprojectile.Rotation);
            }
            
        }

        /// <summary>
        /// Releases the components the same way a hit does, and also changes the projectile's alpha
        /// and colours.
        /// </summary>
        public override void OnDestroy(EnemyProjectile enemyprojectile)
        {
            enemyprojectile.bActive = false;
            enemyprojectile.SetAlpha(true, 0.2f, 1.0f, 0.0f);
            enemyprojectile.SetAllColours(1.0f, 0.0f, 0.0f);
            m_ParticleComponent.StartEmission = false;
            m_ParticleComponent.FlagForDeletion = true;
            m_FireProjectileUpComponent.FlagForDeletion = true;
            m_AimProjectileDownComponent.FlagForDeletion = true;
        }
    }
}
