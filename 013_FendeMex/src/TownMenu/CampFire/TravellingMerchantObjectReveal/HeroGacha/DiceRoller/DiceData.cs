/*
 * Turns a rolled value into a source rectangle on a sprite sheet. Values 6, 7 and 8 get fixed
 * larger frames, and other values get a 30 by 33 cell whose row is picked at random.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;
using FendeMex.HeroInfo;
using FendeMex.Weapons;
using SEngine;
using SEngine.Localization;
using FendeMex;
using SEngine.Text;
using FendeMex.TownMenu.Recruitment.Heroes.HeroIcons;

namespace FendeMex.TownMenu.CampFire.TravellingMerchantObjectReveal.HeroGacha.DiceRoller
{
    class DiceData
    {
        /// <summary>
        /// X is the value times 30. Y starts at 429 and moves down 0 to 3 rows of 33, because
        /// Rnd.Next(0, 4) excludes 4. For example, value 2 gives X 60 and Y of 429, 462, 495 or
        /// 528.
        /// </summary>
        internal static Rectangle GetRectangle(int FrameBaseValue)
        {
            Rectangle ReturnRect = new Rectangle(0,429, 30,33);
            ReturnRect.X = FrameBaseValue * 30;
            ReturnRect.Y += 33 * Game1.Rnd.Next(0, 4);

            // These checks run after the random row, so they discard it and return a fixed 34 by
            // 35 frame at Y 562.
            if (FrameBaseValue == 6)
            {
                ReturnRect = new Rectangle(0,562,34,35);
            }
            if (FrameBaseValue == 7)
            {
                ReturnRect = new Rectangle(35, 562, 34, 35);
            }
            if (FrameBaseValue == 8)
            {
                ReturnRect = new Rectangle(70, 562, 34, 35);
            }

            return ReturnRect;
        }
    }
}
