/*
 * Plays an animation in bursts: after a random pause it runs a random number of loops, then rolls
 * a new pause and loop count and restarts from frame 0. Until SetUpPauseSystem is called, it
 * animates continuously like its base class.
 */
using System;

using SEngine;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SEngine
{
    public class AnimatedGameObject_RandomPauseRepeat : AnimatedGameObject
    {
        float PauseTimeMinimum;
        float PauseTimeMaximum;
        int MinLoops;
        int MaxLoops;

        float TimeUnoitilRestart;
        int LoopsUntilReset;
        bool IsUsingSystem;

        public AnimatedGameObject_RandomPauseRepeat()
        {
            IsUsingSystem = false;
        }

        public void SetUpPauseSystem(float _PauseTimeMinimum, float _PauseTimeMaximum, int _MinLoops, int _MaxLoops, Random Rnd)
        {
            PauseTimeMinimum = _PauseTimeMinimum;
            PauseTimeMaximum = _PauseTimeMaximum;
            MinLoops = _MinLoops;
            MaxLoops = _MaxLoops;

            SetUpNewCycle(Rnd);
        }

        void SetUpNewCycle(Random Rnd)
        {
            if (MinLoops != MaxLoops)
            {
                // Next excludes its upper bound, so loops of 2 to 4 yield 2 or 3.
                LoopsUntilReset = Rnd.Next(MinLoops, MaxLoops);
            }
            else
            {
                LoopsUntilReset = MinLoops;
            }

            // The pause is picked in hundredths: 0.5 to 2.0 gives 0.50 to 1.99.
            TimeUnoitilRestart = Rnd.Next((int)(PauseTimeMinimum * 100.0f), (int)(PauseTimeMaximum * 100.0f));
            TimeUnoitilRestart *= 0.01f; 

            IsUsingSystem = true;
            // Resets the frame and the frame timer, so each burst starts from the first frame.
            ForceToFrame(0);
        }

        public void UpdateAnimatedGameObject_RandomPauseRepeat(float DeltaTime, Random Rnd)
        {
            if(IsUsingSystem)
            {
                // The tick that uses up the pause only counts down; the animation resumes on the
                // following call.
                if (TimeUnoitilRestart > 0)
                {
                    TimeUnoitilRestart -= DeltaTime;
                }
                else
                {
                    bool LoopComplete = UpdateAnimation(DeltaTime);
                    if(LoopComplete)
                    {
                        LoopsUntilReset--;
                        // Less than or equal also catches a loop count of zero or below, which
                        // ends the cycle after one loop.
                        if (LoopsUntilReset <= 0)
                            SetUpNewCycle(Rnd);
                    }
                }

            }
            else
            {
                UpdateAnimation(DeltaTime);
            }
        }

        

    }
}
