/*
 * Sets up player projectiles for pet attacks and land-battle throws by writing values straight
 * into the PlayerProjectile passed in. Each method sets mass, spin speed, a minimum and maximum
 * speed, time to hit and a random starting angle in m_ProjectileData. It also sets the sprite
 * rectangle, a centred origin and a behaviour object. The pet methods also create a trail
 * controller from the shared ParticleSystemControllerManager, apply the trail preset, override its
 * fields, and attach it to the projectile. All randomness comes from the shared Game1.Rnd and
 * UtilityFunction, so results vary from call to call.
 */
using Microsoft.Xna.Framework;
using FendeMex.Game.ParticleSystems;
using FendeMex.Utility;

namespace FendeMex.Game.PlayerProjectileSystem
{
    partial class ProjectileLoader
    {
        /// <summary>
        /// Pet projectile with a rotating, shrinking, fading trail and Axe behaviour. The trail
        /// set-up comes before the projectile fields, but the two halves touch different objects,
        /// so their order does not matter.
        /// </summary>
        public static void LoadProjectileData_PET_FairyDust(PlayerProjectile playerProjectile)
        {
            // The manager singleton hands out the controller. It is tied to this projectile only
            // further down, through m_ParentReference and the projectile's controller list.
            ParticleSystemController particleSystemController = ParticleSystemControllerManager.Singleton.CreateParticleSystemController();
            // The trail preset must run before the overrides below. Any field it also sets is
            // replaced by these later assignments, and any field it sets that is not touched here
            // keeps the preset value.
            ParticleSystemLoader.LoadTrailParticleSystem(particleSystemController);
            ParticleSystem particleSystem = particleSystemController.m_ParticleSystem;
            // Lets the controller apply rotation. Umbra and Heart set this to false for their
            // trails.
            particleSystemController.m_AllowRotation = true;
            // Trail particles use a 7 by 7 region of the texture, and (0.5, 0.5) asks for an
            // origin in its middle.
            particleSystemController.m_ParticleSystem.drawRect = new Rectangle(24, 450, 7, 7);
            particleSystemController.m_ParticleSystem.SetDrawOriginNormalize(new Vector2(0.5f, 0.5f));
            particleSystemController.m_ParticleSystem.scale = 2.0f;
            particleSystemController.m_ParticleSystem.lifetime = 0.5f;
            // Three particles per emission, each turning by pi radians (half a turn) per second.
            particleSystemController.m_ParticleSystem.emissionRate = 3;
            particleSystemController.m_ParticleSystem.incrementOfRotationPerSec = MathHelper.Pi;
            // Both direction components vary across -1 to 1, so the emission direction can point
            // into any quadrant.
            particleSystemController.m_ParticleSystem.emissionDirectionXVariance = System.Tuple.Create<float, float>(-1, 1);
            particleSystemController.m_ParticleSystem.emissionDirectionYVariance = System.Tuple.Create<float, float>(-1, 1);
            // The force range spans zero. A negative magnitude pushes a particle opposite its
            // sampled direction, so particles scatter both ways along it.
            particleSystemController.m_ParticleSystem.emissionForceMagnitudeVariance = System.Tuple.Create<float, float>(-30, 30);
            // Shrink rate is the initial scale divided by twice the lifetime. With lifetime 0.5
            // the divisor is 1, so the rate equals minus the initial scale per second. For
            // example, a vInitialScale.X of 2 gives -2 per second, and 2 - 2 × 0.5 leaves 1 at the
            // end of life, half the start size. The rate is read from vInitialScale as it stands
            // after the scale assignment above.
            particleSystemController.m_ParticleSystem.incrementOfScaleXPerSec = -(particleSystemController.m_ParticleSystem.vInitialScale.X / (particleSystemController.m_ParticleSystem.lifetime * 2f));
            particleSystemController.m_ParticleSystem.incrementOfScaleYPerSec = -(particleSystemController.m_ParticleSystem.vInitialScale.Y / (particleSystemController.m_ParticleSystem.lifetime * 2f));
            // Two colour keyframes: white at alpha 0.5 when a particle is born, and fully
            // transparent at its lifetime of 0.5 seconds, so each particle fades out as it dies.
            particleSystemController.m_ParticleSystem.AddTargetColorAtLifeTime(new Vector4(1f, 1f, 1f, 0.5f), 0f);
            particleSystemController.m_ParticleSystem.AddTargetColorAtLifeTime(new Vector4(1f, 1f, 1f, 0f), particleSystemController.m_ParticleSystem.lifetime);
            // Back-reference to the owning projectile, set before the controller joins the
            // projectile's list so the link is already in place when the list is used.
            particleSystemController.m_ParentReference = playerProjectile;
            playerProjectile.m_ParticleSystemControllerList.Add(particleSystemController);
            // Mass 50 and a 1000 to 1100 speed band are shared by four of the five pet
            // projectiles. Heart uses heavier and faster values.
            playerProjectile.m_ProjectileData.m_Mass = 50f;
            // Spin is drawn anew on each call between 4π and 8π radians, that is two to four full
            // turns.
            playerProjectile.m_ProjectileData.m_RotationSpeed = UtilityFunction.GetRandomFloatRange(4f * MathHelper.Pi, 8f * MathHelper.Pi);
            playerProjectile.m_ProjectileData.m_MinSpeed = 1000f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1100.0f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;
            // NextDouble is in [0, 1), so the starting angle falls in [0, 2π) radians. A draw of
            // 0.25 gives π/2, about 1.571.
            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2 * System.Math.PI);
            // The projectile sprite is a 5 by 13 region. The origin is centred after this
            // rectangle is assigned, so the centre matches the current sprite.
            playerProjectile.DrawRect = new Rectangle(581, 390, 5, 13);
            playerProjectile.SetDrawOriginToCentre();
            // A fresh behaviour object is created per projectile, so no behaviour instance is
            // shared between projectiles.
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Axe();
        }
        /// <summary>
        /// Same pattern as FairyDust, with a different trail sprite column, larger trail particles,
        /// fewer particles per emission, faster spin and a 5 by 11 sprite.
        /// </summary>
        public static void LoadProjectileData_PET_FireDust(PlayerProjectile playerProjectile)
        {
            ParticleSystemController particleSystemController = ParticleSystemControllerManager.Singleton.CreateParticleSystemController();
            ParticleSystemLoader.LoadTrailParticleSystem(particleSystemController);
            ParticleSystem particleSystem = particleSystemController.m_ParticleSystem;
            particleSystemController.m_AllowRotation = true;
            particleSystemController.m_ParticleSystem.drawRect = new Rectangle(32, 450, 7, 7);
            particleSystemController.m_ParticleSystem.SetDrawOriginNormalize(new Vector2(0.5f, 0.5f));
            // Scale 2.5 instead of 2.0; the shrink rates below are still based on vInitialScale,
            // not on this field.
            particleSystemController.m_ParticleSystem.scale = 2.5f;
            particleSystemController.m_ParticleSystem.lifetime = 0.5f;
            // Two particles per emission instead of three, giving a thinner trail than FairyDust.
            particleSystemController.m_ParticleSystem.emissionRate = 2;
            particleSystemController.m_ParticleSystem.incrementOfRotationPerSec = MathHelper.Pi;
            particleSystemController.m_ParticleSystem.emissionDirectionXVariance = System.Tuple.Create<float, float>(-1, 1);
            particleSystemController.m_ParticleSystem.emissionDirectionYVariance = System.Tuple.Create<float, float>(-1, 1);
            particleSystemController.m_ParticleSystem.emissionForceMagnitudeVariance = System.Tuple.Create<float, float>(-30, 30);
            // The shrink formula is identical to FairyDust's. With lifetime 0.5 it still removes
            // the initial scale at a rate of one full initial scale per second.
            particleSystemController.m_ParticleSystem.incrementOfScaleXPerSec = -(particleSystemController.m_ParticleSystem.vInitialScale.X / (particleSystemController.m_ParticleSystem.lifetime * 2f));
            particleSystemController.m_ParticleSystem.incrementOfScaleYPerSec = -(particleSystemController.m_ParticleSystem.vInitialScale.Y / (particleSystemController.m_ParticleSystem.lifetime * 2f));
            particleSystemController.m_ParticleSystem.AddTargetColorAtLifeTime(new Vector4(1f, 1f, 1f, 0.5f), 0f);
            particleSystemController.m_ParticleSystem.AddTargetColorAtLifeTime(new Vector4(1f, 1f, 1f, 0f), particleSystemController.m_ParticleSystem.lifetime);
            particleSystemController.m_ParentReference = playerProjectile;
            playerProjectile.m_ParticleSystemControllerList.Add(particleSystemController);

            playerProjectile.m_ProjectileData.m_Mass = 50f;
            // Spin range 8π to 12π radians, four to six turns, which is roughly double FairyDust's
            // lower bound.
            playerProjectile.m_ProjectileData.m_RotationSpeed = UtilityFunction.GetRandomFloatRange(8f * MathHelper.Pi, 12f * MathHelper.Pi);
            playerProjectile.m_ProjectileData.m_MinSpeed = 1000f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1100.0f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;
            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2 * System.Math.PI);
            // Sprite region sits just below FairyDust's in the same column and is two pixels
            // shorter.
            playerProjectile.DrawRect = new Rectangle(581, 404, 5, 11);
            playerProjectile.SetDrawOriginToCentre();
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Axe();
        }
        /// <summary>
        /// Pet projectile whose trail does not rotate, paired with Arrow behaviour instead of Axe.
        /// </summary>
        public static void LoadProjectileData_PET_UmbraAttack(PlayerProjectile playerProjectile)
        {
            ParticleSystemController particleSystemController = ParticleSystemControllerManager.Singleton.CreateParticleSystemController();
            ParticleSystemLoader.LoadTrailParticleSystem(particleSystemController);
            ParticleSystem particleSystem = particleSystemController.m_ParticleSystem;
            // Rotation is off for this controller, even though a rotation increment of pi per
            // second is still set below.
            particleSystemController.m_AllowRotation = false;
            particleSystemController.m_ParticleSystem.drawRect = new Rectangle(8, 450, 7, 7);
            particleSystemController.m_ParticleSystem.SetDrawOriginNormalize(new Vector2(0.5f, 0.5f));
            particleSystemController.m_ParticleSystem.scale = 2.0f;
            particleSystemController.m_ParticleSystem.lifetime = 0.5f;
            particleSystemController.m_ParticleSystem.emissionRate = 3;
            // Set for consistency with the other trails; whether it shows depends on how the
            // controller uses m_AllowRotation.
            particleSystemController.m_ParticleSystem.incrementOfRotationPerSec = MathHelper.Pi;
            particleSystemController.m_ParticleSystem.emissionDirectionXVariance = System.Tuple.Create<float, float>(-1, 1);
            particleSystemController.m_ParticleSystem.emissionDirectionYVariance = System.Tuple.Create<float, float>(-1, 1);
            particleSystemController.m_ParticleSystem.emissionForceMagnitudeVariance = System.Tuple.Create<float, float>(-30, 30);
            particleSystemController.m_ParticleSystem.incrementOfScaleXPerSec = -(particleSystemController.m_ParticleSystem.vInitialScale.X / (particleSystemController.m_ParticleSystem.lifetime * 2f));
            particleSystemController.m_ParticleSystem.incrementOfScaleYPerSec = -(particleSystemController.m_ParticleSystem.vInitialScale.Y / (particleSystemController.m_ParticleSystem.lifetime * 2f));
            particleSystemController.m_ParticleSystem.AddTargetColorAtLifeTime(new Vector4(1f, 1f, 1f, 0.5f), 0f);
            particleSystemController.m_ParticleSystem.AddTargetColorAtLifeTime(new Vector4(1f, 1f, 1f, 0f), particleSystemController.m_ParticleSystem.lifetime);
            particleSystemController.m_ParentReference = playerProjectile;
            playerProjectile.m_ParticleSystemControllerList.Add(particleSystemController);

            playerProjectile.m_ProjectileData.m_Mass = 50f;
            // Physics numbers match FairyDust; only sprites, trail rotation and behaviour differ.
            playerProjectile.m_ProjectileData.m_RotationSpeed = UtilityFunction.GetRandomFloatRange(4f * MathHelper.Pi, 8f * MathHelper.Pi);
            playerProjectile.m_ProjectileData.m_MinSpeed = 1000f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1100.0f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;
            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2 * System.Math.PI);
            // A square 7 by 7 sprite, the same size as the trail particle region set above.
            playerProjectile.DrawRect = new Rectangle(610, 391, 7, 7);
            playerProjectile.SetDrawOriginToCentre();
            // Arrow behaviour here, whereas FairyDust and FireDust use Axe.
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Arrow();
        }
        /// <summary>
        /// Pet projectile whose trail reuses the projectile's own sprite, emitted one at a time on
        /// a fixed interval.
        /// </summary>
        public static void LoadProjectileData_PET_Feather(PlayerProjectile playerProjectile)
        {
            ParticleSystemController particleSystemController = ParticleSystemControllerManager.Singleton.CreateParticleSystemController();
            ParticleSystemLoader.LoadTrailParticleSystem(particleSystemController);
            ParticleSystem particleSystem = particleSystemController.m_ParticleSystem;
            // Rotation is on so the trail copies can follow orientation like the projectile they
            // trail.
            particleSystemController.m_AllowRotation = true;
            // Same texture region as the projectile's DrawRect set below, 17 by 5, so each trail
            // particle is a faint copy of the projectile.
            particleSystemController.m_ParticleSystem.drawRect = new Rectangle(691, 351, 17, 5);
            particleSystemController.m_ParticleSystem.SetDrawOriginNormalize(new Vector2(0.5f, 0.5f));
            particleSystemController.m_ParticleSystem.scale = 2.0f;
            particleSystemController.m_ParticleSystem.lifetime = 0.5f;
            // No direction, force, spin or shrink overrides follow, so those come from the trail
            // preset as loaded.
            particleSystemController.m_ParticleSystem.emissionRate = 1;
            // One particle per emission with an interval of 0.032 seconds, about 31 emissions per
            // second if the interval is applied as seconds between emissions.
            particleSystemController.m_ParticleSystem.emissionInterval = 0.032f;
            // Starts at alpha 0.3, fainter than the dust trails' 0.5, and fades to zero by the 0.5
            // second lifetime.
            particleSystemController.m_ParticleSystem.AddTargetColorAtLifeTime(new Vector4(1f, 1f, 1f, 0.3f), 0f);
            particleSystemController.m_ParticleSystem.AddTargetColorAtLifeTime(new Vector4(1f, 1f, 1f, 0f), particleSystemController.m_ParticleSystem.lifetime);
            particleSystemController.m_ParentReference = playerProjectile;
            playerProjectile.m_ParticleSystemControllerList.Add(particleSystemController);

            playerProjectile.m_ProjectileData.m_Mass = 50f;
            playerProjectile.m_ProjectileData.m_RotationSpeed = UtilityFunction.GetRandomFloatRange(4f * MathHelper.Pi, 8f * MathHelper.Pi);
            playerProjectile.m_ProjectileData.m_MinSpeed = 1000f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1100.0f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;
            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2 * System.Math.PI);
            // Must stay in step with the particle drawRect above if the sprite moves in the
            // texture.
            playerProjectile.DrawRect = new Rectangle(691, 351, 17, 5);
            playerProjectile.SetDrawOriginToCentre();
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Arrow();
        }
        /// <summary>
        /// Heaviest and fastest pet projectile. Its trail particles use the projectile sprite, vary
        /// in size and angle, and are tinted instead of only faded.
        /// </summary>
        public static void LoadProjectileData_PET_Heart(PlayerProjectile playerProjectile)
        {
            ParticleSystemController particleSystemController = ParticleSystemControllerManager.Singleton.CreateParticleSystemController();
            ParticleSystemLoader.LoadTrailParticleSystem(particleSystemController);
            ParticleSystem particleSystem = particleSystemController.m_ParticleSystem;
            // Rotation is off for the controller; per-particle angles still come from the
            // rotationVariance set below.
            particleSystemController.m_AllowRotation = false;
            particleSystemController.m_ParticleSystem.drawRect = new Rectangle(891, 101, 7, 6);
            particleSystemController.m_ParticleSystem.SetDrawOriginNormalize(new Vector2(0.5f, 0.5f));
            particleSystemController.m_ParticleSystem.scale = 2.0f;
            particleSystemController.m_ParticleSystem.lifetime = 0.5f;
            // Two particles per emission, spaced by the same 0.032 second interval used by
            // Feather.
            particleSystemController.m_ParticleSystem.emissionRate = 2;
            particleSystemController.m_ParticleSystem.emissionInterval = 0.032f;
            // Size spread of -1 to 1 around a base scale of 2.0.
            particleSystemController.m_ParticleSystem.scaleVariance = System.Tuple.Create<float, float>(-1, 1);
            // Direction spread of ±0.9 on each axis, slightly narrower than the ±1 used by the
            // dust trails.
            particleSystemController.m_ParticleSystem.emissionDirectionXVariance = System.Tuple.Create<float, float>(-0.9f, 0.9f);
            particleSystemController.m_ParticleSystem.emissionDirectionYVariance = System.Tuple.Create<float, float>(-0.9f, 0.9f);
            // The magnitude range is entirely negative, from -50 to -20. Every particle is
            // therefore pushed against its sampled direction, with a force of 20 to 50 units.
            particleSystemController.m_ParticleSystem.emissionForceMagnitudeVariance = System.Tuple.Create<float, float>(-50, -20);
            // Angles range from -1.5 to 0, so particles only tilt one way.
            particleSystemController.m_ParticleSystem.rotationVariance = System.Tuple.Create<float, float>(-1.5f, 0f);
            // Born fully opaque with blue at 0.8, which gives a yellow tint. By end of life it
            // shifts to plain white at half alpha rather than vanishing.
            particleSystemController.m_ParticleSystem.AddTargetColorAtLifeTime(new Vector4(1f, 1f, 0.8f, 1f), 0f);
            particleSystemController.m_ParticleSystem.AddTargetColorAtLifeTime(new Vector4(1f, 1f, 1f, 0.5f), particleSystemController.m_ParticleSystem.lifetime);
            particleSystemController.m_ParentReference = playerProjectile;
            playerProjectile.m_ParticleSystemControllerList.Add(particleSystemController);

            // Mass 400 is eight times the other projectiles' 50. The speed band of 1300 to 1400 is
            // also higher than the 1000 to 1100 used by the other pets.
            playerProjectile.m_ProjectileData.m_Mass = 400f;
            playerProjectile.m_ProjectileData.m_RotationSpeed = UtilityFunction.GetRandomFloatRange(5f * MathHelper.Pi, 8f * MathHelper.Pi);
            playerProjectile.m_ProjectileData.m_MinSpeed = 1300f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1400.0f;
            // Time to hit stays at 0.5, as in every method here.
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;
            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2 * System.Math.PI);
            // Matches the trail drawRect, a 7 by 6 region.
            playerProjectile.DrawRect = new Rectangle(891, 101, 7, 6);
            playerProjectile.SetDrawOriginToCentre();
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Axe();
        }

        /// <summary>
        /// Land-battle projectiles create no particle controller and only fill the projectile's own
        /// fields. They all use mass 50 and a speed band of 1100 to 1200, which is 100 faster than
        /// most pets.
        /// </summary>
        public static void LoadProjectileData_LB_Stone(PlayerProjectile playerProjectile)
        {
            playerProjectile.m_ProjectileData.m_Mass = 50f;
            playerProjectile.m_ProjectileData.m_RotationSpeed = UtilityFunction.GetRandomFloatRange(4f * MathHelper.Pi, 8f * MathHelper.Pi);
            playerProjectile.m_ProjectileData.m_MinSpeed = 1100f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1200.0f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;
            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2 * System.Math.PI);
            // 15 by 15 square sprite paired with Axe behaviour.
            playerProjectile.DrawRect = new Rectangle(880, 63, 15, 15);
            playerProjectile.SetDrawOriginToCentre();
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Axe();
        }
        /// <summary>
        /// Same numbers as Stone; only the 11 by 11 sprite differs.
        /// </summary>
        public static void LoadProjectileData_LB_CannonBall(PlayerProjectile playerProjectile)
        {
            playerProjectile.m_ProjectileData.m_Mass = 50f;
            playerProjectile.m_ProjectileData.m_RotationSpeed = UtilityFunction.GetRandomFloatRange(4f * MathHelper.Pi, 8f * MathHelper.Pi);
            playerProjectile.m_ProjectileData.m_MinSpeed = 1100f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1200.0f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;
            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2 * System.Math.PI);
            playerProjectile.DrawRect = new Rectangle(869, 108, 11, 11);
            playerProjectile.SetDrawOriginToCentre();
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Axe();
        }
        /// <summary>
        /// Picks one of two sprites at random per projectile, with Arrow behaviour.
        /// </summary>
        public static void LoadProjectileData_LB_FarmTools(PlayerProjectile playerProjectile)
        {
            playerProjectile.m_ProjectileData.m_Mass = 50f;
            playerProjectile.m_ProjectileData.m_RotationSpeed = UtilityFunction.GetRandomFloatRange(4f * MathHelper.Pi, 8f * MathHelper.Pi);
            playerProjectile.m_ProjectileData.m_MinSpeed = 1100f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1200.0f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;
            // The angle is drawn from Game1.Rnd before the sprite choice, so both draws come from
            // the same shared sequence, in this order.
            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2 * System.Math.PI);
            // Next(0, 2) excludes the upper bound and returns 0 or 1. A value of 1 selects the 13
            // by 5 sprite, and 0 selects the 12 by 8 one, each about half the time.
            int randNum = Game1.Rnd.Next(0, 2);
            if (randNum == 1)
            {
                playerProjectile.DrawRect = new Rectangle(891, 48, 13, 5);
            }
            else
            {
                playerProjectile.DrawRect = new Rectangle(892, 54, 12, 8);
            }
            playerProjectile.SetDrawOriginToCentre();
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Arrow();
        }
        /// <summary>
        /// Elongated 16 by 7 sprite with Arrow behaviour; the fire look comes from the sprite
        /// alone, since no trail is attached.
        /// </summary>
        public static void LoadProjectileData_LB_FireArrow(PlayerProjectile playerProjectile)
        {
            playerProjectile.m_ProjectileData.m_Mass = 50f;
            playerProjectile.m_ProjectileData.m_RotationSpeed = UtilityFunction.GetRandomFloatRange(4f * MathHelper.Pi, 8f * MathHelper.Pi);
            playerProjectile.m_ProjectileData.m_MinSpeed = 1100f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1200.0f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;
            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2 * System.Math.PI);
            playerProjectile.DrawRect = new Rectangle(864, 125, 16, 7);
            playerProjectile.SetDrawOriginToCentre();
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Arrow();
        }
        /// <summary>
        /// 18 by 9 sprite, Arrow behaviour, otherwise identical to FireArrow.
        /// </summary>
        public static void LoadProjectileData_LB_GoldenArrow(PlayerProjectile playerProjectile)
        {
            playerProjectile.m_ProjectileData.m_Mass = 50f;
            playerProjectile.m_ProjectileData.m_RotationSpeed = UtilityFunction.GetRandomFloatRange(4f * MathHelper.Pi, 8f * MathHelper.Pi);
            playerProjectile.m_ProjectileData.m_MinSpeed = 1100f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1200.0f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;
            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2 * System.Math.PI);
            playerProjectile.DrawRect = new Rectangle(870, 96, 18, 9);
            playerProjectile.SetDrawOriginToCentre();
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Arrow();
        }
        /// <summary>
        /// 15 by 12 sprite with Axe behaviour, so it tumbles with the random spin like Stone.
        /// </summary>
        public static void LoadProjectileData_LB_SandWormSpit(PlayerProjectile playerProjectile)
        {
            playerProjectile.m_ProjectileData.m_Mass = 50f;
            playerProjectile.m_ProjectileData.m_RotationSpeed = UtilityFunction.GetRandomFloatRange(4f * MathHelper.Pi, 8f * MathHelper.Pi);
            playerProjectile.m_ProjectileData.m_MinSpeed = 1100f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1200.0f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;
            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2 * System.Math.PI);
            playerProjectile.DrawRect = new Rectangle(723,351,15,12);
            playerProjectile.SetDrawOriginToCentre();
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Axe();
        }
        /// <summary>
        /// Largest land-battle sprite here at 24 by 13, with Arrow behaviour.
        /// </summary>
        public static void LoadProjectileData_LB_GoldenLance(PlayerProjectile playerProjectile)
        {
            playerProjectile.m_ProjectileData.m_Mass = 50f;
            playerProjectile.m_ProjectileData.m_RotationSpeed = UtilityFunction.GetRandomFloatRange(4f * MathHelper.Pi, 8f * MathHelper.Pi);
            playerProjectile.m_ProjectileData.m_MinSpeed = 1100f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1200.0f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;
            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2 * System.Math.PI);
            playerProjectile.DrawRect = new Rectangle(388, 430, 24, 13);
            playerProjectile.SetDrawOriginToCentre();
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Arrow();
        }
        /// <summary>
        /// Thin 11 by 4 sprite with Arrow behaviour.
        /// </summary>
        public static void LoadProjectileData_LB_Horn(PlayerProjectile playerProjectile)
        {
            playerProjectile.m_ProjectileData.m_Mass = 50f;
            playerProjectile.m_ProjectileData.m_RotationSpeed = UtilityFunction.GetRandomFloatRange(4f * MathHelper.Pi, 8f * MathHelper.Pi);
            playerProjectile.m_ProjectileData.m_MinSpeed = 1100f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1200.0f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;
            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2 * System.Math.PI);
            playerProjectile.DrawRect = new Rectangle(869, 120, 11, 4);
            playerProjectile.SetDrawOriginToCentre();
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Arrow();
        }


        /// <summary>
        /// 15 by 12 sprite, the same size as SandWormSpit's but from a different region, also with
        /// Axe behaviour.
        /// </summary>
        public static void LoadProjectileData_LB_Mud(PlayerProjectile playerProjectile)
        {
            playerProjectile.m_ProjectileData.m_Mass = 50f;
            playerProjectile.m_ProjectileData.m_RotationSpeed = UtilityFunction.GetRandomFloatRange(4f * MathHelper.Pi, 8f * MathHelper.Pi);
            playerProjectile.m_ProjectileData.m_MinSpeed = 1100f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1200.0f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;
            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2 * System.Math.PI);
            playerProjectile.DrawRect = new Rectangle(473, 190, 15, 12);
            playerProjectile.SetDrawOriginToCentre();
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Axe();
        }
        /// <summary>
        /// 18 by 14 sprite next to Mud's in the texture, with Axe behaviour.
        /// </summary>
        public static void LoadProjectileData_LB_BombCannon(PlayerProjectile playerProjectile)
        {
            playerProjectile.m_ProjectileData.m_Mass = 50f;
            playerProjectile.m_ProjectileData.m_RotationSpeed = UtilityFunction.GetRandomFloatRange(4f * MathHelper.Pi, 8f * MathHelper.Pi);
            playerProjectile.m_ProjectileData.m_MinSpeed = 1100f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1200.0f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;
            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2 * System.Math.PI);
            playerProjectile.DrawRect = new Rectangle(452,188, 18, 14);
            playerProjectile.SetDrawOriginToCentre();
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Axe();
        }
        /// <summary>
        /// 16 by 9 sprite with Arrow behaviour.
        /// </summary>
        public static void LoadProjectileData_LB_PurpleFlame(PlayerProjectile playerProjectile)
        {
            playerProjectile.m_ProjectileData.m_Mass = 50f;
            playerProjectile.m_ProjectileData.m_RotationSpeed = UtilityFunction.GetRandomFloatRange(4f * MathHelper.Pi, 8f * MathHelper.Pi);
            playerProjectile.m_ProjectileData.m_MinSpeed = 1100f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1200.0f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;
            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2 * System.Math.PI);
            playerProjectile.DrawRect = new Rectangle( 620, 367, 16, 9);
            playerProjectile.SetDrawOriginToCentre();
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Arrow();
        }
        /// <summary>
        /// Long, thin 28 by 4 sprite with Arrow behaviour.
        /// </summary>
        public static void LoadProjectileData_LB_SpearKnife(PlayerProjectile playerProjectile)
        {
            playerProjectile.m_ProjectileData.m_Mass = 50f;
            playerProjectile.m_ProjectileData.m_RotationSpeed = UtilityFunction.GetRandomFloatRange(4f * MathHelper.Pi, 8f * MathHelper.Pi);
            playerProjectile.m_ProjectileData.m_MinSpeed = 1100f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1200.0f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;
            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2 * System.Math.PI);
            playerProjectile.DrawRect = new Rectangle(835, 123, 28, 4);
            playerProjectile.SetDrawOriginToCentre();
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Arrow();
        }
        /// <summary>
        /// Chooses one of three weapon sprites per projectile, with Arrow behaviour.
        /// </summary>
        public static void LoadProjectileData_LB_BlueKnightWeapons(PlayerProjectile playerProjectile)
        {
            playerProjectile.m_ProjectileData.m_Mass = 50f;
            playerProjectile.m_ProjectileData.m_RotationSpeed = UtilityFunction.GetRandomFloatRange(4f * MathHelper.Pi, 8f * MathHelper.Pi);
            playerProjectile.m_ProjectileData.m_MinSpeed = 1100f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1200.0f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;
            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2 * System.Math.PI);
            // Next(0, 3) yields 0, 1 or 2. Here 1 and 2 pick the first two rectangles, and 0 falls
            // to the else branch, so each sprite has about a one-in-three chance.
            int randNum = Game1.Rnd.Next(0, 3);
            if (randNum == 1)
            {
                playerProjectile.DrawRect = new Rectangle(553, 40, 26, 3);
            }
            else if (randNum == 2)
            {
                playerProjectile.DrawRect = new Rectangle(580, 48, 20, 5);
            }
            else
            {
                // The fallback branch is reached when the draw is 0.
                playerProjectile.DrawRect = new Rectangle(552, 44, 27, 9);
            }
            playerProjectile.SetDrawOriginToCentre();
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Arrow();
        }
        /// <summary>
        /// Same three-way pick as the blue knight method, with two different sprites.
        /// </summary>
        public static void LoadProjectileData_LB_RedKnightWeapons(PlayerProjectile playerProjectile)
        {
            playerProjectile.m_ProjectileData.m_Mass = 50f;
            playerProjectile.m_ProjectileData.m_RotationSpeed = UtilityFunction.GetRandomFloatRange(4f * MathHelper.Pi, 8f * MathHelper.Pi);
            playerProjectile.m_ProjectileData.m_MinSpeed = 1100f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1200.0f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;
            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2 * System.Math.PI);
            // As before, the values 1 and 2 choose the explicit branches, and 0 goes to the else.
            int randNum = Game1.Rnd.Next(0, 3);
            if (randNum == 1)
            {
                playerProjectile.DrawRect = new Rectangle(653, 47, 28, 6);
            }
            else if (randNum == 2)
            {
                playerProjectile.DrawRect = new Rectangle(682, 47,27, 6);
            }
            else
            {
                // This is the same 27 by 9 rectangle as the blue knight fallback, so a draw of 0
                // shows that sprite for either knight.
                playerProjectile.DrawRect = new Rectangle(552, 44, 27, 9);
            }
            playerProjectile.SetDrawOriginToCentre();
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Arrow();
        }

    }
}
