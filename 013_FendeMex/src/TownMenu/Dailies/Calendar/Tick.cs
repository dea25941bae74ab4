/*
 * Draws the check mark sprite from the UI sheet at three times size, centred on a calendar cell,
 * marking a day already reached.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;

namespace FendeMex.TownMenu.Dailies.Calendar
{
    class Tick : GameObject
    {
        public Tick()
        {
            DrawRect = new Rectangle(100, 150, 27, 20);
            SetDrawOriginToCentre();

            scale = 3;
        }

        public void DrawTick(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.UISheet, Offset);
        }
    }
}
