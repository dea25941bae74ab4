/*
 * Maps each potion type to a fixed Rectangle, with a second argument choosing between two sets of
 * coordinates for each type.
 */
namespace FendeMex.XPPotions
{
    class PotionData
    {
        /// <summary>
        /// Any value of Gacha0_Rack1 other than 0 falls through to the second rectangle, so 1, -1
        /// and 5 all give the same result; for Minor, 0 gives a 13 by 13 rectangle at (335, 13).
        /// </summary>
        internal static Microsoft.Xna.Framework.Rectangle GetSeatRect(PotionType potiontype, int Gacha0_Rack1)
        {
            switch (potiontype)
            {
                case PotionType.Minor:
                    if(Gacha0_Rack1==0)
                        return new Microsoft.Xna.Framework.Rectangle(335, 13, 13, 13);
                    return new Microsoft.Xna.Framework.Rectangle(384, 31, 6, 10);
                case PotionType.Major:
                    if (Gacha0_Rack1 == 0)
                        return new Microsoft.Xna.Framework.Rectangle(335, 27, 13, 13);
                    return new Microsoft.Xna.Framework.Rectangle(395, 22, 8, 11);
                case PotionType.Superior:
                    if (Gacha0_Rack1 == 0)
                        return new Microsoft.Xna.Framework.Rectangle(349, 18, 15, 15);
                    return new Microsoft.Xna.Framework.Rectangle(383, 18, 11, 12);
                case PotionType.Ambrosia:
                    if (Gacha0_Rack1 == 0)
                        return new Microsoft.Xna.Framework.Rectangle(365, 18, 17, 17);
                    return new Microsoft.Xna.Framework.Rectangle(404, 22, 11, 12);
                // Types outside the four cases get a 100 by 1000 rectangle at the origin instead
                // of an exception.
                default:
                    return new Microsoft.Xna.Framework.Rectangle(0, 0, 100, 1000);
            }
        }
    }
}
