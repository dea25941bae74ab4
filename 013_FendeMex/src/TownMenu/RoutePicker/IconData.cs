/*
 * Maps each route to the source rectangle of its icon on a sprite sheet, and holds two fixed
 * rectangles for locked PVP icons. MultiPlayer and WorldBoss use 77×76 icons. Mercenaries,
 * SinglePlayerGame, DailyCI and Mission02 use wider 115×37 strips.
 */
using Microsoft.Xna.Framework;

namespace FendeMex.TownMenu.RoutePicker
{
    class IconData
    {
        internal static Rectangle LockedPVPRect = new Rectangle(34,507, 77, 76);
        internal static Rectangle LockedPVPRaceRect = new Rectangle(0, 661, 77, 76);

        internal static Rectangle GetIconBaseRect(Route route)
        {

            // A route with no case below keeps this 100×100 rectangle at the origin.
            Rectangle toreturn = new Rectangle(0,0,100,100);


            switch (route)
            {
                case Route.MultiPlayer:
                    toreturn = new Rectangle(34, 353, 77, 76);
                    break;

                case Route.WorldBoss:
                    toreturn = new Rectangle(34, 430, 77, 76);
                    break;

                case Route.Mercenaries:
                    toreturn = new Rectangle(112, 467, 115, 37);
                    break;

                case Route.SinglePlayerGame:
                    toreturn = new Rectangle(112, 353, 115, 37);
                    break;

                case Route.DailyCI:
                    toreturn = new Rectangle(112, 391, 115, 37);
                    break;

                case Route.Mission02:
                    toreturn = new Rectangle(112, 429, 115, 37);
                    break;
            }

            return toreturn;
        }



    }
}
