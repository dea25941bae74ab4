/*
 * Drives the new boat's throw. Once active, it moves the boat up and forward under gravity until
 * it passes the water line at Y 40, then plays a splash sound. After that it bobs the boat with a
 * sine oscillator whose speed and size fade over time while the forward drift slows. Each frame it
 * returns a height and an X step for BoatHolder to apply, and it draws the splash once the boat is
 * in the water.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Objects;
using FendeMex.Boats;
using FendeMex.Audio;

namespace FendeMex.TownMenu.NewBoatReveal
{
    class ThrowBoatController
    {
        bool Active = false;
        float Speed;
        float Gravity;
        float YPos;

        bool IsInWater=false;

        /// <summary>
        /// This value is static, so all controllers share it, and it also lifts the bobbing rest
        /// line to 45.
        /// </summary>
        static float OscialtorHeight = 5;

        DualSinOscillator sinoscilla;

        float TimeMultiplier;

        float XSpeed;

        BoatDropSplash myBoatDrop;

        public bool canDrawSplash;
        bool SplashOnce;
        public ThrowBoatController()
        {
            YPos = 0;
            // Negative speed moves the boat up, since the fall ends when YPos passes 40. With
            // gravity 1200, the boat rises about 84 units over 0.375 seconds before it falls.
            Speed = -450;
            Gravity = 1200;
            IsInWater = false;

            sinoscilla = new DualSinOscillator(1, 1f, 0, OscialtorHeight);

            TimeMultiplier =1;

            XSpeed = 30f;

            myBoatDrop = new BoatDropSplash(this);

            canDrawSplash = false;
            SplashOnce = true;
             

        }

        public void ActivateBounce()
        {
            Active = true;
        }

        //returns the YPos
        public float UpdatehrowBoatController(float DeltaTime, out float XDiff)
        {
            XDiff = 0;

            // The splash updates every frame, whether or not the throw is active.
            myBoatDrop.UpdateBoatDropSplash(DeltaTime);

            if (Active)
            {
                if (!IsInWater)
                {
                    XDiff = XSpeed * DeltaTime;
                    YPos += Speed * DeltaTime;
                    Speed += Gravity * DeltaTime;

                    if (YPos > 40)
                    {
                        IsInWater = true;

                        SoundEffectsManager.PlaySpecificSound(SoundEffectType.BigSplash);

                        // On landing, YPos is clamped to 40, the same height BoatHolder gives the
                        // old boat.
                        YPos = 40;
                    }
                }
                else//start bouncing 
                {

                    if (XSpeed > 0)
                    {
                        // XSpeed loses 30% of itself per second and snaps to 0 below 5, which ends
                        // the drift.
                        XSpeed -= XSpeed * 0.3f * DeltaTime;
                        if (XSpeed < 5)
                            XSpeed = 0;

                        XDiff = XSpeed * DeltaTime;
                    }

                    // canDrawSplash is raised on the first frame in water and never cleared.
                    if (SplashOnce == true)
                    {
                        canDrawSplash = true;
                        SplashOnce = false;
                    }

                   


                    if (TimeMultiplier < 0.3f)
                    {
                        TimeMultiplier = 0.3f;
                    }

                    sinoscilla.UpdateDualSinOscillator(DeltaTime * TimeMultiplier);

                    // TimeMultiplier drops by 0.06 per second and is floored at 0.3 on the next
                    // frame, which takes about 11.7 seconds from 1.
                    TimeMultiplier -= DeltaTime * 0.060f;

                    // The multiplier scales both the oscillator's rate and its offset, so the bob
                    // slows and shrinks together.
                    YPos = 40 + OscialtorHeight + (sinoscilla.CurrentOffset.Y * TimeMultiplier);
                }
            }
            // Returns 0 before activation, which holds the boat at its start height.
            return YPos;
        }

        public void DrawBoatBounce(SpriteBatch pointspritebatch, Vector2 BoatPosition, Boat Newboat)
        {
            if (canDrawSplash == true)
            {
                myBoatDrop.DrawBoatDropSplash(pointspritebatch, BoatPosition, Newboat);
            }
        }

    }
}
