/*
 * Plays the boat's mouth-opening animation once the crew's talk is done. It then spawns a blue
 * fire effect and, 0.4 s after that fire reports done, puts the boat's bow sprite back. The first
 * update that sees the talk done starts the animation and calls StopTalking on the crew, which
 * also steps the tutorial. Frames are shown by sliding the bow piece's source rectangle along a
 * sprite strip.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Boats;
using FendeMex.TownMenu.MercenaryGacha.BoatScene;
using FendeMex.TownMenu.MercenaryGacha.NewBlackHand.DaldaniaAnimations;
using FendeMex.TownMenu.MercenaryGacha.NewBlackHand.PremiumCurrencyDisplay;

namespace FendeMex.TownMenu.MercenaryGacha.NewBlackHand
{
    class DaldaniaTheBoatVomitController
    {
        bool Vomiting;
        int Frame;
        float FrameTimer, FrameRate;
        Rectangle DaldaniaBaseRect;
        int FrameCount;
        float AutoSpewTimer;
        BarrBlueFire barryfire;
        bool BlueFireAActive;
        float CloseBarrysMouthTimer;
        bool FireIsDone;

        public DaldaniaTheBoatVomitController()
        {
            Vomiting = false;
            FrameRate = 0.08f;
            Frame = 0;
            FrameCount = 4;
            DaldaniaBaseRect = BoatData.GetBowRect(BoatType.BlackHand);
            // This is the strip's first frame. Each later frame sits Width + 1 = 143 pixels
            // further right.
            DaldaniaBaseRect = new Rectangle(0, 32, 142, 154);
            BlueFireAActive = false;
            FireIsDone = false;
        }

        public void StartVomit()
        {
            Vomiting = true;
        }

        /// <summary>
        /// Returns true only on the single update where the last frame is reached; that is when the
        /// caller sets up the gacha and starts the vomit balls.
        /// </summary>
        public bool UpdateDaldaniaTheBoatVomitController(ref float DeltaTime, MercenaryBoatManager boatmanager, bool mercarmyTalkingIsDone, Player player, MercenaryArmy mercarmy, bool WillAutoVomit, ref bool VomitIsActive)
        {
            bool VomitingAnimationFinished = false;
            if (mercarmyTalkingIsDone)
            {
                if (!Vomiting)
                {
                    StartVomit();
                    VomitIsActive = true;
                    mercarmy.StopTalking(player);
                }
            }
            if (Vomiting)
            {
                if (Frame < FrameCount)
                {
                    FrameTimer += DeltaTime;
                    // Overshoot past 0.08 s is dropped when the timer resets, so the four steps
                    // take at least 0.32 s.
                    if (FrameTimer > FrameRate)
                    {
                        FrameTimer = 0;
                        Frame += 1;
                        boatmanager.boat.boatpieces[0].DrawRect = DaldaniaBaseRect;
                        // Frame is raised before the rectangle is set, so X goes 143, 286, 429,
                        // 572, and the frame at X 0 is never shown by this loop.
                        boatmanager.boat.boatpieces[0].DrawRect.X += (DaldaniaBaseRect.Width + 1) * Frame;
                        if (Frame == FrameCount)
                        {
                            VomitingAnimationFinished = true;
                            if (!BlueFireAActive)
                            {
                                BlueFireAActive = true;
                                barryfire = new DaldaniaAnimations.BarrBlueFire();
                                // The fire is spawned once, at the boat position, and keeps
                                // updating and drawing from then on.
                                barryfire.vLocation = boatmanager.boat.BoatPosition;
                            }
                        }
                    }
                }
            }

            if (BlueFireAActive)
            {
                bool Done = barryfire.UpdateBarrBlueFire(DeltaTime);
                if (Done)
                {
                    FireIsDone = true;
                }
            }

            if (FireIsDone)
            {
                // The timer counts up to 0.4 s after the fire finishes; only then is the normal
                // bow rectangle restored.
                if (CloseBarrysMouthTimer < 0.4f)
                {
                    CloseBarrysMouthTimer += DeltaTime;
                }
                else
                {
                    boatmanager.boat.boatpieces[0].DrawRect = BoatData.GetBowRect(BoatType.BlackHand);
                    FireIsDone = false;
                }
            }
            return VomitingAnimationFinished;
        }

        public void DrawDaldaniaTheBoatVomitController(SpriteBatch pointspritebatch)
        {
            if (BlueFireAActive)
            {
                barryfire.DrawDaldaniaBlueFire(pointspritebatch);
            }
        }
    }
}
