/*
 * Decides how wide the arrows zone on a bar is, and always reports that the bar has one. Each call
 * advances the shared progress record's LastBigArrowDrop counter, so how often this is called
 * decides how soon a big arrow zone comes.
 */
namespace FendeMex.Game.RowBar.Balancing
{
    using FendeMex.Boats;
    using FendeMex.HeroInfo;

    class Balancing_ArrowsTargetZone
    {
        //Some interesting features, sometimes itll generate a HOLE bigger than usual, sometimes itll generate normal sized holes.
        internal static bool WillThisHaveArrows(ref float ArrowWidth, BoatType boattype, BarGameplayProgressRecord progressrecord)
        {
            bool WillThisHaveArrows = true;
            progressrecord.LastBigArrowDrop++;
            
            ArrowWidth = RowBarData.FullBarLength * RowBarData.BaseValueForArrows;
            // Next(3, 6) returns 3, 4 or 5, so the counter wins once it passes the roll and always
            // wins at 6; a call that brings it to 4 succeeds only on a roll of 3.
            if (progressrecord.LastBigArrowDrop > Game1.Rnd.Next(3, 6))
            {
                progressrecord.LastBigArrowDrop = 0;
                ArrowWidth = RowBarData.FullBarLength * RowBarData.BaseValueForBigArrows;
            }
            else if (HeroActiveSpecialsData.BiggerAmmoZone_PercentBigger > 0)
            {
                ArrowWidth = ArrowWidth + (ArrowWidth * (HeroActiveSpecialsData.BiggerAmmoZone_PercentBigger * 0.01f));
            }

            return WillThisHaveArrows;
        }
    }
}
