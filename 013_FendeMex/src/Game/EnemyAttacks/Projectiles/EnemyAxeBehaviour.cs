/*
 * Turns an enemy projectile into a thrown black axe that borrows the look and particle effects of
 * the player's BlackAxe weapon. On the first update, SetDownShot loads downward aiming with
 * Dragon_Fireball data and then copies visuals from a temporary PlayerProjectile built from
 * Weapon.BlackAxe. The particle controllers that the player loader creates are collected in this
 * behaviour's list and re-parented to the enemy projectile. On a hit, or in OnDestroy, the aim
 * component is flagged and every controller stops emitting and is flagged for deletion.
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
using FendeMex.Game.PlayerProjectileSystem;
using FendeMex.TownMenu;
using FendeMex.Utility;
using FendeMex.Weapons;

namespace FendeMex.Game.EnemyAttacks.Projectiles
{
    class EnemyAxeBehaviour :
        EnemyProjectileBehavior
    {
        /// <summary>
        /// Created in the constructor and loaded on the first update; it drives the descent and
        /// reports HitTarget.
        /// </summary>
        private AimProjectileDownComponent m_AimProjectileDownComponent;
        //---------------------------------------------------------------------------
        private int m_DragonIndex = -1;
        /// <summary>
        /// Passed to the aim loader together with m_DragonIndex; set it before the first update.
        /// </summary>
        private int m_FireDisplacementIndex = -1;
        //---------------------------------------------------------------------------
        private bool m_Flipped = false;
        //---------------------------------------------------------------------------
        private List<ParticleSystemController> m_ParticleSystemControllerList = null;
        //---------------------------------------------------------------------------
        public EnemyAxeBehaviour(EnemyProjectile enemyprojectile, Vector2 Origin, bool FireFromOrigin)
        {
            m_AimProjectileDownComponent = null;

            m_AimProjectileDownComponent = AimProjectileDownComponentManager.Singleton.CreateAimProjectileDownComponent();
            
            // Starting upward makes the first update run SetDownShot and the visual copy.
            enemyprojectile.IsGoingUpwards = true;
            enemyprojectile.vLocation = Origin;

            m_ParticleSystemControllerList = new List<ParticleSystemController>();
        }
        //---------------------------------------------------------------------------
        public void SetFireDisplacementIndex(int _Index)
        {
            m_FireDisplacementIndex = _Index;
        }
        //---------------------------------------------------------------------------
        private void CopyPlayerProjectile(EnemyProjectile _EnemyProjectile)
        {
            PlayerProjectile Projectile = new PlayerProjectile();
            Projectile.m_ParticleSystemControllerList = null;
            // Lends this list to the temporary projectile so ProjectileLoader.LoadProjectileData
            // adds its particle controllers here.
            Projectile.m_ParticleSystemControllerList = m_ParticleSystemControllerList;
            ProjectileLoader.LoadProjectileData(Projectile, Weapon.BlackAxe);
            // The temporary projectile's reference is cleared before Delete, so only this
            // behaviour keeps the list.
            Projectile.m_ParticleSystemControllerList = null;
            for (int n = 0; n < m_ParticleSystemControllerList.Count; n++)
            {
                // Re-parents each controller to the enemy projectile and marks it as enemy-owned,
                // so the effects follow the axe.
                m_ParticleSystemControllerList[n].m_ParentReference = _EnemyProjectile;
                m_ParticleSystemControllerList[n].m_BelongsToEnemy = true;
            }
            // Rotation speed, draw origin, colours and alpha are copied from the BlackAxe data,
            // and the sprite and scale are set here.
            _EnemyProjectile.m_RotationSpeed = Projectile.m_ProjectileData.m_RotationSpeed;

            _EnemyProjectile.SetUpAnimation(new Rectangle(976, 65, 15, 12), 1, false, 0.01f, 0.01f, Game1.Rnd, false, 0);
            _EnemyProjectile.DrawOrigin = Projectile.DrawOrigin;
            _EnemyProjectile.scale = SceneData.PixelScale;
            _EnemyProjectile.SetAllColours(Projectile.fRed, Projectile.fGreen, Projectile.fBlue);
            // Setting the current and target alpha together avoids any fade at the start.
            _EnemyProjectile.fAlpha = _EnemyProjectile.fTargetAlpha = Projectile.fAlpha;

            // The temporary projectile is only a data source and is deleted once copying is
            // finished.
            Projectile.Delete();
        }
        //---------------------------------------------------------------------------
        private void SetDownShot(EnemyProjectile enemyprojectile, ingame_BoatManager boatmanager)
        {
            // Downward motion and aiming use the Dragon_Fireball data and aim settings.
            EnemyProjectileData.SetDownShot(EnemyProjectileType.Dragon_Fireball, enemyprojectile);
            SetUpDownShotDefaults();
            AimProjectileDown_Loader.Load_AimProjectileDownComponent(enemyprojectile, m_AimProjectileDownComponent, EnemyProjectileType.Dragon_Fireball, boatmanager, ref ArrayIndexForTargetGuy, m_DragonIndex, m_FireDisplacementIndex);
            // Runs after the aim component is loaded, so the copy of the player axe look is the
            // last step of setup.
            CopyPlayerProjectile(enemyprojectile);
        }
        //---------------------------------------------------------------------------
        public override bool UpdateEnemyProjectile(float DeltaTime, EnemyProjectile enemyprojectile, List<ExplodingThing> explodingthings, ingame_BoatManager boatmanager)
        {
            bool HasHitTarget = false;
            enemyprojectile.UpdateAnimation(DeltaTime);

            if (enemyprojectile.IsGoingUpwards == false)
            {
                m_AimProjectileDownComponent.UpdateAimProjectileDownComponent(DeltaTime, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                // No one-time guard here: this returns true on every frame in which HitTarget is
                // true.
                if (m_AimProjectileDownComponent.HitTarget == true)
                {
                    HasHitTarget = true;
                    enemyprojectile.bActive = false;
                }
            }
            else
            {
                SetDownShot(enemyprojectile, boatmanager);
            }

            if (HasHitTarget == true)
            {
                m_AimProjectileDownComponent.FlagForDeletion = true;
                // Each borrowed controller stops emitting and is flagged, so its particle manager
                // can remove it.
                for (int i = 0; i < m_ParticleSystemControllerList.Count; i++)
                {
                    m_ParticleSystemControllerList[i].StopEmission();
                    m_ParticleSystemControllerList[i].m_FlagForDeletion = true;
                }
            }
            return HasHitTarget;
        }
        //---------------------------------------------------------------------------
        public override void PreDrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {
            if (enemyprojectile.IsGoingUpwards == true)
            {
                enemyprojectile.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet2, false, false, false, false, 1.0f, 0.0f, 0.0f);
            }
        }
        //---------------------------------------------------------------------------
        public override void DrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {
            if (enemyprojectile.IsGoingUpwards == false)
            {
                // The X scale is negated when flipped while Y keeps the positive scale; a scale of
                // 3 becomes (-3, 3).
                float tempscale = enemyprojectile.scale;
                if(m_Flipped == true)
                {
                    tempscale = -tempscale;
                }
                // vLocation is boat-relative, so the boat location is added to get the drawn
                // position.
                enemyprojectile.WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet2, enemyprojectile.vLocation + BoatLocation, new Vector2(tempscale, enemyprojectile.scale), enemyprojectile.Rotation);
            }
        }
        //---------------------------------------------------------------------------
        public override void OnDestroy(EnemyProjectile enemyprojectile)
        {
            enemyprojectile.SetAlpha(true, 0.2f, 1.0f, 0.0f);
            enemyprojectile.SetAllColours(1.0f, 0.0f, 0.0f);
            // Resets the indices to -1 and releases the aim component and every borrowed particle
            // controller.
            m_FireDisplacementIndex = -1;
            m_DragonIndex = -1;
            m_AimProjectileDownComponent.FlagForDeletion = true;

            for (int i = 0; i < m_ParticleSystemControllerList.Count; i++)
            {
                m_ParticleSystemControllerList[i].StopEmission();
                m_ParticleSystemControllerList[i].m_FlagForDeletion = true;
            }
        }
    }
}
