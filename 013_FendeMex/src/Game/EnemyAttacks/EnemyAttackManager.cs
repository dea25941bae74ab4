/*
 * Runs the enemy side of a round. It keeps fixed pools of enemy projectiles and exploding debris,
 * asks a wave manager what to spawn, and resolves hits on the boat. Each frame,
 * UpdateEnemyAttackManager first advances the explosion, particle and component managers and the
 * vehicle singleton. Then, unless the tutorial or colossus flag blocks it, it turns wave output
 * into launches and vehicles, fires queued shots from free pool slots, and applies kraken tentacle
 * and projectile hits. It returns true once ThrowRowerOutOfBoat reports zero or less. PreDraw and
 * Draw then walk the same shared singletons and pools in a fixed order.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FendeMex.Game.EnemyAttacks.EnemyProjectileComponent;
using FendeMex.Game.EnemyAttacks.WaveController;
using FendeMex.Game.EnemyAttacks.EnemyVehicles;
using FendeMex.Game.Camera;
using FendeMex.Game.EnemyAttacks.Explosions;
using FendeMex.Game.GameBoat;
using FendeMex.Game.Tutorial;
using FendeMex.Game.Colossus;
using FendeMex.Game.ParticleSystems;

using SEngine;
using SEngine.Particles;
using SEngine.Input;

using System.Collections.Generic;

namespace FendeMex.Game.EnemyAttacks
{
    class EnemyAttackManager
    {
        private static bool SpawnBasedonTime = true;

        /// <summary>
        /// Pool of 80 projectiles filled in the constructor; slots are reused through bActive
        /// rather than added or removed, and the whole list is handed to projectile methods so they
        /// can act on the other projectiles.
        /// </summary>
        public List<EnemyProjectile> projectiles;

        private float SpawnAnotherPorjectileAfterThisPoint;
        private bool IsWaitingToSpawnProjectile;
        /// <summary>
        /// Pool of 120 debris objects; it is passed into every projectile update and drawn each
        /// frame whether or not a piece is in use.
        /// </summary>
        private List<ExplodingThing> explodingthings;
        public ExplosionManager explosionmanager;

        /// <summary>
        /// Decides, frame by frame, which vehicle type and projectile type (if any) should be
        /// emitted.
        /// </summary>
        private WaveManager wavemanager;

        private int debug_int = 0;

        public EnemyAttackManager(Player player, FendeMex.Events.CurrentEvent.EventHolder eventholder)
        {
            wavemanager = new WaveController.WaveManager(player, eventholder);

            IsWaitingToSpawnProjectile = true;

            SpawnAnotherPorjectileAfterThisPoint = SpawnManager.GetDistanceToNextSpawn(0);

            projectiles = new List<EnemyProjectile>();

            // Since firing only reuses these slots, at most 80 enemy projectiles can be in flight
            // at once.
            for (int i = 0; i < 80; i++)
            {
                EnemyProjectile ep = new EnemyProjectile();
                projectiles.Add(ep);
            }

            debug_int = 1;

            explodingthings = new List<ExplodingThing>();
            for (int i = 0; i < 120; i++)
            {
                ExplodingThing et = new ExplodingThing(Game1.WHitePixelRect, Game1.Rnd, false, 0, 0);
                explodingthings.Add(et);
            }

            explosionmanager = new Explosions.ExplosionManager();

            // These managers and the vehicle singleton are static, so constructing a new instance
            // resets state shared with any earlier one.
            ComponentManagerUtility.ResetAllComponentManagers();

            EnemyVehicleManager.Singleton.ResetEnemyVehicleManager();


        }

        /// <summary>
        /// Destroys every active projectile at once through the same DestroyProjectile path that
        /// normal impacts use, so their explosions still go through the explosion manager.
        /// </summary>
        public void SuperDestruct()
        {
            for (int i = 0; i < projectiles.Count; i++)
            {
                if (projectiles[i].bActive)
                    projectiles[i].DestroyProjectile(explosionmanager, projectiles);
            }
        }

        /// <summary>
        /// Location is in screen space. Each projectile's world position plus the oscillating boat
        /// offset is converted to screen space. The hit box is the draw rect scaled by the
        /// projectile scale and the world zoom Z, then grown by Size. Example: scale 1, Z 2, width
        /// 16 and Size.X 10 give a box 42 wide. The explosionmanager parameter hides the field of
        /// the same name.
        /// </summary>
        public void DoLocationAttackInScreenSpace(Vector2 Location, Vector2 Size, float Damage, float CoolDown, ExplosionManager explosionmanager, Player player, ingame_BoatManager boatmanager)
        {
            //Transform the location to take the boat's current X and the Zoom into account
            for (int i = 0; i < projectiles.Count; i++)
            {
                // Inactive slots and projectiles not flagged as hittable are skipped.
                if (projectiles[i].CanBeHitWithPlayerProjectile && projectiles[i].bActive)
                {   
                    if (MathStuff.CheckPointCollision(true, RenderMath.TranslateWorldSpaceToScreenSpace(projectiles[i].vLocation + boatmanager.ingameboatpositioncontroller.boat.GetBoatPositionWithOscillatorOffset()), 1, projectiles[i].scale * Sengine.WorldOriginandScale.Z * projectiles[i].DrawRect.Width + Size.X,
                                                      projectiles[i].scale * Sengine.WorldOriginandScale.Z * projectiles[i].DrawRect.Height + Size.Y,
                        Location))
                    {
                        projectiles[i].HitThisProjectile(explosionmanager, projectiles, boatmanager.ingameboatpositioncontroller.boat.GetBoatPositionWithOscillatorOffset(), player);
                    }
                }
            }
        }


        /// <summary>
        /// Only attacking kraken tentacles act here. Each one throws its target rower out and
        /// spawns wood at the tentacle's target rower position, offset by the boat. If
        /// ThrowRowerOutOfBoat returns zero or less, the boat starts sinking. Several tentacles can
        /// act in one frame, and once any of them sinks the boat the result stays true.
        /// </summary>
        private bool HandleVehicleAttacks(float DeltaTime, Vector2 BoatPosition, ingame_BoatManager boatmanager, bool WillUseSaviourPet, ref bool SpawnSaviourPetNow)
        {
            bool ret = false;
            //check for enemyvehicle projectiles
            for (int i = 0; i < EnemyVehicleManager.Singleton.ListSize; ++i)
            {
                EnemyVehicleContainer evc = EnemyVehicleManager.Singleton.m_EnemyVehicleContainerList[i];
                EnemyVehicle ev = null;
                for (int j = 0; j < evc.m_EnemyVehicleList.Count; ++j)
                {
                    ev = evc.m_EnemyVehicleList[j];
                    if (ev.IsAttacking())
                    {
                        if (ev.m_EnemyVehicleType == ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_KRAKEN_TENTACLE)
                        {
                            KrakenTentacleBehaviour ktb = ev.Behaviour as KrakenTentacleBehaviour;
                            // SpawnSaviourPetNow is passed on by ref, so the boat army manager can
                            // set the caller's flag directly.
                            int retint = boatmanager.boatarmymanager.ThrowRowerOutOfBoat(ev.TargetIndex, ref SpawnSaviourPetNow, WillUseSaviourPet);

                         
                            Vector2 vPosition = ktb.m_TargetRowerPosition + boatmanager.ingameboatpositioncontroller.boat.GetBoatPositionWithOscillatorOffset();
                            boatmanager.SpawnExplodingWood(vPosition);

                            if (retint <= 0)
                            {
                                boatmanager.StartSinking();
                                ret = true;
                            }

                        }
                    
                    }
                }
            }
            return ret;
        }

        public bool UpdateEnemyAttackManager(float DeltaTime, TouchInput touchinput, Vector2 BoatPosition, GameBoat.ingame_BoatManager boatmanager, Player player, bool GameIsOver,
            bool WillUseSaviourPet, ref bool SpawnSaviourNow, RevisedCameraManager revisedcamera)
        {
            bool GameOver = false;
            #region ANIMATION_UPDATE

            // These updates run even when attacks are blocked below, so effects already playing
            // still animate.
            explosionmanager.UpdateExplosionManager(DeltaTime);
            ExplosionParticleComponentManager.Singleton.UpdateExplosionParticleComponentManager(DeltaTime);
            EnemyProjectileParticleComponentManager.Singleton.UpdateParticleComponentManager(DeltaTime);
            TrailParticleComponentManager.Singleton.UpdateTrailParticleComponentManager(DeltaTime);
            SwarmComponentManager.Singleton.UpdateSwarmComponentManager(DeltaTime);
            TrailParticleComponentManager.Singleton.UpdateTrailParticleComponentManager(DeltaTime);
            FireProjectileUpComponentManager.Singleton.UpdateFireProjectileUpComponentManager(DeltaTime);
            AimProjectileDownComponentManager.Singleton.UpdateAimProjectileDownComponentManager(DeltaTime);

            EnemyVehicleManager.Singleton.UpdateEnemyVehicleManager(DeltaTime, boatmanager, revisedcamera);

            #endregion
            // While either flag is set, no waves advance, nothing launches, vehicle attacks are
            // not applied, and projectiles are neither moved nor checked against the boat.
            if (GameTutorialChecker.BlockEnemyProjectiles || ColosusManager.ColosusHidingUI)
            {
                //ok, do nothing inner brackets too much of a pain to untangle
            }
            else
            {
                ENEMY_VEHICLE_TYPE TypeToTransmit = ENEMY_VEHICLE_TYPE.NONE;
                EnemyProjectileType EnemyProjectileTypeToTransmit = EnemyProjectileType.None;
                 // The wave manager writes its choice into the two ref values; NONE and None mean
                 // nothing is spawned this frame.
                 wavemanager.UpdateWaveManager(ref TypeToTransmit, ref EnemyProjectileTypeToTransmit, DeltaTime, player, GameIsOver);


                if (EnemyProjectileTypeToTransmit != EnemyProjectileType.None)
                {
                    // The shot is only queued in the launcher, with a zero origin and UsesLocation
                    // false; a pool slot actually fires it in the loop below.
                    EnemyProjectileLauncher.LaunchEnemyProjectile(EnemyProjectileTypeToTransmit, Vector2.Zero, false);
                }

                if (TypeToTransmit != ENEMY_VEHICLE_TYPE.NONE)
                {
                    EnemyVehicleManager.Singleton.CreateVehicleContainer(TypeToTransmit, boatmanager);
                }


                // Each pool slot is offered the launcher's current entry, and a slot that accepts
                // it triggers ConfirmShot. Example: three shots waiting and slots 0 and 1 busy, so
                // slots 2, 3 and 4 take them, and the inner check skips the rest once the count
                // reaches zero. Entries no slot accepts are offered again next frame while the
                // launcher still counts them.
                if (EnemyProjectileLauncher.NumberOfProjectilesWaitingToLaunched > 0)
                {
                    for (int i = 0; i < projectiles.Count; i++)
                    {
                        if (EnemyProjectileLauncher.NumberOfProjectilesWaitingToLaunched > 0)
                        {
                            bool isSucessfulFire = projectiles[i].TryToFireNewProjectile(BoatPosition.X, EnemyProjectileLauncher.projectiledatapairs[EnemyProjectileLauncher.CurrentArrayIndex].projectiletype, EnemyProjectileLauncher.projectiledatapairs[EnemyProjectileLauncher.CurrentArrayIndex].Origin, EnemyProjectileLauncher.projectiledatapairs[EnemyProjectileLauncher.CurrentArrayIndex].UsesLocation, EnemyProjectileLauncher.projectiledatapairs[EnemyProjectileLauncher.CurrentArrayIndex].TargetThisSprecificBoatGuy);
                            if (isSucessfulFire)
                            {
                                EnemyProjectileLauncher.ConfirmShot();
                            }

                        }
                    }

                }

                #region ENEMY VEHICLES
                // Vehicle attacks are resolved before projectiles, and both can set GameOver in
                // the same frame.
                bool DeathSom = HandleVehicleAttacks(DeltaTime, BoatPosition, boatmanager, WillUseSaviourPet, ref SpawnSaviourNow);
                if (DeathSom)
                    GameOver = true;

                #region enemyprojectile

                for (int i = 0; i < projectiles.Count; i++)
                {
                    // UpdateEnemyProjectile returns true when this projectile reaches the boat.
                    // The rower chosen by the projectile's behaviour index is then thrown out. The
                    // explosion uses the raw projectile location, while the wood uses that
                    // location plus the boat offset.
                    bool ShouldWeInstantlyDestroyTheBoat = projectiles[i].UpdateEnemyProjectile(DeltaTime, explodingthings, boatmanager, explosionmanager, projectiles);
                    if (ShouldWeInstantlyDestroyTheBoat)
                    {
                        int retint = boatmanager.boatarmymanager.ThrowRowerOutOfBoat(projectiles[i].enemyprojectilebehaviourmanager.behaviour.ArrayIndexForTargetGuy, ref SpawnSaviourNow, WillUseSaviourPet);

                   
                        
                        Vector2 vPosition = projectiles[i].vLocation + boatmanager.ingameboatpositioncontroller.boat.GetBoatPositionWithOscillatorOffset();
                        explosionmanager.AddNewExplosions(projectiles[i].vLocation, true, projectiles[i].DamageHandler.projectiletype);
                        boatmanager.SpawnExplodingWood(vPosition);

                        if (retint <= 0)
                        {
                            GameOver = true;
                            boatmanager.StartSinking();
                        }

                        // After any boat hit, the whole pool is passed back so collidable
                        // projectiles can be re-evaluated.
                        EnemyProjectile.CheckForCollidableProjectiles(projectiles);

                    }
                }
                #endregion

                #endregion
            }


            // GameIsOver is only forwarded to the wave manager; the return value reflects only
            // sinkings caused this frame.
            return GameOver;

        }

        /// <summary>
        /// Vehicle containers pre-draw before projectiles, with both using the same point sprite
        /// batch.
        /// </summary>
        public void PreDrawEnemyAttackManager(SpriteBatch pointspritebatch, ingame_BoatManager boatmanager)
        {
            for (int i = 0; i < EnemyVehicleManager.Singleton.ListSize; ++i)
            {
                EnemyVehicleManager.Singleton.m_EnemyVehicleContainerList[i].PreDrawEnemyVehicleContainer(pointspritebatch, boatmanager);
            }
            for (int i = 0; i < projectiles.Count; i++)
            {
                projectiles[i].PreDrawEnemyProject(pointspritebatch, boatmanager);
            }
        }

        /// <summary>
        /// Later calls in this sequence are submitted after earlier ones: vehicles, projectile
        /// particles and trails, debris, projectiles, then swarms and explosions. The particle
        /// managers receive BoatPosition without the oscillator offset that hit tests use. Debris
        /// is drawn with a zero offset.
        /// </summary>
        public void DrawEnemyAttackManager(SpriteBatch pointspritebatch, ingame_BoatManager boatmanager)
        {
            for (int i = 0; i < EnemyVehicleManager.Singleton.ListSize; ++i)
            {
                EnemyVehicleManager.Singleton.m_EnemyVehicleContainerList[i].DrawEnemyVehicleContainer(pointspritebatch, boatmanager);
            }
            EnemyProjectileParticleComponentManager.Singleton.DrawParticleComponentManager(pointspritebatch, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
            TrailParticleComponentManager.Singleton.DrawTrailParticleComponentManager(pointspritebatch, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
            ParticleSystemControllerManager.Singleton.DrawParticleSystemControllerManager_EnemyProjectile(pointspritebatch, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
            for (int i = 0; i < explodingthings.Count; i++)
            {
                explodingthings[i].DrawExplodingThing(pointspritebatch, AssetContainer.SpriteSheet, Vector2.Zero);
            }

            for (int i = 0; i < projectiles.Count; i++)
            {
                projectiles[i].DrawEnemyProjectile(pointspritebatch, boatmanager);
            }

            SwarmComponentManager.Singleton.DrawSwarmComponentManager(pointspritebatch, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
            explosionmanager.DrawExplosionManager(pointspritebatch, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
            ExplosionParticleComponentManager.Singleton.DrawExplosionParticleComponentManager(pointspritebatch, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
            
        }

    }
}
