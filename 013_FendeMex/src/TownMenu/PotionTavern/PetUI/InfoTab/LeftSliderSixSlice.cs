/*
 * Builds the info panel's backdrop from two stretched slivers of the UI sheet, both as tall as the
 * reference screen: a one-pixel fill scaled across the panel width, and a three-pixel strip that
 * forms its right edge.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Spring.Comms;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using FendeMex;

namespace FendeMex.TownMenu.PotionTavern.PetUI.InfoTab
{
    class LeftSliderSixSlice
    {
        GameObject RightBar;
        GameObject FillSpace;
        Vector2 RightBarScale;
        Vector2 CentreScale;

        public LeftSliderSixSlice(float Width)
        {
            FillSpace = new GameObject();
            FillSpace.DrawRect = new Rectangle(198, 7, 1, 1);
            // Width + 1 makes the fill reach one pixel under the edge strip, which starts at X =
            // Width, so no gap can show between them.
            CentreScale = new Vector2(Width + 1, SEngine.Sengine.ReferenceScreenRes.Y);

            RightBar = new GameObject();
            RightBar.DrawRect = new Rectangle(223, 4, 3, 1);
            RightBar.vLocation.X = Width;
            RightBarScale = new Vector2(3, SEngine.Sengine.ReferenceScreenRes.Y);
        }

        public void DrawLeftSliderSixSlice(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // The fill is drawn first, so the edge strip lands on top where the two overlap.
            FillSpace.Draw(pointspritebatch, AssetContainer.UISheet, Offset, CentreScale);
            RightBar.Draw(pointspritebatch, AssetContainer.UISheet, Offset, RightBarScale);
        }
    }
}
