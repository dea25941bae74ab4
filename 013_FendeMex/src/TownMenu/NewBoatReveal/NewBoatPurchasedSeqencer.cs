/*
 * Steps the new-boat reveal through a fixed order of stages. The crew runs to the old boat, the
 * old boat sails off, the new boat is thrown in, the camera zooms out and the character talks.
 * Each out flag is true only on the frame its stage begins. Stages advance on elapsed time, on
 * ArmyisOnBoat from the caller, or on the camera reaching its target zoom.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Objects;

namespace FendeMex.TownMenu.NewBoatReveal
{
    class NewBoatPurchasedSeqencer
    {
        private NEWBOATREVEALSTATE revealstate;
        private float StartTimer;

        public NewBoatPurchasedSeqencer()
        {
            revealstate = NEWBOATREVEALSTATE.WaitingToStart;
        }

        public void UpdateNewBoatPurchasedSeqencer(float DeltaTime,
            out bool StartArmyRunningNow, bool ArmyisOnBoat,
            out bool StartFishermenSailingNow,
            out bool ThrowNewBoatNow,
            out bool DoCameraZoomOutNow, out bool StartTalkingNow)
        {
            StartArmyRunningNow = false;
            StartFishermenSailingNow = false;
            ThrowNewBoatNow = false;
            DoCameraZoomOutNow = false;
            StartTalkingNow = false;

            if (revealstate == NEWBOATREVEALSTATE.WaitingToStart)
            {
                StartTimer += DeltaTime;

                // Just over a second after the reveal opens, the crew starts running.
                if (StartTimer > 1)
                {
                    StartArmyRunningNow = true;
                    StartTimer = 0;
                    revealstate = NEWBOATREVEALSTATE.StartRunningInFishermen;
                }
            }
            else if (revealstate == NEWBOATREVEALSTATE.StartRunningInFishermen)
            {
                // No timer runs here, and StartTimer is still 0 from the last stage, so the next
                // stage counts from zero.
                if (ArmyisOnBoat == true)
                {
                    revealstate = NEWBOATREVEALSTATE.SailOutOldBoat;
                    StartFishermenSailingNow = true;
                }
            }
            else if (revealstate == NEWBOATREVEALSTATE.SailOutOldBoat)
            {
                StartTimer += DeltaTime;

                // The new boat is thrown just over a second after the old boat starts sailing.
                if (StartTimer >1)
                {
                    revealstate = NEWBOATREVEALSTATE.StartedThrow;
                    ThrowNewBoatNow = true;
                    StartTimer = 0;
                }
            }

            else if (revealstate == NEWBOATREVEALSTATE.StartedThrow)
            {
                StartTimer += DeltaTime;

                // The zoom out follows the throw by just over a second. StartTimer is not reset
                // here, but the next stage does not read it.
                if (StartTimer > 1)
                {
                    DoCameraZoomOutNow = true;
                    revealstate = NEWBOATREVEALSTATE.StartedZoomOut;
                }
            }
            else if (revealstate == NEWBOATREVEALSTATE.StartedZoomOut)
            {
                // Needs the current zoom to equal the target zoom exactly. StartedTalking is final
                // and raises no flag.
                if (Sengine.WorldOriginandScale.Z == Sengine.TargetWorldOriginandScale.Z)
                {
                    revealstate = NEWBOATREVEALSTATE.StartedTalking;
                    StartTalkingNow = true;
                    StartTimer = 0;
                }
            }
        }
    }
}
