/*
 * Draws the boatyard's outer frame with its localized heading, centred horizontally at 512. The
 * frame sits above the scene floor at a height scaled by the screen multipliers.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.BoatYard.BYardFrame.RevisedBYFrame
{
    /// <summary>
    /// 512 A Frame For all things of the boatyard.
    /// </summary>
    class MainFrame : GameObject
    {

        GenericFrame_Revised frame;
        
        public MainFrame()
        {
            vLocation = new Vector2(512f, Sengine.ReferenceScreenRes.Y - (SceneData.PixelScale * SceneData.FloorHeight));
            // Raised 171 scene pixels above the floor, scaled by the upward screen ratio and the
            // ultra-wide multiplier.
            vLocation.Y -= 171f * SceneData.PixelScale* Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier;

            // The first size argument scales with the screen ratio, while 900 stays fixed.
            frame = new GenericFrame_Revised( (360f* Sengine.ScreenRatioUpwardsMultiplier.Y), 900f, vLocation, 0f, 0f, false, true);

            frame.SetHeading(SEngine.Localization.Localization.GetText(2172));
        }

        public void DrawMainFrame(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            frame.DrawGenericFrame_Revised(pointspritebatch, Offset);
        }
    }
}
