/*
 * Sets up a newly created player projectile for a given weapon: its flight numbers, sprite, trail
 * particle emitters and behavior object. LoadProjectileData records the weapon and sets the attach
 * flag, then hands the projectile to one per-weapon loader chosen by the Weapon value, with
 * LoadProjectileData_Default for any value without a case. Each loader here follows the same
 * order: get a controller from the ParticleSystemControllerManager singleton, load the trail
 * preset into it, override emitter fields, parent it to the projectile and append it to the
 * projectile's controller list, then set mass, speed range and time to hit, optional spin and
 * random start angle, the draw rectangle with a centred origin, and finally the behavior. The
 * loaders only append to m_ParticleSystemControllerList, so loading one projectile twice keeps the
 * earlier controllers alongside the new ones.
 */
using Microsoft.Xna.Framework;
using SEngine;
using System;
using FendeMex.Game.ParticleSystems;
using FendeMex.Utility;
using FendeMex.Weapons;

namespace FendeMex.Game.PlayerProjectileSystem
{
    partial class ProjectileLoader
    {
        /// <summary>
        /// Entry point for filling a projectile from a weapon. It writes the fields common to every
        /// weapon first and then dispatches. A per-weapon loader runs after those two writes, so
        /// any value it assigns to the same fields replaces them.
        /// </summary>
        public static void LoadProjectileData(PlayerProjectile playerProjectile, Weapon weaponType)
        {
            // The weapon is stored before the switch so it is already set while the chosen loader
            // runs.
            playerProjectile.m_ProjectileData.m_WeaponType = weaponType;
            // Every projectile starts with m_AttachToBoat set to true. It is assigned before
            // dispatch, so a loader that sets it again decides the final value.
            playerProjectile.m_ProjectileData.m_AttachToBoat = true;

            // Each case calls exactly one loader and breaks. Some names differ from their enum
            // value: BattleAxe uses LoadProjectileData_Axe, and the bows use the _Arrow loaders.
            // Several weapons can share one behavior type; for example Hammer and DarkHammer both
            // end with ProjectileBehavior_Axe.
            switch (weaponType)
            {
                case Weapon.Spear:
                    LoadProjectileData_Spear(playerProjectile);
                    break;
                case Weapon.IronSword:
                    LoadProjectileData_IronSword(playerProjectile);
                    break;
                case Weapon.ShortBow:
                    LoadProjectileData_ShortBow_Arrow(playerProjectile);
                    break;
                case Weapon.LongBow:
                    LoadProjectileData_LongBow_Arrow(playerProjectile);
                    break;
                case Weapon.Hammer:
                    LoadProjectileData_Hammer(playerProjectile);
                    break;
                case Weapon.Dagger:
                    LoadProjectileData_Dagger(playerProjectile);
                    break;
                case Weapon.Mace:
                    LoadProjectileData_Mace(playerProjectile);
                    break;
                case Weapon.Zweihander:
                    LoadProjectileData_Zweihander(playerProjectile);
                    break;
                case Weapon.SteelSword:
                    LoadProjectileData_SteelSword(playerProjectile);
                    break;
                case Weapon.Scimitar:
                    LoadProjectileData_Scimitar(playerProjectile);
                    break;
                case Weapon.LeafSpear:
                    LoadProjectileData_LeafSpear(playerProjectile);
                    break;
                case Weapon.Glaive:
                    LoadProjectileData_Glaive(playerProjectile);
                    break;
                case Weapon.Atgeir:
                    LoadProjectileData_Atgeir(playerProjectile);
                    break;
                case Weapon.BattleAxe:
                    LoadProjectileData_Axe(playerProjectile);
                    break;
                case Weapon.BlackAxe:
                    LoadProjectileData_BlackAxe(playerProjectile);
                    break;
                case Weapon.Skeggox:
                    LoadProjectileData_Skeggox(playerProjectile);
                    break;
                case Weapon.PurpleAxe:
                    LoadProjectileData_PurpleAxe(playerProjectile);
                    break;
                case Weapon.ButterflyAxe:
                    LoadProjectileData_ButterflyAxe(playerProjectile);
                    break;
                case Weapon.TornadoAxe:
                    LoadProjectileData_TornadoAxe(playerProjectile);
                    break;
                case Weapon.ArrowSword:
                    LoadProjectileData_ArrowSword(playerProjectile);
                    break;
                case Weapon.SquareHiltSword:
                    LoadProjectileData_SquareHiltSword(playerProjectile);
                    break;
                case Weapon.BlackWhiteSword:
                    LoadProjectileData_BlackWhiteSword(playerProjectile);
                    break;
                case Weapon.SilverBow:
                    LoadProjectileData_SilverBow_Arrow(playerProjectile);
                    break;
                case Weapon.WoodenBow:
                    LoadProjectileData_WoodenBow_Arrow(playerProjectile);
                    break;
                case Weapon.DragonBow:
                    LoadProjectileData_DragonBow_Arrow(playerProjectile);
                    break;
                case Weapon.CrossGoldBow:
                    LoadProjectileData_CrossGoldBow_Arrow(playerProjectile);
                    break;
                case Weapon.BlueMace:
                    LoadProjectileData_BlueMace(playerProjectile);
                    break;
                case Weapon.Tenderiser:
                    LoadProjectileData_Tenderiser(playerProjectile);
                    break;
                case Weapon.EV_RainbowSpear:
                    LoadProjectileData_RainbowSpear(playerProjectile);
                    break;
                case Weapon.EV_BlueSpear:
                    LoadProjectileData_BlueSpear(playerProjectile);
                    break;
                case Weapon.EV_DarkHammer:
                    LoadProjectileData_DarkHammer(playerProjectile);
                    break;
                case Weapon.EV_ForkSpear:
                    LoadProjectileData_ForkSpear(playerProjectile);
                    break;
                case Weapon.EV_GreenHammer:
                    LoadProjectileData_GreenHammer(playerProjectile);
                    break;
                case Weapon.EV_DinoAxe:
                    LoadProjectileData_DinoAxe(playerProjectile);
                    break;
                case Weapon.Gacha_GoldenLance:
                    LoadProjectileData_GoldenLance(playerProjectile);
                    break;
                case Weapon.Gacha_AmethystBlade:
                    LoadProjectileData_AmethystBlade(playerProjectile);
                    break;
                case Weapon.Gacha_ObsidianReaver:
                    LoadProjectileData_ObsidianReaver(playerProjectile);
                    break;
                case Weapon.Gacha_SunstoneHammer:
                    LoadProjectileData_SunstoneHammer(playerProjectile);
                    break;
                case Weapon.Pincer:
                    LoadProjectileData_Pincer(playerProjectile);
                    break;
                case Weapon.EV_VirgosAxe:
                    LoadProjectileData_VirgosAxe(playerProjectile);
                    break;
                case Weapon.EV_CrystalIceBlade:
                    LoadProjectileData_CrystalIceBlade(playerProjectile);
                    break;
                case Weapon.Gacha_WindRazor:
                    LoadProjectileData_WindRazor(playerProjectile);
                    break;
                case Weapon.Gacha_Thorns:
                    LoadProjectileData_Thorns(playerProjectile);
                    break;
                case Weapon.PET_Fireball:
                    LoadProjectileData_PET_Fireball(playerProjectile);
                    break;
                case Weapon.PET_GreenFireball:
                    LoadProjectileData_PET_GreenFireball(playerProjectile);
                    break;
                case Weapon.PET_PurpleBatAttack:
                    LoadProjectileData_PET_PurpleBatAttack(playerProjectile);
                    break;
                case Weapon.PET_ResidentEyeAttack:
                    LoadProjectileData_PET_ResidentEyeAttack(playerProjectile);
                    break;
                case Weapon.PET_FairyDust:
                    LoadProjectileData_PET_FairyDust(playerProjectile);
                    break;
                case Weapon.PET_FireDust:
                    LoadProjectileData_PET_FireDust(playerProjectile);
                    break;
                case Weapon.PET_UmbraAttack:
                    LoadProjectileData_PET_UmbraAttack(playerProjectile);
                    break;
                case Weapon.PET_Heart:
                    LoadProjectileData_PET_Heart(playerProjectile);
                    break;
                case Weapon.PET_Feather:
                    LoadProjectileData_PET_Feather(playerProjectile);
                    break;
                case Weapon.LB_Stone:
                    LoadProjectileData_LB_Stone(playerProjectile);
                    break;
                case Weapon.LB_CannonBall:
                    LoadProjectileData_LB_CannonBall(playerProjectile);
                    break;
                case Weapon.LB_FarmTools:
                    LoadProjectileData_LB_FarmTools(playerProjectile);
                    break;
                case Weapon.LB_FireArrow:
                    LoadProjectileData_LB_FireArrow(playerProjectile);
                    break;
                case Weapon.LB_GoldenArrow:
                    LoadProjectileData_LB_GoldenArrow(playerProjectile);
                    break;
                case Weapon.LB_SandWormSpit:
                    LoadProjectileData_LB_SandWormSpit(playerProjectile);
                    break;
                case Weapon.LB_GoldenLance:
                    LoadProjectileData_LB_GoldenLance(playerProjectile);
                    break;
                case Weapon.LB_Horn:
                    LoadProjectileData_LB_Horn(playerProjectile);
                    break;
                case Weapon.LB_Mud:
                    LoadProjectileData_LB_Mud(playerProjectile);
                    break;
                case Weapon.LB_BombCannon:
                    LoadProjectileData_LB_BombCannon(playerProjectile);
                    break;
                case Weapon.LB_PurpleFlame:
                    LoadProjectileData_LB_PurpleFlame(playerProjectile);
                    break;
                case Weapon.LB_SpearKnife:
                    LoadProjectileData_LB_SpearKnife(playerProjectile);
                    break;
                case Weapon.LB_BlueKnightWeapons:
                    LoadProjectileData_LB_BlueKnightWeapons(playerProjectile);
                    break;
                case Weapon.LB_RedKnightWeapons:
                    LoadProjectileData_LB_RedKnightWeapons(playerProjectile);
                    break;
                case Weapon.LB_Skull:
                    LoadProjectileData_LB_Skull(playerProjectile);
                    break;
                case Weapon.LB_Sting:
                    LoadProjectileData_LB_Sting(playerProjectile);
                    break;
                case Weapon.LB_EskimoHarpoons:
                    LoadProjectileData_LB_EskimoHarpoons(playerProjectile);
                    break;
                case Weapon.LB_Feather:
                    LoadProjectileData_LB_Feather(playerProjectile);
                    break;
                case Weapon.LB_Club:
                    LoadProjectileData_LB_Club(playerProjectile);
                    break;
                case Weapon.LB_GoldCannonBall:
                    LoadProjectileData_LB_GoldCannonBall(playerProjectile);
                    break;
                case Weapon.LB_BlueFireBall:
                    LoadProjectileData_LB_BlueFireBall(playerProjectile);
                    break;
                case Weapon.LB_FireBall:
                    LoadProjectileData_LB_FireBall(playerProjectile);
                    break;
                case Weapon.LB_ShrineWeapons:
                    LoadProjectileData_LB_ShrineWeapons(playerProjectile);
                    break;
                case Weapon.LB_GoldenCommanderWeapon:
                    LoadProjectileData_LB_GoldenCommanderWeapon(playerProjectile);
                    break;
                case Weapon.LB_TreeBranch:
                    LoadProjectileData_LB_TreeBranch(playerProjectile);
                    break;
                case Weapon.LB_DwarfHammer:
                    LoadProjectileData_LB_DwarfHammer(playerProjectile);
                    break;
                case Weapon.LB_Mushroom:
                    LoadProjectileData_LB_Mushroom(playerProjectile);
                    break;
                case Weapon.EV_Roses:
                    LoadProjectileData_EV_Roses(playerProjectile);
                    break;
                case Weapon.LB_PoopMud:
                    LoadProjectileData_LB_PoopMud(playerProjectile);
                    break;
                // Any Weapon value not listed above, including values with no loader of their own,
                // gets the default projectile set up below.
                default:
                    LoadProjectileData_Default(playerProjectile);
                    break;
            }
        }

        /// <summary>
        /// Fallback set-up: a short, straight trail whose particles shrink and fade out, a randomly
        /// oriented 11x4 sprite, and ProjectileBehavior_Knife. It keeps the preset's lifetime and
        /// initial scale, so the shrink rate and fade keyframes below are computed from the
        /// preset's values.
        /// </summary>
        public static void LoadProjectileData_Default(PlayerProjectile playerProjectile)
        {
            ParticleSystemController particleSystemController = ParticleSystemControllerManager.Singleton.CreateParticleSystemController();
            // The preset must be loaded before any override. Every assignment after it replaces a
            // preset value, so swapping the order would let the preset overwrite these settings.
            ParticleSystemLoader.LoadTrailParticleSystem(particleSystemController);
            // With rotation disallowed, the trail particles do not follow the projectile's own
            // spin.
            particleSystemController.m_AllowRotation = false;
            // All variance ranges are collapsed to (0, 0), so every emitted particle gets
            // identical scale, direction, force and rotation. This turns the trail into a steady
            // streak.
            particleSystemController.m_ParticleSystem.scaleVarianceX = Tuple.Create(0.0f, 0.0f);
            particleSystemController.m_ParticleSystem.scaleVarianceY = Tuple.Create(0.0f, 0.0f);
            particleSystemController.m_ParticleSystem.emissionDirectionXVariance = Tuple.Create(0.0f, 0.0f);
            particleSystemController.m_ParticleSystem.emissionDirectionYVariance = Tuple.Create(0.0f, 0.0f);
            particleSystemController.m_ParticleSystem.emissionForceMagnitudeVariance = Tuple.Create(0.0f, 0.0f);
            particleSystemController.m_ParticleSystem.rotationVariance = Tuple.Create(0.0f, 0.0f);
            particleSystemController.m_ParticleSystem.SetDrawOriginNormalize(new Vector2(0.5f, 0.5f));
            // The shrink rate is the negative of initial scale divided by lifetime, so each
            // particle reaches zero size exactly as it dies. Example: with an initial X scale of 4
            // and a lifetime of 0.5, the rate is -8 per second, and 4 - 8 × 0.5 = 0. Both inputs
            // are read after the preset load, so they are the preset's numbers.
            particleSystemController.m_ParticleSystem.incrementOfScaleXPerSec = -(particleSystemController.m_ParticleSystem.vInitialScale.X / particleSystemController.m_ParticleSystem.lifetime);
            particleSystemController.m_ParticleSystem.incrementOfScaleYPerSec = -(particleSystemController.m_ParticleSystem.vInitialScale.Y / particleSystemController.m_ParticleSystem.lifetime);
            // Two colour keyframes keep the same tint and take alpha from 0.6 at birth down to 0
            // at the end of the particle's lifetime, so each particle fades out completely.
            particleSystemController.m_ParticleSystem.AddTargetColorAtLifeTime(new Vector4(0.6f, 0.5f, 0.4f, 0.6f), 0.0f);
            particleSystemController.m_ParticleSystem.AddTargetColorAtLifeTime(new Vector4(0.6f, 0.5f, 0.4f, 0.0f), particleSystemController.m_ParticleSystem.lifetime);
            // Parenting ties the controller to this projectile. Adding it to the projectile's list
            // is what makes the projectile carry this emitter.
            particleSystemController.m_ParentReference = playerProjectile;
            playerProjectile.m_ParticleSystemControllerList.Add(particleSystemController);

            // These are the default flight numbers: light mass, a speed range of 800 to 900, and
            // the shortest time to hit of the loaders here.
            playerProjectile.m_ProjectileData.m_Mass = 100.0f;
            // A spin of 3π, which is one and a half turns of 2π.
            playerProjectile.m_ProjectileData.m_RotationSpeed = MathHelper.Pi * 3;
            playerProjectile.m_ProjectileData.m_MinSpeed = 800.0f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 900.0f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.18f;

            // NextDouble returns a value in [0, 1), so the start angle is uniform in [0, 2π)
            // radians. Each default projectile therefore appears at a different orientation.
            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2.0 * Math.PI);

            // This is the source rectangle for the projectile's sprite, 11 by 4 pixels.
            // SetDrawOriginToCentre is called right after it, as in every loader here.
            playerProjectile.DrawRect = new Rectangle(1013, 85, 11, 4);
            playerProjectile.SetDrawOriginToCentre();

            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Knife();
        }

        /// <summary>
        /// Spear set-up: a thin streak trail that rotates with the projectile, a fast flight, and
        /// ProjectileBehavior_Spear. Unlike the default and the axe-style loaders, it sets no
        /// m_RotationSpeed and no random start Rotation.
        /// </summary>
        public static void LoadProjectileData_Spear(PlayerProjectile playerProjectile)
        {
            ParticleSystemController particleSystemController = ParticleSystemControllerManager.Singleton.CreateParticleSystemController();
            ParticleSystemLoader.LoadTrailParticleSystem(particleSystemController);
            // Rotation is allowed, so the 20x2 streak lines up with the spear's heading rather
            // than staying axis-aligned.
            particleSystemController.m_AllowRotation = true;
            // The lifetime is overridden before the fade keyframes are added. The end keyframe
            // reads lifetime, so moving this line below it would place the fade at the preset's
            // lifetime instead of 0.5.
            particleSystemController.m_ParticleSystem.lifetime = 0.5f;
            particleSystemController.m_ParticleSystem.vInitialScale = new Vector2(20, 2);
            // Zero variance on direction, force and rotation keeps every streak particle
            // identical.
            particleSystemController.m_ParticleSystem.emissionDirectionXVariance = Tuple.Create(0.0f, 0.0f);
            particleSystemController.m_ParticleSystem.emissionDirectionYVariance = Tuple.Create(0.0f, 0.0f);
            particleSystemController.m_ParticleSystem.emissionForceMagnitudeVariance = Tuple.Create(0.0f, 0.0f);
            particleSystemController.m_ParticleSystem.rotationVariance = Tuple.Create(0.0f, 0.0f);
            // Alpha goes from 0.8 at birth to 0 at 0.5 seconds, the lifetime set above.
            particleSystemController.m_ParticleSystem.AddTargetColorAtLifeTime(new Vector4(1.0f, 1.0f, 1.0f, 0.8f), 0.0f);
            particleSystemController.m_ParticleSystem.AddTargetColorAtLifeTime(new Vector4(1.0f, 1.0f, 1.0f, 0.0f), particleSystemController.m_ParticleSystem.lifetime);
            particleSystemController.m_ParentReference = playerProjectile;
            playerProjectile.m_ParticleSystemControllerList.Add(particleSystemController);

            // The spear is light (50) and fast (1100 to 1200). Its time to hit of 0.75 is the
            // longest among the loaders here.
            playerProjectile.m_ProjectileData.m_Mass = 50.0f;
            playerProjectile.m_ProjectileData.m_MinSpeed = 1100.0f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1200.0f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.75f;

            playerProjectile.DrawRect = new Rectangle(896, 69, 15, 3);
            playerProjectile.SetDrawOriginToCentre();

            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Spear();
        }

        /// <summary>
        /// Axe set-up, used for Weapon.BattleAxe. The trail emits copies of the axe's own sprite,
        /// since the particle drawRect and the projectile DrawRect are the same 15x12 rectangle,
        /// leaving fading after-images behind the spinning axe.
        /// </summary>
        public static void LoadProjectileData_Axe(PlayerProjectile playerProjectile)
        {
            ParticleSystemController particleSystemController = ParticleSystemControllerManager.Singleton.CreateParticleSystemController();
            ParticleSystemLoader.LoadTrailParticleSystem(particleSystemController);
            // A local alias for the controller's particle system, to shorten the settings that
            // follow.
            ParticleSystem particleSystem = particleSystemController.m_ParticleSystem;
            particleSystemController.m_AllowRotation = true;
            particleSystem.drawRect = new Rectangle(976, 65, 15, 12);
            // The origin is normalized to the middle (0.5, 0.5), so each after-image is positioned
            // and rotated about its centre, matching the projectile's centred origin.
            particleSystem.SetDrawOriginNormalize(new Vector2(0.5f, 0.5f));
            particleSystem.scale = 2;
            particleSystem.lifetime = 0.5f;
            // One emission every 0.032 seconds is about 31 after-images per second. Each lives 0.5
            // seconds, so roughly 15 are on screen at once.
            particleSystem.emissionInterval = 0.032f;
            particleSystem.emissionDirectionXVariance = Tuple.Create(0.0f, 0.0f);
            particleSystem.emissionDirectionYVariance = Tuple.Create(0.0f, 0.0f);
            particleSystem.emissionForceMagnitudeVariance = Tuple.Create(0.0f, 0.0f);
            particleSystem.emissionForceMagnitude = 2;
            // The after-images start at half alpha and fade to 0 over the 0.5 second lifetime.
            particleSystem.AddTargetColorAtLifeTime(new Vector4(1.0f, 1.0f, 1.0f, 0.5f), 0.0f);
            particleSystem.AddTargetColorAtLifeTime(new Vector4(1.0f, 1.0f, 1.0f, 0.0f), particleSystem.lifetime);
            particleSystemController.m_ParentReference = playerProjectile;
            playerProjectile.m_ParticleSystemControllerList.Add(particleSystemController);

            // The axe is heavy (400) and the fastest of these loaders (1500 to 1600).
            playerProjectile.m_ProjectileData.m_Mass = 400.0f;
            // Each throw draws its own spin between 5π and 8π, which is 2.5 to 4 full turns of 2π,
            // so consecutive axes do not rotate in lockstep.
            playerProjectile.m_ProjectileData.m_RotationSpeed = UtilityFunction.GetRandomFloatRange((float)(Math.PI * 5), (float)(Math.PI * 8));
            playerProjectile.m_ProjectileData.m_MinSpeed = 1500.0f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1600.0f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.50f;

            // A random start angle in [0, 2π) goes with the random spin.
            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2.0 * Math.PI);

            playerProjectile.DrawRect = new Rectangle(976, 65, 15, 12);
            playerProjectile.SetDrawOriginToCentre();

            // The axe, hammer and dark hammer all end with this same behavior type.
            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Axe();
        }

        /// <summary>
        /// Hammer set-up. It copies the axe loader's structure: an after-image trail made from the
        /// hammer's own 15x11 sprite rectangle, the same emission interval, scale and fade, and
        /// ProjectileBehavior_Axe. Only the rectangles and the flight numbers differ.
        /// </summary>
        public static void LoadProjectileData_Hammer(PlayerProjectile playerProjectile)
        {
            ParticleSystemController particleSystemController = ParticleSystemControllerManager.Singleton.CreateParticleSystemController();
            ParticleSystemLoader.LoadTrailParticleSystem(particleSystemController);
            ParticleSystem particleSystem = particleSystemController.m_ParticleSystem;
            particleSystemController.m_AllowRotation = true;
            particleSystem.drawRect = new Rectangle(928, 65, 15, 11);
            particleSystem.SetDrawOriginNormalize(new Vector2(0.5f, 0.5f));
            particleSystem.scale = 2;
            particleSystem.lifetime = 0.5f;
            particleSystem.emissionInterval = 0.032f;
            particleSystem.emissionDirectionXVariance = Tuple.Create(0.0f, 0.0f);
            particleSystem.emissionDirectionYVariance = Tuple.Create(0.0f, 0.0f);
            particleSystem.emissionForceMagnitudeVariance = Tuple.Create(0.0f, 0.0f);
            particleSystem.emissionForceMagnitude = 2;
            particleSystem.AddTargetColorAtLifeTime(new Vector4(1.0f, 1.0f, 1.0f, 0.5f), 0.0f);
            particleSystem.AddTargetColorAtLifeTime(new Vector4(1.0f, 1.0f, 1.0f, 0.0f), particleSystem.lifetime);
            particleSystemController.m_ParentReference = playerProjectile;
            playerProjectile.m_ParticleSystemControllerList.Add(particleSystemController);

            // Compared with the axe, the hammer is heavier (500 against 400), slower (1300 to 1400
            // against 1500 to 1600) and spins less: 3.5π to 6π, which is 1.75 to 3 turns.
            playerProjectile.m_ProjectileData.m_Mass = 500.0f;
            playerProjectile.m_ProjectileData.m_RotationSpeed = UtilityFunction.GetRandomFloatRange((float)(Math.PI * 3.5), (float)(Math.PI * 6));
            playerProjectile.m_ProjectileData.m_MinSpeed = 1300.0f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1400.0f;
            // The hammer's time to hit is 0.33, shorter than the axe's 0.50.
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.33f;

            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2.0 * Math.PI);

            playerProjectile.DrawRect = new Rectangle(928, 65, 15, 11);
            playerProjectile.SetDrawOriginToCentre();

            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Axe();
        }

        /// <summary>
        /// Dark hammer set-up: two scattered 3x3 particle emitters instead of an after-image trail,
        /// plus the hammer's mass and speed range, a faster spin, and ProjectileBehavior_Axe. Both
        /// controllers are parented to the projectile and appended to its list, so it carries two
        /// emitters.
        /// </summary>
        public static void LoadProjectileData_DarkHammer(PlayerProjectile playerProjectile)
        {
            ParticleSystemController particleSystemController = ParticleSystemControllerManager.Singleton.CreateParticleSystemController();
            ParticleSystemLoader.LoadTrailParticleSystem(particleSystemController);
            ParticleSystem particleSystem = particleSystemController.m_ParticleSystem;
            particleSystemController.m_AllowRotation = true;
            // Unlike the axe and hammer trails, the particles use a small 3x3 rectangle rather
            // than the weapon's own sprite.
            particleSystem.drawRect = new Rectangle(8, 446, 3, 3);
            particleSystem.SetDrawOriginNormalize(new Vector2(0.5f, 0.5f));
            particleSystem.scale = 2;
            // A scaleVariance of (-1, 1) around a scale of 2 gives each particle a different size.
            particleSystem.scaleVariance = Tuple.Create(-1.0f, 1.0f);
            particleSystem.lifetime = 0.6f;
            // This first emitter sets emissionRate to 2 and the 0.032 second interval. The second
            // emitter sets a rate of 4 and leaves the interval at the preset's value.
            particleSystem.emissionRate = 2;
            particleSystem.emissionInterval = 0.032f;
            // Each particle turns π radians per second, half a turn over a second, on top of its
            // emission direction.
            particleSystem.incrementOfRotationPerSec = (float)Math.PI;
            // Direction variance of ±0.9 on both axes sprays particles to the sides instead of in
            // a straight line. The force variance of ±10 spreads them unevenly.
            particleSystem.emissionDirectionXVariance = Tuple.Create(-0.9f, 0.9f);
            particleSystem.emissionDirectionYVariance = Tuple.Create(-0.9f, 0.9f);
            particleSystem.emissionForceMagnitudeVariance = Tuple.Create(-10f, 10f);
            // Alpha falls from 0.9 only to 0.2. Particles are still faintly visible when their 0.6
            // second lifetime ends, instead of fading to zero.
            particleSystem.AddTargetColorAtLifeTime(new Vector4(1.0f, 1.0f, 1.0f, 0.9f), 0.0f);
            particleSystem.AddTargetColorAtLifeTime(new Vector4(1.0f, 1.0f, 1.0f, 0.2f), particleSystem.lifetime);
            particleSystemController.m_ParentReference = playerProjectile;
            playerProjectile.m_ParticleSystemControllerList.Add(particleSystemController);

            // The same local variables are reused for the second emitter. The first controller is
            // already in the projectile's list, so reassigning the variable does not drop it.
            particleSystemController = ParticleSystemControllerManager.Singleton.CreateParticleSystemController();
            ParticleSystemLoader.LoadTrailParticleSystem(particleSystemController);
            particleSystem = particleSystemController.m_ParticleSystem;
            particleSystemController.m_AllowRotation = true;
            // The second emitter uses a different 3x3 rectangle. It has double the rate (4) and
            // double the force spread (±20), so its particles are denser and scatter further than
            // the first emitter's.
            particleSystem.drawRect = new Rectangle(0, 434, 3, 3);
            particleSystem.SetDrawOriginNormalize(new Vector2(0.5f, 0.5f));
            particleSystem.scale = 2;
            particleSystem.scaleVariance = Tuple.Create(-1.0f, 1.0f);
            particleSystem.lifetime = 0.6f;
            particleSystem.emissionRate = 4;
            particleSystem.incrementOfRotationPerSec = (float)Math.PI;
            particleSystem.emissionDirectionXVariance = Tuple.Create(-0.9f, 0.9f);
            particleSystem.emissionDirectionYVariance = Tuple.Create(-0.9f, 0.9f);
            particleSystem.emissionForceMagnitudeVariance = Tuple.Create(-20f, 20f);
            particleSystem.AddTargetColorAtLifeTime(new Vector4(1.0f, 1.0f, 1.0f, 0.9f), 0.0f);
            particleSystem.AddTargetColorAtLifeTime(new Vector4(1.0f, 1.0f, 1.0f, 0.2f), particleSystem.lifetime);
            particleSystemController.m_ParentReference = playerProjectile;
            playerProjectile.m_ParticleSystemControllerList.Add(particleSystemController);

            // Mass, speed range and time to hit match the plain hammer.
            playerProjectile.m_ProjectileData.m_Mass = 500.0f;
            // The spin range of 5.5π to 7π is higher than the plain hammer's 3.5π to 6π.
            playerProjectile.m_ProjectileData.m_RotationSpeed = UtilityFunction.GetRandomFloatRange((float)(Math.PI * 5.5), (float)(Math.PI * 7));
            playerProjectile.m_ProjectileData.m_MinSpeed = 1300.0f;
            playerProjectile.m_ProjectileData.m_MaxSpeed = 1400.0f;
            playerProjectile.m_ProjectileData.m_TimeToHit = 0.33f;

            playerProjectile.Rotation = (float)(Game1.Rnd.NextDouble() * 2.0 * Math.PI);

            // The projectile sprite is a 13x5 rectangle, separate from both particle rectangles
            // above.
            playerProjectile.DrawRect = new Rectangle(492, 260, 13, 5);
            playerProjectile.SetDrawOriginToCentre();

            playerProjectile.m_ProjectileBehavior = new ProjectileBehavior_Axe();
        }
    }
}
