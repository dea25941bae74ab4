/*
 * Fills in a PlayerProjectile for each kind of thrown weapon. Every loader writes mass, a random
 * spin rate, a speed range and TimeToHit into m_ProjectileData, gives the projectile a random
 * starting Rotation, picks the rectangle for DrawRect, centres the draw origin and attaches a new
 * ProjectileBehavior_Axe or ProjectileBehavior_Arrow. The loaders change the projectile passed in
 * and draw from the random sources, and the Roses loader also registers a particle controller
 * through the manager singleton and links it to the projectile. The projectile passed in must not
 * be null, since every loader writes to it at once.
 */
using System;

namespace FendeMex.Game.PlayerProjectileSystem
{
    partial class ProjectileLoader
    {
        /// <summary>
        /// Two-texture variant with the Axe behaviour; the mass of 50, the 4π to 8π spin range, the
        /// 1100 to 1200 speed range and the 0.5 TimeToHit set here are repeated unchanged in every
        /// LB loader below, so changing that shared set of values means editing each copy.
        /// </summary>
        public static void LoadProjectileData_LB_Skull(PlayerProjectile playerProjectile)
        {
            playerProjectile.m_ProjectileData.m_Mass = 50;
            // The spin rate comes from GetRandomFloatRange with bounds 4π ≈ 12.57 and 8π ≈ 25.13,
            // so two projectiles of the same kind usually spin at different rates.
            playerProjectile.m_ProjectileData.m_RotationSpeed = Utility.UtilityFunction.GetRandomFloatRange((float)Math.PI * 4f, (float)Math.PI * 8f);

            // Only the bounds of the speed range are stored here; no actual launch speed is chosen
            // inside this loader.
            playerProjectile.m_ProjectileData.m_MinSpeed = 1100f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1200f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;
            // NextDouble returns a value in [0, 1), so the start angle lies in [0, 2π) radians;
            // for example a draw of 0.25 gives π/2.
            playerProjectile.Rotation = (float)Game1.Rnd.NextDouble() * 2 * (float)Math.PI;

            // Next(0, 2) excludes its upper bound, so rndTexture is 0 or 1 with roughly equal
            // chance; 1 selects the first rectangle and 0 falls to the else branch.
            int rndTexture = Game1.Rnd.Next(0, 2);
            if(rndTexture == 1)
            playerProjectile.DrawRect = new Microsoft.Xna.Framework.Rectangle(912, 79, 7, 7);
            else
                playerProjectile.DrawRect = new Microsoft.Xna.Framework.Rectangle(861, 97, 7, 7);
            // Called only after DrawRect holds its final value, in this and every other loader;
            // keep that order when adding a branch or a new rectangle.
            playerProjectile.SetDrawOriginToCentre();
            // Each call creates a new behaviour instance, so no behaviour object is shared between
            // projectiles loaded here.
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Axe();
        }

        /// <summary>
        /// One fixed rectangle with the Arrow behaviour; the physics values match the Skull loader
        /// exactly.
        /// </summary>
        public static void LoadProjectileData_LB_Sting(PlayerProjectile playerProjectile)
        {
            playerProjectile.m_ProjectileData.m_Mass = 50;
            playerProjectile.m_ProjectileData.m_RotationSpeed = Utility.UtilityFunction.GetRandomFloatRange((float)Math.PI*4f, (float)Math.PI* 8f);

            playerProjectile.m_ProjectileData.m_MinSpeed = 1100f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1200f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;
            playerProjectile.Rotation = (float)Game1.Rnd.NextDouble() * 2 * (float)Math.PI;
            playerProjectile.DrawRect = new Microsoft.Xna.Framework.Rectangle(858, 118, 10, 4);
            playerProjectile.SetDrawOriginToCentre();
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Arrow();
        }

        /// <summary>
        /// Three-texture variant with the Arrow behaviour and the same physics values as the other
        /// LB loaders.
        /// </summary>
        public static void LoadProjectileData_LB_EskimoHarpoons(PlayerProjectile playerProjectile)
        {
            playerProjectile.m_ProjectileData.m_Mass = 50;
            playerProjectile.m_ProjectileData.m_RotationSpeed = Utility.UtilityFunction.GetRandomFloatRange((float)Math.PI * 4f, (float)Math.PI * 8f);

            playerProjectile.m_ProjectileData.m_MinSpeed = 1100f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1200f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;
            playerProjectile.Rotation = (float)Game1.Rnd.NextDouble() * 2 * (float)Math.PI;

            // Next(0, 3) yields 0, 1 or 2: 1 and 2 pick the first two rectangles, while 0 falls
            // through to the final else, so each of the three rectangles appears about a third of
            // the time.
            int rndTexture = Game1.Rnd.Next(0, 3);
            if (rndTexture == 1)
                playerProjectile.DrawRect = new Microsoft.Xna.Framework.Rectangle(723, 395, 21, 3);
            else if (rndTexture == 2)
                playerProjectile.DrawRect = new Microsoft.Xna.Framework.Rectangle(581, 381, 26, 5);
            else
                playerProjectile.DrawRect = new Microsoft.Xna.Framework.Rectangle(581, 387, 19, 2);

            playerProjectile.SetDrawOriginToCentre();
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Arrow();
        }

        /// <summary>
        /// Same values and Arrow behaviour as the Sting loader; only the DrawRect differs.
        /// </summary>
        public static void LoadProjectileData_LB_Feather(PlayerProjectile playerProjectile)
        {
            playerProjectile.m_ProjectileData.m_Mass = 50;
            playerProjectile.m_ProjectileData.m_RotationSpeed = Utility.UtilityFunction.GetRandomFloatRange((float)Math.PI * 4f, (float)Math.PI * 8f);

            playerProjectile.m_ProjectileData.m_MinSpeed = 1100f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1200f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;
            playerProjectile.Rotation = (float)Game1.Rnd.NextDouble() * 2 * (float)Math.PI;
            playerProjectile.DrawRect = new Microsoft.Xna.Framework.Rectangle(691, 351, 17, 5);
            playerProjectile.SetDrawOriginToCentre();
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Arrow();
        }

        /// <summary>
        /// Same numbers and Axe behaviour as Skull, but with one fixed DrawRect, so Game1.Rnd is
        /// drawn from only for the rotation here.
        /// </summary>
        public static void LoadProjectileData_LB_Club(PlayerProjectile playerProjectile)
        {
            playerProjectile.m_ProjectileData.m_Mass = 50;
            playerProjectile.m_ProjectileData.m_RotationSpeed = Utility.UtilityFunction.GetRandomFloatRange((float)Math.PI * 4f, (float)Math.PI * 8f);

            playerProjectile.m_ProjectileData.m_MinSpeed = 1100f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1200f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;
            playerProjectile.Rotation = (float)Game1.Rnd.NextDouble() * 2 * (float)Math.PI;
            playerProjectile.DrawRect = new Microsoft.Xna.Framework.Rectangle(1010, 648, 14, 18);
            playerProjectile.SetDrawOriginToCentre();
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Axe();
        }

        /// <summary>
        /// Axe behaviour with a single 8×8 rectangle; the physics values match every other LB
        /// loader.
        /// </summary>
        public static void LoadProjectileData_LB_GoldCannonBall(PlayerProjectile playerProjectile)
        {
            playerProjectile.m_ProjectileData.m_Mass = 50;
            playerProjectile.m_ProjectileData.m_RotationSpeed = Utility.UtilityFunction.GetRandomFloatRange((float)Math.PI * 4f, (float)Math.PI * 8f);

            playerProjectile.m_ProjectileData.m_MinSpeed = 1100f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1200f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;
            playerProjectile.Rotation = (float)Game1.Rnd.NextDouble() * 2 * (float)Math.PI;
            playerProjectile.DrawRect = new Microsoft.Xna.Framework.Rectangle(888, 264, 8, 8);
            playerProjectile.SetDrawOriginToCentre();
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Axe();
        }

        /// <summary>
        /// Arrow behaviour with one fixed rectangle; apart from the rectangle it is set up exactly
        /// like the FireBall loader below.
        /// </summary>
        public static void LoadProjectileData_LB_BlueFireBall(PlayerProjectile playerProjectile)
        {
            playerProjectile.m_ProjectileData.m_Mass = 50;
            playerProjectile.m_ProjectileData.m_RotationSpeed = Utility.UtilityFunction.GetRandomFloatRange((float)Math.PI * 4f, (float)Math.PI * 8f);

            playerProjectile.m_ProjectileData.m_MinSpeed = 1100f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1200f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;
            playerProjectile.Rotation = (float)Game1.Rnd.NextDouble() * 2 * (float)Math.PI;
            playerProjectile.DrawRect = new Microsoft.Xna.Framework.Rectangle(622, 659, 26, 14);
            playerProjectile.SetDrawOriginToCentre();
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Arrow();
        }

        /// <summary>
        /// Arrow behaviour with a single 29×18 rectangle and the shared LB physics values.
        /// </summary>
        public static void LoadProjectileData_LB_FireBall(PlayerProjectile playerProjectile)
        {
            playerProjectile.m_ProjectileData.m_Mass = 50;
            playerProjectile.m_ProjectileData.m_RotationSpeed = Utility.UtilityFunction.GetRandomFloatRange((float)Math.PI * 4f, (float)Math.PI * 8f);

            playerProjectile.m_ProjectileData.m_MinSpeed = 1100f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1200f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;
            playerProjectile.Rotation = (float)Game1.Rnd.NextDouble() * 2 * (float)Math.PI;
            playerProjectile.DrawRect = new Microsoft.Xna.Framework.Rectangle(919, 648, 29, 18);
            playerProjectile.SetDrawOriginToCentre();
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Arrow();
        }

        /// <summary>
        /// Two-texture variant with the Arrow behaviour, unlike Skull and Mushroom, which pair
        /// their random textures with the Axe behaviour.
        /// </summary>
        public static void LoadProjectileData_LB_ShrineWeapons(PlayerProjectile playerProjectile)
        {
            playerProjectile.m_ProjectileData.m_Mass = 50;
            playerProjectile.m_ProjectileData.m_RotationSpeed = Utility.UtilityFunction.GetRandomFloatRange((float)Math.PI * 4f, (float)Math.PI * 8f);

            playerProjectile.m_ProjectileData.m_MinSpeed = 1100f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1200f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;
            playerProjectile.Rotation = (float)Game1.Rnd.NextDouble() * 2 * (float)Math.PI;
            // Same two-way choice as in Skull: a 1 picks the 23×4 rectangle and a 0 the 23×3 one.
            int rndTexture = Game1.Rnd.Next(0, 2);
            if (rndTexture == 1)
                playerProjectile.DrawRect = new Microsoft.Xna.Framework.Rectangle(772, 62, 23, 4);
            else
                playerProjectile.DrawRect = new Microsoft.Xna.Framework.Rectangle(772, 67, 23, 3);
            playerProjectile.SetDrawOriginToCentre();
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Arrow();
        }

        /// <summary>
        /// Axe behaviour with one fixed 20×17 rectangle and the shared LB physics values.
        /// </summary>
        public static void LoadProjectileData_LB_GoldenCommanderWeapon(PlayerProjectile playerProjectile)
        {
            playerProjectile.m_ProjectileData.m_Mass = 50;
            playerProjectile.m_ProjectileData.m_RotationSpeed = Utility.UtilityFunction.GetRandomFloatRange((float)Math.PI * 4f, (float)Math.PI * 8f);

            playerProjectile.m_ProjectileData.m_MinSpeed = 1100f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1200f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;
            playerProjectile.Rotation = (float)Game1.Rnd.NextDouble() * 2 * (float)Math.PI;
            playerProjectile.DrawRect = new Microsoft.Xna.Framework.Rectangle(414, 439, 20, 17);
            playerProjectile.SetDrawOriginToCentre();
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Axe();
        }

        /// <summary>
        /// Arrow behaviour with one fixed 18×8 rectangle and the shared LB physics values.
        /// </summary>
        public static void LoadProjectileData_LB_TreeBranch(PlayerProjectile playerProjectile)
        {
            playerProjectile.m_ProjectileData.m_Mass = 50;
            playerProjectile.m_ProjectileData.m_RotationSpeed = Utility.UtilityFunction.GetRandomFloatRange((float)Math.PI * 4f, (float)Math.PI * 8f);

            playerProjectile.m_ProjectileData.m_MinSpeed = 1100f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1200f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;
            playerProjectile.Rotation = (float)Game1.Rnd.NextDouble() * 2 * (float)Math.PI;
            playerProjectile.DrawRect = new Microsoft.Xna.Framework.Rectangle(1006, 52, 18, 8);
            playerProjectile.SetDrawOriginToCentre();
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Arrow();
        }

        /// <summary>
        /// Axe behaviour with one fixed 16×21 rectangle and the shared LB physics values.
        /// </summary>
        public static void LoadProjectileData_LB_DwarfHammer(PlayerProjectile playerProjectile)
        {
            playerProjectile.m_ProjectileData.m_Mass = 50;
            playerProjectile.m_ProjectileData.m_RotationSpeed = Utility.UtilityFunction.GetRandomFloatRange((float)Math.PI * 4f, (float)Math.PI * 8f);

            playerProjectile.m_ProjectileData.m_MinSpeed = 1100f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1200f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;
            playerProjectile.Rotation = (float)Game1.Rnd.NextDouble() * 2 * (float)Math.PI;
            playerProjectile.DrawRect = new Microsoft.Xna.Framework.Rectangle(584, 436, 16, 21);
            playerProjectile.SetDrawOriginToCentre();
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Axe();
        }

        /// <summary>
        /// Two-texture variant with the Axe behaviour; both rectangles are 7×7 and differ only in
        /// their X position.
        /// </summary>
        public static void LoadProjectileData_LB_Mushroom(PlayerProjectile playerProjectile)
        {
            playerProjectile.m_ProjectileData.m_Mass = 50;
            playerProjectile.m_ProjectileData.m_RotationSpeed = Utility.UtilityFunction.GetRandomFloatRange((float)Math.PI * 4f, (float)Math.PI * 8f);

            playerProjectile.m_ProjectileData.m_MinSpeed = 1100f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1200f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;
            playerProjectile.Rotation = (float)Game1.Rnd.NextDouble() * 2 * (float)Math.PI;
            // Next(0, 2) gives 0 or 1; 1 picks the rectangle at X 678 and 0 the one at X 686.
            int rndTexture = Game1.Rnd.Next(0, 2);
            if (rndTexture == 1)
                playerProjectile.DrawRect = new Microsoft.Xna.Framework.Rectangle(678, 40, 7, 7);
            else
                playerProjectile.DrawRect = new Microsoft.Xna.Framework.Rectangle(686, 40, 7, 7);

            playerProjectile.SetDrawOriginToCentre();
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Axe();
        }

        /// <summary>
        /// Unlike the LB loaders, this one attaches a particle trail and uses heavier, faster
        /// values: mass 400 instead of 50, spin 5π to 8π instead of 4π to 8π, and speeds 1300 to
        /// 1400 instead of 1100 to 1200. It keeps the Axe behaviour and the 0.5 TimeToHit.
        /// </summary>
        public static void LoadProjectileData_EV_Roses(PlayerProjectile playerProjectile)
        {
            // The controller comes from the manager singleton, and LoadTrailParticleSystem applies
            // its trail settings first; every assignment after it overrides those settings, so the
            // load call must stay ahead of them.
            FendeMex.Game.ParticleSystems.ParticleSystemController psc = FendeMex.Game.ParticleSystems.ParticleSystemControllerManager.Singleton.CreateParticleSystemController();
            FendeMex.Game.ParticleSystems.ParticleSystemLoader.LoadTrailParticleSystem(psc);

            psc.m_AllowRotation = false;
            // Particles use the same rectangle values, 964, 654, 14, 14, as the projectile's own
            // DrawRect set further down, so changing one without the other makes them differ.
            psc.m_ParticleSystem.drawRect = new Microsoft.Xna.Framework.Rectangle(964, 654, 14, 14);
            psc.m_ParticleSystem.scale = 1.0f;
            psc.m_ParticleSystem.scaleVariance = Tuple.Create<float, float>(0.0f, 0.0f);
            // The normalized origin (0.5, 0.5) sits at the middle of the particle rectangle.
            psc.m_ParticleSystem.SetDrawOriginNormalize(new Microsoft.Xna.Framework.Vector2(0.5f, 0.5f));
            psc.m_ParticleSystem.lifetime = 0.5f;
            psc.m_ParticleSystem.emissionRate = 2;
            psc.m_ParticleSystem.emissionInterval = 0.032f;
            // Direction variance runs from −0.9 to 0.9 on both axes, so emission directions spread
            // to either side of each axis rather than one way.
            psc.m_ParticleSystem.emissionDirectionXVariance = Tuple.Create<float, float>(-0.9f, 0.9f);
            psc.m_ParticleSystem.emissionDirectionYVariance = Tuple.Create<float, float>(-0.9f, 0.9f);
            psc.m_ParticleSystem.emissionForceMagnitudeVariance = Tuple.Create<float, float>(-50.0f, -20.0f);
            psc.m_ParticleSystem.rotationVariance = Tuple.Create<float, float>(-1.5f, 0.0f);
            psc.m_ParticleSystem.AddTargetColorAtLifeTime(new Microsoft.Xna.Framework.Vector4(1.0f, 1.0f, 0.8f, 1.0f), 0.0f);
            // This key reads lifetime back, so it depends on lifetime having been set to 0.5
            // above; together with the key at 0 the colour moves from (1, 1, 0.8, 1) to (1, 1, 1,
            // 0.5), halving alpha over a particle's life.
            psc.m_ParticleSystem.AddTargetColorAtLifeTime(new Microsoft.Xna.Framework.Vector4(1.0f, 1.0f, 1.0f, 0.5f), psc.m_ParticleSystem.lifetime);

            // Setting m_ParentReference and adding the controller to
            // m_ParticleSystemControllerList links the trail to this projectile; that list must
            // already exist, or the Add call throws.
            psc.m_ParentReference = playerProjectile;
            playerProjectile.m_ParticleSystemControllerList.Add(psc);

            playerProjectile.m_ProjectileData.m_Mass = 400;
            // The spin range starts at 5π ≈ 15.71 rather than 4π, so the slowest rose still spins
            // faster than the slowest LB projectile, while both ranges top out at 8π ≈ 25.13.
            playerProjectile.m_ProjectileData.m_RotationSpeed = Utility.UtilityFunction.GetRandomFloatRange((float)Math.PI * 5f, (float)Math.PI * 8f);

            playerProjectile.m_ProjectileData.m_MinSpeed = 1300f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1400f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;
            // Same [0, 2π) random start angle as the other loaders, drawn after the particle
            // setup, so the extra configuration does not change how the angle is picked.
            playerProjectile.Rotation = (float)Game1.Rnd.NextDouble() * 2 * (float)Math.PI;
            playerProjectile.DrawRect = new Microsoft.Xna.Framework.Rectangle(964, 654, 14, 14);
            playerProjectile.SetDrawOriginToCentre();
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Axe();
        }

        /// <summary>
        /// Arrow behaviour with one fixed 16×9 rectangle and the shared LB physics values.
        /// </summary>
        public static void LoadProjectileData_LB_PoopMud(PlayerProjectile playerProjectile)
        {
            playerProjectile.m_ProjectileData.m_Mass = 50;
            playerProjectile.m_ProjectileData.m_RotationSpeed = Utility.UtilityFunction.GetRandomFloatRange((float)Math.PI * 4f, (float)Math.PI * 8f);

            playerProjectile.m_ProjectileData.m_MinSpeed = 1100f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1200f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;
            playerProjectile.Rotation = (float)Game1.Rnd.NextDouble() * 2 * (float)Math.PI;
            playerProjectile.DrawRect = new Microsoft.Xna.Framework.Rectangle(899, 648, 16, 9);
            playerProjectile.SetDrawOriginToCentre();
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Arrow();
        }
    }
}
