/*
 * Steps the seat-upgrade reveal through a fixed order of stages, one check per Update call.
 * Through out flags it tells the caller when to start the crossfade, throw the boat, zoom the
 * camera out and start talking. Each flag is true only on the frame its stage changes. Stages wait
 * either on elapsed time or on conditions passed in by the caller or reported by the camera.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Objects;

namespace FendeMex.TownMenu.NewBoatReveal
{
    class BoatSeatRevealSequencer
    {
        private REVEALSTATE revealstate;
        private float StartTimer;

        public BoatSeatRevealSequencer()
        {
            revealstate = REVEALSTATE.WaitingToStart;
        }

        public void UpdateBoatSeatRevealSequencer(float DeltaTime,
            out bool StartFadeNow, bool AlphaFadeIsComplete,
            out bool ThrowBoatNow, 
            out bool DoCameraZoomOutNow, out bool StartTalkingNow)

        {
            // All flags reset on each call, so the caller must act on them in the same frame.
            StartFadeNow = false;
            ThrowBoatNow = false;
            DoCameraZoomOutNow = false;
            StartTalkingNow = false;

            //we start the boat builder icon which is activated inside the boat  holder upon this bool
            if (revealstate == REVEALSTATE.WaitingToStart)
            {
                StartTimer += DeltaTime;

                // Just over 1 second after the reveal opens, the crossfade and the build icon
                // start.
                if (StartTimer > 1)
                {
                    StartFadeNow = true;
                    revealstate = REVEALSTATE.StartedAlphaThingWithIcon;
                    StartTimer = 0;
                }
            }
            else if (revealstate == REVEALSTATE.StartedAlphaThingWithIcon)
            {
                // The caller passes FadeAlpha == 1, which BoatHolder reaches by clamping.
                if (AlphaFadeIsComplete)
                {
                    StartTimer = 0;
                    ThrowBoatNow = true;
                    
                    revealstate = REVEALSTATE.StartedThrow;
                }
            }
            else if (revealstate == REVEALSTATE.StartedThrow)
            {
                StartTimer += DeltaTime;

                // The zoom out begins 0.8 seconds after the throw.
                if (StartTimer > 0.8f)
                {
                    DoCameraZoomOutNow = true;
                    revealstate = REVEALSTATE.StartedZoomOut;
                    StartTimer = 0;
                }
            }
            else if (revealstate == REVEALSTATE.StartedZoomOut)
            {
                // Waits until the camera's current zoom equals its target. StartedTalking is then
                // final and raises no more flags.
                if (Sengine.WorldOriginandScale.Z == Sengine.TargetWorldOriginandScale.Z)
                {
                    revealstate = REVEALSTATE.StartedTalking;
                    StartTalkingNow = true;
                    StartTimer = 0;
                }
            }
        }
    }
}
