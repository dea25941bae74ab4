/*
 * Rolls for a hero special zone and gives it a width when one is won. Each of the three hero
 * chances is a separate percent roll against Next(0, 100), so a value of 100 or more always wins
 * and several can win on one bar. The last roll that wins sets targetzone, and the result is still
 * a single zone.
 */
namespace FendeMex.Game.RowBar.Balancing
{
    using FendeMex.Boats;
    using FendeMex.HeroInfo;

    class Balancing_HeroSpecialsZone
    {
        internal static bool WillThisBarHaveAHeroSpecial(ref float SpecialWidth, BoatType boattype, BarGameplayProgressRecord progressrecord, out TargetZone targetzone)
        {
            bool WillThisHaveAHeroSpecial = false;
            // targetzone starts as None, so the width step below runs only when some roll
            // succeeded.
            targetzone = TargetZone.None;
            if (HeroActiveSpecialsData.TeleportToNextCity_ChanceOf > 0)
            {
                if (Game1.Rnd.Next(0, 100) < HeroActiveSpecialsData.TeleportToNextCity_ChanceOf)
                {
                    targetzone = TargetZone.HeroSpecial_TeleportToNextCity;
                    WillThisHaveAHeroSpecial = true;
                }
            }            
            if (HeroActiveSpecialsData.heroSpecial_MerchantSUpport_Daldania__SWEEP > 0)
            {
                if (Game1.Rnd.Next(0, 100) < HeroActiveSpecialsData.heroSpecial_MerchantSUpport_Daldania__SWEEP)
                {
                    targetzone = TargetZone.HeroSpecial_TeleportToNextCity;
                    WillThisHaveAHeroSpecial = true;
                }
            }            
            if (HeroActiveSpecialsData.heroSpecialThorLigthning > 0)
            {
                if (Game1.Rnd.Next(0, 100) < HeroActiveSpecialsData.heroSpecialThorLigthning)
                {
                    targetzone = TargetZone.HeroSpecial_TeleportToNextCity;
                    WillThisHaveAHeroSpecial = true;
                }
            }
            if (targetzone != TargetZone.None)
            {
                // A width that is already passed in is kept. BarGetter passes 0, which gives 5
                // percent of the bar length, for example 50 on a bar of 1000.
                if (SpecialWidth == 0)
                {
                    SpecialWidth = RowBarData.FullBarLength * 0.05f;
                }
            }

            return WillThisHaveAHeroSpecial;
        }
    }
}
