/*
 * Draws one ground strip with the world-offset draw at its default location; its update does
 * nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using SEngine;
using FendeMex.TownMenu;

namespace FendeMex.TownMenu.World.MainLayer
{
    class Ground : GameObject
    {
        Rectangle BaseRect = new Rectangle(0, 245, 512, 23);

        public Ground()
        {
            DrawRect = BaseRect;
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();
            // Origin Y uses the shared floor height minus 2, which ties the strip to the same
            // floor reference as the props.
            DrawOrigin.Y = DrawRect.Height - SceneData.FloorHeight - 2;
            DrawRect = BaseRect;

        }
        public void UpdateGround(float DeltaTime)
        {
        }

        public void DrawGround(SpriteBatch pointspritebatch)
        {
            WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet, vLocation, scale);
        }


    }
}
