/*
 * Configures a newly created player projectile for one weapon type per method. Each loader gets a
 * fresh trail particle controller from the singleton manager and loads the shared trail setup into
 * it. It then overrides that trail's sprite, size, lifetime, emission and colour-over-life keys,
 * and ties the controller to the projectile. Each loader then writes the projectile's mass, speed
 * range and time to hit, and for some weapons a spin speed and a random starting angle. It
 * finishes by setting the projectile's sprite rectangle, centring its draw origin and assigning a
 * movement behaviour object. The loaders keep no fields of their own, and within each one the
 * shared trail load comes first and lifetime is set before any value computed from it.
 */
using System;
using FendeMex.Game.ParticleSystems;
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.Utility;

namespace FendeMex.Game.PlayerProjectileSystem
{
    partial class ProjectileLoader
    {
        /// <summary>
        /// Hammer setup: a tinted trail that fades out over 0.2 s, heavy mass, a randomised spin
        /// rate and the axe movement behaviour. It is the only loader here that assigns
        /// ProjectileBehavior_Axe.
        /// </summary>
        public static void LoadProjectileData_GreenHammer( PlayerProjectile playerProjectile )
        {
            // Each call asks the singleton manager for a new controller, so calling a loader twice
            // on the same projectile leaves two trail controllers in its list.
            ParticleSystemController trailParticleController = ParticleSystemControllerManager.Singleton.CreateParticleSystemController();
            // The shared trail setup is loaded first, and every assignment after it overrides that
            // setup for this weapon. Moving this call lower would let it overwrite the per-weapon
            // values for any field it sets.
            ParticleSystemLoader.LoadTrailParticleSystem( trailParticleController );
            ParticleSystem trailParticleSystem = trailParticleController.m_ParticleSystem;
            trailParticleController.m_AllowRotation = true;

            // Source rectangle of each trail particle on the sprite sheet. The normalised origin
            // of (0.5, 0.5) centres it, so rotated particles turn about their middle.
            trailParticleController.m_ParticleSystem.drawRect = new Rectangle( 24, 444, 11, 5 );
            trailParticleController.m_ParticleSystem.SetDrawOriginNormalize( new Vector2( 0.5f, 0.5f ) );

            trailParticleController.m_ParticleSystem.scale = 3.0f;

            // Lifetime is set before the colour keys below because their times are computed from
            // it.
            trailParticleController.m_ParticleSystem.lifetime = 0.2f;
            trailParticleController.m_ParticleSystem.emissionRate = 1;
            // An interval of 0.032 s between emissions gives about 31 emissions per second.
            trailParticleController.m_ParticleSystem.emissionInterval = 0.032f;

            // Colour keys are (r, g, b, a) at a time into the particle's life. With the 0.2 s
            // lifetime they fall at 0, 0.1333, 0.1667 and 0.2 s, so the trail goes from pale green
            // at 0.6 alpha through yellow-green to fully transparent white as the particle
            // expires.
            trailParticleController.m_ParticleSystem.AddTargetColorAtLifeTime( new Vector4( 0.6f, 1.0f, 0.6f, 0.6f ), 0.0f );
            trailParticleController.m_ParticleSystem.AddTargetColorAtLifeTime( new Vector4( 0.7f, 1.0f, 0.3f, 0.4f ), trailParticleController.m_ParticleSystem.lifetime * 2.0f / 3.0f );
            trailParticleController.m_ParticleSystem.AddTargetColorAtLifeTime( new Vector4( 0.8f, 0.8f, 0.3f, 0.2f ), trailParticleController.m_ParticleSystem.lifetime * 5.0f / 6.0f );
            trailParticleController.m_ParticleSystem.AddTargetColorAtLifeTime( new Vector4( 1.0f, 1.0f, 1.0f, 0.0f ), trailParticleController.m_ParticleSystem.lifetime );
            
            // Links controller and projectile both ways: the controller points back at its parent,
            // and the projectile keeps the controller in its list.
            trailParticleController.m_ParentReference = playerProjectile;
            playerProjectile.m_ParticleSystemControllerList.Add( trailParticleController );

            // Mass, speed range and time to hit are the gameplay numbers stored in the
            // projectile's data. Speed is a min and max pair, here 1300 to 1400, rather than one
            // value.
            playerProjectile.m_ProjectileData.m_Mass = 500; // good enough, its a big hammer, surely it should weight more than 4kg?
            // The spin rate is drawn once, when the loader runs, so each hammer keeps its own
            // fixed rate within the range for its whole flight.
            playerProjectile.m_ProjectileData.m_RotationSpeed = UtilityFunction.GetRandomFloatRange( 17.27876f, 21.99115f );//rad/sec (990deg/sec to 1260deg/sec) original spec softly, "little bit more than LeafSpear, little less than Knife"
            playerProjectile.m_ProjectileData.m_MinSpeed = 1300;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1400;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.33f;

            // Random starting angle: NextDouble scaled by 2π gives an angle across a full turn,
            // cast from double to the float Rotation.
            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2 * Math.PI);

            // Sprite rectangle of the projectile itself, 11 by 5 pixels. It is the same size as
            // the trail particle's rectangle but at a different place on the sheet.
            playerProjectile.DrawRect = new Rectangle( 494, 266, 11, 5 );
            playerProjectile.SetDrawOriginToCentre();//I assume all knives rotate about their centre rather than a do actual impact point mechanic... Currently setting hammer to centre

            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Axe();//needs to move differently than spear/knife and end with a specific number
        }

        /// <summary>
        /// Mace setup: the same sequence as the hammer, but with a plain white trail, a fixed spin
        /// rate and the knife behaviour.
        /// </summary>
        public static void LoadProjectileData_Mace( PlayerProjectile playerProjectile )
        {
            ParticleSystemController trailParticleController = ParticleSystemControllerManager.Singleton.CreateParticleSystemController();
            ParticleSystemLoader.LoadTrailParticleSystem( trailParticleController );
            ParticleSystem trailParticleSystem = trailParticleController.m_ParticleSystem;
            trailParticleController.m_AllowRotation = true;

            // The trail uses the same 14 by 7 sheet rectangle as the projectile sprite below, so
            // each trail particle is a copy of the mace image drawn at scale 2.
            trailParticleController.m_ParticleSystem.drawRect = new Rectangle( 959, 66, 14, 7 );
            trailParticleController.m_ParticleSystem.SetDrawOriginNormalize( new Vector2( 0.5f, 0.5f ) );
            trailParticleController.m_ParticleSystem.scale = 2.0f;

            trailParticleController.m_ParticleSystem.lifetime = 0.5f;
            // Only the interval is overridden here; emissionRate keeps whatever the shared trail
            // setup gave it.
            trailParticleController.m_ParticleSystem.emissionInterval = 0.032f;

            // Zeroing the X and Y direction variances and the force variance gives every particle
            // the same emission, with no random spread, so the copies stay on the mace's path.
            trailParticleController.m_ParticleSystem.emissionDirectionXVariance = Tuple.Create( 0.0f, 0.0f );
            trailParticleController.m_ParticleSystem.emissionDirectionYVariance = Tuple.Create( 0.0f, 0.0f );
            trailParticleController.m_ParticleSystem.emissionForceMagnitudeVariance = Tuple.Create( 0.0f, 0.0f );

            // Two keys: half-transparent white at birth, fading to zero alpha at the 0.5 s
            // lifetime.
            trailParticleController.m_ParticleSystem.AddTargetColorAtLifeTime( new Vector4( 1.0f, 1.0f, 1.0f, 0.5f ), 0.0f );
            trailParticleController.m_ParticleSystem.AddTargetColorAtLifeTime( new Vector4( 1.0f, 1.0f, 1.0f, 0.0f ), trailParticleController.m_ParticleSystem.lifetime );

            trailParticleController.m_ParentReference = playerProjectile;
            playerProjectile.m_ParticleSystemControllerList.Add( trailParticleController );

            playerProjectile.m_ProjectileData.m_Mass = 475; // Mace specs indicate it's roughly the same weight as a Steel Sword
            playerProjectile.m_ProjectileData.m_RotationSpeed = MathHelper.TwoPi; //rad/sec (360deg/sec) this one is pretty random too. "Lightning fast"
            playerProjectile.m_ProjectileData.m_MinSpeed = 1300;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1400;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.33f;

            // As with the hammer, the starting angle is random across a full turn.
            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2 * Math.PI);

            playerProjectile.DrawRect = new Rectangle( 959, 66, 14, 7 );
            playerProjectile.SetDrawOriginToCentre();

            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Knife();
        }

        /// <summary>
        /// Iron sword setup: a fading copy of its own sprite as the trail, a lighter mass than the
        /// mace and a short time to hit of 0.18 s.
        /// </summary>
        public static void LoadProjectileData_IronSword( PlayerProjectile playerProjectile )
        {
            ParticleSystemController trailParticleController = ParticleSystemControllerManager.Singleton.CreateParticleSystemController();
            ParticleSystemLoader.LoadTrailParticleSystem( trailParticleController );
            ParticleSystem trailParticleSystem = trailParticleController.m_ParticleSystem;
            trailParticleController.m_AllowRotation = true;

            trailParticleController.m_ParticleSystem.drawRect = new Rectangle( 1007, 67, 16, 7 );
            trailParticleController.m_ParticleSystem.SetDrawOriginNormalize( new Vector2( 0.5f, 0.5f ) );
            trailParticleController.m_ParticleSystem.scale = 2.0f;

            // Neither emissionInterval nor emissionRate is set, so both come from the shared trail
            // setup.
            trailParticleController.m_ParticleSystem.lifetime = 0.2f;

            trailParticleController.m_ParticleSystem.emissionDirectionXVariance = Tuple.Create( 0.0f, 0.0f );
            trailParticleController.m_ParticleSystem.emissionDirectionYVariance = Tuple.Create( 0.0f, 0.0f );
            trailParticleController.m_ParticleSystem.emissionForceMagnitudeVariance = Tuple.Create( 0.0f, 0.0f );

            // Keys run from dark grey at 0.5 alpha at birth to transparent white at the 0.2 s
            // lifetime.
            trailParticleController.m_ParticleSystem.AddTargetColorAtLifeTime( new Vector4( 0.2f, 0.2f, 0.2f, 0.5f ), 0.0f );
            trailParticleController.m_ParticleSystem.AddTargetColorAtLifeTime( new Vector4( 1.0f, 1.0f, 1.0f, 0.0f ), trailParticleController.m_ParticleSystem.lifetime );

            trailParticleController.m_ParentReference = playerProjectile;
            playerProjectile.m_ParticleSystemControllerList.Add( trailParticleController );

            playerProjectile.m_ProjectileData.m_Mass = 300;
            playerProjectile.m_ProjectileData.m_RotationSpeed = MathHelper.Pi * 3;//rad/sec (540deg/sec)
            playerProjectile.m_ProjectileData.m_MinSpeed = 1300;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1400;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.18f;

            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2 * Math.PI);

            playerProjectile.DrawRect = new Rectangle( 1007, 67, 16, 7 );
            playerProjectile.SetDrawOriginToCentre();

            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Knife();
        }

        /// <summary>
        /// Zweihander setup: a large white afterimage trail, the spear behaviour and a 0.75 s time
        /// to hit, the longest of the swords here.
        /// </summary>
        public static void LoadProjectileData_Zweihander( PlayerProjectile playerProjectile )
        {
            ParticleSystemController trailParticleController = ParticleSystemControllerManager.Singleton.CreateParticleSystemController();
            ParticleSystemLoader.LoadTrailParticleSystem( trailParticleController );
            trailParticleController.m_AllowRotation = true;

            // The trail particle is the 21 by 7 zweihander image drawn at scale 3.
            trailParticleController.m_ParticleSystem.drawRect = new Rectangle( 984, 78, 21, 7 );
            trailParticleController.m_ParticleSystem.SetDrawOriginNormalize( new Vector2( 0.5f, 0.5f ) );
            trailParticleController.m_ParticleSystem.scale = 3.0f;

            trailParticleController.m_ParticleSystem.lifetime = 0.3f;
            // 0.048 s between emissions is about 21 per second. With a 0.3 s lifetime, roughly six
            // emissions' worth of particles are alive at once.
            trailParticleController.m_ParticleSystem.emissionInterval = 0.048f;

            // The emission variances keep the shared setup's values here, unlike the mace and iron
            // sword loaders, which zero them.
            trailParticleController.m_ParticleSystem.AddTargetColorAtLifeTime( new Vector4( Color.White.ToVector3(), 0.5f ), 0.0f );
            trailParticleController.m_ParticleSystem.AddTargetColorAtLifeTime( new Vector4( Color.White.ToVector3(), 0.0f ), trailParticleController.m_ParticleSystem.lifetime );

            trailParticleController.m_ParentReference = playerProjectile;
            playerProjectile.m_ParticleSystemControllerList.Add( trailParticleController );

            // No spin speed or starting rotation is assigned, so both keep whatever value the
            // projectile already holds.
            playerProjectile.m_ProjectileData.m_Mass = 50; // its a sword- they shouldn't weight more than daggers
            playerProjectile.m_ProjectileData.m_MinSpeed = 1200;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1300;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.75f;

            playerProjectile.DrawRect = new Rectangle( 984, 78, 21, 7 );
            playerProjectile.SetDrawOriginToCentre();

            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Spear();
        }

        /// <summary>
        /// Steel sword setup: the speed, spin and time to hit match the iron sword, but the mass is
        /// heavier and the trail is an amber-to-grey fade at scale 3.
        /// </summary>
        public static void LoadProjectileData_SteelSword( PlayerProjectile playerProjectile )
        {
            ParticleSystemController trailParticleController = ParticleSystemControllerManager.Singleton.CreateParticleSystemController();
            ParticleSystemLoader.LoadTrailParticleSystem( trailParticleController );
            ParticleSystem trailParticleSystem = trailParticleController.m_ParticleSystem;
            trailParticleController.m_AllowRotation = true;

            trailParticleController.m_ParticleSystem.drawRect = new Rectangle( 1006, 75, 18, 9 );
            trailParticleController.m_ParticleSystem.SetDrawOriginNormalize( new Vector2( 0.5f, 0.5f ) );
            trailParticleController.m_ParticleSystem.scale = 3;

            // The middle colour key uses a fixed 0.2 s rather than a fraction of lifetime.
            // Changing the 0.3 s lifetime therefore moves the last key but not this one.
            trailParticleController.m_ParticleSystem.lifetime = 0.3f;
            trailParticleController.m_ParticleSystem.AddTargetColorAtLifeTime( new Vector4( 0.9f, 0.7f, 0.3f, 0.5f ), 0.0f );
            trailParticleController.m_ParticleSystem.AddTargetColorAtLifeTime( new Vector4( 0.2f, 0.2f, 0.2f, 0.4f ), 0.2f );
            // The last key keeps 0.2 alpha, so particles are still partly visible when their life
            // ends.
            trailParticleController.m_ParticleSystem.AddTargetColorAtLifeTime( new Vector4( 0.2f, 0.2f, 0.2f, 0.2f ), trailParticleController.m_ParticleSystem.lifetime );

            trailParticleController.m_ParentReference = playerProjectile;
            playerProjectile.m_ParticleSystemControllerList.Add( trailParticleController );

            playerProjectile.m_ProjectileData.m_Mass = 500; // Steel sword weights 4 kg
            playerProjectile.m_ProjectileData.m_RotationSpeed = MathHelper.Pi * 3;//rad/sec (540deg/sec)
            playerProjectile.m_ProjectileData.m_MinSpeed = 1300;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1400;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.18f;

            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2 * Math.PI);

            playerProjectile.DrawRect = new Rectangle( 1006, 75, 18, 9 );
            playerProjectile.SetDrawOriginToCentre();

            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Knife();
        }

        /// <summary>
        /// Scimitar setup: a stretched white streak as the trail, a random spin rate drawn once per
        /// projectile and the spear behaviour.
        /// </summary>
        public static void LoadProjectileData_Scimitar( PlayerProjectile playerProjectile )
        {
            ParticleSystemController trailParticleController = ParticleSystemControllerManager.Singleton.CreateParticleSystemController();
            ParticleSystemLoader.LoadTrailParticleSystem( trailParticleController );
            ParticleSystem trailParticleSystem = trailParticleController.m_ParticleSystem;
            trailParticleController.m_AllowRotation = true;

            // A 1 by 2 pixel source rectangle is stretched by an initial scale of 20 on X and 2 on
            // Y into a thin streak, instead of reusing the scimitar image. The projectile sprite
            // set below comes from a different rectangle.
            trailParticleController.m_ParticleSystem.drawRect = new Rectangle( 7, 430, 1, 2 );
            trailParticleController.m_ParticleSystem.lifetime = 0.5f;
            trailParticleController.m_ParticleSystem.vInitialScale = new Vector2( 20, 2 );
            trailParticleController.m_ParticleSystem.SetDrawOriginNormalize( new Vector2( 0.5f, 0.5f ) );

            // As with the mace, zero variances keep the streaks lined up along the flight path.
            trailParticleController.m_ParticleSystem.emissionDirectionXVariance = Tuple.Create( 0.0f, 0.0f );
            trailParticleController.m_ParticleSystem.emissionDirectionYVariance = Tuple.Create( 0.0f, 0.0f );
            trailParticleController.m_ParticleSystem.emissionForceMagnitudeVariance = Tuple.Create( 0.0f, 0.0f );

            trailParticleController.m_ParticleSystem.AddTargetColorAtLifeTime( new Vector4( Color.White.ToVector3(), 0.5f ), 0.0f );
            trailParticleController.m_ParticleSystem.AddTargetColorAtLifeTime( new Vector4( Color.White.ToVector3(), 0.0f ), trailParticleController.m_ParticleSystem.lifetime );

            trailParticleController.m_ParentReference = playerProjectile;
            playerProjectile.m_ParticleSystemControllerList.Add( trailParticleController );

            playerProjectile.m_ProjectileData.m_Mass = 400; // Scimitars weight ~2kg less than normal swords, which weight 4kg normally
            playerProjectile.m_ProjectileData.m_RotationSpeed = UtilityFunction.GetRandomFloatRange( 10.995575f, 18.849556f );//rad/sec (630deg/sec to 1080deg/sec) this one was backed up from video footage
            playerProjectile.m_ProjectileData.m_MinSpeed = 1300;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1400;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.33f;

            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2 * Math.PI);

            playerProjectile.DrawRect = new Rectangle( 912, 68, 15, 5 );
            playerProjectile.SetDrawOriginToCentre();

            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Spear();
        }

        /// <summary>
        /// Short bow arrow setup: the arrow behaviour, light mass and a speed range of 950 to 1100.
        /// </summary>
        public static void LoadProjectileData_ShortBow_Arrow( PlayerProjectile playerProjectile )
        {
            ParticleSystemController trailParticleController = ParticleSystemControllerManager.Singleton.CreateParticleSystemController();
            ParticleSystemLoader.LoadTrailParticleSystem( trailParticleController );
            trailParticleController.m_AllowRotation = true;

            // The trail particle copies the 14 by 5 arrow sprite at scale 2 and fades from half to
            // zero alpha over 0.2 s.
            trailParticleController.m_ParticleSystem.drawRect = new Rectangle( 992, 71, 14, 5 );
            trailParticleController.m_ParticleSystem.scale = 2.0f;
            trailParticleController.m_ParticleSystem.SetDrawOriginNormalize( new Vector2( 0.5f, 0.5f ) );
            trailParticleController.m_ParticleSystem.lifetime = 0.2f;

            trailParticleController.m_ParticleSystem.emissionDirectionXVariance = Tuple.Create( 0.0f, 0.0f );
            trailParticleController.m_ParticleSystem.emissionDirectionYVariance = Tuple.Create( 0.0f, 0.0f );
            trailParticleController.m_ParticleSystem.emissionForceMagnitudeVariance = Tuple.Create( 0.0f, 0.0f );

            trailParticleController.m_ParticleSystem.AddTargetColorAtLifeTime( new Vector4( Color.White.ToVector3(), 0.5f ), 0.0f );
            trailParticleController.m_ParticleSystem.AddTargetColorAtLifeTime( new Vector4( Color.White.ToVector3(), 0.0f ), trailParticleController.m_ParticleSystem.lifetime );

            trailParticleController.m_ParentReference = playerProjectile;
            playerProjectile.m_ParticleSystemControllerList.Add( trailParticleController );

            playerProjectile.m_ProjectileData.m_Mass = 50; // Short bow arrows are considerd light
            // Spin is set to zero explicitly, and no starting rotation is drawn, so the arrow
            // keeps whatever rotation it had before loading.
            playerProjectile.m_ProjectileData.m_RotationSpeed = 0;//this is actuall THE important one for bows, but not spears
            playerProjectile.m_ProjectileData.m_MinSpeed = 950;//original spec 0.8 max speed to 1.2 min speed, did math for a nice neat number
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1100;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;

            playerProjectile.DrawRect = new Rectangle( 992, 71, 14, 5 );
            playerProjectile.SetDrawOriginToCentre();

            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Arrow();
        }

        /// <summary>
        /// Long bow arrow setup: identical to the short bow loader in every value except the sprite
        /// rectangle, which sits six pixels higher on the sheet (y 65 instead of 71). A change
        /// meant for both bows has to be made in both loaders.
        /// </summary>
        public static void LoadProjectileData_LongBow_Arrow( PlayerProjectile playerProjectile )
        {
            ParticleSystemController trailParticleController = ParticleSystemControllerManager.Singleton.CreateParticleSystemController();
            ParticleSystemLoader.LoadTrailParticleSystem( trailParticleController );
            trailParticleController.m_AllowRotation = true;

            trailParticleController.m_ParticleSystem.drawRect = new Rectangle( 992, 65, 14, 5 );
            trailParticleController.m_ParticleSystem.scale = 2.0f;
            trailParticleController.m_ParticleSystem.SetDrawOriginNormalize( new Vector2( 0.5f, 0.5f ) );
            trailParticleController.m_ParticleSystem.lifetime = 0.2f;

            trailParticleController.m_ParticleSystem.emissionDirectionXVariance = Tuple.Create( 0.0f, 0.0f );
            trailParticleController.m_ParticleSystem.emissionDirectionYVariance = Tuple.Create( 0.0f, 0.0f );
            trailParticleController.m_ParticleSystem.emissionForceMagnitudeVariance = Tuple.Create( 0.0f, 0.0f );

            trailParticleController.m_ParticleSystem.AddTargetColorAtLifeTime( new Vector4( Color.White.ToVector3(), 0.5f ), 0.0f );
            trailParticleController.m_ParticleSystem.AddTargetColorAtLifeTime( new Vector4( Color.White.ToVector3(), 0.0f ), trailParticleController.m_ParticleSystem.lifetime );

            trailParticleController.m_ParentReference = playerProjectile;
            playerProjectile.m_ParticleSystemControllerList.Add( trailParticleController );

            playerProjectile.m_ProjectileData.m_Mass = 50; // arrows are considerd light
            playerProjectile.m_ProjectileData.m_RotationSpeed = 0;//this is actuall THE important one for bows, but not spears
            playerProjectile.m_ProjectileData.m_MinSpeed = 950;//original spec 0.8 max speed to 1.2 min speed, did math for a nice neat number
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1100;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.5f;

            playerProjectile.DrawRect = new Rectangle( 992, 65, 14, 5 );
            playerProjectile.SetDrawOriginToCentre();

            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Arrow();
        }

        //ROT just a dagger is thrown with no rotation
        public static void LoadProjectileData_Dagger( PlayerProjectile playerProjectile )
        {
            // Dagger setup: a large trail particle that shrinks to nothing over its life, no trail
            // rotation, no spin assigned and the knife behaviour. The particle's source rectangle
            // and lifetime are not set here, so both come from the shared trail setup.
            ParticleSystemController trailParticleController = ParticleSystemControllerManager.Singleton.CreateParticleSystemController();
            ParticleSystemLoader.LoadTrailParticleSystem( trailParticleController ); ;
            ParticleSystem trailParticleSystem = trailParticleController.m_ParticleSystem;
            trailParticleController.m_AllowRotation = false;

            trailParticleController.m_ParticleSystem.scale = 10.0f;
            trailParticleController.m_ParticleSystem.emissionDirectionXVariance = Tuple.Create( 0.0f, 0.0f );
            trailParticleController.m_ParticleSystem.emissionDirectionYVariance = Tuple.Create( 0.0f, 0.0f );
            trailParticleController.m_ParticleSystem.emissionForceMagnitudeVariance = Tuple.Create( 0.0f, 0.0f );
            trailParticleController.m_ParticleSystem.SetDrawOriginNormalize( new Vector2( 0.5f, 0.5f ) );

            // Shrink rates are derived from the initial scale and lifetime so each axis reaches
            // zero at the end of life. For an initial X of s and a lifetime of L, the scale after
            // t seconds is s − (s/L)·t, which is 0 at t = L. The lifetime left by the shared setup
            // must therefore be nonzero.
            trailParticleController.m_ParticleSystem.incrementOfScaleXPerSec = -( trailParticleController.m_ParticleSystem.vInitialScale.X / trailParticleController.m_ParticleSystem.lifetime );
            trailParticleController.m_ParticleSystem.incrementOfScaleYPerSec = -( trailParticleController.m_ParticleSystem.vInitialScale.Y / trailParticleController.m_ParticleSystem.lifetime );
            trailParticleController.m_ParticleSystem.AddTargetColorAtLifeTime( new Vector4( Color.White.ToVector3(), 0.5f ), 0.0f );
            trailParticleController.m_ParticleSystem.AddTargetColorAtLifeTime( new Vector4( Color.White.ToVector3(), 0.0f ), trailParticleController.m_ParticleSystem.lifetime );

            trailParticleController.m_ParentReference = playerProjectile;
            playerProjectile.m_ParticleSystemControllerList.Add( trailParticleController );

            playerProjectile.m_ProjectileData.m_Mass = 100; // dagger weights 2-3 kg
            playerProjectile.m_ProjectileData.m_MinSpeed = 1000;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1050;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.3f;

            playerProjectile.DrawRect = new Rectangle( 944, 67, 14, 5 );
            playerProjectile.SetDrawOriginToCentre();
            // After centring, the origin is moved 7 pixels left, half of the 14-pixel width.
            playerProjectile.DrawOrigin.X -= playerProjectile.DrawRect.Width * 0.5f;//this is central, but dagger current image is off centre

            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Knife();
        }

        //new class for stuff that doesnt rotate, 
        public static void LoadProjectileData_LeafSpear( PlayerProjectile playerProjectile )
        {
            // Leaf spear setup: a cloud of green particles that drift sideways, spin, grow and
            // fade, plus a slow speed range and the spear behaviour. This loader overrides more
            // trail settings than any other here.
            ParticleSystemController trailParticleController = ParticleSystemControllerManager.Singleton.CreateParticleSystemController();
            ParticleSystemLoader.LoadTrailParticleSystem( trailParticleController );

            //Leaf and Basic Spears have leaf spear projectiles
            //basic spear does not use leaves, but a rotttenness class, leaft, greenery etc colored things
            trailParticleController.m_ParticleSystem.drawRect = new Rectangle( 10, 434, 5, 3 );
            // A base scale of 2 with a variance range of −2 to 2 on each axis spreads particle
            // sizes, if the variance is added to the base, from nothing up to twice the base.
            trailParticleController.m_ParticleSystem.scale = 2;
            trailParticleController.m_ParticleSystem.scaleVarianceX = Tuple.Create( -2.0f, 2.0f );
            trailParticleController.m_ParticleSystem.scaleVarianceY = Tuple.Create( -2.0f, 2.0f );
            trailParticleController.m_ParticleSystem.SetDrawOriginNormalize( new Vector2( 0.5f, 0.5f ) );

            // The 1 s lifetime is set before the scale growth rates below, which divide by it.
            trailParticleController.m_ParticleSystem.lifetime = 1;
            trailParticleController.m_ParticleSystem.emissionInterval = 0.0f;
            trailParticleController.m_ParticleSystem.emissionRate = 2;

            trailParticleController.m_AllowRotation = true;
            // Each particle starts at a random angle from 0 to π. Because the base spin rate is
            // zero, each one spins at a random rate within ±2π rad/s.
            trailParticleController.m_ParticleSystem.rotationVariance = Tuple.Create( 0.0f, MathHelper.Pi );
            trailParticleController.m_ParticleSystem.incrementOfRotationPerSec = 0;
            trailParticleController.m_ParticleSystem.incrementOfRotationPerSecVariance = Tuple.Create( -MathHelper.TwoPi, MathHelper.TwoPi ); // +/- 360 deg

            // Gravity is switched off for these particles.
            trailParticleController.m_ParticleSystem.gravityMultiplier = 0.0f;
            // 3 / lifetime per second adds 3 to each scale axis over the particle's life. With the
            // 1 s lifetime that is 3 per second, so a particle born at scale 2 ends near 5.
            trailParticleController.m_ParticleSystem.incrementOfScaleXPerSec = 3.0f / trailParticleController.m_ParticleSystem.lifetime;
            trailParticleController.m_ParticleSystem.incrementOfScaleYPerSec = 3.0f / trailParticleController.m_ParticleSystem.lifetime;

            // Only the X direction gets a spread, of ±100. The force is 50 ± 20, so each particle
            // gets between 30 and 70.
            trailParticleController.m_ParticleSystem.emissionDirectionXVariance = Tuple.Create( -100.0f, 100.0f );
            trailParticleController.m_ParticleSystem.emissionForceMagnitude = 50;
            trailParticleController.m_ParticleSystem.emissionForceMagnitudeVariance = Tuple.Create( -20.0f, 20.0f );

            // The keys fade the green in from zero alpha to full at 0.2 s, then out to
            // Vector4.Zero, transparent black, at 1 s.
            trailParticleController.m_ParticleSystem.AddTargetColorAtLifeTime( new Vector4( Color.LawnGreen.ToVector3(), 0.0f ), 0.0f );
            trailParticleController.m_ParticleSystem.AddTargetColorAtLifeTime( new Vector4( Color.LawnGreen.ToVector3(), 1.0f ), 0.2f );
            trailParticleController.m_ParticleSystem.AddTargetColorAtLifeTime( Vector4.Zero, trailParticleController.m_ParticleSystem.lifetime );

            trailParticleController.m_ParentReference = playerProjectile;
            playerProjectile.m_ParticleSystemControllerList.Add( trailParticleController );

            playerProjectile.m_ProjectileData.m_Mass = 50; // It's a light spear, so 2kg sounds about right
            // 600 to 650 is the slowest speed range in these loaders.
            playerProjectile.m_ProjectileData.m_MinSpeed = 600;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 650;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.75f;

            playerProjectile.DrawRect = new Rectangle( 896, 73, 15, 5 );
            playerProjectile.SetDrawOriginToCentre();

            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Spear();
        }

        /// <summary>
        /// Glaive setup: a wide green streak trail that stays partly opaque, the spear behaviour
        /// and the same speeds as the zweihander.
        /// </summary>
        public static void LoadProjectileData_Glaive( PlayerProjectile playerProjectile )
        {
            ParticleSystemController trailParticleController = ParticleSystemControllerManager.Singleton.CreateParticleSystemController();
            ParticleSystemLoader.LoadTrailParticleSystem( trailParticleController );
            trailParticleController.m_AllowRotation = true;

            // No source rectangle or draw origin is set, so the shared setup's are used, and the
            // vInitialScale of (20, 2) stretches that image into a streak.
            trailParticleController.m_ParticleSystem.lifetime = 0.5f;
            trailParticleController.m_ParticleSystem.vInitialScale = new Vector2( 20, 2 );

            trailParticleController.m_ParticleSystem.emissionDirectionXVariance = Tuple.Create( 0.0f, 0.0f );
            trailParticleController.m_ParticleSystem.emissionDirectionYVariance = Tuple.Create( 0.0f, 0.0f );
            trailParticleController.m_ParticleSystem.emissionForceMagnitudeVariance = Tuple.Create( 0.0f, 0.0f );
            // Besides the zeroed direction and force spread, rotation variance is zeroed, so every
            // streak is emitted at the same angle.
            trailParticleController.m_ParticleSystem.rotationVariance = Tuple.Create( 0.0f, 0.0f );

            trailParticleController.m_ParticleSystem.AddTargetColorAtLifeTime( new Vector4( 0.2f, 0.4f, 0.2f, 0.8f ), 0.0f );
            // The final key keeps alpha at 0.7, so the trail stays visible until each particle's
            // life ends at 0.5 s, unlike the trails that fade to zero.
            trailParticleController.m_ParticleSystem.AddTargetColorAtLifeTime( new Vector4( 0.5f, 0.7f, 0.5f, 0.7f ), trailParticleController.m_ParticleSystem.lifetime );

            trailParticleController.m_ParentReference = playerProjectile;
            playerProjectile.m_ParticleSystemControllerList.Add( trailParticleController );

            playerProjectile.m_ProjectileData.m_Mass = 50; // Glaive weights between 2-4 kg, so I say 3kg
            playerProjectile.m_ProjectileData.m_MinSpeed = 1200;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1300;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.75f;

            playerProjectile.DrawRect = new Rectangle( 896, 79, 15, 4 );
            playerProjectile.SetDrawOriginToCentre();

            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Spear();
        }
    }
}
