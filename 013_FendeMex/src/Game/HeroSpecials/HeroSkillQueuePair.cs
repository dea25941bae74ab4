/*
 * Pairs a hero skill with the hero level it is used at.
 */
using FendeMex.HeroInfo;

namespace FendeMex.Game.HeroSpecials
{
    class HeroSkillQueuePair
    {
        public HEROSKILL heroskill;
        public int HeroLevel;

        public HeroSkillQueuePair(HEROSKILL _heroskill,int _HeroLevel)
        {
            heroskill = _heroskill;
            HeroLevel = _HeroLevel;
        }



    }
}
