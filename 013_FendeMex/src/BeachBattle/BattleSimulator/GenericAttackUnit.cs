/*
 * Holds three combat stats as floats. Combine sums them field by field, and SetUp assigns them
 * and, under the new-rounding flag, rounds each one up to one decimal place.
 */
using System;

namespace FendeMex.BeachBattle.BattleSimulator
{
    class GenericAttackUnit
    {
        public float Evade;
        public float AttackDmg;
        public float Critical;

        int i_Evade;
        int i_AttackDamage;
        int i_Critical;

        public void SetUp(float _Evade, float _Damage, float _Critical)
        {
            Evade = _Evade;
            AttackDmg = _Damage;
            Critical = _Critical;


            // Scale by 10, round up, scale back. 1.23 becomes 12.3, then 13, then about 1.3. −1.27
            // becomes −12.7, then −12, then about −1.2.
            if (FlagSettings.UseNewRoundingForAttackUnits == true)
            {
                Evade = Evade * 10f;
                AttackDmg = AttackDmg * 10f;
                Critical = Critical * 10f;

                Evade = (float)Math.Ceiling(Evade);
                AttackDmg = (float)Math.Ceiling(AttackDmg);
                Critical = (float)Math.Ceiling(Critical);

                Evade = Evade * .1f;
                AttackDmg = AttackDmg * .1f;
                Critical = Critical * .1f;

            }
        }


        public float GetTotal()
        {
            return Evade + AttackDmg + Critical;
        }
        static internal void CheckInfiity(GenericAttackUnit attackUnit)
        {
        }
        /// <summary>
        /// Adds the argument's stats into this unit in place. The argument itself is not changed.
        /// </summary>
        public void Combine(GenericAttackUnit attackunittocombinewiththisone)
        {
            AttackDmg += attackunittocombinewiththisone.AttackDmg;
            Evade += attackunittocombinewiththisone.Evade;
            Critical += attackunittocombinewiththisone.Critical;
        }
    }
}
