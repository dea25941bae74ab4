/*
 * Covers the screen below a floor line with a black rectangle. Each update converts that world
 * point to screen space. If the point lies above the bottom edge, the mask is activated from that
 * height down, and drawing happens only while the mask is active.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace FendeMex.TownMenu.World
{
    class BlackSquareMask : SEngine.GameObject
    {
        private Vector2 vScale;

        public BlackSquareMask()
        {
            DrawRect = Game1.WHitePixelRect;


            SetAllColours(0, 0, 0);
        }

        public void UpdateBlackSquareMask()
        {
            // World Y is 18 × 3 = 54.
            Vector2 screenfloorlocation = SEngine.RenderMath.TranslateWorldSpaceToScreenSpace(new Vector2(0, 18 * SceneData.PixelScale));

            if (screenfloorlocation.Y < SEngine.Sengine.ReferenceScreenRes.Y)
            {
                bActive = true;
                vLocation.Y = screenfloorlocation.Y;

                if (vLocation.Y < 0)
                {
                    vLocation.Y = 0;
                }

                // The height reaches 5 units past the bottom edge; for example, a top of 700 on a
                // reference height of 768 gives 768 + 5 - 700 = 73.
                vScale = new Vector2(1024, SEngine.Sengine.ReferenceScreenRes.Y  + 5 -  vLocation.Y);
            }
            else
            {
                bActive = false;
            }
        }

        public void DrawBlackSquareMask(SpriteBatch pointspritebatch)
        {
            if (bActive)
            {
                Draw(pointspritebatch, AssetContainer.SpriteSheet, Vector2.Zero, vScale);
            }
        }
    }
}
