/*
 * Pooled enemy projectile whose flight and drawing are handed to its
 * EnemyProjectileBehaviourManager, while this class handles activation, hits, fading out and the
 * shared targeting flags. TryToFireNewProjectile only revives an inactive instance, resetting its
 * colour, destroyed state, behaviour and damage state. HitThisProjectile passes player damage to
 * the DamageHandler, and a lethal hit starts a fade, counts the kill and spawns an explosion.
 * UpdateEnemyProjectile deactivates the object only after it is destroyed and its alpha has
 * reached 0. The static checks rebuild TargetCalculator's flags so other code knows whether any
 * projectile or vehicle can still be shot.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Particles;
using System.Collections.Generic;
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
    class EnemyProjectile : AnimatedGameObject
    {
        /// <summary>
        /// Holds this projectile's health and hit cooldown. DoHit reports the killing blow, and the
        /// handler is reset for the new projectile type on every fire.
        /// </summary>
        private DamageHandler damagehandler;

        //Can Hit with PLAYER PROJECTILE
        public bool CanBeHitWithPlayerProjectile;

        //FIRE DIRECTION OF THE PROJECTILE
        public Vector2 DirectionNormalized;

        //MAIN PROJECTILE SPEED
        public float Speed;

        /// <summary>
        /// Chooses the movement, update and drawing for the current EnemyProjectileType. It is set
        /// on fire and called from Update, PreDraw and Draw.
        /// </summary>
        public EnemyProjectileBehaviourManager enemyprojectilebehaviourmanager;
        public bool IsGoingUpwards;
        //USED BY HIGH GROUNDED PROJECTILE TO FORCE THEM TO TRAVE UPWARDS FIRST
        public float TimerBeforeFlippingToDropState;

        /// <summary>
        /// Cleared to 0 on every fire, so a reused pooled instance does not keep the previous
        /// projectile's spin.
        /// </summary>
        public float m_RotationSpeed;

        /// <summary>
        /// Overlay drawn over the body with the same frame, origin and rotation. It is hidden on
        /// fire, starts a transition only when hit, and is only updated while its alpha is above 0.
        /// </summary>
        private GameObject projectileHighlight;
        /// <summary>
        /// Set from DamageHandler.DoHit and cleared on fire. While true, further hits are ignored
        /// and Update waits for the fade to end before deactivating.
        /// </summary>
        private bool IsDestroyed;

        public DamageHandler DamageHandler { get => damagehandler; }

        public EnemyProjectile()
        {
            damagehandler = new DamageHandler();
            enemyprojectilebehaviourmanager = new EnemyProjectileBehaviourManager();
            projectileHighlight = new GameObject();
            projectileHighlight.scale = SceneData.PixelScale;
            this.scale = SceneData.PixelScale;
        }

        /// <summary>
        /// Turns off targeting before the shared flags are recomputed, so this projectile no longer
        /// counts as a target even though it stays active while fading.
        /// </summary>
        public void DestroyProjectile(ExplosionManager explosionmanager, List<EnemyProjectile> projectiles)
        {
            CanBeHitWithPlayerProjectile = false;
            enemyprojectilebehaviourmanager.Destroy(this);
            explosionmanager.AddNewExplosions(this.vLocation, false, this.damagehandler.projectiletype);
            EnemyProjectile.CheckForCollidableProjectiles(projectiles);
        }

        public void HitThisProjectile(ExplosionManager explosionmanager, List<EnemyProjectile> projectiles, Vector2 boatLocation, Player player, float Damage = -1, float CoolDownTimeForSpecial  = 1, float OverrideDameg_UsedForPets = -1)
        {
            // The IsDestroyed check keeps a second hit during the fade from counting the kill
            // twice or spawning a second explosion.
            if (CanBeHitWithPlayerProjectile && !IsDestroyed)
            {
                this.SetColours(false, 0.2f, 1f, 0f, 0f, 1f, 1f, 1f);
                projectileHighlight.SetAlpha(false, 0.2f, 1f, 0f);

                // The hit position is moved into world space by adding the boat location. The
                // damage, cooldown and pet override values are passed through unchanged.
                IsDestroyed = damagehandler.DoHit(this.vLocation + boatLocation, Damage, CoolDownTimeForSpecial, OverrideDameg_UsedForPets);

                if (IsDestroyed)
                {
                    player.livestats.EnemyProjectilesDestroyed += 1;
                    FendeMex.Audio.SoundEffectsManager.PlaySpecificSound(SoundEffectType.Generic_PlayerProjectile_HitEnemy);

                    DestroyProjectile(explosionmanager, projectiles);
                }

            }
        }

        /// <summary>
        /// Rebuilds HasProjectilesToTarget from nothing, then ORs it with the stored vehicle flag.
        /// An empty list, or one with only inactive or untargetable projectiles, leaves it false.
        /// The combined flag is only as current as the last CheckForCollidableVehicles call.
        /// </summary>
        internal static void CheckForCollidableProjectiles(List<EnemyProjectile> projectiles)
        {
            TargetCalculator.HasProjectilesToTarget = false;

            for (int i = 0; i < projectiles.Count; i++)
            {
                if (projectiles[i].bActive == true)
                {
                    if (projectiles[i].CanBeHitWithPlayerProjectile == true)
                    {
                        TargetCalculator.HasProjectilesToTarget = true;
                    }
                }
            }

            if(TargetCalculator.HasProjectilesToTarget == true ||TargetCalculator.HasEnemiesToTarget == true)
                TargetCalculator.SOmethingCanBeHitWithAProjectile = true;
            else
                TargetCalculator.SOmethingCanBeHitWithAProjectile = false;

        }

        /// <summary>
        /// A vehicle counts only when it is targetable, active and has health above 0. For example,
        /// an active targetable vehicle with 0 health does not count. The result is combined with
        /// the last projectile result in the same way.
        /// </summary>
        internal static void CheckForCollidableVehicles(List<EnemyVehicleContainer> vehicles)
        {
            TargetCalculator.HasEnemiesToTarget = false;

            for (int i = 0; i < vehicles.Count; i++)
            {
                for (int j = 0; j < vehicles[i].m_EnemyVehicleList.Count; j++)
                {
                    if(vehicles[i].m_EnemyVehicleList[j].m_CanBeTargeted == true && vehicles[i].m_EnemyVehicleList[j].bActive == true  && vehicles[i].m_EnemyVehicleList[j].m_Health > 0)
                    {
                        TargetCalculator.HasEnemiesToTarget = true;
                    }
                }
            }

            if (TargetCalculator.HasEnemiesToTarget == true || TargetCalculator.HasProjectilesToTarget == true)
                TargetCalculator.SOmethingCanBeHitWithAProjectile = true;
            else
                TargetCalculator.SOmethingCanBeHitWithAProjectile = false;

        }

        /// <summary>
        /// Returns false without changing anything when this instance is already active, so a
        /// caller can walk the pool until a free one accepts the shot.
        /// </summary>
        public bool TryToFireNewProjectile(float BoatXPosition, EnemyProjectileType projectile_type, Vector2 LaunchLocation, bool UseLaunchLoaction, int TargetThisSprecificBoatGuy)
        {
            bool HasFiredSuccessfully = false;

            if (bActive == false)
            {
                m_RotationSpeed = 0;
                this.SetAllColours(1, 1, 1);
                this.IsDestroyed = false;

                this.SetAlpha(false, 0.0f, 1f, 1f);

                //ENABLE OUR PROJECTILE
                this.bActive = true;

                //tell the game we have fired a missle, regardless of game over
                HasFiredSuccessfully = true;

                //SET OLD LOCATION
                this.vLocation = new Vector2(0, 0);

                // vLocation was cleared to (0,0) just before this call. The damage handler is
                // reset after the behaviour is set up.
                this.enemyprojectilebehaviourmanager.FireProjectile(projectile_type, this, LaunchLocation, UseLaunchLoaction, TargetThisSprecificBoatGuy);
                this.damagehandler.ResetDamageHandler(projectile_type);

                projectileHighlight.SetAlpha(false, 0f, 0f, 0f);
            }

            return HasFiredSuccessfully;
        }

        /// <summary>
        /// Returns whatever the behaviour manager reports as a new wave for this frame. An inactive
        /// projectile returns false and does no work.
        /// </summary>
        public bool UpdateEnemyProjectile(float DeltaTime, List<ExplodingThing> explodingthings, ingame_BoatManager boatmanager, ExplosionManager explosionmanager, List<EnemyProjectile> projectiles)
        {
            bool NewWaveOccured = false;

            if (bActive == true)
            {
                NewWaveOccured = this.enemyprojectilebehaviourmanager.UpdateEnemyProjectile(DeltaTime, this, explodingthings, boatmanager, explosionmanager);

                this.UpdateColours(DeltaTime);

                if (projectileHighlight.fAlpha > 0.0f)
                {
                    // Copies the body's frame, origin and rotation into the highlight each frame
                    // so it follows the projectile, then moves the highlight's rectangle down on
                    // Y.
                    projectileHighlight.DrawRect = this.DrawRect;
                    projectileHighlight.DrawOrigin = this.DrawOrigin;
                    projectileHighlight.Rotation = this.Rotation;
                    projectileHighlight.DrawRect.Y += 761;
                    projectileHighlight.UpdateColours(DeltaTime);
                }

                // Recomputes the angle after a screen orientation flip; taking off PiOver2
                // turns the sprite by a quarter.
                if (Orientation.RotationFlippedThisFrame)
                {
                    this.Rotation = UtilityFunction.GetAngleAccordingToScreenSizeFromVector2(DirectionNormalized);
                    Rotation -= MathHelper.PiOver2;
                }

                // Runs after the colour update, so the alpha checked below is this frame's value.
                damagehandler.UpdateDamageHandler(DeltaTime);

                // Deactivation waits until the fade started by the killing hit reaches 0. After
                // that the slot is free for TryToFireNewProjectile and the target flags are
                // refreshed.
                if (this.IsDestroyed == true && this.fAlpha == 0)
                {
                    bActive = false;
                    CheckForCollidableProjectiles(projectiles);

                }


            }

            return NewWaveOccured;
        }

        /// <summary>
        /// Both draw passes skip inactive projectiles and leave all drawing to the behaviour
        /// manager.
        /// </summary>
        public void PreDrawEnemyProject(SpriteBatch pointspritebatch, ingame_BoatManager boatmanager)
        {
            if (this.bActive == true)
            {
                enemyprojectilebehaviourmanager.PreDrawEnemyProjectile(pointspritebatch, this, boatmanager);
            }
        }

        public void DrawEnemyProjectile(SpriteBatch pointspritebatch, ingame_BoatManager boatmanager)
        {
            if (this.bActive == true)
            {
                enemyprojectilebehaviourmanager.DrawEnemyProjectile(pointspritebatch, this, boatmanager);
            }
        }
    }
}
