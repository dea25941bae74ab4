/*
 * Maps a town to the source rectangle of its relic sprite. Only the rectangle is returned, so the
 * caller must draw it from the sheet these coordinates belong to. England1 through England25 each
 * have an entry, and every other TownName falls back to England1's rectangle.
 */
using Microsoft.Xna.Framework;
using FendeMex.Game.World.Data;

namespace FendeMex.Game.World.Relics
{
    /// <summary>
    /// Stateless; the lookup is static.
    /// </summary>
    class RelicData
    {
        public RelicData()
        {
        }

        static internal Rectangle GetRelicRectangle(TownName townname)
        {
            // The fallback equals the England1 entry, so a TownName missing from the switch
            // silently shows England1's relic rather than failing.
            Rectangle tempRectangle = new Rectangle(823, 0, 12, 18);
            // Sprites are small, 9 to 18 pixels wide and 13 to 19 tall, packed into rows starting
            // at y 0, 16 or 17, and 33, with x between 564 and 823.
            switch (townname)
            {
                case TownName.England1:
                    tempRectangle = new Rectangle(823, 0, 12, 18);
                    break;
                case TownName.England2:
                    tempRectangle = new Rectangle(699, 0, 14, 16);
                    break;
                case TownName.England3:
                    tempRectangle = new Rectangle(752, 0, 14, 19);
                    break;
                case TownName.England4:
                    tempRectangle = new Rectangle(804, 0, 18, 17);
                    break;
                case TownName.England5:
                    tempRectangle = new Rectangle(786, 0, 17, 17);
                    break;
                case TownName.England6:
                    tempRectangle = new Rectangle(714, 0, 9, 18);
                    break;
                case TownName.England7:
                    tempRectangle = new Rectangle(724, 0, 13, 13);
                    break;
                case TownName.England8:
                    tempRectangle = new Rectangle(738, 0, 14, 17);
                    break;
                case TownName.England9:
                    // England9 at x 683 and England11 at x 670 sit left of the first few towns, so
                    // entries are not laid out in town order.
                    tempRectangle = new Rectangle(683, 0, 15, 14);
                    break;
                case TownName.England10:
                    tempRectangle = new Rectangle(767, 0, 18, 17);
                    break;
                case TownName.England11:
                    tempRectangle = new Rectangle(670, 0, 12, 16);
                    break;
                case TownName.England12:
                    tempRectangle = new Rectangle(657, 0, 12, 18);
                    break;
                case TownName.England13:
                    tempRectangle = new Rectangle(641, 0, 15, 15);
                    break;
                case TownName.England14:
                    tempRectangle = new Rectangle(624, 0, 16, 14);
                    break;
                case TownName.England15:
                    tempRectangle = new Rectangle(608, 0, 15, 15);
                    break;
                case TownName.England16:
                    // England16 is the first entry off the top row, at y 17.
                    tempRectangle = new Rectangle(580, 17, 12, 16);
                    break;
                case TownName.England17:
                    tempRectangle = new Rectangle(593, 17, 15, 13);
                    break;
                case TownName.England18:
                    // England18, England22 and England23 start at y 16, a pixel above the y 17 of
                    // England16 and England17.
                    tempRectangle = new Rectangle(620, 16, 15, 14);
                    break;
                case TownName.England19:
                    tempRectangle = new Rectangle(581, 0, 9, 15);
                    break;
                case TownName.England20:
                    tempRectangle = new Rectangle(591, 0, 16, 16);
                    break;
                case TownName.England21:
                    // England21 and England25 come from the lowest row, y 33.
                    tempRectangle = new Rectangle(637, 33, 15, 13);
                    break;
                case TownName.England22:
                    tempRectangle = new Rectangle(609, 16, 10, 16);
                    break;
                case TownName.England23:
                    tempRectangle = new Rectangle(636, 16, 16, 16);
                    break;
                case TownName.England24:
                    tempRectangle = new Rectangle(564, 0, 16, 14);
                    break;
                case TownName.England25:
                    tempRectangle = new Rectangle(606, 33, 12, 16);
                    break;
            }
            return tempRectangle;
        }
    }
}
