/*
 * One of two flying figures, chosen by index, that waits for StartLerpToTown, flies to a drop
 * point, signals a drop and then flies off. After the signal and a 0.8 delay it moves 14 units per
 * update toward its target, scaled by Acceleration and slowing linearly within 50 units. Coming
 * within 50 units starts the drop countdown, and DropNow is raised for exactly one update when it
 * expires. After the drop, a separate countdown retargets the figure to the left and ramps
 * Acceleration from 0 up to 1.5.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FendeMex.Game.Tutorial.TeachRowing;

namespace FendeMex.Vallhalla.VallhalaCharcters
{
    class Valkyrie
    {
        public FlyingLady flyinglady;

        Vector2 TargetLocation;

        int Index;
        
        bool UpdatePositions;
        float WaitTimer;

        public bool DropNow;

        bool HasDropped;

        float DropTimer;

        bool HasArrivedAtDropLocation;
        float FlyAwayTimer;
        float Acceleration;

        bool FlyingAwayNow;

        public Valkyrie(int X)
        {


            FlyingAwayNow = false;

            HasDropped = false;
            HasArrivedAtDropLocation = false;

            // FlyAwayTimer takes the first random draw, 0.10 to 0.99, and DropTimer then gets its
            // own value below.
            DropTimer = Game1.Rnd.Next(10, 100);
            DropTimer *= 0.01f;
            FlyAwayTimer = DropTimer;

            // Index 1 drops as soon as it arrives; any other index waits 0.10 to 0.99.
            if (X == 1)
            {
                DropTimer = 0f;
            }
            else
            {
                DropTimer = Game1.Rnd.Next(10, 100);
                DropTimer *= 0.01f;
            }

            DropNow = false;

            Index = X;


            flyinglady = new FlyingLady();

            Acceleration = 1f;

            // Index 0 flies from (650, -700) to (240, -190), and any other index from (700, -800)
            // to (100, -140).
            if (X == 0)
            {
                TargetLocation = new Vector2(240, -190);

                flyinglady.vLocation = new Vector2(650, -700);
            }
            else
            {
                TargetLocation = new Vector2( 100, -140);

                flyinglady.vLocation = new Vector2(700, -800);
            }

            UpdatePositions = false;

        }

        public void UpdateValkyrie(float DeltaTime, bool StartLerpToTown)
        {
            flyinglady.UpdateFlyingLady(DeltaTime);

            flyinglady.SetDrawOriginToCentre();

            if (StartLerpToTown)
            {
                UpdatePositions = true;
            }

            if (UpdatePositions)
            {
                WaitTimer += DeltaTime;

                if (WaitTimer > 0.8f)
                {
                    // The inequality check keeps Dir non-zero before Normalize.
                    if (flyinglady.vLocation != TargetLocation)
                    {
                        if (FlyingAwayNow)
                        {
                            // Acceleration ramps only while flying away; reset to 0 at retarget,
                            // it reaches the 1.5 cap after 0.75 of DeltaTime.
                            Acceleration += DeltaTime * 2f;

                            if (Acceleration > 1.5f)
                            {
                                Acceleration = 1.5f;
                            }
                        }

                        float Distance = (flyinglady.vLocation - TargetLocation).Length();

                        float SwitchOutSpeed = 1f;

                        if (Distance < 50)
                        {
                            // Within 50 units the step shrinks with distance: at 25 units
                            // SwitchOutSpeed is 0.5 and the step is 7 at an Acceleration of 1.
                            SwitchOutSpeed = Distance / 50f;
                        }

                        if (Distance < 50)
                        {
                            // This latches and stays true during the flight away, which keeps the
                            // drop countdown running.
                            HasArrivedAtDropLocation = true;
                        }

                        Vector2 Dir = flyinglady.vLocation - TargetLocation;

                        Dir.Normalize();
                        flyinglady.vLocation -= Dir * SwitchOutSpeed * 14f * Acceleration;

                        // Flying away needs both arrival and a completed drop.
                        if (HasArrivedAtDropLocation && FlyingAwayNow == false && HasDropped)
                        {
                            FlyAwayTimer -= DeltaTime;

                            if (FlyAwayTimer <= 0.0f)
                            {
                                FlyingAwayNow = true;

                                if (Index == 0)
                                {
                                    TargetLocation = new Vector2(-600, -500);
                                }
                                else
                                {
                                    TargetLocation = new Vector2(-600, -300);
                                }

                                Acceleration = 0f;
                            }
                        }
                    }
                }
            }

            if (HasArrivedAtDropLocation)
            {
                DropTimer -= DeltaTime;

                // DropNow is cleared on every update after arrival, so the true set below lasts
                // one update.
                DropNow = false;

                if (DropTimer < 0f)
                {
                    if (HasDropped == false)
                    {
                        HasDropped = true;
                        DropNow = true;
                    }
                }
            }
        }

        public void DrawValkyrie(SpriteBatch pointspritebatch)
        {
            flyinglady.WorldOffsetDraw(pointspritebatch, AssetContainer.PeopleSheet);
        }
    }
}
