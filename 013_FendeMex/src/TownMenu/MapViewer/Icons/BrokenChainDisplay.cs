/*
 * Draws a pulsing 15×15 sprite cut from SpriteSheet2, scaled by SceneData.PixelScale and centred
 * on its origin. Callers run UpdateBrokenChainDisplay every frame to advance the alpha cycle and
 * colour state, then DRawBrokenChainDisplay at a screen offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.TownMenu.MapViewer.Icons
{
    class BrokenChainDisplay : GameObject
    {
        public BrokenChainDisplay()
        {
            DrawRect = new Rectangle(563, 24, 15, 15);
           

            scale = SceneData.PixelScale; 

            SetDrawOriginToCentre();

        }

        public void UpdateBrokenChainDisplay(float DeltaTime)
        {

            AlphaCycle(0.5f, 1f, 0.2f);
            UpdateColours(DeltaTime);
        }

        public void DRawBrokenChainDisplay(SpriteBatch pointspritebatch, Vector2 Offset)
        {

            Draw(pointspritebatch, AssetContainer.SpriteSheet2, Offset);
        }
    }
}
