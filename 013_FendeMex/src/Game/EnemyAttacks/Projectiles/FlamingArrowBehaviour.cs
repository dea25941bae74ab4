/*
 * Drives a flaming arrow that rises, then is aimed down at the boat while trailing smoke from a
 * point behind it. When the rise ends, SetDownShot loads the aim component and starts smoke
 * emission from an offset taken from the arrow's direction. UpdateEnemyProjectile then keeps the
 * emitter following the arrow each frame. A hit or OnDestroy ends the arrow at once and flags all
 * three components for deletion. While rising, the arrow is drawn in the pre-draw pass; while
 * descending, it is drawn in the main pass offset by the boat location.
 */
using System.Collections.Generic;
using SEngine;
using FendeMex.Game.EnemyAttacks.EnemyProjectileComponent;
using Microsoft.Xna.Framework;
using FendeMex.TownMenu;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Utility;
using Microsoft.Xna.Framework.Input;
using SEngine.Particles;
using FendeMex.Game.ParticleSystems;

namespace FendeMex.Game.EnemyAttacks.Projectiles
{
    class FlamingArrowBehaviour : EnemyProjectileBehavior
    {
       

        private FireProjectileUpComponent m_FireProjectileUpComponent;
        private AimProjectileDownComponent m_AimProjectileDownComponent;

        EnemyProjectileParticleComponent m_ParticleComponent;


        /// <summary>
        /// Offset from the arrow's location to the smoke emitter. It stays at its default zero
        /// until SetDownShot sets it.
        /// </summary>
        Vector2 m_SmokeParticleComponentDisplacement;



        float m_SmokeParticleComponentDisplacementMagnitude = 20f;

        public FlamingArrowBehaviour(EnemyProjectile enemyprojectile): base()
        {
          
            m_ParticleComponent = null;
            m_FireProjectileUpComponent = null;
            m_AimProjectileDownComponent = null;

            m_FireProjectileUpComponent = FireProjectileUpComponentManager.Singleton.CreateFireProjectileUpComponent();
            FireProjectileUp_Loader.Load_FireProjectileUpComponent(enemyprojectile, m_FireProjectileUpComponent, EnemyProjectileType.Flaming_Arrow);

            m_AimProjectileDownComponent = AimProjectileDownComponentManager.Singleton.CreateAimProjectileDownComponent();

          
            // The smoke component is created here but starts emitting only at the down shot.
            m_ParticleComponent = EnemyProjectileParticleComponentManager.Singleton.CreateParticleComponent(EnemyProjectileParticleType.SMOKE, 5);

        }

        void SetDownShot(EnemyProjectile enemyprojectile, FendeMex.Game.GameBoat.ingame_BoatManager boatmanager)
        {
            EnemyProjectileData.SetDownShot(EnemyProjectileType.Flaming_Arrow, enemyprojectile);
            SetUpDownShotDefaults();

            // The ref lets the loader record which target was chosen in ArrayIndexForTargetGuy.
            AimProjectileDown_Loader.Load_AimProjectileDownComponent(enemyprojectile, m_AimProjectileDownComponent, EnemyProjectileType.Flaming_Arrow, boatmanager,ref ArrayIndexForTargetGuy,-1,-1);
            
            // The offset points back along the direction of travel. With magnitude 20, a
            // PixelScale of 2 and direction (0, 1), it is (0, -40).
            m_SmokeParticleComponentDisplacement = -m_SmokeParticleComponentDisplacementMagnitude*SceneData.PixelScale * enemyprojectile.DirectionNormalized;
            m_ParticleComponent.StartEmission = true;
        }


        public override bool UpdateEnemyProjectile(float DeltaTime, EnemyProjectile enemyprojectile, List<ExplodingThing> explodingthings, FendeMex.Game.GameBoat.ingame_BoatManager boatmanager)
        {

            enemyprojectile.UpdateAnimation(DeltaTime);

            if (enemyprojectile.IsGoingUpwards)
            {
                m_FireProjectileUpComponent.UpdateFireProjectileUpComponent(DeltaTime);
                if (m_FireProjectileUpComponent.ReadyToEnd)
                {
                    SetDownShot(enemyprojectile, boatmanager);
                }
            }
            else
            {
                m_AimProjectileDownComponent.UpdateAimProjectileDownComponent(DeltaTime, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                // On a hit the arrow is deactivated, the smoke stops, and every component is
                // flagged for deletion.
                if (m_AimProjectileDownComponent.HitTarget)
                {
                    enemyprojectile.bActive = false;
                    m_FireProjectileUpComponent.FlagForDeletion = true;
                    m_AimProjectileDownComponent.FlagForDeletion = true;

                    m_ParticleComponent.StartEmission = false;
                    m_ParticleComponent.FlagForDeletion = true;

                }

            }

            // The emitter follows the arrow in both phases, so it is already in place when
            // emission starts.
            if (m_ParticleComponent != null)
            {
                m_ParticleComponent.UpdateParticleComponentPosition(enemyprojectile.vLocation + m_SmokeParticleComponentDisplacement);

            }

            // Reports true from the frame the aim component hits its target, and false during the
            // rise.
            return m_AimProjectileDownComponent.HitTarget;
        }

        

        public override void PreDrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {
            if (enemyprojectile.IsGoingUpwards)
            {
                enemyprojectile.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet2);

            }
        }

        /// <summary>
        /// Only the descending arrow is drawn here, at its boat-relative location plus
        /// BoatLocation.
        /// </summary>
        public override void DrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {

            if (!enemyprojectile.IsGoingUpwards)
            {
                enemyprojectile.WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet2, enemyprojectile.vLocation + BoatLocation, enemyprojectile.scale, enemyprojectile.Rotation);

            }
        }


        /// <summary>
        /// Destruction is immediate: the arrow is deactivated, its alpha and colour set, the smoke
        /// stopped and all three components flagged for deletion.
        /// </summary>
        public override void OnDestroy(EnemyProjectile enemyprojectile)
        {
            enemyprojectile.bActive = false;
            enemyprojectile.SetAlpha(true, 0.2f, 1f, 0);
            enemyprojectile.SetAllColours(1f, 0, 0);


            m_ParticleComponent.StartEmission = false;
            m_ParticleComponent.FlagForDeletion = true;

            m_FireProjectileUpComponent.FlagForDeletion = true;


            m_AimProjectileDownComponent.FlagForDeletion = true;
        }
    }
}
