/*
 * Holds only a static field set to 20 and an empty constructor.
 */
namespace FendeMex.Weapons
{
    class AttackDamageCalculator
    {
        internal static int Critical_PercantChanceOfUltraCritical = 20;
        public AttackDamageCalculator()
        {
        }
    }
}
