/*
 * Draws the tunnel background from the UI sheet, scaled by SceneData.PixelScale.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu;

namespace FendeMex.Adverrtising.TunelWorld
{
    class TunnelOfTimeBG : GameObject
    {
        
        public TunnelOfTimeBG()
        {
            DrawRect = TunnelData.GetBackground();

            scale = SceneData.PixelScale;
            
            // The origin is the bottom-left corner and Y is the reference screen height, so the
            // scaled image's bottom edge sits on the bottom of the reference screen whatever the
            // scale.
            DrawOrigin = new Vector2(0, DrawRect.Height);
            vLocation.Y = Sengine.ReferenceScreenRes.Y;
            
        }

        public void DrawTunnelOfTimeBG(SpriteBatch pointspritebatch)
        {
            Draw(pointspritebatch, AssetContainer.UISheet);
        }
    }
}
