/*
 * Maps a battle outcome to its banner's source rectangle on the UI sheet, and gives the ally
 * banner's rectangle.
 */
using Microsoft.Xna.Framework;
using SEngine;
namespace FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD.ResultsBanner
{
    class ResultsBannerData
    {
        internal static Rectangle GetBannerRect(bool Won, bool Draw)
        {
            Rectangle ReturnRect = new Rectangle(85, 597, 88, 12);
            // A draw takes precedence over the win flag; a win keeps the default rectangle.
            if (Draw)
            {
                ReturnRect = new Rectangle(85, 623, 52, 12);
            }
            else if (!Won)
            {
                ReturnRect = new Rectangle(85, 610, 74, 12);
            }
            return ReturnRect;
        }
        internal static Rectangle GetAllyRect()
        {
            Rectangle ReturnRect = new Rectangle(85, 636, 90, 13);
            return ReturnRect;
        }
    }
}
