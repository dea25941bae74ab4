/*
 * Draws a solid dark brown rectangle behind the available-heroes grid. It is a white pixel from
 * the sprite sheet, centred on the reference screen and scaled to FrameWidth wide by the full
 * reference height. The heroes manager draws it under the icons and the front frame, and
 * FrameFront reuses FrameWidth to size its border, so changing FrameWidth resizes both.
 */
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework.Input;




using SEngine;

using FendeMex.TownMenu.Recruitment;



namespace FendeMex.PVPRaid.PVP_ArmyAssignmentScreen.BoatAssignmentDisplay.AvaliableHerosGrid
{
    class AvailableHeroesBackFrame : SEngine.GameObject

    {

        Vector2 vscale;

        internal static float FrameWidth = 540;



        public AvailableHeroesBackFrame()

        {

            DrawRect = Game1.WHitePixelRect;

            SetDrawOriginToCentre();

            vLocation = Sengine.ReferenceScreenRes * 0.5f ;

            vscale = new Vector2(FrameWidth, Sengine.ReferenceScreenRes.Y );

            SetAllColours(0.15294118f, 0.105882354f, 0.07450981f);



           

        }



        public void UpdateAvailableHeroesBackFrame()

        {





        }



        public void DrawAvailableHeroesBackFrame(SpriteBatch pointspritebatch, Vector2 Offset)

        {

            this.Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset , vscale);

        }





    }

}
