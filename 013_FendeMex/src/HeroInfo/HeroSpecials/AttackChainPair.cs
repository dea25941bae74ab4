/*
 * Holds a single hero skill value in a public field, with no constructor or other behaviour.
 */
namespace FendeMex.HeroInfo.HeroSpecials
{
    class AttackChainPair
    {
        public HEROSKILL heroskill;
    }
}
