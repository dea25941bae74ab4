/*
 * Draws the treasure tracker marker sprite, using one instance shared through StaticElementsStuff,
 * on any town icon whose container has the tracker flag set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu.MapViewer.Waves.Icons;

namespace FendeMex.Game.TownAttackIcon
{
    class TreasureTrackerHint : GameObject
    {
        public TreasureTrackerHint()
        {
            DrawRect = TreassureHunterHint.ColoRect;

            scale = 1;
            SetDrawOriginToCentre();

            // The 1.5 scale and fixed origin replace the centred origin set just above, so the
            // sprite sits at a fixed offset from the box centre it is drawn at.
            scale = 1.5f;
            DrawOrigin.X = -40;
            DrawOrigin.Y = DrawRect.Height + 25;
        }

        public void UpdateTreasureTrackerHint()
        {

        }

        public void DrawTreasureTrackerHint(SpriteBatch pointspritebtch, Vector2 Offset)
        {

            Draw(pointspritebtch, AssetContainer.SpriteSheet2, Offset);

        }
    }
}
