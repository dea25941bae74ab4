/*
 * A four-frame waterfall animation drawn from the cutscene sheet, fixed at X -2000 with its origin
 * at the bottom centre, and placed at the barrel Z depth.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;

namespace FendeMex.TownMenu.World.TreeLayer
{
    class Waterfall : AnimatedGameObject
      
    {
        public Waterfall()
        {
            DrawRect = new Rectangle(0, 462, 200, 115);
                 
            SetUpAnimation(DrawRect, 4, true, 0.09f, 0.09f, Game1.Rnd, false, 0);
             scale = SceneData.PixelScale;
            SetDrawOriginToCentre();

            vLocation.X = -2000;
            // Replaces the centred Y origin, so the bottom edge of each 115-pixel-high frame rests
            // on vLocation.
            DrawOrigin.Y = DrawRect.Height;

            SetZDepth(SceneData.ZDepthOfBarrel ); 
        }

        public void UpdateWaterfall(float DeltaTime)
        {
            // The result of UpdateAnimation is ignored here, unlike in the splash, which reacts to
            // it.
            UpdateAnimation(DeltaTime); 
        }
        public void DrawWaterfall(SpriteBatch pointspritebatch)
        {
             
            WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.vikingCutscene, false, false, true); 
        }
    }


    
}
