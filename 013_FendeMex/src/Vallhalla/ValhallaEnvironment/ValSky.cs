/*
 * Fills the screen with sky by stretching a strip of UISheetTwo that is one pixel wide and 512
 * pixels tall.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace FendeMex.Vallhalla.ValhallaEnvironment
{
    class ValSky : GameObject
    {
        Vector2 vScale;

        public ValSky()
        {
            DrawRect = new Rectangle(1023, 0, 1, 512);

            // The strip is 1 pixel wide, so the X scale equals the reference width. The Y scale is
            // the reference height divided by 512.
            vScale = new Vector2(Sengine.ReferenceScreenRes.X / DrawRect.Width, Sengine.ReferenceScreenRes.Y / DrawRect.Height);
            this.DrawOrigin.X = 0.5f;
            this.vLocation.X = 512;

        }

        public void DrawValSky(SpriteBatch pointspritebatch)
        {

            this.Draw(pointspritebatch, AssetContainer.UISheetTwo, Vector2.Zero, vScale);

        }
            

       


    }


}
