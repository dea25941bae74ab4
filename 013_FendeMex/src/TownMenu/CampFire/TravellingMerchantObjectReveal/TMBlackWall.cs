/*
 * A full-screen black overlay drawn from the single white pixel, tinted black and stretched to the
 * reference screen resolution. It starts fully transparent, and Activate and Deactivate start
 * alpha transitions toward 0.8 and 0. These transitions advance only while UpdateBlackWall is
 * called each frame.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SEngine;

namespace FendeMex.TownMenu.CampFire.TravellingMerchantObjectReveal
{
    class TMBlackWall : SEngine.GameObject
    {
        public TMBlackWall()
        {
            DrawRect = Game1.WHitePixelRect;
            SetAllColours(0f, 0f, 0f);
            SetAlpha(0f);
        }

        public void Activate()
        {
            SetAlpha(false, 0.3f, 0f, 0.8f);
        }

        public void Deactivate()
        {
            SetAlpha(true, 0.3f, 0f, 0f);
        }

        public void UpdateBlackWall(float DeltaTime)
        {
            UpdateColours(DeltaTime);
        }

        public void DrawBlackWall(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset, Sengine.ReferenceScreenRes);
        }
    }
}
