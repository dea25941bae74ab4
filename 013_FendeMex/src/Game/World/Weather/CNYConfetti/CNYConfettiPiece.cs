/*
 * One confetti tile that keeps swapping to a random 140 by 70 region of EventSheet1 on a short
 * random timer. It takes its alpha from the owning effect on each update.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace FendeMex.Game.World.Weather.CNYConfetti
{
    class CNYConfettiPiece : SEngine.GameObject
    {
        float AnimationTimer = 0;

        public CNYConfettiPiece(float X, float Y)
        {
            this.scale = 3;
            this.vLocation = new Vector2(X, Y);
            SetDrawRect();
        }


        public void SetDrawRect()
        {
            // Next(100, 250) times 0.0005 gives a hold of 0.05 to 0.125 in DeltaTime units. For
            // example, a roll of 200 gives 0.1.
            this.AnimationTimer = Game1.Rnd.Next(100, 250);
            this.AnimationTimer *= 0.0005f;
            this.DrawRect = new Rectangle(Game1.Rnd.Next(728, 879), Game1.Rnd.Next(0, 129), 140, 70);
        }
        
        public void UpdateCNYConfettiPiece(float DeltaTime, float Alpha)
        {
            this.fAlpha = Alpha; ;
            // Once the timer drops below zero, the leftover negative time is discarded when
            // SetDrawRect resets it.
            AnimationTimer -= DeltaTime;
            if (AnimationTimer < 0)
            {
                SetDrawRect();
            }
        }

        public void DrawCNYConfettiPiece(SpriteBatch pointsprite, Vector2 Position)
        {
            this.Draw(pointsprite, AssetContainer.EventSheet1, Position);
        }
    }
}
