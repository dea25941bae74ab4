/*
 * Draws a pulsing hint icon from a 34 by 34 cell at scale 1, placed at -32, 23 and drawn with the
 * caller's offset.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.TownMenu.MapViewer.Waves.Icons
{
    class TreassureHunterHint: GameObject
    {
        internal static Rectangle ColoRect = new Rectangle(759, 150, 17 * 2, 17 * 2);

        public TreassureHunterHint()
        {
            DrawRect = ColoRect;
            scale = 1;

            SetDrawOriginToCentre();

            vLocation = new Vector2(-32, 23);
        }

        public void UpdateTreassureHunterHint(float DeltaTime)
        {
            // Alpha cycling is requested every frame, and then UpdateColours advances the colour
            // and alpha state by DeltaTime.
            AlphaCycle(0.6f, 1f, 0.7f);
            UpdateColours(DeltaTime);
        }

        public void DrawTreassureHunterHint(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.SpriteSheet2, Offset);
        }

    }
}
