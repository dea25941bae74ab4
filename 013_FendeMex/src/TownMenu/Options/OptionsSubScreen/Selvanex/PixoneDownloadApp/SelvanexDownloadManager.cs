/*
 * Draws a fixed-size tiled frame box for the Selvanex download screen. The constructor builds the
 * box once, and each draw call places it at the caller's offset plus a fixed screen-midpoint
 * shift.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.SelvanexSignIn;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.PixoneDownloadApp
{
    class SelvanexDownloadManager
    {
        UITiledFramebox uitiledbox;
        Vector2 ExtraOffset;
        public SelvanexDownloadManager() 
        {
            this.uitiledbox = new UITiledFramebox(10, 5, SceneData.PixelScale, UITiledFramebox.STYLE.STANDARD);
            // Half the reference resolution is added to every draw offset, so an offset of zero
            // puts the box's draw position at the screen midpoint.
            this.ExtraOffset = Sengine.ReferenceScreenRes * 0.5f;

        }
        public void UpdateSelvanexDownloadManager(float DeltaTime,Vector2 Offset) 
        {
        
        
        }

        public void DrawSelvanexDownloadManager(SpriteBatch pointspritebatch, Vector2 Offset) 
        {
            this.uitiledbox.DrawFramebox(pointspritebatch, Offset + this.ExtraOffset);
        
        }

    }
}
