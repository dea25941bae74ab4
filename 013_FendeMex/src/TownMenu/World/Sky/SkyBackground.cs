/*
 * Draws the sky as a strip one pixel wide and 512 high, stretched to eleven reference screen
 * widths and re-centred on the camera X before every draw. Its colours change to a tinted set when
 * the mercenaries menu opens and back to plain when it closes; the flag makes each change happen
 * once per transition.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;
 

namespace FendeMex.TownMenu.World.Sky
{
    class SkyBackground:  GameObject
    {
        Vector2 VScale;
        public SkyBackground()
        {
            DrawRect = new Rectangle(1023, 261, 1, 512);
             
            SetDrawOriginToCentre();
            DrawOrigin.Y = DrawRect.Height - SceneData.FloorHeight / 2f;
            DrawOrigin.X = 0.5f;
            // The source is one pixel wide, so X scale is eleven reference widths; Y uses the
            // normal pixel scale.
            VScale = new Vector2(Sengine.ReferenceScreenRes.X * 11, SceneData.PixelScale);
            vLocation.X = -3500;
            vLocation.Y = 0;

            SetZDepth(SceneData.ZDepthSky);

            // Runs after SetZDepth because it reads GetZDepth.
            RenderMath.SetToHorizonRelativeForOffsetZoomOrigin(ref vLocation, GetZDepth());
            // The net shift is 20 times the multiplier minus 20, so it is zero when the multiplier
            // is 1.
            vLocation.Y += 20 * Sengine.UltraWideSreenUpwardsMultiplier;
            vLocation.Y -= 20f;
            ShowingMercenearyColours = false;
        }
        bool ShowingMercenearyColours;
        public void UpdateSkyBackGround(float DeltaTime)
        {
            if (menuStateManager.menustate== MenuState.Mercenaries )
            {
                if (!ShowingMercenearyColours)
                {
                    ShowingMercenearyColours = true;
                    SetColours(true, 2.5f, 1f, 1, 1, .7f, .9f, .7f);
                }
                
            }
            else
            {
                if (ShowingMercenearyColours)
                {
                    SetColours(true, 1f, 1f, 1, 1, 1f, 1f, 1f);
                    ShowingMercenearyColours = false;
                }
                 
            }

            UpdateColours(DeltaTime);
        }
        public void DrawSkyBackground(SpriteBatch pointspritebatch)
        {
            vLocation.X = Sengine.WorldOriginandScale.X;

            WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet, true, VScale);
        }
    }
}
