/*
 * Times how long a target has been active and grades a tap by that time into critical tiers: a
 * faster tap earns a higher tier. The cut-offs scale with BarricadeTargetGameManager.Critical. The
 * update also reports a miss when a target other than the first goes untapped for longer than
 * DefaultTime.
 */
using Microsoft.Xna.Framework;
using SEngine;

namespace FendeMex.BeachBattle.BarricadeTargetGame
{
    class TargetGameTargetController
    {
        private static float DefaultTime = 2.5f;

        float Timer;
        public TargetGameTargetController()
        {
            Timer = 0f;
        }

        /// <summary>
        /// Compares Timer with DefaultTime times 0.07, 0.2, 0.3 and 0.45, scaled by Critical /
        /// 1000. With Critical 1000 the cut-offs are 0.175, 0.5, 0.75 and 1.125 seconds, so a tap
        /// at 0.3 gives PerfectCritical. A scale of 0 or less gives NoCritical for every tap.
        /// </summary>
        public Game.PlayerProjectileSystem.Criticals.CriticalType HitTarget(bool IsFirstTarget)
        {
            Game.PlayerProjectileSystem.Criticals.CriticalType crit = Game.PlayerProjectileSystem.Criticals.CriticalType.NoCritical;

            float crittalvalue = BarricadeTargetGameManager.Critical / 1000f;

            if (crittalvalue > 1f)
            {
                crittalvalue = 1f + (crittalvalue - 0.1f);
            }

            //slight hack for 0

            if (crittalvalue <= 0f)
            {
                crittalvalue = 0f;
            }

            if (Timer < (DefaultTime * 0.07f) * crittalvalue)
            {
                crit = Game.PlayerProjectileSystem.Criticals.CriticalType.HeroSpecial_MassiveDamage;
            }
            else
                if (Timer < (DefaultTime * 0.2f) * crittalvalue)
                {
                    crit = Game.PlayerProjectileSystem.Criticals.CriticalType.PerfectCritical;
                }
                else
                    if (Timer < (DefaultTime * 0.3f) * crittalvalue)
                    {
                        crit = Game.PlayerProjectileSystem.Criticals.CriticalType.GreatCritical;
                    }
                    else
                        if (Timer < (DefaultTime * 0.45f) * crittalvalue)
                        {
                            crit = Game.PlayerProjectileSystem.Criticals.CriticalType.MediumCritical;
                        }


            return crit;
        }

        /// <summary>
        /// Timer advances only while the target is active and untapped. Only targets other than the
        /// first report Miss, once Timer passes 2.5.
        /// </summary>
        public void UpdateTargetGameTargetController(float DeltaTime, bool IsActive, bool iSFirst, out bool Miss, bool HasBeenTapped)
        {

            Miss = false;

            if (!HasBeenTapped)
            {
                if (IsActive)
                {
                    Timer += DeltaTime;
                }


                if (!iSFirst)
                {
                    if (Timer > DefaultTime)
                    {
                        Miss = true;
                       
                    }
                }
            }
        }

    }
}
