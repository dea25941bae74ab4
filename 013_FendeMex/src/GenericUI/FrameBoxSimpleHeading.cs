/*
 * Draws a brown text heading near the top of a UITiledFramebox. The position is fixed at
 * construction from the box's height, then added to the offset passed at draw time.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace FendeMex.GenericUI
{
    class FrameBoxSimpleHeading : GameObject
    {
        string Text;

        public FrameBoxSimpleHeading( UITiledFramebox framebox, string TextToDraw)
        {
            SetAllColours(ColourData.BrownTextColour.X, ColourData.BrownTextColour.Y, ColourData.BrownTextColour.Z);
            Text = TextToDraw;
            scale = 5f;
            vLocation = new Vector2(0,25 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            // Moves up half the box height from a 25-unit drop; a box 400 high at multiplier 1
            // puts the heading at y = 25 − 200 = −175.
            vLocation.Y -= framebox.GetTotalHeight() * 0.5f; 
        }
   
        public void DrawFrameBoxSimpleHeading( Vector2 Offset, SpriteBatch pointspritebatch)
        {
            TextFunctions.DrawJustifiedText(Text, scale, Offset + vLocation, GetColour(), 1, AssetContainer.PixelFont, pointspritebatch);            
        }    
    }
}
