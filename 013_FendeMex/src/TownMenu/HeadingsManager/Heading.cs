/*
 * A game object that shows the name of a menu state as gold, drop-shadowed text near the top-left,
 * shifted sideways by an offset that the screen heading manager animates.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using FendeMex.LootUsage;
using FendeMex.GenericUI;

namespace FendeMex.TownMenu.HeadingsManager
{
    class Heading : GameObject
    {
        public string AreaName;
        Vector2 TextPosition;

        public void SetNewHeading(MenuState menustate)
        {
            scale = 4f;
            TextPosition = new Vector2(20, 25f);
            AreaName = menuStateManager.GetMenuStateToString(menustate);
            SetAllColours(ColourData.GoldTextColour);
            
        }

        public void DrawHeading(SpriteBatch pointspritebatch , Vector2 Offset)
        {

            // ScreenHeadingManager passes its lerp value times 500, so an offset at or below -500
            // means the heading is fully slid off and drawing is skipped.
            if(Offset.X > -500f)
            {
                TextFunctions.DrawTextWithDropShadow(AreaName, scale, new Vector2(TextPosition.X + Offset.X, TextPosition.Y + Offset.Y), GetColour(), 1f, AssetContainer.RevisedPixelFont, pointspritebatch);
            }
        }
        
    }
}
