/*
 * Pairs a hero skill with an integer hero level; the constructor copies both arguments straight
 * into public fields.
 */
namespace FendeMex.HeroInfo.HeroSpecials
{
    class HeroSkillAndLevelPair
    {
        public HEROSKILL heroskill;
        public int HeroLevel;

        public HeroSkillAndLevelPair(HEROSKILL _heroskill, int _HeroLevel)
        {
            heroskill = _heroskill;
            HeroLevel = _HeroLevel;
        }
    }
}
