/*
 * Runs one sweeping hero special: a position starts 512 screen pixels left of the world origin and
 * moves right at the attack's speed, optionally pausing at a screen X position and firing
 * projectiles on the way. TryToActivate loads the skill's data and resets state only while the
 * controller is idle, which lets one instance be reused. Each update moves the position, hands it
 * to the SweepObject (which reports when it has left the screen) and then fires through
 * AutoFireSpecial. Activation zooms the camera out, and leaving the screen cancels that zoom.
 */
using FendeMex.HeroInfo;
using FendeMex.Game;
using FendeMex.Game.EnemyAttacks;
using FendeMex.Game.PlayerProjectileSystem;
using FendeMex.Game.Camera;
using FendeMex.Game.GameBoat;

using FendeMex.Weapons;




using SEngine;


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.Game.HeroSpecials.SweepAttack
{
    class SweepAttackController
    {
        SweepObject sweepobject;
        Vector2 LocationInWorldSpace;

        Vector2 WorldPositionLastFrame;

        HeroSpacial_AttackData heroattackdata;

        public bool Active;

        bool UseAutoFire;
        AutoFireSpecial autofirespecial;

        Vector2 FireOrigin;

        float HoldXPos;

        bool WillHold;

        bool IsHolding;

        float HoldTime;

        float DecelerationMultiplier;

        float Damage;

        public SweepAttackController(HEROSKILL heroskill, int PowerLevel,RevisedCameraManager revisedcameramanager)
        {

            TryToActivate(heroskill, PowerLevel, revisedcameramanager);

        }

            /// <summary>
            /// Returns false and changes nothing while a sweep is running; the manager relies on
            /// this return to pick an idle controller for reuse.
            /// </summary>
            public bool TryToActivate(HEROSKILL heroskill, int PowerLevel, RevisedCameraManager revisedcameramanager)
        {
            bool ret = false;

            if (Active == false)
            {
                Active = true;
                ret = true;

                heroattackdata = SweepAttackData.GetHeroSkillAttackData(heroskill, PowerLevel);

                // Must follow GetHeroSkillAttackData, because Setup interpolates the speed range
                // that SetUpForSweep stored there.
                heroattackdata.Setup(PowerLevel);

                sweepobject = new SweepObject(heroskill, PowerLevel);


                if (heroattackdata.AutoFire == true)
                {
                    // Built only for auto-fire skills; for other skills UseAutoFire is false, so
                    // any earlier instance is left unused.
                    autofirespecial = new AutoFireSpecial(heroattackdata.AutoFireRate, heroattackdata.Ammo);
                }
                UseAutoFire = heroattackdata.AutoFire;
                FireOrigin = heroattackdata.FireOrigin;

                //Offset by 512 so it starts off the screen
                LocationInWorldSpace = new Vector2(Sengine.WorldOriginandScale.X - 512f / Sengine.WorldOriginandScale.Z, 0);
                // Baseline of the world origin, refreshed at the end of every update.
                WorldPositionLastFrame = new Vector2(Sengine.WorldOriginandScale.X, Sengine.WorldOriginandScale.Y);


                WillHold = false;

                Damage = heroattackdata.DamagePerEnemy;

                // A hold happens only for a positive pre-charge time; for example, the Daldania
                // sweep at level 1 gets (1 + 1) * 2 = 4 seconds.
                if (heroattackdata.HoldOnScreenPreChargeTime > 0f)
                {
                    HoldTime = heroattackdata.HoldOnScreenPreChargeTime;
                    HoldXPos = heroattackdata.HoldXPos;
                    WillHold = true;
                }

                IsHolding = false;

                revisedcameramanager.ZoomOutOfrheroSpcial();

                DecelerationMultiplier = 1f;

            }



            return ret;
        }

            public void Deactivate()
        {
            Active = false;
        }

        public void UpdateSweepAttackController(float DeltaTime, ProjectileManager projectilemanager, EnemyAttackManager enemyattackmanager, ingame_BoatManager ingameboatmanager, RevisedCameraManager revisedcameramanager)
        {
            if (Active)
            {
                





                float MovementDelta = Sengine.WorldOriginandScale.X - WorldPositionLastFrame.X;

                MovementDelta = MovementDelta+ MovementDelta;

                bool WillContinue = true;

                // While holding, the screen position HoldXPos is converted to world space every
                // frame, so the sweep stays pinned on screen even as the camera moves.
                if (IsHolding)
                {

                    

                    Vector2 ScreenPosition = RenderMath.TranslateScreenSpaceToWorldSpace(new Vector2(HoldXPos, 0));
                    LocationInWorldSpace.X =ScreenPosition.X;

                    WillContinue = false;


                    HoldTime -= DeltaTime;
                    // When the hold ends, the speed multiplier drops to 0.2 so the sweep restarts
                    // slowly, and WillHold is cleared so it cannot hold a second time.
                    if (HoldTime<0)
                    {
                        DecelerationMultiplier = 0.2f;
                        IsHolding = false;
                        WillHold = false;

                        WillContinue = true;
                        // Zeroing the ammo stops AutoFireSpecial from firing any more shots once
                        // the hold is over.
                        if (heroattackdata.WillOnlyAttackDuringHold)
                        {
                            if (UseAutoFire)
                            {
                                autofirespecial.AmmoCount = 0;
                            }
                        }

                    }


                }

                if (WillContinue)
                {

                    // Ramps the multiplier back up at 2 per second, so starting from 0.2 it
                    // returns to 1 after 0.4 seconds.
                    if (DecelerationMultiplier < 1f)
                    {
                        DecelerationMultiplier += DeltaTime * 2;
                        if (DecelerationMultiplier > 1f)
                        {
                            DecelerationMultiplier = 1f;
                        }
                    }

                    // For example, speed 3000, multiplier 1 and a DeltaTime of 0.016 moves the
                    // sweep 48 world units this frame.
                    LocationInWorldSpace.X += DeltaTime * heroattackdata.Speed * DecelerationMultiplier;

                    if (WillHold == true)
                    {
                        // The hold begins once the sweep's screen X reaches HoldXPos; movement
                        // stops from the next update onward.
                        if (RenderMath.TranslateWorldSpaceToScreenSpace(LocationInWorldSpace).X >= HoldXPos)
                        {
                            IsHolding = true;
                        }

                    }
                }

                WorldPositionLastFrame = new Vector2(Sengine.WorldOriginandScale.X, Sengine.WorldOriginandScale.Y);

                bool OutofRange = sweepobject.UpdateSweepObject(LocationInWorldSpace, DeltaTime);

                // The SweepObject reports true once its trailing edge passes screen X 1024. The
                // rest of this update still runs, so auto-fire can take one more shot in the same
                // frame.
                if (OutofRange)
                {
                    Active = false;
                    revisedcameramanager.CancelZoomOutOfrheroSpcial();
                }



                if (UseAutoFire == true)
                {

                    // Uses the boat's velocity as the projectile speed and derives the splash and
                    // water-line values from FireOrigin.Y; with Y = -300 they are -500 and 310.
                    bool Outofrange = autofirespecial.UpdateAutoFireSpecial(DeltaTime, LocationInWorldSpace + FireOrigin, projectilemanager, enemyattackmanager, ingameboatmanager.ingameboatpositioncontroller.velocity, -200 + FireOrigin.Y, -FireOrigin.Y + 10,  Damage);
                    

                    // The flag is true on frames when a shot fired; a shot fired with the fire
                    // point past screen X 1000 turns auto-fire off for the rest of the sweep.
                    if(Outofrange==true)
                    {
                        if (RenderMath.TranslateWorldSpaceToScreenSpace(LocationInWorldSpace+ FireOrigin).X > 1000f)
                        {
                            UseAutoFire = false;
                        }
                    }
                }

            }

        }

        /// <summary>
        /// SweepObject draws in only one of the two passes, depending on its PostDraw flag, so both
        /// this and PostDrawSweepAttackController must run every frame.
        /// </summary>
        public void DrawSweepAttackController(SpriteBatch pointspritebatch)
        {
            if (Active)
            {
                sweepobject.DrawSweepObject(pointspritebatch);
            }

        }

        public void PostDrawSweepAttackController(SpriteBatch pointspritebatch)
        {
            if (Active)
            {
                sweepobject.PostDrawSweepObject(pointspritebatch);
            }

        }
    }
}
