/*
 * Slides the attack panel in after waiting AttackHUDManager.DelayBeforeNextPhase, running a crash
 * lerp from 0 to 1. When that inward lerp reports done, it shakes the camera and advances the
 * caller's intro phase counter. LerpOff runs the lerp back from 1 to 0 with no shake or phase
 * change. The draw method draws nothing.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD.AttackPanel
{
    class AttackPanelLerper
    {
        private float TimerBeforeStarting;
        public CrashLerper lerper;
        private bool LerpingOff = false;

        public AttackPanelLerper()
        {
            TimerBeforeStarting = AttackHUDManager.DelayBeforeNextPhase;
            lerper = new CrashLerper();
            lerper.SetCrashLerper(true, 50f, 0f,1f,0f);
        }

        /// <summary>
        /// The start delay is not cleared, so calling this while the delay is still counting down
        /// makes the outward lerp wait as well.
        /// </summary>
        public void LerpOff()
        {
            lerper.SetCrashLerper(false, 50f, 1f, 0f, 0f);
            LerpingOff = true;
        }

        public void UpdateAttackPanelLerper(float DeltaTime, ref int PhaseOfIntro)
        {
            if (TimerBeforeStarting > 0f)
            {
                TimerBeforeStarting -= DeltaTime;
                return;
            }
            if (lerper.UpdateCrashLerper(DeltaTime))
            {
                if (!LerpingOff)
                {
                    CameraShake.BeginCameraShake(Game1.Rnd, 1, 1f, true, true, 1f);
                    PhaseOfIntro += 1;
                }
            }
        }

        public void DrwAttackPanelLerper(SpriteBatch pointspritebatch)
        {
        }
    }
}
