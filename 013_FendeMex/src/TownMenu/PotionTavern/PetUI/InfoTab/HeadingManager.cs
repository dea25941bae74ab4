/*
 * Draws one fixed heading sprite from the UI sheet at scale 4. Its position comes from the info
 * panel width, and the caller's offset shifts it.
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
    class HeadingManager : GameObject
    {
        public HeadingManager(float Width)
        {
            DrawRect = new Rectangle(951, 525, 73, 13);
            scale = 4;
            // The origin sits 6 source pixels in from the rectangle's right edge, so the sprite
            // hangs from its right end. With the 200 width the tab manager passes, that anchor is
            // at X 209.
            DrawOrigin = new Vector2(DrawRect.Width - 6, 0);

            vLocation.X = Width + 9;
        }

        public void UpdateHeadingManager()
        {

        }

        public void DrawHeadingManager(Vector2 Offset, SpriteBatch pointspritebatch)
        {
            Draw(pointspritebatch, AssetContainer.UISheet, Offset);
        }
    }
}
