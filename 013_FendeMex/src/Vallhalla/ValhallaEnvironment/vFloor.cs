/*
 * Draws the Valhalla ground sprite. When the ground's position on screen lies above the screen
 * bottom, it also draws a black rectangle below it, reaching to the bottom of the screen.
 * UpdatevFloor must run before DrawvFloor so that the mask's position, size and active flag match
 * the floor's current screen position.
 */
using System.Linq;


using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Vallhalla.ValhallaData;



namespace FendeMex.Vallhalla.ValhallaEnvironment
{
    class vFloor : GameObject
    {
        GameObject BasMask;
        Vector2 BaseMaskvScale;


        public vFloor()
            : base()
        {

            scale = 2;
            DrawRect = ValahallaData.GetGroundRectangle();
            SetDrawOriginToCentre();
            // Putting the origin 18 pixels above the bottom edge lets the lowest strip of the
            // ground hang below its location.
            DrawOrigin.Y = DrawRect.Height - 18;

            BasMask = new SEngine.GameObject();
            BasMask.DrawRect = Game1.WHitePixelRect;
            BasMask.bActive = false; //set to on below

            BasMask.SetAllColours(0, 0, 0);
        }



        public void UpdatevFloor() 
        {
            BasMask.bActive = false;
            // BaseMaskvScale first holds the floor's screen position and is then overwritten with
            // the mask's size.
            BaseMaskvScale = RenderMath.TranslateWorldSpaceToScreenSpace(vLocation);
            if(BaseMaskvScale.Y <  Sengine.ReferenceScreenRes.Y  ) 
            {
                BasMask.vLocation.Y = BaseMaskvScale.Y + 2;

                // The mask spans the full width and runs from the floor down to the screen bottom.
                // For example, with a reference height of 720 and the floor at screen Y 500, the
                // mask sits at 502 and is 220 tall.
                BaseMaskvScale = new Vector2(Sengine.ReferenceScreenRes.X, Sengine.ReferenceScreenRes.Y - BaseMaskvScale.Y);
                BasMask.bActive = true; 
            }
        
        }

        public void DrawvFloor(SpriteBatch pointspritebatch)
        {
            if (BasMask.bActive)
			{
                BasMask.Draw(pointspritebatch, AssetContainer.SpriteSheet, Vector2.Zero, BaseMaskvScale); //fills in black behind drawing so reflection doesn't sow up green from the UI and also the water.

            }
           

         // The floor is drawn after the mask so that it sits on top of it.
         WorldOffsetDraw(pointspritebatch, AssetContainer.UISheetTwo);
            

        }
        
    }
}
