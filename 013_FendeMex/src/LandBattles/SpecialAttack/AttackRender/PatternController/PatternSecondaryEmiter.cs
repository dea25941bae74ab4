/*
 * A repeating countdown that returns true each time a secondary spawn is due. The first wait is
 * random between zero and the base time, and each later wait can be scaled by a multiplier.
 */
using SEngine;
using System;

namespace FendeMex.LandBattles.SpecialAttack.AttackRender.PatternController
{
    class PatternSecondaryEmiter
    {
        float Timer;
        float TimerPerSpawn;
        float MultiplierOnBaseTimePerSpawn;

        public PatternSecondaryEmiter(float _TimerPerSpawn, Random Rnd, float _multiplierOnBaseTimePerSpawn = 1)
        {
            TimerPerSpawn = _TimerPerSpawn;
            MultiplierOnBaseTimePerSpawn = _multiplierOnBaseTimePerSpawn;

            Timer = 0;
            Timer = MathStuff.getRandomFloat(0, TimerPerSpawn, Rnd);
        }

        public bool UpdateSecondaryEmiter(float DeltaTime)
        {
            bool RetBool = false;

            Timer -= DeltaTime;

            if (Timer <= 0)
            {
                RetBool = true;
                Timer = TimerPerSpawn;

                if (MultiplierOnBaseTimePerSpawn != 1)
                {
                    // Example: base 0.5 with multiplier 0.9 gives waits of 0.5, 0.45 and 0.405.
                    // The multiplier changes the wait used at the next reload.
                    TimerPerSpawn *= MultiplierOnBaseTimePerSpawn;
                }
            }

            return RetBool;
        }
    }
}
