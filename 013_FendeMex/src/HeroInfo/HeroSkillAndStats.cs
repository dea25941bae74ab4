/*
 * Pairs a hero skill with its values at level zero and at maximum level, and interpolates linearly
 * between them.
 */
namespace FendeMex.HeroInfo
{
    class HeroSkillAndStats
    {
        public HEROSKILL heroskill;
        public float SkillValue;
        public float SkillValueatMaxLevel;

        public HeroSkillAndStats(HEROSKILL _heroskill, float _skillValue, float _skillvalueatMaxLevel)
        {
            heroskill = _heroskill;
            SkillValue = _skillValue;
            SkillValueatMaxLevel = _skillvalueatMaxLevel;
        }

        public float GetSkillValue(int HeroLevel)
        {
            // Example: values 2 and 12 with a maximum level of 10 add 1 per level, so level 5
            // gives 7.
            float SkillValue_Current=this.SkillValue+((this.SkillValueatMaxLevel-this.SkillValue)/HeroData.MaximumHeroLevel_StartsAtZero)*HeroLevel;
            return SkillValue_Current;
        }
        

    }
}
