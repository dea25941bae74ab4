/*
 * A progress bar showing how much of a resource cost the player holds. It is orange when short and
 * green otherwise, and it sits below its item by ten times the given scale.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Objects;

namespace FendeMex.GenericUI.ResourcePurchase
{
    class ResourceUIBar
    {

        UI_Bar uibar;


        public ResourceUIBar(int Cost,int AvailableResource,float Scale)
        {
            uibar = new UI_Bar(3, new Vector2(30, 7), Game1.WHitePixelRect, Vector2.Zero, false, false);
            // Fullness is available divided by cost, for example 30 of 120 giving 0.25. A Cost of
            // 0 makes the float division produce infinity, or NaN when AvailableResource is also
            // 0.
            uibar.SetFullness(AvailableResource / (float)Cost, true);
            // Holding exactly the cost counts as enough and gets the green bar.
            if (AvailableResource < Cost)
                ColourData.SetOrangeBar(uibar);
            else
            ColourData.SetGreenBar(uibar);
            uibar.vLocation.Y += Scale * 10f * Sengine.ScreenRatioUpwardsMultiplier.Y;
        }

        public void UpdateResourceUIBar(float DeltaTime)
        { }

        public void DrawResourceUIBar(SpriteBatch pointspritebatch, Vector2 Position)
        {
            uibar.DrawUI_Bar(pointspritebatch, Position, AssetContainer.SpriteSheet, false, 1f);
        }

    }
}
