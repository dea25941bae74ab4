/*
 * Runs the pillar's stage sequence and passes the current stage to PillarThing each frame. Stages
 * go None, Rising, RiseComplete, DeactivatingLights. Each step waits on a condition and then on a
 * short shared timer.
 */
using System;
using SEngine;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.LevelUpView
{
    class Env_PillarManager
    {

        public Environment.PillarThing pillarthing;
        float Timer;

        public PillarState pillarstate;


        public Env_PillarManager()
        {
            pillarthing = new Environment.PillarThing();
            pillarstate = PillarState.None;

        }

        public void UpdateEnv_PillarManager(float DeltaTime, bool HeroHasReachTargetLocation, bool LightningIsComplete)
        {
            // The pillar is updated with the stage from before this frame's change, so a new stage
            // reaches it on the next update.
            pillarthing.UpdatePillarThing(DeltaTime, pillarstate);

            // Timer grows only while its condition holds and is reset to 0 at each change, so each
            // wait starts fresh: 0.5 s after the hero arrives, 1 s after the pillar reaches the
            // top, 0.5 s after the lightning completes.
            if (pillarstate == PillarState.None &
                HeroHasReachTargetLocation)
            {
                Timer += DeltaTime;
                if (Timer > 0.5f)
                {
                    pillarstate = PillarState.Rising;
                    // This shake marks the start of the rise; PillarThing adds its own rumble
                    // while the pillar moves.
                    CameraShake.BeginCameraShake(Game1.Rnd, 1f, 1f, true, true, 1f);
                    Timer = 0f;

                }
            }
            else if (pillarstate == PillarState.Rising && pillarthing.PillarHasReachedTop)
            {

                Timer += DeltaTime;
                if (Timer > 1f)
                {
                    Timer = 0f;
                    pillarstate = PillarState.RiseComplete;
                }

            }


            if (pillarstate == PillarState.RiseComplete)
            {
                if (LightningIsComplete)
                {
                    Timer += DeltaTime;
                    if (Timer > 0.5f)
                    {
                        Timer = 0f;
                        pillarstate = PillarState.DeactivatingLights;
                        // Stops the beam flicker and starts the fades; the pillar sinks once the
                        // first beam's alpha is 0.
                        pillarthing.DeactivateLightBeams();
                    }
                }


            }

            if (pillarstate == PillarState.DeactivatingLights)
            {

            }

        }


        public void DrawPillarManager(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch, bool LightningWhiteFlashIsOn)
        {

            pillarthing.DrawPillarThing(pointspritebatch, LightningWhiteFlashIsOn);
           
        }

    }
}
