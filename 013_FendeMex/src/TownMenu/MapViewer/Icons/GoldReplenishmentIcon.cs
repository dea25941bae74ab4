/*
 * Shows a row of three coin icons that mark gold replenishment, with some drawn filled and the
 * rest dark. GoldReplenishmentManager builds the shared icon array once. On each draw it tells
 * each icon whether to use its normal sprite or its near-black copy.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.TownMenu.MapViewer.Icons
{
    class GoldReplenishmentIcon : GameObject
    {
        GameObject DarkOne;

        public GoldReplenishmentIcon(int Index)
        {
            DrawRect = new Rectangle(455, 192, 9, 6);
            SetDrawOriginToCentre();

            scale = 2f;

            // Index runs 0 to 2 from the manager, so X comes out as -24, 0 and 24, which centres
            // the row on the offset; Y sits 7 units below half the icon frame's scaled height,
            // then gets the screen-ratio multiplier.
            vLocation = new Vector2(((Index - 1) * 24),    (IconFrame.IconFrameBaseRect.Height * 0.5f * SceneData.PixelScale + 7.0f) * Sengine.ScreenRatioUpwardsMultiplier.Y);

            // The dark copy is built only after location, rect, scale and origin are final,
            // because it copies those values once and later changes to this icon do not reach it.
            DarkOne = new GameObject();
            DarkOne.vLocation = vLocation;
            DarkOne.DrawRect = DrawRect;
            DarkOne.SetAllColours(0.03f, 0.03f, 0.03f);
            DarkOne.scale = scale;
            DarkOne.DrawOrigin = DrawOrigin;
        }

        public void UpdateGoldReplenishmentIcon()
        {
        }

        public void DrawGoldReplenishmentIcon(SpriteBatch pointspritebatch, Vector2 Offset, bool WillDrawFilledIn)
        {
            if (WillDrawFilledIn)
            {
                Draw(pointspritebatch, AssetContainer.UISheet, Offset);
            }
            else
            {
                DarkOne.Draw(pointspritebatch, AssetContainer.UISheet, Offset);
            }
        }


    }

    class GoldReplenishmentManager
    {
        /// <summary>
        /// A static array, so every manager instance shares and draws the same three icons; the
        /// null check means only the first constructor ever creates them.
        /// </summary>
        static internal GoldReplenishmentIcon[] replenhsimenticons;

        int NumberToDraw;
       

        public GoldReplenishmentManager()
        {
            if (replenhsimenticons == null)
            {
                replenhsimenticons = new GoldReplenishmentIcon[3];
                for (int makeourcoin = 0; makeourcoin < 3; makeourcoin++)
                {
                    replenhsimenticons[makeourcoin] = new GoldReplenishmentIcon(makeourcoin);
                }
            }


            // With NumberToDraw at 1, the test NumberToDraw > index in the draw loop passes only
            // for index 0, so one coin is drawn filled and two are drawn dark.
            NumberToDraw = 1;

        }





        public void DrawGoldReplenishmentManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            for (int makeourcoin = 0; makeourcoin < 3; makeourcoin++)
            {
                replenhsimenticons[makeourcoin].DrawGoldReplenishmentIcon(pointspritebatch, Offset, NumberToDraw >makeourcoin);
            }
        }



    }

}
