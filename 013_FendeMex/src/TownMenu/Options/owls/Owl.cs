/*
 * A small animated owl sprite from the UI sheet that other objects draw at their beak point each
 * frame. The constructor and StartFlying set up the same animation. StartHover switches to another
 * sprite row and a different draw origin.
 */
using Microsoft.Xna.Framework.Graphics;

using SEngine;
using SEngine.Input;
using Microsoft.Xna.Framework;



namespace FendeMex.TownMenu.Options.owls
{
    class Owl :  AnimatedGameObject
    {


     

        public Owl()
        {

            DrawRect = new Rectangle(189, 89, 31, 28);

            this.scale = SceneData.PixelScale;


           


            DrawOrigin = new Vector2(4, 19);

            this.SetUpAnimation(DrawRect, 4, true, 0.1f, 0.15f, Game1.Rnd);


           
        }

        public void StartFlying()
        {
            DrawRect = new Rectangle(189, 89, 31, 28);

            DrawOrigin = new Vector2(4, 19);

            this.SetUpAnimation(DrawRect, 4, true, 0.1f, 0.15f, Game1.Rnd);
        }

        public void StartHover()
        {
            DrawRect = new Rectangle(194, 118, 32, 28);

            DrawOrigin = new Vector2(9, 17);

            this.SetUpAnimation(DrawRect, 4, true, 0.1f, 0.15f, Game1.Rnd);
        }

        public void UpdateOwl(float DeltaTime)
        {
            this.UpdateAnimation(DeltaTime);
        }

        /// <summary>
        /// The given point becomes vLocation before drawing, so the owl follows whatever position
        /// the caller computed this frame.
        /// </summary>
        public void DrawOwl(SpriteBatch pointspritebatch, Vector2 LocationToDrawBeak)
        {
            this.vLocation = LocationToDrawBeak;


            this.Draw(pointspritebatch, AssetContainer.UISheet);
        }

    }
}
