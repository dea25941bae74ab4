/*
 * Sets up a falling enemy projectile by choosing, from its EnemyProjectileType, a start point, a
 * draw origin, a downward-leaning direction and a speed, and handing them to
 * AimProjectileDownComponent.Initialize together with the boat manager and the target index. The
 * public entry point switches on the type and calls one private loader per type. Each loader calls
 * SetDrawOriginToCentre, sets IsGoingUpwards to false and ends with a single Initialize call that
 * also carries the projectile's current Rotation. Most loaders spawn at a random X, measured from
 * the Y of the world point RenderMath returns for screen coordinate zero. Some keep the
 * projectile's present vLocation, and the melee loader starts on a boat seat. The target index is
 * passed by reference all the way down, so a change made inside Initialize reaches the original
 * caller.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;

namespace FendeMex.Game.EnemyAttacks.EnemyProjectileComponent
{
    /// <summary>
    /// Holds only static methods and no fields. The result of each call depends on its arguments,
    /// the projectile's current fields, the boat manager and the shared random source Game1.Rnd.
    /// </summary>
    class AimProjectileDown_Loader
    {
        /********************************************************************************************
        * Function Name		:	Load_AimProjectileDownComponent
        * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                                int                         _VehicleIndex               :   Vehicle Index
                                int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
        * Output			:	Void                                                    :   Not Used
        * Description		:	 Lets us direct an Aim Projectile Down Component
        * Note				:	------							
        *********************************************************************************************/
        public static void Load_AimProjectileDownComponent(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component, EnemyProjectileType _EnemyProjectileType, 
                                                                FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager,
                                                                ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {
            // Each case forwards every argument unchanged to the loader for the same type, and
            // that loader alone decides the start point, origin, direction and speed. A type with
            // no case of its own falls through to the default branch, so adding a projectile type
            // means adding both a case here and a loader below.
            switch (_EnemyProjectileType)
            {
                // Rock opens the largest group: a random X in the 0 to 100 band, and a start
                // height five scaled sprite heights away from the base Y.
                case EnemyProjectileType.Rock:
                    {
                        // _ArrayIndexForTargetGuy goes on by ref rather than by value, so the
                        // caller's own variable is the one Initialize finally receives.
                        Load_AimProjectileDownComponent_Rock(_EnemyProjectile, _Component,_BoatManager, ref _ArrayIndexForTargetGuy,_VehicleIndex, _VehicleFirdisplacementIndex);
                    }
                    break;
                // BigBoulder uses the same spawn recipe as Rock, so its larger size only shows up
                // through its own scale and DrawRect in the height offset.
                case EnemyProjectileType.BigBoulder:
                    {
                        Load_AimProjectileDownComponent_BigBoulder(_EnemyProjectile, _Component, _BoatManager, ref _ArrayIndexForTargetGuy, _VehicleIndex, _VehicleFirdisplacementIndex);
                    }
                    break;
                case EnemyProjectileType.Bomb:
                    {
                        Load_AimProjectileDownComponent_Bomb(_EnemyProjectile, _Component, _BoatManager, ref _ArrayIndexForTargetGuy, _VehicleIndex, _VehicleFirdisplacementIndex);
                    }
                    break;
                // Pumpkin, Bee_Hive and Barrel all follow the Rock recipe without changes to
                // origin, depth or speed.
                case EnemyProjectileType.Pumpkin:
                    {
                        Load_AimProjectileDownComponent_Pumpkin(_EnemyProjectile, _Component, _BoatManager, ref _ArrayIndexForTargetGuy, _VehicleIndex, _VehicleFirdisplacementIndex);
                    }
                    break;
                case EnemyProjectileType.Bee_Hive:
                    {
                        Load_AimProjectileDownComponent_BeeHive(_EnemyProjectile, _Component, _BoatManager, ref _ArrayIndexForTargetGuy, _VehicleIndex, _VehicleFirdisplacementIndex);
                    }
                    break;
                case EnemyProjectileType.Barrel:
                    {
                        Load_AimProjectileDownComponent_Barrel(_EnemyProjectile, _Component, _BoatManager, ref _ArrayIndexForTargetGuy, _VehicleIndex, _VehicleFirdisplacementIndex);
                    }
                    break;
                // Fireball begins a group whose start sits one scaled sprite height from the base
                // instead of five, with a fixed Y for the draw origin.
                case EnemyProjectileType.Fireball:
                    {
                        Load_AimProjectileDownComponent_Fireball(_EnemyProjectile, _Component, _BoatManager, ref _ArrayIndexForTargetGuy, _VehicleIndex, _VehicleFirdisplacementIndex);
                    }
                    break;
                case EnemyProjectileType.Flaming_Arrow:
                    {
                        Load_AimProjectileDownComponent_FlamingArrow(_EnemyProjectile, _Component, _BoatManager, ref _ArrayIndexForTargetGuy, _VehicleIndex, _VehicleFirdisplacementIndex);
                    }
                    break;
                // Meteor is the one fire-type loader that pins the origin Y at 72 rather than 62.
                case EnemyProjectileType.Meteor:
                    {
                        Load_AimProjectileDownComponent_Meteor(_EnemyProjectile, _Component, _BoatManager, ref _ArrayIndexForTargetGuy, _VehicleIndex, _VehicleFirdisplacementIndex);
                    }
                    break;
                // Dragon_Fireball, Dragon_Purple_Fireball, Griffin_Boulder and
                // Unicorn_Rainbow_Vomit do not pick a random spawn. Their loaders start from the
                // projectile's current vLocation and reset its Z depth to zero.
                case EnemyProjectileType.Dragon_Fireball:
                    {
                        Load_AimProjectileDownComponent_DragonFireball(_EnemyProjectile, _Component, _BoatManager, ref _ArrayIndexForTargetGuy, _VehicleIndex, _VehicleFirdisplacementIndex);
                    }
                    break;
                case EnemyProjectileType.Dragon_Purple_Fireball:
                    {
                        Load_AimProjectileDownComponent_DragonPurpleFireball(_EnemyProjectile, _Component, _BoatManager, ref _ArrayIndexForTargetGuy, _VehicleIndex, _VehicleFirdisplacementIndex);
                    }
                    break;
                case EnemyProjectileType.Griffin_Boulder:
                    {
                        Load_AimProjectileDownComponent_GriffinBoulder(_EnemyProjectile, _Component, _BoatManager, ref _ArrayIndexForTargetGuy, _VehicleIndex, _VehicleFirdisplacementIndex);
                    }
                    break;
                case EnemyProjectileType.Unicorn_Rainbow_Vomit:
                    {
                       Load_AimProjectileDownComponent_UnicornRainbowVomit(_EnemyProjectile, _Component, _BoatManager, ref _ArrayIndexForTargetGuy, _VehicleIndex, _VehicleFirdisplacementIndex); 
                    }
                    break;
                // Cannon_Ball through Chakram go back to the Rock recipe with the 500 to 600 speed
                // band.
                case EnemyProjectileType.Cannon_Ball:
                    {
                        Load_AimProjectileDownComponent_CannonBall(_EnemyProjectile, _Component, _BoatManager, ref _ArrayIndexForTargetGuy, _VehicleIndex, _VehicleFirdisplacementIndex);
                    }
                    break;
                case EnemyProjectileType.Cow:
                    {
                        Load_AimProjectileDownComponent_Cow(_EnemyProjectile, _Component, _BoatManager, ref _ArrayIndexForTargetGuy, _VehicleIndex, _VehicleFirdisplacementIndex);
                    }
                    break;
                case EnemyProjectileType.Chicken:
                    {
                        Load_AimProjectileDownComponent_Chicken(_EnemyProjectile, _Component, _BoatManager, ref _ArrayIndexForTargetGuy, _VehicleIndex, _VehicleFirdisplacementIndex);
                    }
                    break;
                case EnemyProjectileType.Sheep:
                    {
                        Load_AimProjectileDownComponent_Sheep(_EnemyProjectile, _Component, _BoatManager, ref _ArrayIndexForTargetGuy, _VehicleIndex, _VehicleFirdisplacementIndex);
                    }
                    break;
                case EnemyProjectileType.Spike_Ball:
                    {
                        Load_AimProjectileDownComponent_SpikeBall(_EnemyProjectile, _Component, _BoatManager, ref _ArrayIndexForTargetGuy, _VehicleIndex, _VehicleFirdisplacementIndex);
                    }
                    break;
                case EnemyProjectileType.Chakram:
                    {
                        Load_AimProjectileDownComponent_Chakram(_EnemyProjectile, _Component, _BoatManager, ref _ArrayIndexForTargetGuy, _VehicleIndex, _VehicleFirdisplacementIndex);
                    }
                    break;
                // Frog and Fish use the Rock spawn but a slower speed band of 350 to 400.
                case EnemyProjectileType.Frog:
                    {
                        Load_AimProjectileDownComponent_Frog(_EnemyProjectile, _Component, _BoatManager, ref _ArrayIndexForTargetGuy, _VehicleIndex, _VehicleFirdisplacementIndex);
                    }
                    break;
                case EnemyProjectileType.Fish:
                    {
                        Load_AimProjectileDownComponent_Fish(_EnemyProjectile, _Component, _BoatManager, ref _ArrayIndexForTargetGuy, _VehicleIndex, _VehicleFirdisplacementIndex);
                    }
                    break;
                // Dog and Cat use the Rock spawn with a speed band of 450 to 550, between the
                // animal group and the rocks.
                case EnemyProjectileType.Dog:
                    {
                        Load_AimProjectileDownComponent_Dog(_EnemyProjectile, _Component, _BoatManager, ref _ArrayIndexForTargetGuy, _VehicleIndex, _VehicleFirdisplacementIndex);
                    }
                    break;
                case EnemyProjectileType.Cat:
                    {
                        Load_AimProjectileDownComponent_Cat(_EnemyProjectile, _Component, _BoatManager, ref _ArrayIndexForTargetGuy, _VehicleIndex, _VehicleFirdisplacementIndex);
                    }
                    break;
                // Melee is the only case that reads the target index itself. It places the
                // projectile on the boat seat that the index selects before Initialize sees that
                // index.
                case EnemyProjectileType.Melee:
                    {
                        Load_AimProjectileDownComponent_Melee(_EnemyProjectile, _Component, _BoatManager, ref _ArrayIndexForTargetGuy, _VehicleIndex, _VehicleFirdisplacementIndex);
                    }
                    break;
                // GhostWisp uses the one-height spawn with origin Y 62 and its own speed band of
                // 350 to 450.
                case EnemyProjectileType.GhostWisp:
                    {
                        Load_AimProjectileDownComponent_GhostWisp(_EnemyProjectile, _Component, _BoatManager, ref _ArrayIndexForTargetGuy, _VehicleIndex, _VehicleFirdisplacementIndex);
                    }
                    break;
                // The EV_ cases mix all three spawn styles: random one-height spawns, spawns from
                // the current vLocation (EV_Griffin_IceRock and EV_FireBoneDragon_Fireball), and
                // plain one-height spawns with no origin override (the water balloons).
                case EnemyProjectileType.EV_FallingStar:
                    {
                        Load_AimProjectileDownComponent_EV_FallingStar(_EnemyProjectile, _Component, _BoatManager, ref _ArrayIndexForTargetGuy, _VehicleIndex, _VehicleFirdisplacementIndex);
                    }
                    break;
                case EnemyProjectileType.EV_CactularTotem:
                    {
                        Load_AimProjectileDownComponent_EV_CactularTotem(_EnemyProjectile, _Component, _BoatManager, ref _ArrayIndexForTargetGuy, _VehicleIndex, _VehicleFirdisplacementIndex);
                    }
                    break;
                case EnemyProjectileType.EV_XmasPresent:
                    {
                        Load_AimProjectileDownComponent_EV_XmasPresent(_EnemyProjectile, _Component, _BoatManager, ref _ArrayIndexForTargetGuy, _VehicleIndex, _VehicleFirdisplacementIndex);
                    }
                    break;
                case EnemyProjectileType.EV_Griffin_IceRock:
                    {
                        Load_AimProjectileDownComponent_EV_Griffin_IceRock(_EnemyProjectile, _Component, _BoatManager, ref _ArrayIndexForTargetGuy, _VehicleIndex, _VehicleFirdisplacementIndex);
                    }
                    break;
                case EnemyProjectileType.EV_ClockBomb:
                    {
                        Load_AimProjectileDownComponent_EV_ClockBomb(_EnemyProjectile, _Component, _BoatManager, ref _ArrayIndexForTargetGuy, _VehicleIndex, _VehicleFirdisplacementIndex);
                    }
                    break;
                case EnemyProjectileType.EV_FireBoneDragon_Fireball:
                    {
                        Load_AimProjectileDownComponent_EV_FireBoneDragonFireball(_EnemyProjectile, _Component, _BoatManager, ref _ArrayIndexForTargetGuy, _VehicleIndex, _VehicleFirdisplacementIndex);
                    }
                    break;
                case EnemyProjectileType.EV_RedWaterBalloon:
                    {
                        Load_AimProjectileDownComponent_EV_RedWaterBalloon(_EnemyProjectile, _Component, _BoatManager, ref _ArrayIndexForTargetGuy, _VehicleIndex, _VehicleFirdisplacementIndex);
                    }
                    break;
                case EnemyProjectileType.EV_YellowWaterBalloon:
                    {
                        Load_AimProjectileDownComponent_EV_YellowWaterBalloon(_EnemyProjectile, _Component, _BoatManager, ref _ArrayIndexForTargetGuy, _VehicleIndex, _VehicleFirdisplacementIndex);
                    }
                    break;
                case EnemyProjectileType.EV_PurpleWaterBalloon:
                    {
                        Load_AimProjectileDownComponent_EV_PurpleWaterBalloon(_EnemyProjectile, _Component, _BoatManager, ref _ArrayIndexForTargetGuy, _VehicleIndex, _VehicleFirdisplacementIndex);
                    }
                    break;
                // Any EnemyProjectileType value not listed above is set up exactly like a Sheep,
                // so an unhandled type still gets a position, direction and speed instead of being
                // left uninitialised.
                default:
                    {
                        Load_AimProjectileDownComponent_Sheep(_EnemyProjectile, _Component, _BoatManager, ref _ArrayIndexForTargetGuy, _VehicleIndex, _VehicleFirdisplacementIndex);
                    }
                    break;
            }
        }
        /********************************************************************************************
        * Function Name		:	Load_AimProjectileDownComponent_Rock
        * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                                int                         _VehicleIndex               :   Vehicle Index
                                int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
        * Output			:	Void                                                    :   Not Used
        * Description		:	 Lets us direct an Aim Projectile Down Component - Rock
        * Note				:	------							
        *********************************************************************************************/
        private static void Load_AimProjectileDownComponent_Rock(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component,FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {
            // The Y of the world-space point that RenderMath returns for screen coordinate zero is
            // the base height the spawn is measured from. Its X is not used, so the X chosen below
            // is an absolute world X rather than an offset from that point.
            Vector2 vScreenDimension = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
            // The X band is fixed at 0 to 100 world units, and it does not depend on the
            // projectile's size or on the target.
            int iRandomOffsetX = 0; int iRandomOffsetWidth = 100;
            // Rock keeps the origin that SetDrawOriginToCentre leaves, and it applies no fixed Y
            // override the way the fire-type loaders do.
            _EnemyProjectile.SetDrawOriginToCentre();
            // The start Y lies five scaled sprite heights from the base. With base Y 0, scale 1
            // and a DrawRect height of 40, Y = 0 - 1 * 5.0 * 40 = -200, and X is whatever the
            // random draw gave, for example 37.
            Vector2 vUnitVector = new Vector2(Game1.Rnd.Next(iRandomOffsetX, iRandomOffsetWidth), vScreenDimension.Y - _EnemyProjectile.scale * 5.0f  * _EnemyProjectile.DrawRect.Height);
            // The direction leans mostly along +Y. X is a random whole number in the -20 to 20
            // range, set against a fixed 100, so the sideways lean stays small compared to the
            // fall.
            Vector2 vDirection = new Vector2(Game1.Rnd.Next(-20, 20), 100);
            // Because Y is always 100, the vector is never zero, so Normalize always has a length
            // to divide by. For example, (-20, 100) has length about 101.98 and becomes about
            // (-0.196, 0.981), a lean of roughly 11.3 degrees.
            vDirection.Normalize();
            // The speed is a random value in the 500 to 600 band. Frog and Fish draw from 350 to
            // 400, Dog and Cat from 450 to 550, and GhostWisp from 350 to 450.
            float fSpeed = Game1.Rnd.Next(500, 600);
            // The flag is cleared before Initialize runs, so Initialize sees the projectile
            // already marked as not going upwards. Moving this line after the call would change
            // what Initialize could observe.
            _EnemyProjectile.IsGoingUpwards = false;
            // Rotation is passed through unchanged from the projectile. The type argument is
            // written out explicitly rather than read back from the projectile.
            _Component.Initialize(_EnemyProjectile, vUnitVector, vDirection, fSpeed, _EnemyProjectile.Rotation, EnemyProjectileType.Rock, _BoatManager, ref _ArrayIndexForTargetGuy);
        }
        /********************************************************************************************
        * Function Name		:	Load_AimProjectileDownComponent_BigBoulder
        * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                                int                         _VehicleIndex               :   Vehicle Index
                                int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
        * Output			:	Void                                                    :   Not Used
        * Description		:	 Lets us direct an Aim Projectile Down Component - Big Boulder
        * Note				:	------							
        *********************************************************************************************/
        private static void Load_AimProjectileDownComponent_BigBoulder(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {
            // The same steps as Rock are used, so this loader and Rock differ only in the type
            // they hand to Initialize.
            Vector2 vScreenDimension = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);         
            int iRandomOffsetX = 0; int iRandomOffsetWidth = 100;
            _EnemyProjectile.SetDrawOriginToCentre();
            // A bigger sprite starts proportionally farther away. With scale 1.5 and a DrawRect
            // height of 80, the offset is 1.5 * 5.0 * 80 = 600, so base Y 0 gives a start Y of
            // -600.
            Vector2 vUnitVector = new Vector2(Game1.Rnd.Next(iRandomOffsetX, iRandomOffsetWidth), vScreenDimension.Y - _EnemyProjectile.scale * 5.0f * _EnemyProjectile.DrawRect.Height);
            // The sideways lean is at most 20 against 100 in either direction, so a boulder's fall
            // stays close to straight along Y.
            Vector2 vDirection = new Vector2(Game1.Rnd.Next(-20, 20), 100);
            // For a draw of 19, (19, 100) has length about 101.79 and normalises to about (0.187,
            // 0.982).
            vDirection.Normalize();
            float fSpeed = Game1.Rnd.Next(500, 600);
            _EnemyProjectile.IsGoingUpwards = false;
            // This is the only line of the method that names BigBoulder. Copying the method for a
            // new type means changing this argument as well.
            _Component.Initialize(_EnemyProjectile, vUnitVector, vDirection, fSpeed, _EnemyProjectile.Rotation, EnemyProjectileType.BigBoulder, _BoatManager, ref _ArrayIndexForTargetGuy);
        }
        /********************************************************************************************
        * Function Name		:	Load_AimProjectileDownComponent_Bomb
        * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                                int                         _VehicleIndex               :   Vehicle Index
                                int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
        * Output			:	Void                                                    :   Not Used
        * Description		:	 Lets us direct an Aim Projectile Down Component - Bomb
        * Note				:	------							
        *********************************************************************************************/
        private static void Load_AimProjectileDownComponent_Bomb(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {
            // The base Y comes from the same RenderMath conversion used by every random-spawn
            // loader, so all of them measure their start height from one shared line.
            Vector2 vScreenDimension = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
            int iRandomOffsetX = 0; int iRandomOffsetWidth = 100;
            _EnemyProjectile.SetDrawOriginToCentre();
            // Scale multiplies the offset directly. A bomb at scale 0.5 with DrawRect height 60
            // starts 0.5 * 5.0 * 60 = 150 from the base Y, half the distance it would at scale 1.
            Vector2 vUnitVector = new Vector2(Game1.Rnd.Next(iRandomOffsetX, iRandomOffsetWidth), vScreenDimension.Y - _EnemyProjectile.scale * 5.0f * _EnemyProjectile.DrawRect.Height);
            Vector2 vDirection = new Vector2(Game1.Rnd.Next(-20, 20), 100);
            // Normalising keeps only the heading, so the 100 used for Y sets the lean angle and
            // not the speed.
            vDirection.Normalize();
            // A fresh speed is drawn on every load, so two bombs launched together can fall at
            // different rates.
            float fSpeed = Game1.Rnd.Next(500, 600);
            _EnemyProjectile.IsGoingUpwards = false;
            // Initialize receives the projectile, start point, unit direction, speed, current
            // rotation, type, boat manager and target index in that order, and it is the last step
            // of the loader.
            _Component.Initialize(_EnemyProjectile, vUnitVector, vDirection, fSpeed, _EnemyProjectile.Rotation, EnemyProjectileType.Bomb, _BoatManager, ref _ArrayIndexForTargetGuy);
        }
        /********************************************************************************************
        * Function Name		:	Load_AimProjectileDownComponent_Pumpkin
        * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                                int                         _VehicleIndex               :   Vehicle Index
                                int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
        * Output			:	Void                                                    :   Not Used
        * Description		:	 Lets us direct an Aim Projectile Down Component - Pumpkin
        * Note				:	------							
        *********************************************************************************************/
        private static void Load_AimProjectileDownComponent_Pumpkin(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {
            // Pumpkin uses the Rock-group recipe with no per-type changes.
            Vector2 vScreenDimension = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
            int iRandomOffsetX = 0; int iRandomOffsetWidth = 100;
            _EnemyProjectile.SetDrawOriginToCentre();
            // With base Y 10, scale 1 and DrawRect height 50, the start is (X, 10 - 250) = (X,
            // -240), where X is the 0 to 100 random draw.
            Vector2 vUnitVector = new Vector2(Game1.Rnd.Next(iRandomOffsetX, iRandomOffsetWidth), vScreenDimension.Y - _EnemyProjectile.scale * 5.0f * _EnemyProjectile.DrawRect.Height);
            Vector2 vDirection = new Vector2(Game1.Rnd.Next(-20, 20), 100);
            // A draw of 0 gives (0, 100), which normalises to exactly (0, 1), a straight fall with
            // no lean.
            vDirection.Normalize();
            float fSpeed = Game1.Rnd.Next(500, 600);
            _EnemyProjectile.IsGoingUpwards = false;
            // The type argument here is Pumpkin, matching the case in the dispatcher that led to
            // this method.
            _Component.Initialize(_EnemyProjectile, vUnitVector, vDirection, fSpeed, _EnemyProjectile.Rotation, EnemyProjectileType.Pumpkin, _BoatManager, ref _ArrayIndexForTargetGuy);
        }
        /********************************************************************************************
        * Function Name		:	Load_AimProjectileDownComponent_BeeHive
        * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                                int                         _VehicleIndex               :   Vehicle Index
                                int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
        * Output			:	Void                                                    :   Not Used
        * Description		:	 Lets us direct an Aim Projectile Down Component - Bee Hive
        * Note				:	------							
        *********************************************************************************************/
        private static void Load_AimProjectileDownComponent_BeeHive(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {
            // Bee_Hive uses the Rock-group recipe with no per-type changes.
            Vector2 vScreenDimension = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
            int iRandomOffsetX = 0; int iRandomOffsetWidth = 100;
            _EnemyProjectile.SetDrawOriginToCentre();
            // The five-height offset uses DrawRect at load time, so any change to the hive's
            // DrawRect must happen before this call to affect where it starts.
            Vector2 vUnitVector = new Vector2(Game1.Rnd.Next(iRandomOffsetX, iRandomOffsetWidth), vScreenDimension.Y - _EnemyProjectile.scale * 5.0f * _EnemyProjectile.DrawRect.Height);
            Vector2 vDirection = new Vector2(Game1.Rnd.Next(-20, 20), 100);
            vDirection.Normalize();
            // The speed band is the same 500 to 600 used by the rocks.
            float fSpeed = Game1.Rnd.Next(500, 600);
            _EnemyProjectile.IsGoingUpwards = false;
            // The enum member passed is Bee_Hive, written with an underscore, unlike the method
            // name.
            _Component.Initialize(_EnemyProjectile, vUnitVector, vDirection, fSpeed, _EnemyProjectile.Rotation, EnemyProjectileType.Bee_Hive, _BoatManager, ref _ArrayIndexForTargetGuy);
        }
        /********************************************************************************************
        * Function Name		:	Load_AimProjectileDownComponent_Barrel
        * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                                int                         _VehicleIndex               :   Vehicle Index
                                int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
        * Output			:	Void                                                    :   Not Used
        * Description		:	 Lets us direct an Aim Projectile Down Component - Barrel
        * Note				:	------							
        *********************************************************************************************/
        private static void Load_AimProjectileDownComponent_Barrel(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {
            // Barrel uses the Rock-group recipe with no per-type changes.
            Vector2 vScreenDimension = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
            int iRandomOffsetX = 0; int iRandomOffsetWidth = 100;
            _EnemyProjectile.SetDrawOriginToCentre();
            // With scale 2 and DrawRect height 32, the offset is 2 * 5.0 * 32 = 320, the same as a
            // scale 1 sprite of height 64.
            Vector2 vUnitVector = new Vector2(Game1.Rnd.Next(iRandomOffsetX, iRandomOffsetWidth), vScreenDimension.Y - _EnemyProjectile.scale * 5.0f * _EnemyProjectile.DrawRect.Height);
            Vector2 vDirection = new Vector2(Game1.Rnd.Next(-20, 20), 100);
            // The lean can reach about 11.3 degrees to either side of +Y.
            vDirection.Normalize();
            float fSpeed = Game1.Rnd.Next(500, 600);
            _EnemyProjectile.IsGoingUpwards = false;
            // Barrel is the type handed on to Initialize.
            _Component.Initialize(_EnemyProjectile, vUnitVector, vDirection, fSpeed, _EnemyProjectile.Rotation, EnemyProjectileType.Barrel, _BoatManager, ref _ArrayIndexForTargetGuy);
        }
        /********************************************************************************************
        * Function Name		:	Load_AimProjectileDownComponent_Fireball
        * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                                int                         _VehicleIndex               :   Vehicle Index
                                int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
        * Output			:	Void                                                    :   Not Used
        * Description		:	 Lets us direct an Aim Projectile Down Component - Fireball
        * Note				:	------							
        *********************************************************************************************/
        private static void Load_AimProjectileDownComponent_Fireball(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {            
            // Fireball starts the one-height group. The spawn is still random in X, but the start
            // sits closer to the base line than the rock group.
            Vector2 vScreenDimension = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);   
            // The X band of 0 to 100 is the same as the rock group's.
            int iRandomOffsetX = 0; int iRandomOffsetWidth = 100;
            _EnemyProjectile.SetDrawOriginToCentre();
            // This line runs after SetDrawOriginToCentre and overwrites only Y with a fixed 62,
            // leaving X as it was. If the two lines were swapped, the centring call would run last
            // and could replace the 62.
            _EnemyProjectile.DrawOrigin.Y = 62.0f;
            // There is no factor of 5 here. With base Y 0, scale 1 and DrawRect height 124, the
            // start Y is -124, one sprite height from the base, against -620 under the rock
            // formula.
            Vector2 vUnitVector = new Vector2(Game1.Rnd.Next(iRandomOffsetX, iRandomOffsetWidth), vScreenDimension.Y - _EnemyProjectile.scale * _EnemyProjectile.DrawRect.Height);
            Vector2 vDirection = new Vector2(Game1.Rnd.Next(-20, 20), 100);
			// The direction is normalised just like the rock group, so the fireball falls along +Y
			// with the same small random lean.
			vDirection.Normalize();
            // The speed band is 500 to 600, the same as the rocks.
            float fSpeed = Game1.Rnd.Next(500, 600);
            _EnemyProjectile.IsGoingUpwards = false;
            // The type argument is Fireball.
            _Component.Initialize(_EnemyProjectile, vUnitVector, vDirection, fSpeed, _EnemyProjectile.Rotation, EnemyProjectileType.Fireball, _BoatManager, ref _ArrayIndexForTargetGuy);
        }
        /********************************************************************************************
        * Function Name		:	Load_AimProjectileDownComponent_FlamingArrow
        * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                                int                         _VehicleIndex               :   Vehicle Index
                                int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
        * Output			:	Void                                                    :   Not Used
        * Description		:	 Lets us direct an Aim Projectile Down Component - FlamingArrow
        * Note				:	------							
        *********************************************************************************************/
        private static void Load_AimProjectileDownComponent_FlamingArrow(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {
            // Flaming_Arrow uses the same setup as Fireball: the one-height offset and an origin Y
            // of 62.
            Vector2 vScreenDimension = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
            int iRandomOffsetX = 0; int iRandomOffsetWidth = 100;
            _EnemyProjectile.SetDrawOriginToCentre();
            // The fixed 62 replaces the centred Y, so the arrow's reference point sits 62 pixels
            // into the sprite whatever the sprite's height.
            _EnemyProjectile.DrawOrigin.Y = 62.0f;
            // With scale 0.8 and DrawRect height 100, the start is 0.8 * 100 = 80 from the base Y.
            Vector2 vUnitVector = new Vector2(Game1.Rnd.Next(iRandomOffsetX, iRandomOffsetWidth), vScreenDimension.Y - _EnemyProjectile.scale * _EnemyProjectile.DrawRect.Height);
            Vector2 vDirection = new Vector2(Game1.Rnd.Next(-20, 20), 100);
            // With a draw of -10, (-10, 100) normalises to about (-0.0995, 0.995).
            vDirection.Normalize();
            float fSpeed = Game1.Rnd.Next(500, 600);
            _EnemyProjectile.IsGoingUpwards = false;
            // The enum member passed is Flaming_Arrow.
            _Component.Initialize(_EnemyProjectile, vUnitVector, vDirection, fSpeed, _EnemyProjectile.Rotation, EnemyProjectileType.Flaming_Arrow, _BoatManager, ref _ArrayIndexForTargetGuy);
        }
        /********************************************************************************************
        * Function Name		:	Load_AimProjectileDownComponent_Meteor
        * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                                int                         _VehicleIndex               :   Vehicle Index
                                int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
        * Output			:	Void                                                    :   Not Used
        * Description		:	 Lets us direct an Aim Projectile Down Component - Meteor
        * Note				:	------							
        *********************************************************************************************/
        private static void Load_AimProjectileDownComponent_Meteor(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {
            // Meteor uses the one-height spawn like Fireball, with a larger origin Y.
            Vector2 vScreenDimension = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
            int iRandomOffsetX = 0; int iRandomOffsetWidth = 100;
            _EnemyProjectile.SetDrawOriginToCentre();
            // The origin Y is pinned at 72 rather than 62, and this is set after centring so the
            // 72 is what remains.
            _EnemyProjectile.DrawOrigin.Y = 72.0f;
            // With scale 1 and DrawRect height 144, the start Y is 144 less than the base Y.
            Vector2 vUnitVector = new Vector2(Game1.Rnd.Next(iRandomOffsetX, iRandomOffsetWidth), vScreenDimension.Y - _EnemyProjectile.scale * _EnemyProjectile.DrawRect.Height);
            Vector2 vDirection = new Vector2(Game1.Rnd.Next(-20, 20), 100);
            vDirection.Normalize();
            // The speed band is 500 to 600.
            float fSpeed = Game1.Rnd.Next(500, 600);
            _EnemyProjectile.IsGoingUpwards = false;
            // The type argument is Meteor.
            _Component.Initialize(_EnemyProjectile, vUnitVector, vDirection, fSpeed, _EnemyProjectile.Rotation, EnemyProjectileType.Meteor, _BoatManager, ref _ArrayIndexForTargetGuy);
        }
        /********************************************************************************************
        * Function Name		:	Load_AimProjectileDownComponent_DragonFireball
        * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                                int                         _VehicleIndex               :   Vehicle Index
                                int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
        * Output			:	Void                                                    :   Not Used
        * Description		:	 Lets us direct an Aim Projectile Down Component - DragonFireball
        * Note				:	------							
        *********************************************************************************************/
        private static void Load_AimProjectileDownComponent_DragonFireball(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {
            // The origin is centred and then Y is pinned at 62, the same pair of steps as
            // Fireball, before anything about position is decided.
            _EnemyProjectile.SetDrawOriginToCentre();
            _EnemyProjectile.DrawOrigin.Y = 62.0f;

            // The Z depth is reset to 0 for loaders that start from the projectile's own location.
            // The random-spawn loaders leave the depth as it was.
            _EnemyProjectile.SetZDepth(0);
            Vector2 vScreenDimension = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
            // Vector2 is a value type, so this takes a copy of the current vLocation. The fireball
            // launches from wherever it already stands, and the random X band and height offset
            // play no part.
            Vector2 vUnitVector = _EnemyProjectile.vLocation;
           
            // The lean is still random in the -20 to 20 range against 100, so shots from the same
            // spot can spread slightly.
            Vector2 vDirection = new Vector2(Game1.Rnd.Next(-20, 20), 100);
            vDirection.Normalize();
            // The speed band is 500 to 600.
            float fSpeed = Game1.Rnd.Next(500, 600);
            // The flag is cleared before the component takes over, the same as in every other
            // loader.
            _EnemyProjectile.IsGoingUpwards = false;
            // The type argument is Dragon_Fireball.
            _Component.Initialize(_EnemyProjectile, vUnitVector, vDirection, fSpeed, _EnemyProjectile.Rotation, EnemyProjectileType.Dragon_Fireball, _BoatManager, ref _ArrayIndexForTargetGuy);
        }
        /********************************************************************************************
        * Function Name		:	Load_AimProjectileDownComponent_DragonPurpleFireball
        * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                                int                         _VehicleIndex               :   Vehicle Index
                                int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
        * Output			:	Void                                                    :   Not Used
        * Description		:	 Lets us direct an Aim Projectile Down Component - DragonPurpleFireball
        * Note				:	------							
        *********************************************************************************************/
        private static void Load_AimProjectileDownComponent_DragonPurpleFireball(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {
            // This loader follows the Dragon_Fireball steps line for line: a centred origin with Y
            // 62, depth 0, and a start at the current location.
            _EnemyProjectile.SetDrawOriginToCentre();
            _EnemyProjectile.DrawOrigin.Y = 62.0f;
            // Depth 0 applies only here and in the other loaders that keep vLocation.
            _EnemyProjectile.SetZDepth(0);
            Vector2 vScreenDimension = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
            // The start is a copy of vLocation, so whatever placed the projectile before this call
            // determines where it begins.
            Vector2 vUnitVector = _EnemyProjectile.vLocation;

            // With a draw of 5, (5, 100) normalises to about (0.0499, 0.9988), almost straight
            // down +Y.
            Vector2 vDirection = new Vector2(Game1.Rnd.Next(-20, 20), 100);
            vDirection.Normalize();
            // The speed band is 500 to 600.
            float fSpeed = Game1.Rnd.Next(500, 600);
            // IsGoingUpwards is false for this projectile too, matching every other loader.
            _EnemyProjectile.IsGoingUpwards = false;
            _Component.Initialize(_EnemyProjectile, vUnitVector, vDirection, fSpeed, _EnemyProjectile.Rotation, EnemyProjectileType.Dragon_Fireball, _BoatManager, ref _ArrayIndexForTargetGuy);
        }
        /********************************************************************************************
       * Function Name		:	Load_AimProjectileDownComponent_GriffinBoulder
       * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                               int                         _VehicleIndex               :   Vehicle Index
                               int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
       * Output			:	Void                                                    :   Not Used
       * Description		:	 Lets us direct an Aim Projectile Down Component - GriffinBoulder
       * Note				:	------							
       *********************************************************************************************/
        private static void Load_AimProjectileDownComponent_GriffinBoulder(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {
            // Griffin_Boulder keeps the centred origin with no fixed Y, unlike the two dragon
            // fireballs that pin Y at 62.
            _EnemyProjectile.SetDrawOriginToCentre();
            // Depth 0 matches the other loaders that start from the current location.
            _EnemyProjectile.SetZDepth(0);
            Vector2 vScreenDimension = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
            // The boulder begins from the copied vLocation, not from the random band.
            Vector2 vUnitVector = _EnemyProjectile.vLocation;

            Vector2 vDirection = new Vector2(Game1.Rnd.Next(-20, 20), 100);
            // The unit direction keeps the same bounded lean as every other loader.
            vDirection.Normalize();
            // The speed band is 500 to 600.
            float fSpeed = Game1.Rnd.Next(500, 600);
            _EnemyProjectile.IsGoingUpwards = false;
            // The type argument is Griffin_Boulder.
            _Component.Initialize(_EnemyProjectile, vUnitVector, vDirection, fSpeed, _EnemyProjectile.Rotation, EnemyProjectileType.Griffin_Boulder, _BoatManager, ref _ArrayIndexForTargetGuy);
        }
        /********************************************************************************************
       * Function Name		:	Load_AimProjectileDownComponent_UnicornRainbowVomit
       * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                               int                         _VehicleIndex               :   Vehicle Index
                               int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
       * Output			:	Void                                                    :   Not Used
       * Description		:	 Lets us direct an Aim Projectile Down Component - UnicornRainbowVomit
       * Note				:	------							
       *********************************************************************************************/
        private static void Load_AimProjectileDownComponent_UnicornRainbowVomit(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {
            // Unicorn_Rainbow_Vomit starts from the current location like the dragon loaders, with
            // its own origin Y.
            _EnemyProjectile.SetDrawOriginToCentre();
            // The origin Y is pinned at 31, half the 62 used by the fireballs, and is set after
            // centring so it is not replaced.
            _EnemyProjectile.DrawOrigin.Y = 31.0f;
            // Depth 0 matches the other loaders that keep vLocation.
            _EnemyProjectile.SetZDepth(0);
            Vector2 vScreenDimension = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
            // The start is the copied vLocation, so this projectile falls from where it was
            // emitted.
            Vector2 vUnitVector = _EnemyProjectile.vLocation;

            Vector2 vDirection = new Vector2(Game1.Rnd.Next(-20, 20), 100);
            vDirection.Normalize();
            // The speed band is 500 to 600.
            float fSpeed = Game1.Rnd.Next(500, 600);
            _EnemyProjectile.IsGoingUpwards = false;
            // The type argument is Unicorn_Rainbow_Vomit.
            _Component.Initialize(_EnemyProjectile, vUnitVector, vDirection, fSpeed, _EnemyProjectile.Rotation, EnemyProjectileType.Unicorn_Rainbow_Vomit, _BoatManager, ref _ArrayIndexForTargetGuy);
        }
        /********************************************************************************************
        * Function Name		:	Load_AimProjectileDownComponent_Cow
        * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                                int                         _VehicleIndex               :   Vehicle Index
                                int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
        * Output			:	Void                                                    :   Not Used
        * Description		:	 Lets us direct an Aim Projectile Down Component - Cow
        * Note				:	------							
        *********************************************************************************************/
        private static void Load_AimProjectileDownComponent_Cow(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {
            // Cow uses the Rock-group recipe with no per-type changes.
            Vector2 vScreenDimension = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
            int iRandomOffsetX = 0; int iRandomOffsetWidth = 100;
            _EnemyProjectile.SetDrawOriginToCentre();
            // With base Y 0, scale 1.2 and DrawRect height 70, the offset is 1.2 * 5.0 * 70 = 420,
            // giving a start of (X, -420).
            Vector2 vUnitVector = new Vector2(Game1.Rnd.Next(iRandomOffsetX, iRandomOffsetWidth), vScreenDimension.Y - _EnemyProjectile.scale * 5.0f * _EnemyProjectile.DrawRect.Height);
            Vector2 vDirection = new Vector2(Game1.Rnd.Next(-20, 20), 100);
            // Normalising after the random draw is what keeps the lean angle independent of the
            // 100 chosen for Y.
            vDirection.Normalize();
            // The speed band is 500 to 600.
            float fSpeed = Game1.Rnd.Next(500, 600);
            _EnemyProjectile.IsGoingUpwards = false;
            // The type argument is Cow.
            _Component.Initialize(_EnemyProjectile, vUnitVector, vDirection, fSpeed, _EnemyProjectile.Rotation, EnemyProjectileType.Cow, _BoatManager, ref _ArrayIndexForTargetGuy);
        }
        /********************************************************************************************
        * Function Name		:	Load_AimProjectileDownComponent_Chicken
        * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                                int                         _VehicleIndex               :   Vehicle Index
                                int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
        * Output			:	Void                                                    :   Not Used
        * Description		:	 Lets us direct an Aim Projectile Down Component - Chicken
        * Note				:	------							
        *********************************************************************************************/
        private static void Load_AimProjectileDownComponent_Chicken(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {
            // Chicken uses the Rock-group recipe with no per-type changes.
            Vector2 vScreenDimension = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
            int iRandomOffsetX = 0; int iRandomOffsetWidth = 100;
            _EnemyProjectile.SetDrawOriginToCentre();
            // With scale 1 and DrawRect height 30, the start Y is 150 less than the base Y.
            Vector2 vUnitVector = new Vector2(Game1.Rnd.Next(iRandomOffsetX, iRandomOffsetWidth), vScreenDimension.Y - _EnemyProjectile.scale * 5.0f * _EnemyProjectile.DrawRect.Height);
            Vector2 vDirection = new Vector2(Game1.Rnd.Next(-20, 20), 100);
            vDirection.Normalize();
            // The speed band is 500 to 600.
            float fSpeed = Game1.Rnd.Next(500, 600);
            _EnemyProjectile.IsGoingUpwards = false;
            _Component.Initialize(_EnemyProjectile, vUnitVector, vDirection, fSpeed, _EnemyProjectile.Rotation, EnemyProjectileType.Cow, _BoatManager, ref _ArrayIndexForTargetGuy);
        }
        /********************************************************************************************
        * Function Name		:	Load_AimProjectileDownComponent_CannonBall
        * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                                int                         _VehicleIndex               :   Vehicle Index
                                int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
        * Output			:	Void                                                    :   Not Used
        * Description		:	 Lets us direct an Aim Projectile Down Component - CannonBall
        * Note				:	------							
        *********************************************************************************************/
        private static void Load_AimProjectileDownComponent_CannonBall(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {
            // Cannon_Ball uses the Rock-group recipe with no per-type changes.
            Vector2 vScreenDimension = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
            int iRandomOffsetX = 0; int iRandomOffsetWidth = 100;
            _EnemyProjectile.SetDrawOriginToCentre();
            // With scale 1 and DrawRect height 24, the offset is 120, so a small ball starts much
            // nearer the base line than a large boulder.
            Vector2 vUnitVector = new Vector2(Game1.Rnd.Next(iRandomOffsetX, iRandomOffsetWidth), vScreenDimension.Y - _EnemyProjectile.scale * 5.0f * _EnemyProjectile.DrawRect.Height);
            Vector2 vDirection = new Vector2(Game1.Rnd.Next(-20, 20), 100);
            vDirection.Normalize();
            // The speed band is 500 to 600.
            float fSpeed = Game1.Rnd.Next(500, 600);
            _EnemyProjectile.IsGoingUpwards = false;
            // The type argument is Cannon_Ball.
            _Component.Initialize(_EnemyProjectile, vUnitVector, vDirection, fSpeed, _EnemyProjectile.Rotation, EnemyProjectileType.Cannon_Ball, _BoatManager, ref _ArrayIndexForTargetGuy);
        }
        /********************************************************************************************
        * Function Name		:	Load_AimProjectileDownComponent_SpikeBall
        * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                                int                         _VehicleIndex               :   Vehicle Index
                                int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
        * Output			:	Void                                                    :   Not Used
        * Description		:	 Lets us direct an Aim Projectile Down Component - SpikeBall
        * Note				:	------							
        *********************************************************************************************/
        private static void Load_AimProjectileDownComponent_SpikeBall(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {
            // Spike_Ball uses the Rock-group recipe with no per-type changes.
            Vector2 vScreenDimension = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
            int iRandomOffsetX = 0; int iRandomOffsetWidth = 100;
            _EnemyProjectile.SetDrawOriginToCentre();
            // The random X is drawn first, then the height offset is added from the spike ball's
            // scale and DrawRect.
            Vector2 vUnitVector = new Vector2(Game1.Rnd.Next(iRandomOffsetX, iRandomOffsetWidth), vScreenDimension.Y - _EnemyProjectile.scale * 5.0f * _EnemyProjectile.DrawRect.Height);
            Vector2 vDirection = new Vector2(Game1.Rnd.Next(-20, 20), 100);
            vDirection.Normalize();
            // The speed band is 500 to 600.
            float fSpeed = Game1.Rnd.Next(500, 600);
            _EnemyProjectile.IsGoingUpwards = false;
            // The type argument is Spike_Ball.
            _Component.Initialize(_EnemyProjectile, vUnitVector, vDirection, fSpeed, _EnemyProjectile.Rotation, EnemyProjectileType.Spike_Ball, _BoatManager, ref _ArrayIndexForTargetGuy);
        }
        /********************************************************************************************
        * Function Name		:	Load_AimProjectileDownComponent_Chakram
        * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                                int                         _VehicleIndex               :   Vehicle Index
                                int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
        * Output			:	Void                                                    :   Not Used
        * Description		:	 Lets us direct an Aim Projectile Down Component - Chakram
        * Note				:	------							
        *********************************************************************************************/
        private static void Load_AimProjectileDownComponent_Chakram(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {
            // Chakram uses the Rock-group recipe with no per-type changes.
            Vector2 vScreenDimension = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
            int iRandomOffsetX = 0; int iRandomOffsetWidth = 100;
            _EnemyProjectile.SetDrawOriginToCentre();
            // With scale 0.75 and DrawRect height 48, the offset is 0.75 * 5.0 * 48 = 180.
            Vector2 vUnitVector = new Vector2(Game1.Rnd.Next(iRandomOffsetX, iRandomOffsetWidth), vScreenDimension.Y - _EnemyProjectile.scale * 5.0f * _EnemyProjectile.DrawRect.Height);
            Vector2 vDirection = new Vector2(Game1.Rnd.Next(-20, 20), 100);
            vDirection.Normalize();
            // The speed band is 500 to 600.
            float fSpeed = Game1.Rnd.Next(500, 600);
            _EnemyProjectile.IsGoingUpwards = false;
            // The type argument is Chakram.
            _Component.Initialize(_EnemyProjectile, vUnitVector, vDirection, fSpeed, _EnemyProjectile.Rotation, EnemyProjectileType.Chakram, _BoatManager, ref _ArrayIndexForTargetGuy);
        }
        /********************************************************************************************
        * Function Name		:	Load_AimProjectileDownComponent_Sheep
        * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                                int                         _VehicleIndex               :   Vehicle Index
                                int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
        * Output			:	Void                                                    :   Not Used
        * Description		:	 Lets us direct an Aim Projectile Down Component - Sheep
        * Note				:	------							
        *********************************************************************************************/
        private static void Load_AimProjectileDownComponent_Sheep(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {
            // This is also the setup the dispatcher's default branch uses, so any projectile type
            // without its own case starts and moves like a sheep.
            Vector2 vScreenDimension = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
            int iRandomOffsetX = 0; int iRandomOffsetWidth = 100;
            _EnemyProjectile.SetDrawOriginToCentre();
            // With base Y 0, scale 1 and DrawRect height 60, the start is (X, -300).
            Vector2 vUnitVector = new Vector2(Game1.Rnd.Next(iRandomOffsetX, iRandomOffsetWidth), vScreenDimension.Y - _EnemyProjectile.scale * 5.0f * _EnemyProjectile.DrawRect.Height);
            Vector2 vDirection = new Vector2(Game1.Rnd.Next(-20, 20), 100);
            vDirection.Normalize();
            // The speed band is 500 to 600.
            float fSpeed = Game1.Rnd.Next(500, 600);
            _EnemyProjectile.IsGoingUpwards = false;
            // The type argument is always Sheep, even when this method is reached through the
            // default branch for another type.
            _Component.Initialize(_EnemyProjectile, vUnitVector, vDirection, fSpeed, _EnemyProjectile.Rotation, EnemyProjectileType.Sheep, _BoatManager, ref _ArrayIndexForTargetGuy);
        }

        /********************************************************************************************
        * Function Name		:	Load_AimProjectileDownComponent_Frog
        * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                                int                         _VehicleIndex               :   Vehicle Index
                                int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
        * Output			:	Void                                                    :   Not Used
        * Description		:	 Lets us direct an Aim Projectile Down Component - Frog
        * Note				:	------							
        *********************************************************************************************/
        private static void Load_AimProjectileDownComponent_Frog(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {
            // Frog uses the Rock-group spawn with a slower speed band.
            Vector2 vScreenDimension = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
            int iRandomOffsetX = 0; int iRandomOffsetWidth = 100;
            _EnemyProjectile.SetDrawOriginToCentre();
            // The start uses the same five-height offset as the rocks, so only the speed sets the
            // frog apart.
            Vector2 vUnitVector = new Vector2(Game1.Rnd.Next(iRandomOffsetX, iRandomOffsetWidth), vScreenDimension.Y - _EnemyProjectile.scale * 5.0f * _EnemyProjectile.DrawRect.Height);
            Vector2 vDirection = new Vector2(Game1.Rnd.Next(-20, 20), 100);
            vDirection.Normalize();
            // The speed is drawn from 350 to 400. At 375 that is 375 / 550, about 68 percent of a
            // typical rock's speed.
            float fSpeed = Game1.Rnd.Next(350, 400);
            _EnemyProjectile.IsGoingUpwards = false;
            // The type argument is Frog.
            _Component.Initialize(_EnemyProjectile, vUnitVector, vDirection, fSpeed, _EnemyProjectile.Rotation, EnemyProjectileType.Frog, _BoatManager, ref _ArrayIndexForTargetGuy);
        }
        /********************************************************************************************
        * Function Name		:	Load_AimProjectileDownComponent_Fish
        * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                                int                         _VehicleIndex               :   Vehicle Index
                                int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
        * Output			:	Void                                                    :   Not Used
        * Description		:	 Lets us direct an Aim Projectile Down Component - Fish
        * Note				:	------							
        *********************************************************************************************/
        private static void Load_AimProjectileDownComponent_Fish(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {
            // Fish uses the Rock-group spawn with the same slower speed band as Frog.
            Vector2 vScreenDimension = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
            int iRandomOffsetX = 0; int iRandomOffsetWidth = 100;
            _EnemyProjectile.SetDrawOriginToCentre();
            // With scale 1 and DrawRect height 36, the start Y is 180 less than the base Y.
            Vector2 vUnitVector = new Vector2(Game1.Rnd.Next(iRandomOffsetX, iRandomOffsetWidth), vScreenDimension.Y - _EnemyProjectile.scale * 5.0f * _EnemyProjectile.DrawRect.Height);
            Vector2 vDirection = new Vector2(Game1.Rnd.Next(-20, 20), 100);
            vDirection.Normalize();
            // The speed band is 350 to 400.
            float fSpeed = Game1.Rnd.Next(350, 400);
            _EnemyProjectile.IsGoingUpwards = false;
            // The type argument is Fish.
            _Component.Initialize(_EnemyProjectile, vUnitVector, vDirection, fSpeed, _EnemyProjectile.Rotation, EnemyProjectileType.Fish, _BoatManager, ref _ArrayIndexForTargetGuy);
        }
        /********************************************************************************************
        * Function Name		:	Load_AimProjectileDownComponent_Dog
        * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                                int                         _VehicleIndex               :   Vehicle Index
                                int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
        * Output			:	Void                                                    :   Not Used
        * Description		:	 Lets us direct an Aim Projectile Down Component - Dog
        * Note				:	------							
        *********************************************************************************************/
        private static void Load_AimProjectileDownComponent_Dog(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {
            // Dog uses the Rock-group spawn with a middle speed band.
            Vector2 vScreenDimension = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
            int iRandomOffsetX = 0; int iRandomOffsetWidth = 100;
            _EnemyProjectile.SetDrawOriginToCentre();
            // With scale 1 and DrawRect height 56, the start Y is 280 less than the base Y.
            Vector2 vUnitVector = new Vector2(Game1.Rnd.Next(iRandomOffsetX, iRandomOffsetWidth), vScreenDimension.Y - _EnemyProjectile.scale * 5.0f * _EnemyProjectile.DrawRect.Height);
            Vector2 vDirection = new Vector2(Game1.Rnd.Next(-20, 20), 100);
            vDirection.Normalize();
            // The speed band is 450 to 550, which overlaps the bottom of the rock band and sits
            // entirely above the Frog and Fish band.
            float fSpeed = Game1.Rnd.Next(450, 550);
            _EnemyProjectile.IsGoingUpwards = false;
            // The type argument is Dog.
            _Component.Initialize(_EnemyProjectile, vUnitVector, vDirection, fSpeed, _EnemyProjectile.Rotation, EnemyProjectileType.Dog, _BoatManager, ref _ArrayIndexForTargetGuy);
        }
        /********************************************************************************************
        * Function Name		:	Load_AimProjectileDownComponent_Cat
        * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                                int                         _VehicleIndex               :   Vehicle Index
                                int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
        * Output			:	Void                                                    :   Not Used
        * Description		:	 Lets us direct an Aim Projectile Down Component - Cat
        * Note				:	------							
        *********************************************************************************************/
        private static void Load_AimProjectileDownComponent_Cat(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {
            // Cat uses the same spawn and speed band as Dog.
            Vector2 vScreenDimension = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
            int iRandomOffsetX = 0; int iRandomOffsetWidth = 100;
            _EnemyProjectile.SetDrawOriginToCentre();
            // The height offset follows the cat's own scale and DrawRect, so its start height can
            // differ from a dog's even though the formula is the same.
            Vector2 vUnitVector = new Vector2(Game1.Rnd.Next(iRandomOffsetX, iRandomOffsetWidth), vScreenDimension.Y - _EnemyProjectile.scale * 5.0f * _EnemyProjectile.DrawRect.Height);
            Vector2 vDirection = new Vector2(Game1.Rnd.Next(-20, 20), 100);
            vDirection.Normalize();
            // The speed band is 450 to 550.
            float fSpeed = Game1.Rnd.Next(450, 550);
            _EnemyProjectile.IsGoingUpwards = false;
            _Component.Initialize(_EnemyProjectile, vUnitVector, vDirection, fSpeed, _EnemyProjectile.Rotation, EnemyProjectileType.Dog, _BoatManager, ref _ArrayIndexForTargetGuy);
        }


        /********************************************************************************************
        * Function Name		:	Load_AimProjectileDownComponent_Melee
        * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                                int                         _VehicleIndex               :   Vehicle Index
                                int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
        * Output			:	Void                                                    :   Not Used
        * Description		:	 Lets us direct an Aim Projectile Down Component - Melee
        * Note				:	------							
        *********************************************************************************************/
        private static void Load_AimProjectileDownComponent_Melee(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {
            // The RenderMath point is computed here as in the other loaders, but the start below
            // comes from the boat rather than from a random band.
            Vector2 vScreenDimension = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
            _EnemyProjectile.SetDrawOriginToCentre();
            // The origin Y is pinned at 62 after centring, the same as the fire-type loaders.
            _EnemyProjectile.DrawOrigin.Y = 62.0f;

            // The seat is read using the current target index, before Initialize receives that
            // index by ref, so any change Initialize makes does not alter the seat chosen here.
            Vector2 vUnitVector = _BoatManager.GetOccupiedSeatLocation(_ArrayIndexForTargetGuy);
            // Adding 1 to Y moves the start one unit off the seat's exact point: a seat at (300,
            // 450) gives (300, 451).
            vUnitVector.Y++;
            // vLocation is set by a second seat lookup instead of being copied from vUnitVector.
            // Both end on the same point as long as the lookup returns the same value twice.
            _EnemyProjectile.vLocation =  _BoatManager.GetOccupiedSeatLocation(_ArrayIndexForTargetGuy);
            // Vector2 is a struct, so the earlier increment on vUnitVector did not touch
            // vLocation, and this field needs its own +1 to line up with the start point.
            _EnemyProjectile.vLocation.Y++;
            // The direction uses the same random lean as a thrown projectile, even though the
            // start sits on the seat.
            Vector2 vDirection = new Vector2(Game1.Rnd.Next(-20, 20), 100);
            vDirection.Normalize();
            // The speed band is 500 to 600.
            float fSpeed = Game1.Rnd.Next(500, 600);
            _EnemyProjectile.IsGoingUpwards = false;
            // The type argument is Melee.
            _Component.Initialize(_EnemyProjectile, vUnitVector, vDirection, fSpeed, _EnemyProjectile.Rotation, EnemyProjectileType.Melee, _BoatManager, ref _ArrayIndexForTargetGuy);
        }
        /********************************************************************************************
       * Function Name		:	Load_AimProjectileDownComponent_GhostWisp
       * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                               int                         _VehicleIndex               :   Vehicle Index
                               int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
       * Output			:	Void                                                    :   Not Used
       * Description		:	 Lets us direct an Aim Projectile Down Component - GhostWisp
       * Note				:	------							
       *********************************************************************************************/
        private static void Load_AimProjectileDownComponent_GhostWisp(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {
            // GhostWisp uses the one-height random spawn with origin Y 62 and a slower speed band.
            Vector2 vScreenDimension = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
            int iRandomOffsetX = 0; int iRandomOffsetWidth = 100;
            _EnemyProjectile.SetDrawOriginToCentre();
            // The origin Y of 62 is set after centring so the centring step does not overwrite it.
            _EnemyProjectile.DrawOrigin.Y = 62.0f;
            // With scale 1 and DrawRect height 90, the start Y is 90 less than the base Y.
            Vector2 vUnitVector = new Vector2(Game1.Rnd.Next(iRandomOffsetX, iRandomOffsetWidth), vScreenDimension.Y - _EnemyProjectile.scale * _EnemyProjectile.DrawRect.Height);
            Vector2 vDirection = new Vector2(Game1.Rnd.Next(-20, 20), 100);
            vDirection.Normalize();
            // The speed band is 350 to 450, wider than Frog's and topping out lower than the Dog
            // band.
            float fSpeed = Game1.Rnd.Next(350, 450);
            _EnemyProjectile.IsGoingUpwards = false;
            // The type argument is GhostWisp.
            _Component.Initialize(_EnemyProjectile, vUnitVector, vDirection, fSpeed, _EnemyProjectile.Rotation, EnemyProjectileType.GhostWisp, _BoatManager, ref _ArrayIndexForTargetGuy);
        }

        /********************************************************************************************
       * Function Name		:	Load_AimProjectileDownComponent_EV_FallingStar
       * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                               int                         _VehicleIndex               :   Vehicle Index
                               int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
       * Output			:	Void                                                    :   Not Used
       * Description		:	 Lets us direct an Aim Projectile Down Component - EV_FallingStar
       * Note				:	------							
       *********************************************************************************************/
        private static void Load_AimProjectileDownComponent_EV_FallingStar(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {
            // EV_FallingStar uses the same setup as Fireball: the one-height spawn, origin Y 62
            // and the 500 to 600 speed band.
            Vector2 vScreenDimension = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
            int iRandomOffsetX = 0; int iRandomOffsetWidth = 100;
            _EnemyProjectile.SetDrawOriginToCentre();
            // The origin Y of 62 replaces the centred value.
            _EnemyProjectile.DrawOrigin.Y = 62.0f;
            // With scale 1 and DrawRect height 64, the start Y is 64 less than the base Y.
            Vector2 vUnitVector = new Vector2(Game1.Rnd.Next(iRandomOffsetX, iRandomOffsetWidth), vScreenDimension.Y - _EnemyProjectile.scale * _EnemyProjectile.DrawRect.Height);
            Vector2 vDirection = new Vector2(Game1.Rnd.Next(-20, 20), 100);
            vDirection.Normalize();
            // The speed band is 500 to 600.
            float fSpeed = Game1.Rnd.Next(500, 600);
            _EnemyProjectile.IsGoingUpwards = false;
            // The type argument is EV_FallingStar.
            _Component.Initialize(_EnemyProjectile, vUnitVector, vDirection, fSpeed, _EnemyProjectile.Rotation, EnemyProjectileType.EV_FallingStar, _BoatManager, ref _ArrayIndexForTargetGuy);
        }
        /********************************************************************************************
       * Function Name		:	Load_AimProjectileDownComponent_EV_CactularTotem
       * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                               int                         _VehicleIndex               :   Vehicle Index
                               int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
       * Output			:	Void                                                    :   Not Used
       * Description		:	 Lets us direct an Aim Projectile Down Component - EV_Cactular_Totem
       * Note				:	------							
       *********************************************************************************************/
        private static void Load_AimProjectileDownComponent_EV_CactularTotem(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {
            // EV_CactularTotem uses the one-height spawn with a lower origin Y of 40.
            Vector2 vScreenDimension = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
            int iRandomOffsetX = 0; int iRandomOffsetWidth = 100;
            _EnemyProjectile.SetDrawOriginToCentre();
            // The origin Y is pinned at 40, a value it shares with EV_XmasPresent and
            // EV_ClockBomb.
            _EnemyProjectile.DrawOrigin.Y = 40.0f;
            // With scale 1.5 and DrawRect height 80, the start is 1.5 * 80 = 120 from the base Y.
            Vector2 vUnitVector = new Vector2(Game1.Rnd.Next(iRandomOffsetX, iRandomOffsetWidth), vScreenDimension.Y - _EnemyProjectile.scale * _EnemyProjectile.DrawRect.Height);
            Vector2 vDirection = new Vector2(Game1.Rnd.Next(-20, 20), 100);
            vDirection.Normalize();
            // The speed band is 500 to 600.
            float fSpeed = Game1.Rnd.Next(500, 600);
            _EnemyProjectile.IsGoingUpwards = false;
            // The type argument is EV_CactularTotem.
            _Component.Initialize(_EnemyProjectile, vUnitVector, vDirection, fSpeed, _EnemyProjectile.Rotation, EnemyProjectileType.EV_CactularTotem, _BoatManager, ref _ArrayIndexForTargetGuy);
        }
        /********************************************************************************************
       * Function Name		:	Load_AimProjectileDownComponent_EV_XmasPresent
       * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                               int                         _VehicleIndex               :   Vehicle Index
                               int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
       * Output			:	Void                                                    :   Not Used
       * Description		:	 Lets us direct an Aim Projectile Down Component - EV_XmasPresent
       * Note				:	------							
       *********************************************************************************************/
        private static void Load_AimProjectileDownComponent_EV_XmasPresent(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {
            // EV_XmasPresent matches the EV_CactularTotem setup step for step.
            Vector2 vScreenDimension = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
            int iRandomOffsetX = 0; int iRandomOffsetWidth = 100;
            _EnemyProjectile.SetDrawOriginToCentre();
            // The origin Y of 40 is applied after centring.
            _EnemyProjectile.DrawOrigin.Y = 40.0f;
            // With scale 1 and DrawRect height 48, the start Y is 48 less than the base Y.
            Vector2 vUnitVector = new Vector2(Game1.Rnd.Next(iRandomOffsetX, iRandomOffsetWidth), vScreenDimension.Y - _EnemyProjectile.scale * _EnemyProjectile.DrawRect.Height);
            Vector2 vDirection = new Vector2(Game1.Rnd.Next(-20, 20), 100);
            vDirection.Normalize();
            // The speed band is 500 to 600.
            float fSpeed = Game1.Rnd.Next(500, 600);
            _EnemyProjectile.IsGoingUpwards = false;
            // The type argument is EV_XmasPresent.
            _Component.Initialize(_EnemyProjectile, vUnitVector, vDirection, fSpeed, _EnemyProjectile.Rotation, EnemyProjectileType.EV_XmasPresent, _BoatManager, ref _ArrayIndexForTargetGuy);
        }
        /********************************************************************************************
       * Function Name		:	Load_AimProjectileDownComponent_EV_Griffin_IceRock
       * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                               int                         _VehicleIndex               :   Vehicle Index
                               int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
       * Output			:	Void                                                    :   Not Used
       * Description		:	 Lets us direct an Aim Projectile Down Component - EV_Griffin_IceRock
       * Note				:	------							
       *********************************************************************************************/
        private static void Load_AimProjectileDownComponent_EV_Griffin_IceRock(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {
            // EV_Griffin_IceRock follows the Griffin_Boulder pattern: a centred origin with no
            // fixed Y, and depth 0.
            _EnemyProjectile.SetDrawOriginToCentre();
            // Depth 0 applies because this loader keeps the projectile's current location.
            _EnemyProjectile.SetZDepth(0);
            Vector2 vScreenDimension = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
            // The start is a copy of vLocation, so no random X or height offset is applied.
            Vector2 vUnitVector = _EnemyProjectile.vLocation;
            Vector2 vDirection = new Vector2(Game1.Rnd.Next(-20, 20), 100);
            vDirection.Normalize();
            // The speed band is 500 to 600.
            float fSpeed = Game1.Rnd.Next(500, 600);
            _EnemyProjectile.IsGoingUpwards = false;
            // The type argument is EV_Griffin_IceRock.
            _Component.Initialize(_EnemyProjectile, vUnitVector, vDirection, fSpeed, _EnemyProjectile.Rotation, EnemyProjectileType.EV_Griffin_IceRock, _BoatManager, ref _ArrayIndexForTargetGuy);
        }
        /********************************************************************************************
       * Function Name		:	Load_AimProjectileDownComponent_EV_ClockBomb
       * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                               int                         _VehicleIndex               :   Vehicle Index
                               int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
       * Output			:	Void                                                    :   Not Used
       * Description		:	 Lets us direct an Aim Projectile Down Component - EV_ClockBomb
       * Note				:	------							
       *********************************************************************************************/
        private static void Load_AimProjectileDownComponent_EV_ClockBomb(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {
            // EV_ClockBomb uses the one-height random spawn with origin Y 40.
            Vector2 vScreenDimension = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
            int iRandomOffsetX = 0; int iRandomOffsetWidth = 100;
            _EnemyProjectile.SetDrawOriginToCentre();
            // The origin Y of 40 is applied after centring.
            _EnemyProjectile.DrawOrigin.Y = 40.0f;
            // With scale 1 and DrawRect height 56, the start Y is 56 less than the base Y.
            Vector2 vUnitVector = new Vector2(Game1.Rnd.Next(iRandomOffsetX, iRandomOffsetWidth), vScreenDimension.Y - _EnemyProjectile.scale * _EnemyProjectile.DrawRect.Height);
            Vector2 vDirection = new Vector2(Game1.Rnd.Next(-20, 20), 100);
            vDirection.Normalize();
            // The speed band is 500 to 600.
            float fSpeed = Game1.Rnd.Next(500, 600);
            _EnemyProjectile.IsGoingUpwards = false;
            // The type argument is EV_ClockBomb.
            _Component.Initialize(_EnemyProjectile, vUnitVector, vDirection, fSpeed, _EnemyProjectile.Rotation, EnemyProjectileType.EV_ClockBomb, _BoatManager, ref _ArrayIndexForTargetGuy);
        }
        /********************************************************************************************
       * Function Name		:	Load_AimProjectileDownComponent_EV_FireBoneDragonFireball
       * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                               int                         _VehicleIndex               :   Vehicle Index
                               int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
       * Output			:	Void                                                    :   Not Used
       * Description		:	 Lets us direct an Aim Projectile Down Component - EV_FireBoneDragonFireball
       * Note				:	------							
       *********************************************************************************************/
        private static void Load_AimProjectileDownComponent_EV_FireBoneDragonFireball(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {
            // EV_FireBoneDragon_Fireball follows the Dragon_Fireball steps: a centred origin with
            // Y 62, depth 0, and a start at the current location.
            _EnemyProjectile.SetDrawOriginToCentre();
            _EnemyProjectile.DrawOrigin.Y = 62.0f;

            // Depth 0 applies as in the other loaders that keep vLocation.
            _EnemyProjectile.SetZDepth(0);
            Vector2 vScreenDimension = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
            // The start is a copy of the current vLocation, so the shot leaves from wherever the
            // projectile already is.
            Vector2 vUnitVector = _EnemyProjectile.vLocation;

            Vector2 vDirection = new Vector2(Game1.Rnd.Next(-20, 20), 100);
            vDirection.Normalize();
            // The speed band is 500 to 600.
            float fSpeed = Game1.Rnd.Next(500, 600);
            _EnemyProjectile.IsGoingUpwards = false;
            // The type argument is EV_FireBoneDragon_Fireball.
            _Component.Initialize(_EnemyProjectile, vUnitVector, vDirection, fSpeed, _EnemyProjectile.Rotation, EnemyProjectileType.EV_FireBoneDragon_Fireball, _BoatManager, ref _ArrayIndexForTargetGuy);
        }
        /********************************************************************************************
       * Function Name		:	Load_AimProjectileDownComponent_EV_RedWaterBalloon
       * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                               int                         _VehicleIndex               :   Vehicle Index
                               int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
       * Output			:	Void                                                    :   Not Used
       * Description		:	 Lets us direct an Aim Projectile Down Component - EV_RedWaterBalloon
       * Note				:	------							
       *********************************************************************************************/
        private static void Load_AimProjectileDownComponent_EV_RedWaterBalloon(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {
            // The water balloon loaders use the one-height random spawn but keep the centred
            // origin, with no fixed Y override.
            Vector2 vScreenDimension = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
            int iRandomOffsetX = 0; int iRandomOffsetWidth = 100;
            _EnemyProjectile.SetDrawOriginToCentre();
            // With scale 1 and DrawRect height 40, the start Y is 40 less than the base Y.
            Vector2 vUnitVector = new Vector2(Game1.Rnd.Next(iRandomOffsetX, iRandomOffsetWidth), vScreenDimension.Y - _EnemyProjectile.scale * _EnemyProjectile.DrawRect.Height);
            Vector2 vDirection = new Vector2(Game1.Rnd.Next(-20, 20), 100);
            vDirection.Normalize();
            // The speed band is 500 to 600.
            float fSpeed = Game1.Rnd.Next(500, 600);
            _EnemyProjectile.IsGoingUpwards = false;
            // The type argument is EV_RedWaterBalloon.
            _Component.Initialize(_EnemyProjectile, vUnitVector, vDirection, fSpeed, _EnemyProjectile.Rotation, EnemyProjectileType.EV_RedWaterBalloon, _BoatManager, ref _ArrayIndexForTargetGuy);
        }
        /********************************************************************************************
      * Function Name		:	Load_AimProjectileDownComponent_EV_YellowWaterBalloon
      * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                              int                         _VehicleIndex               :   Vehicle Index
                              int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
      * Output			:	Void                                                    :   Not Used
      * Description		:	 Lets us direct an Aim Projectile Down Component - EV_YellowWaterBalloon
      * Note				:	------							
      *********************************************************************************************/
        private static void Load_AimProjectileDownComponent_EV_YellowWaterBalloon(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {
            // This loader matches EV_RedWaterBalloon except for the type it passes.
            Vector2 vScreenDimension = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
            int iRandomOffsetX = 0; int iRandomOffsetWidth = 100;
            _EnemyProjectile.SetDrawOriginToCentre();
            // The height offset uses only this balloon's own scale and DrawRect.
            Vector2 vUnitVector = new Vector2(Game1.Rnd.Next(iRandomOffsetX, iRandomOffsetWidth), vScreenDimension.Y - _EnemyProjectile.scale * _EnemyProjectile.DrawRect.Height);
            Vector2 vDirection = new Vector2(Game1.Rnd.Next(-20, 20), 100);
            vDirection.Normalize();
            // The speed band is 500 to 600.
            float fSpeed = Game1.Rnd.Next(500, 600);
            _EnemyProjectile.IsGoingUpwards = false;
            // The type argument is EV_YellowWaterBalloon.
            _Component.Initialize(_EnemyProjectile, vUnitVector, vDirection, fSpeed, _EnemyProjectile.Rotation, EnemyProjectileType.EV_YellowWaterBalloon, _BoatManager, ref _ArrayIndexForTargetGuy);
        }
        /********************************************************************************************
      * Function Name		:	Load_AimProjectileDownComponent_EV_PurpleWaterBalloon
      * Input				:   EnemyProjectile           _EnemyProjectile            :   Parent
                              int                         _VehicleIndex               :   Vehicle Index
                              int                         _VehicleFirdisplacementIndex:   Vehicle Fir Displacement Index
      * Output			:	Void                                                    :   Not Used
      * Description		:	 Lets us direct an Aim Projectile Down Component - EV_PurpleWaterBalloon
      * Note				:	------							
      *********************************************************************************************/
        private static void Load_AimProjectileDownComponent_EV_PurpleWaterBalloon(EnemyProjectile _EnemyProjectile, AimProjectileDownComponent _Component, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ref int _ArrayIndexForTargetGuy, int _VehicleIndex = -1, int _VehicleFirdisplacementIndex = -1)
        {
            // This loader matches the other two water balloons except for the type it passes.
            Vector2 vScreenDimension = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
            int iRandomOffsetX = 0; int iRandomOffsetWidth = 100;
            _EnemyProjectile.SetDrawOriginToCentre();
            // With scale 0.9 and DrawRect height 50, the start is 0.9 * 50 = 45 from the base Y.
            Vector2 vUnitVector = new Vector2(Game1.Rnd.Next(iRandomOffsetX, iRandomOffsetWidth), vScreenDimension.Y - _EnemyProjectile.scale * _EnemyProjectile.DrawRect.Height);
            Vector2 vDirection = new Vector2(Game1.Rnd.Next(-20, 20), 100);
            vDirection.Normalize();
            // The speed band is 500 to 600.
            float fSpeed = Game1.Rnd.Next(500, 600);
            _EnemyProjectile.IsGoingUpwards = false;
            // The type argument is EV_PurpleWaterBalloon.
            _Component.Initialize(_EnemyProjectile, vUnitVector, vDirection, fSpeed, _EnemyProjectile.Rotation, EnemyProjectileType.EV_PurpleWaterBalloon, _BoatManager, ref _ArrayIndexForTargetGuy);
        }
    }
}
