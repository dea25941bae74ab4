/*
 * Configures newly created player projectiles for several weapon and pet attacks, with one static
 * loader per projectile kind that fills in the PlayerProjectile passed to it and returns nothing.
 * Every loader follows the same sequence. It asks the shared particle-system controller manager
 * for one or two controllers, starts each from the trail template, overrides the emitter settings,
 * links the controller to the projectile and appends it to the projectile's controller list. It
 * then writes the projectile's mass, randomised spin speed, speed range and hit time, gives it a
 * random starting angle, picks its sprite rectangle, centres its origin and attaches a fresh
 * behaviour object. The loaders share nothing with each other beyond the manager singleton and the
 * game's random generator.
 */
using System;
using Microsoft.Xna.Framework;
using FendeMex.Utility;

namespace FendeMex.Game.PlayerProjectileSystem
{
    partial class ProjectileLoader
    {
        /// <summary>
        /// Gives the projectile two trail emitters: a non-spreading streak that only fades, and a
        /// spray of small spinning particles that shrink as they fade. It then makes this the
        /// heaviest projectile in this file, at mass 400, and drives it with the spear behaviour.
        /// </summary>
        public static void LoadProjectileData_CrystalIceBlade(PlayerProjectile playerProjectile)
        {
            // Particle System Level 1
            {
                // Each block gets its own controller from the manager singleton, and nothing here
                // reuses or removes earlier controllers, so calling a loader twice on the same
                // projectile leaves it with duplicate emitters in its list.
                ParticleSystems.ParticleSystemController newPSController = ParticleSystems.ParticleSystemControllerManager.Singleton.CreateParticleSystemController();
                // The trail template is loaded first because every assignment below overwrites
                // fields it may have set; moving this call after them would undo those overrides.
                ParticleSystems.ParticleSystemLoader.LoadTrailParticleSystem(newPSController);
                ParticleSystems.ParticleSystem newParticleSystem = newPSController.m_ParticleSystem;

                newPSController.m_AllowRotation = true;

                // The particle image is the 7x7 region starting at (8, 450).
                newPSController.m_ParticleSystem.drawRect = new Microsoft.Xna.Framework.Rectangle(8, 450, 7, 7);
                // Half a second of life. The fade-out colour key below reads this field, so it has
                // to be set before that key is added.
                newPSController.m_ParticleSystem.lifetime = 0.5f;

                // This block sets no scale increment of its own, so any change in size over a
                // particle's life comes only from what the trail template left in place.
                newPSController.m_ParticleSystem.vInitialScale = new Microsoft.Xna.Framework.Vector2(2f, 2f);

                // A variance range of (0, 0) gives no random spread, so every particle leaves with
                // the same direction and the same force.
                newPSController.m_ParticleSystem.emissionDirectionXVariance = Tuple.Create(0f, 0f);
                newPSController.m_ParticleSystem.emissionDirectionYVariance = Tuple.Create(0f, 0f);
                newPSController.m_ParticleSystem.emissionForceMagnitudeVariance = Tuple.Create(0f, 0f);

                // Zero range for rotation as well, so particles get no random angle offset.
                newPSController.m_ParticleSystem.rotationVariance = Tuple.Create(0f, 0f);

                // Two colour keys: white at alpha 0.9 at birth and fully transparent at the end of
                // life, so the particle fades out over its 0.5 s while the colour channels stay at
                // 1.
                newPSController.m_ParticleSystem.AddTargetColorAtLifeTime(new Microsoft.Xna.Framework.Vector4(1f, 1f, 1f, 0.9f), 0f);
                newPSController.m_ParticleSystem.AddTargetColorAtLifeTime(new Microsoft.Xna.Framework.Vector4(1f, 1f, 1f, 0f), newPSController.m_ParticleSystem.lifetime);

                // The controller points back at the projectile and the projectile lists the
                // controller. Both links are made here, once per controller, so each side can
                // reach the other.
                newPSController.m_ParentReference = playerProjectile;
                playerProjectile.m_ParticleSystemControllerList.Add(newPSController);
            }

            {
                // Second emitter: a scattering spray of tiny particles rather than a fixed streak.
                ParticleSystems.ParticleSystemController newPSController = ParticleSystems.ParticleSystemControllerManager.Singleton.CreateParticleSystemController();
                ParticleSystems.ParticleSystemLoader.LoadTrailParticleSystem(newPSController);
                ParticleSystems.ParticleSystem newParticleSystem = newPSController.m_ParticleSystem;

                newPSController.m_AllowRotation = true;

                newPSController.m_ParticleSystem.drawRect = new Microsoft.Xna.Framework.Rectangle(0, 442, 3, 3);
                // Normalised origin (0.5, 0.5) puts the pivot in the middle of the 3x3 region, so
                // spinning and shrinking happen around the particle's centre rather than a corner.
                newPSController.m_ParticleSystem.SetDrawOriginNormalize(new Microsoft.Xna.Framework.Vector2(0.5f, 0.5f));

                // Base scale 3, varied per particle over a range of -1 to 1.
                newPSController.m_ParticleSystem.scale = 3f;
                newPSController.m_ParticleSystem.scaleVariance = Tuple.Create(-1f, 1f);

                newPSController.m_ParticleSystem.lifetime = 0.5f;
                newPSController.m_ParticleSystem.emissionRate = 3;

                // Spin of π radians per second, which is half a turn each second, so over its 0.5
                // s life a particle turns a quarter turn.
                newPSController.m_ParticleSystem.incrementOfRotationPerSec = MathHelper.Pi;

                // Direction components range over -1 to 1 and force over -30 to 30, which scatters
                // the particles around the projectile instead of lining them up.
                newPSController.m_ParticleSystem.emissionDirectionXVariance = Tuple.Create(-1f, 1f);
                newPSController.m_ParticleSystem.emissionDirectionYVariance = Tuple.Create(-1f, 1f);
                newPSController.m_ParticleSystem.emissionForceMagnitudeVariance = Tuple.Create(-30f, 30f);


                // The shrink rate is minus vInitialScale divided by twice the lifetime, so over
                // one lifetime a particle loses half its initial scale. For example, with lifetime
                // 0.5 and an initial X of 2, the rate is -2 / 1 = -2 per second and the particle
                // ends at 1. This reads vInitialScale as the trail template left it, because this
                // block sets only scale, and it must run after lifetime is assigned.
                newPSController.m_ParticleSystem.incrementOfScaleXPerSec = -(newPSController.m_ParticleSystem.vInitialScale.X / (newPSController.m_ParticleSystem.lifetime * 2));
                newPSController.m_ParticleSystem.incrementOfScaleYPerSec = -(newPSController.m_ParticleSystem.vInitialScale.Y / (newPSController.m_ParticleSystem.lifetime * 2));


                // Same fade as the first emitter: alpha 0.9 down to 0 across the lifetime.
                newPSController.m_ParticleSystem.AddTargetColorAtLifeTime(new Microsoft.Xna.Framework.Vector4(1f, 1f, 1f, 0.9f), 0f);
                newPSController.m_ParticleSystem.AddTargetColorAtLifeTime(new Microsoft.Xna.Framework.Vector4(1f, 1f, 1f, 0f), newPSController.m_ParticleSystem.lifetime);

                newPSController.m_ParentReference = playerProjectile;
                playerProjectile.m_ParticleSystemControllerList.Add(newPSController);
            }

            // Mass 400, eight times the 50 used by most projectiles here.
            playerProjectile.m_ProjectileData.m_Mass = 400;

            // Spin speed is drawn once per projectile between 2·2π and 4·2π, that is from 4π to
            // 8π, or two to four full turns.
            playerProjectile.m_ProjectileData.m_RotationSpeed = UtilityFunction.GetRandomFloatRange(MathHelper.TwoPi * 2f, MathHelper.TwoPi * 4f);

            // Speed range of 1500 to 1600. The gap of 100 between minimum and maximum is the same
            // in every loader in this file.
            playerProjectile.m_ProjectileData.m_MinSpeed = 1500f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1600f;

            // A hit time of 0.5 is shared by every loader here.
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;




            // NextDouble returns a value in [0, 1), so the starting angle falls in [0, 2π); a draw
            // of 0.25, for example, gives π/2. The cast is needed because the arithmetic is done
            // in double.
            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2 * Math.PI);

            //Light Blue 
            playerProjectile.DrawRect = new Microsoft.Xna.Framework.Rectangle(944, 73, 14, 5);
            // Keep this after the DrawRect assignment so that the centred origin corresponds to
            // the 14x5 rectangle just chosen.
            playerProjectile.SetDrawOriginToCentre();


            // A new behaviour object is created per projectile, so no behaviour instance is shared
            // between projectiles. This loader uses the spear behaviour, where most of the others
            // use the arrow one.
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Spear();
        }


        /// <summary>
        /// Same two-emitter layout, speeds, spin and hit time as the crystal blade, but with a long
        /// thin streak, a light mass of 50 and the arrow behaviour.
        /// </summary>
        public static void LoadProjectileData_WindRazor(PlayerProjectile playerProjectile)
        {
            // Particle System Level 1
            {
                ParticleSystems.ParticleSystemController newPSController = ParticleSystems.ParticleSystemControllerManager.Singleton.CreateParticleSystemController();
                ParticleSystems.ParticleSystemLoader.LoadTrailParticleSystem(newPSController);
                ParticleSystems.ParticleSystem newParticleSystem = newPSController.m_ParticleSystem;

                newPSController.m_AllowRotation = true;

                // A narrow 2x7 region. The stretch applied below makes its width, not its height,
                // the long side.
                newPSController.m_ParticleSystem.drawRect = new Microsoft.Xna.Framework.Rectangle(14, 438, 2, 7);

                newPSController.m_ParticleSystem.SetDrawOriginNormalize(new Microsoft.Xna.Framework.Vector2(0.5f, 0.5f));

                newPSController.m_ParticleSystem.lifetime = 0.5f;

                // Scales the region 20 times along X and leaves Y at 1, turning the 2-pixel width
                // into a long horizontal streak.
                newPSController.m_ParticleSystem.vInitialScale = new Microsoft.Xna.Framework.Vector2(20f, 1f);

                newPSController.m_ParticleSystem.emissionDirectionXVariance = Tuple.Create(0f, 0f);
                newPSController.m_ParticleSystem.emissionDirectionYVariance = Tuple.Create(0f, 0f);
                newPSController.m_ParticleSystem.emissionForceMagnitudeVariance = Tuple.Create(0f, 0f);

                newPSController.m_ParticleSystem.rotationVariance = Tuple.Create(0f, 0f);

                newPSController.m_ParticleSystem.AddTargetColorAtLifeTime(new Microsoft.Xna.Framework.Vector4(1f, 1f, 1f, 0.9f), 0f);
                newPSController.m_ParticleSystem.AddTargetColorAtLifeTime(new Microsoft.Xna.Framework.Vector4(1f, 1f, 1f, 0f), newPSController.m_ParticleSystem.lifetime);

                newPSController.m_ParentReference = playerProjectile;
                playerProjectile.m_ParticleSystemControllerList.Add(newPSController);
            }

            {
                // Spray emitter that matches the crystal blade's second one except for a 7x7
                // source region and a base scale of 2.5.
                ParticleSystems.ParticleSystemController newPSController = ParticleSystems.ParticleSystemControllerManager.Singleton.CreateParticleSystemController();
                ParticleSystems.ParticleSystemLoader.LoadTrailParticleSystem(newPSController);
                ParticleSystems.ParticleSystem newParticleSystem = newPSController.m_ParticleSystem;

                newPSController.m_AllowRotation = true;

                newPSController.m_ParticleSystem.drawRect = new Microsoft.Xna.Framework.Rectangle(0, 450, 7, 7);
                newPSController.m_ParticleSystem.SetDrawOriginNormalize(new Microsoft.Xna.Framework.Vector2(0.5f, 0.5f));

                newPSController.m_ParticleSystem.scale = 2.5f;
                newPSController.m_ParticleSystem.scaleVariance = Tuple.Create(-1f, 1f);

                newPSController.m_ParticleSystem.lifetime = 0.5f;
                // Three per emission with a half-second life, as in the other weapon sprays.
                newPSController.m_ParticleSystem.emissionRate = 3;

                newPSController.m_ParticleSystem.incrementOfRotationPerSec = MathHelper.Pi;

                newPSController.m_ParticleSystem.emissionDirectionXVariance = Tuple.Create(-1f, 1f);
                newPSController.m_ParticleSystem.emissionDirectionYVariance = Tuple.Create(-1f, 1f);
                newPSController.m_ParticleSystem.emissionForceMagnitudeVariance = Tuple.Create(-30f, 30f);


                // Halves vInitialScale over the lifetime, as in the other sprays. vInitialScale
                // here is whatever the trail template set, not the 2.5 assigned to scale above.
                newPSController.m_ParticleSystem.incrementOfScaleXPerSec = -(newPSController.m_ParticleSystem.vInitialScale.X / (newPSController.m_ParticleSystem.lifetime * 2));
                newPSController.m_ParticleSystem.incrementOfScaleYPerSec = -(newPSController.m_ParticleSystem.vInitialScale.Y / (newPSController.m_ParticleSystem.lifetime * 2));


                newPSController.m_ParticleSystem.AddTargetColorAtLifeTime(new Microsoft.Xna.Framework.Vector4(1f, 1f, 1f, 0.9f), 0f);
                newPSController.m_ParticleSystem.AddTargetColorAtLifeTime(new Microsoft.Xna.Framework.Vector4(1f, 1f, 1f, 0f), newPSController.m_ParticleSystem.lifetime);

                newPSController.m_ParentReference = playerProjectile;
                playerProjectile.m_ParticleSystemControllerList.Add(newPSController);
            }
            
            // Mass 50 against 400 for the crystal blade, with the same speed range and spin.
            playerProjectile.m_ProjectileData.m_Mass = 50;

            playerProjectile.m_ProjectileData.m_RotationSpeed = UtilityFunction.GetRandomFloatRange(MathHelper.TwoPi * 2f, MathHelper.TwoPi * 4f);

            playerProjectile.m_ProjectileData.m_MinSpeed = 1500f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1600f;

            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;




            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2 * Math.PI);

            //Light Blue
            playerProjectile.DrawRect = new Microsoft.Xna.Framework.Rectangle(915, 89, 15, 5);
            playerProjectile.SetDrawOriginToCentre();
        

            // Arrow behaviour instead of the spear used by the crystal blade.
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Arrow();
        }

        /// <summary>
        /// Differs from the wind razor only in its streak particle region, a 4x stretch instead of
        /// 20x, a 3x3 spray region and the projectile sprite; mass, speeds, spin, hit time and
        /// behaviour are the same.
        /// </summary>
        public static void LoadProjectileData_Thorns(PlayerProjectile playerProjectile)
        {
            // Particle System Level 1
            {
                ParticleSystems.ParticleSystemController newPSController = ParticleSystems.ParticleSystemControllerManager.Singleton.CreateParticleSystemController();
                ParticleSystems.ParticleSystemLoader.LoadTrailParticleSystem(newPSController);
                ParticleSystems.ParticleSystem newParticleSystem = newPSController.m_ParticleSystem;

                newPSController.m_AllowRotation = true;

                // The streak uses an 11x5 region, already wider than tall before any stretch.
                newPSController.m_ParticleSystem.drawRect = new Microsoft.Xna.Framework.Rectangle(413, 431, 11, 5);

                newPSController.m_ParticleSystem.SetDrawOriginNormalize(new Microsoft.Xna.Framework.Vector2(0.5f, 0.5f));

                newPSController.m_ParticleSystem.lifetime = 0.5f;

                // Stretches the region four times along X only.
                newPSController.m_ParticleSystem.vInitialScale = new Microsoft.Xna.Framework.Vector2(4f, 1f);

                newPSController.m_ParticleSystem.emissionDirectionXVariance = Tuple.Create(0f, 0f);
                newPSController.m_ParticleSystem.emissionDirectionYVariance = Tuple.Create(0f, 0f);
                newPSController.m_ParticleSystem.emissionForceMagnitudeVariance = Tuple.Create(0f, 0f);

                newPSController.m_ParticleSystem.rotationVariance = Tuple.Create(0f, 0f);

                newPSController.m_ParticleSystem.AddTargetColorAtLifeTime(new Microsoft.Xna.Framework.Vector4(1f, 1f, 1f, 0.9f), 0f);
                newPSController.m_ParticleSystem.AddTargetColorAtLifeTime(new Microsoft.Xna.Framework.Vector4(1f, 1f, 1f, 0f), newPSController.m_ParticleSystem.lifetime);

                newPSController.m_ParentReference = playerProjectile;
                playerProjectile.m_ParticleSystemControllerList.Add(newPSController);
            }

            {
                ParticleSystems.ParticleSystemController newPSController = ParticleSystems.ParticleSystemControllerManager.Singleton.CreateParticleSystemController();
                ParticleSystems.ParticleSystemLoader.LoadTrailParticleSystem(newPSController);
                ParticleSystems.ParticleSystem newParticleSystem = newPSController.m_ParticleSystem;

                newPSController.m_AllowRotation = true;

                // Same 3x3 spray region as the crystal blade's second emitter, but at base scale
                // 2.5 instead of 3.
                newPSController.m_ParticleSystem.drawRect = new Microsoft.Xna.Framework.Rectangle(0, 442, 3, 3);
                newPSController.m_ParticleSystem.SetDrawOriginNormalize(new Microsoft.Xna.Framework.Vector2(0.5f, 0.5f));

                newPSController.m_ParticleSystem.scale = 2.5f;
                newPSController.m_ParticleSystem.scaleVariance = Tuple.Create(-1f, 1f);

                newPSController.m_ParticleSystem.lifetime = 0.5f;
                newPSController.m_ParticleSystem.emissionRate = 3;

                newPSController.m_ParticleSystem.incrementOfRotationPerSec = MathHelper.Pi;

                newPSController.m_ParticleSystem.emissionDirectionXVariance = Tuple.Create(-1f, 1f);
                newPSController.m_ParticleSystem.emissionDirectionYVariance = Tuple.Create(-1f, 1f);
                newPSController.m_ParticleSystem.emissionForceMagnitudeVariance = Tuple.Create(-30f, 30f);


                // Same rule as the other sprays: over the 0.5 s lifetime the particle loses half
                // of its initial scale.
                newPSController.m_ParticleSystem.incrementOfScaleXPerSec = -(newPSController.m_ParticleSystem.vInitialScale.X / (newPSController.m_ParticleSystem.lifetime * 2));
                newPSController.m_ParticleSystem.incrementOfScaleYPerSec = -(newPSController.m_ParticleSystem.vInitialScale.Y / (newPSController.m_ParticleSystem.lifetime * 2));


                newPSController.m_ParticleSystem.AddTargetColorAtLifeTime(new Microsoft.Xna.Framework.Vector4(1f, 1f, 1f, 0.9f), 0f);
                newPSController.m_ParticleSystem.AddTargetColorAtLifeTime(new Microsoft.Xna.Framework.Vector4(1f, 1f, 1f, 0f), newPSController.m_ParticleSystem.lifetime);

                newPSController.m_ParentReference = playerProjectile;
                playerProjectile.m_ParticleSystemControllerList.Add(newPSController);
            }

            playerProjectile.m_ProjectileData.m_Mass = 50;

            playerProjectile.m_ProjectileData.m_RotationSpeed = UtilityFunction.GetRandomFloatRange(MathHelper.TwoPi * 2f, MathHelper.TwoPi * 4f);

            playerProjectile.m_ProjectileData.m_MinSpeed = 1500f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1600f;

            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;




            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2 * Math.PI);

            //Grass texture
            playerProjectile.DrawRect = new Microsoft.Xna.Framework.Rectangle(675, 350, 15, 5);
            
            // Centred after the grass rectangle is assigned, for the same ordering reason as in
            // the other loaders.
            playerProjectile.SetDrawOriginToCentre();


            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Arrow();
        }


        /// <summary>
        /// Pet fireball: both emitters are sprays with no fixed streak and differ only in their
        /// source region, and the projectile flies slower than the weapons, at 1100 to 1200.
        /// </summary>
        public static void LoadProjectileData_PET_Fireball(PlayerProjectile playerProjectile)
        {
            // Particle System Level 1
            {
                ParticleSystems.ParticleSystemController newPSController = ParticleSystems.ParticleSystemControllerManager.Singleton.CreateParticleSystemController();
                ParticleSystems.ParticleSystemLoader.LoadTrailParticleSystem(newPSController);
                ParticleSystems.ParticleSystem newParticleSystem = newPSController.m_ParticleSystem;

                newPSController.m_AllowRotation = true;

                newPSController.m_ParticleSystem.drawRect = new Microsoft.Xna.Framework.Rectangle(5, 446, 3, 3);
                newPSController.m_ParticleSystem.SetDrawOriginNormalize(new Microsoft.Xna.Framework.Vector2(0.5f, 0.5f));

                // Unlike the weapon sprays, this one sets no scaleVariance, so particle size
                // spread is whatever the trail template provides.
                newPSController.m_ParticleSystem.scale = 2f;

                newPSController.m_ParticleSystem.lifetime = 0.5f;
                newPSController.m_ParticleSystem.emissionRate = 3;

                newPSController.m_ParticleSystem.incrementOfRotationPerSec = MathHelper.Pi;

                newPSController.m_ParticleSystem.emissionDirectionXVariance = Tuple.Create(-1f, 1f);
                newPSController.m_ParticleSystem.emissionDirectionYVariance = Tuple.Create(-1f, 1f);
                newPSController.m_ParticleSystem.emissionForceMagnitudeVariance = Tuple.Create(-30f, 30f);


                // Same half-of-initial-scale shrink over the lifetime as the weapon sprays.
                newPSController.m_ParticleSystem.incrementOfScaleXPerSec = -(newPSController.m_ParticleSystem.vInitialScale.X / (newPSController.m_ParticleSystem.lifetime * 2));
                newPSController.m_ParticleSystem.incrementOfScaleYPerSec = -(newPSController.m_ParticleSystem.vInitialScale.Y / (newPSController.m_ParticleSystem.lifetime * 2));


                newPSController.m_ParticleSystem.AddTargetColorAtLifeTime(new Microsoft.Xna.Framework.Vector4(1f, 1f, 1f, 0.9f), 0f);
                newPSController.m_ParticleSystem.AddTargetColorAtLifeTime(new Microsoft.Xna.Framework.Vector4(1f, 1f, 1f, 0f), newPSController.m_ParticleSystem.lifetime);

                newPSController.m_ParentReference = playerProjectile;
                playerProjectile.m_ParticleSystemControllerList.Add(newPSController);
            }

            {
                // Identical to the first spray except that its region starts at x 0 instead of 5.
                ParticleSystems.ParticleSystemController newPSController = ParticleSystems.ParticleSystemControllerManager.Singleton.CreateParticleSystemController();
                ParticleSystems.ParticleSystemLoader.LoadTrailParticleSystem(newPSController);
                ParticleSystems.ParticleSystem newParticleSystem = newPSController.m_ParticleSystem;

                newPSController.m_AllowRotation = true;

                newPSController.m_ParticleSystem.drawRect = new Microsoft.Xna.Framework.Rectangle(0, 446, 3, 3);
                newPSController.m_ParticleSystem.SetDrawOriginNormalize(new Microsoft.Xna.Framework.Vector2(0.5f, 0.5f));

                newPSController.m_ParticleSystem.scale = 2f;

                newPSController.m_ParticleSystem.lifetime = 0.5f;
                newPSController.m_ParticleSystem.emissionRate = 3;

                newPSController.m_ParticleSystem.incrementOfRotationPerSec = MathHelper.Pi;

                newPSController.m_ParticleSystem.emissionDirectionXVariance = Tuple.Create(-1f, 1f);
                newPSController.m_ParticleSystem.emissionDirectionYVariance = Tuple.Create(-1f, 1f);
                newPSController.m_ParticleSystem.emissionForceMagnitudeVariance = Tuple.Create(-30f, 30f);


                newPSController.m_ParticleSystem.incrementOfScaleXPerSec = -(newPSController.m_ParticleSystem.vInitialScale.X / (newPSController.m_ParticleSystem.lifetime * 2));
                newPSController.m_ParticleSystem.incrementOfScaleYPerSec = -(newPSController.m_ParticleSystem.vInitialScale.Y / (newPSController.m_ParticleSystem.lifetime * 2));


                newPSController.m_ParticleSystem.AddTargetColorAtLifeTime(new Microsoft.Xna.Framework.Vector4(1f, 1f, 1f, 0.9f), 0f);
                newPSController.m_ParticleSystem.AddTargetColorAtLifeTime(new Microsoft.Xna.Framework.Vector4(1f, 1f, 1f, 0f), newPSController.m_ParticleSystem.lifetime);

                newPSController.m_ParentReference = playerProjectile;
                playerProjectile.m_ParticleSystemControllerList.Add(newPSController);
            }

            playerProjectile.m_ProjectileData.m_Mass = 50;

            playerProjectile.m_ProjectileData.m_RotationSpeed = UtilityFunction.GetRandomFloatRange(MathHelper.TwoPi * 2f, MathHelper.TwoPi * 4f);

            // Slower than the weapon projectiles: 1100 to 1200 instead of 1500 to 1600.
            playerProjectile.m_ProjectileData.m_MinSpeed = 1100f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1200f;

            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;




            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2 * Math.PI);

            // A 16x9 sprite, larger than any weapon sprite in this file.
            playerProjectile.DrawRect = new Microsoft.Xna.Framework.Rectangle(637, 367, 16, 9);
            playerProjectile.SetDrawOriginToCentre();


            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Arrow();
        }


        /// <summary>
        /// Single-emitter variant of the pet fireball: one spray at emission rate 2 rather than two
        /// sprays at 3, with its own spray region and projectile sprite, and the same mass, speeds
        /// and behaviour.
        /// </summary>
        public static void LoadProjectileData_PET_GreenFireball(PlayerProjectile playerProjectile)
        {
            // Particle System Level 1
            {
                ParticleSystems.ParticleSystemController newPSController = ParticleSystems.ParticleSystemControllerManager.Singleton.CreateParticleSystemController();
                ParticleSystems.ParticleSystemLoader.LoadTrailParticleSystem(newPSController);
                ParticleSystems.ParticleSystem newParticleSystem = newPSController.m_ParticleSystem;

                newPSController.m_AllowRotation = true;

                newPSController.m_ParticleSystem.drawRect = new Microsoft.Xna.Framework.Rectangle(12, 446, 3, 3);
                newPSController.m_ParticleSystem.SetDrawOriginNormalize(new Microsoft.Xna.Framework.Vector2(0.5f, 0.5f));

                newPSController.m_ParticleSystem.scale = 2f;

                newPSController.m_ParticleSystem.lifetime = 0.5f;
                // Rate 2, one lower than the sprays in the other loaders.
                newPSController.m_ParticleSystem.emissionRate = 2;

                newPSController.m_ParticleSystem.incrementOfRotationPerSec = MathHelper.Pi;

                newPSController.m_ParticleSystem.emissionDirectionXVariance = Tuple.Create(-1f, 1f);
                newPSController.m_ParticleSystem.emissionDirectionYVariance = Tuple.Create(-1f, 1f);
                newPSController.m_ParticleSystem.emissionForceMagnitudeVariance = Tuple.Create(-30f, 30f);


                newPSController.m_ParticleSystem.incrementOfScaleXPerSec = -(newPSController.m_ParticleSystem.vInitialScale.X / (newPSController.m_ParticleSystem.lifetime * 2));
                newPSController.m_ParticleSystem.incrementOfScaleYPerSec = -(newPSController.m_ParticleSystem.vInitialScale.Y / (newPSController.m_ParticleSystem.lifetime * 2));


                newPSController.m_ParticleSystem.AddTargetColorAtLifeTime(new Microsoft.Xna.Framework.Vector4(1f, 1f, 1f, 0.9f), 0f);
                newPSController.m_ParticleSystem.AddTargetColorAtLifeTime(new Microsoft.Xna.Framework.Vector4(1f, 1f, 1f, 0f), newPSController.m_ParticleSystem.lifetime);

                newPSController.m_ParentReference = playerProjectile;
                playerProjectile.m_ParticleSystemControllerList.Add(newPSController);
            }

     
            playerProjectile.m_ProjectileData.m_Mass = 50;

            playerProjectile.m_ProjectileData.m_RotationSpeed = UtilityFunction.GetRandomFloatRange(MathHelper.TwoPi * 2f, MathHelper.TwoPi * 4f);

            playerProjectile.m_ProjectileData.m_MinSpeed = 1100f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1200f;

            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;




            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2 * Math.PI);

            playerProjectile.DrawRect = new Microsoft.Xna.Framework.Rectangle(1001, 591, 16, 8);
            playerProjectile.SetDrawOriginToCentre();


            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Arrow();
        }

        /// <summary>
        /// Pet bat attack: one spray of 7x7 particles at base scale 1 and mass 80. Its speed of 800
        /// to 900 is the slowest range in this file, and it is the only loader here that uses the
        /// axe behaviour.
        /// </summary>
        public static void LoadProjectileData_PET_PurpleBatAttack(PlayerProjectile playerProjectile)
        {
            // Particle System Level 1
            {
                ParticleSystems.ParticleSystemController newPSController = ParticleSystems.ParticleSystemControllerManager.Singleton.CreateParticleSystemController();
                ParticleSystems.ParticleSystemLoader.LoadTrailParticleSystem(newPSController);
                ParticleSystems.ParticleSystem newParticleSystem = newPSController.m_ParticleSystem;

                newPSController.m_AllowRotation = true;

                newPSController.m_ParticleSystem.drawRect = new Microsoft.Xna.Framework.Rectangle(28, 430, 7, 7);
                newPSController.m_ParticleSystem.SetDrawOriginNormalize(new Microsoft.Xna.Framework.Vector2(0.5f, 0.5f));

                // Base scale 1, the smallest set in this file, and with no scaleVariance of its
                // own.
                newPSController.m_ParticleSystem.scale = 1f;

                newPSController.m_ParticleSystem.lifetime = 0.5f;
                newPSController.m_ParticleSystem.emissionRate = 2;

                newPSController.m_ParticleSystem.incrementOfRotationPerSec = MathHelper.Pi;

                newPSController.m_ParticleSystem.emissionDirectionXVariance = Tuple.Create(-1f, 1f);
                newPSController.m_ParticleSystem.emissionDirectionYVariance = Tuple.Create(-1f, 1f);
                newPSController.m_ParticleSystem.emissionForceMagnitudeVariance = Tuple.Create(-30f, 30f);


                // The shrink still derives from vInitialScale, not from the scale of 1 set above.
                newPSController.m_ParticleSystem.incrementOfScaleXPerSec = -(newPSController.m_ParticleSystem.vInitialScale.X / (newPSController.m_ParticleSystem.lifetime * 2));
                newPSController.m_ParticleSystem.incrementOfScaleYPerSec = -(newPSController.m_ParticleSystem.vInitialScale.Y / (newPSController.m_ParticleSystem.lifetime * 2));


                newPSController.m_ParticleSystem.AddTargetColorAtLifeTime(new Microsoft.Xna.Framework.Vector4(1f, 1f, 1f, 0.9f), 0f);
                newPSController.m_ParticleSystem.AddTargetColorAtLifeTime(new Microsoft.Xna.Framework.Vector4(1f, 1f, 1f, 0f), newPSController.m_ParticleSystem.lifetime);

                newPSController.m_ParentReference = playerProjectile;
                playerProjectile.m_ParticleSystemControllerList.Add(newPSController);
            }


            // Mass 80, between the 50 of most projectiles and the crystal blade's 400.
            playerProjectile.m_ProjectileData.m_Mass = 80;

            playerProjectile.m_ProjectileData.m_RotationSpeed = UtilityFunction.GetRandomFloatRange(MathHelper.TwoPi * 2f, MathHelper.TwoPi * 4f);

            // The slowest range here: 800 to 900.
            playerProjectile.m_ProjectileData.m_MinSpeed = 800f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 900f;

            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;




            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2 * Math.PI);

            playerProjectile.DrawRect = new Microsoft.Xna.Framework.Rectangle(608,355,7,7);
            playerProjectile.SetDrawOriginToCentre();


            // Axe behaviour, used by no other loader in this file.
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Axe();
        }

        /// <summary>
        /// Pet eye attack: its trail neither rotates nor scatters. It emits on a fixed interval
        /// with a constant force, and its particles reuse the projectile's own 6x6 sprite region.
        /// </summary>
        public static void LoadProjectileData_PET_ResidentEyeAttack(PlayerProjectile playerProjectile)
        {
            // Particle System Level 1
            {
                ParticleSystems.ParticleSystemController newPSController = ParticleSystems.ParticleSystemControllerManager.Singleton.CreateParticleSystemController();
                ParticleSystems.ParticleSystemLoader.LoadTrailParticleSystem(newPSController);
                ParticleSystems.ParticleSystem newParticleSystem = newPSController.m_ParticleSystem;

                // Rotation is turned off for this controller only; every other emitter in this
                // file enables it.
                newPSController.m_AllowRotation = false;

                newPSController.m_ParticleSystem.drawRect = new Microsoft.Xna.Framework.Rectangle(709, 350, 6, 6);
                newPSController.m_ParticleSystem.SetDrawOriginNormalize(new Microsoft.Xna.Framework.Vector2(0.5f, 0.5f));

                newPSController.m_ParticleSystem.scale = 2f;

                newPSController.m_ParticleSystem.lifetime = 0.5f;
                // Emission is timed by an interval of 0.016 seconds, about 62 emissions per
                // second, in place of the emissionRate that the other sprays set.
                newPSController.m_ParticleSystem.emissionInterval = 0.016f;


                // Zero variance combined with the fixed force magnitude of 2 below means every
                // particle leaves with the same small push.
                newPSController.m_ParticleSystem.emissionDirectionXVariance = Tuple.Create(0f, 0f);
                newPSController.m_ParticleSystem.emissionDirectionYVariance = Tuple.Create(0f, 0f);
                newPSController.m_ParticleSystem.emissionForceMagnitudeVariance = Tuple.Create(0f, 0f);

                newPSController.m_ParticleSystem.emissionForceMagnitude = 2;


                // Starts at alpha 0.5 instead of 0.9, so this trail is fainter from birth and
                // fades to 0 over the 0.5 s lifetime.
                newPSController.m_ParticleSystem.AddTargetColorAtLifeTime(new Microsoft.Xna.Framework.Vector4(1f, 1f, 1f, 0.5f), 0f);
                newPSController.m_ParticleSystem.AddTargetColorAtLifeTime(new Microsoft.Xna.Framework.Vector4(1f, 1f, 1f, 0f), newPSController.m_ParticleSystem.lifetime);

                newPSController.m_ParentReference = playerProjectile;
                playerProjectile.m_ParticleSystemControllerList.Add(newPSController);
            }


            // Mass 50 with a speed range of 1000 to 1100, between the pet fireballs and the bat
            // attack.
            playerProjectile.m_ProjectileData.m_Mass = 50;

            playerProjectile.m_ProjectileData.m_RotationSpeed = UtilityFunction.GetRandomFloatRange(MathHelper.TwoPi * 2f, MathHelper.TwoPi * 4f);

            playerProjectile.m_ProjectileData.m_MinSpeed = 1000f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1100f;

            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;




            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2 * Math.PI);

            // Same rectangle as the trail particles above, so the trail is made of copies of the
            // projectile's own image.
            playerProjectile.DrawRect = new Microsoft.Xna.Framework.Rectangle(709, 350, 6, 6);
            playerProjectile.SetDrawOriginToCentre();


            // Arrow behaviour, as in most loaders here.
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Arrow();
        }

    }
}
