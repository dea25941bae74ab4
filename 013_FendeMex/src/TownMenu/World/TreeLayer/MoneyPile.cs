/*
 * A static pile of money drawn from the shared sprite sheet at a fixed world X, using a literal
 * depth of 0.3 instead of a named scene depth; its update hook is empty.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.VikingCharacters.CharacterManager.Hero;
using SEngine;

namespace FendeMex.TownMenu.World.TreeLayer
{
    internal class MoneyPile : GameObject
    {
        public MoneyPile()
        {
            DrawRect = new Rectangle(372, 10, 135, 25);
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();
            // TreeLayerManager builds two piles and moves the second to -4760, so this value
            // positions only the first.
            vLocation.X = -5100f;
            // Raises the anchor by the floor height plus 14 pixels from the bottom of the 25-pixel
            // rectangle, so the thin pile sits on the ground.
            DrawOrigin.Y = DrawRect.Height - SceneData.FloorHeight - 14f;
            SetZDepth(0.3f);
        }

        public void UpdateMoneyPile(float DeltaTime)
        {
        }

        public void DrawMoneyPile(SpriteBatch pointspritebatch)
        {
            WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet, false, false, false, false, 1f, 0f, 0f);
        }
    }
}
