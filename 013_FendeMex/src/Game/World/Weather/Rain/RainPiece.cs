/*
 * One rain tile that swaps to a random 140 by 70 region of vikingIslands3 on a short random timer.
 * It is coloured 0.7, 0.7, 1 and takes the alpha its effect passes in.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace FendeMex.Game.World.Weather.Rain
{
    class RainPiece : SEngine.GameObject
    {
        float AnimationTimer = 0;

        public RainPiece(float X, float Y)
        {
            this.scale = 3;
            this.vLocation = new Vector2(X, Y);
            SetDrawRect();
            SetAllColours(0.7f, 0.7f, 1f);
        }


        public void SetDrawRect()
        {
            // Next(100, 250) times 0.0005 gives a hold of 0.05 to 0.125 in DeltaTime units before
            // the next swap.
            this.AnimationTimer = Game1.Rnd.Next(100, 250);
            this.AnimationTimer *= 0.0005f;
            this.DrawRect = new Rectangle(Game1.Rnd.Next(0, 170), Game1.Rnd.Next(0, 70), 140, 70);
        }
        
        public void UpdateRainPiece(float DeltaTime, float Alpha)
        {
            this.fAlpha = Alpha; ;
            // The timer counts down by DeltaTime. When it goes negative, both a new rect and a
            // fresh timer are chosen.
            AnimationTimer -= DeltaTime;
            if (AnimationTimer < 0)
            {
                SetDrawRect();
            }
        }

        public void DrawRainPiece(SpriteBatch pointsprite, Vector2 Position)
        {
            this.Draw(pointsprite, AssetContainer.vikingIslands3, Position);
        }
    }
}
