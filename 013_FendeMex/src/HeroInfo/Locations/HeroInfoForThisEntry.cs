/*
 * Records one hero's presence in one town: its hero index, its weight against other heroes, its
 * rarity, and the first and ending waves in which it appears. The constructor copies each argument
 * into the field of the same name. An EndingWave of -1 means no upper wave limit.
 */
namespace FendeMex.HeroInfo.Locations
{
    class HeroInfoForThisEntry
    {
        public int HeroIndexeFoundInThisTown;
        public int WeightIAgainstOtherHeros;      
        public int Rarity;           
        public int StartingWave;
        public int EndingWave;

        public HeroInfoForThisEntry(int _HeroIndexeFoundInThisTown, int _WeightIAgainstOtherHeros, int _Rarity,  int _StartingWave, int _EndingWave)
        {
            HeroIndexeFoundInThisTown = _HeroIndexeFoundInThisTown;
            WeightIAgainstOtherHeros = _WeightIAgainstOtherHeros;          
            Rarity = _Rarity;
            StartingWave = _StartingWave;
            EndingWave = _EndingWave;
        }
    }
}
