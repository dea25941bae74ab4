/*
 * One snow tile that swaps to a random 140 by 70 region of EventSheet1 on a random timer. It takes
 * its alpha from its effect on each update.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace FendeMex.Game.World.Weather.Snow
{
    class SnowPiece : SEngine.GameObject
    {
        float AnimationTimer = 0;

        public SnowPiece(float X, float Y)
        {
            this.scale = 3;
            this.vLocation = new Vector2(X, Y);
            SetDrawRect();
        }


        public void SetDrawRect()
        {
            this.AnimationTimer = Game1.Rnd.Next(100, 250);
            // This uses a factor of 0.001, twice that of the rain and confetti pieces, so
            // Next(100, 250) gives 0.1 to 0.25 between swaps.
            this.AnimationTimer *= 0.001f;
            this.DrawRect = new Rectangle(Game1.Rnd.Next(0, 153), Game1.Rnd.Next(370, 497), 140, 70);
        }
        
        public void UpdateSnowPiece(float DeltaTime, float Alpha)
        {
            this.fAlpha = Alpha; ;
            AnimationTimer -= DeltaTime;
            if (AnimationTimer < 0)
            {
                SetDrawRect();
            }
        }

        public void DrawSnowPiece(SpriteBatch pointsprite, Vector2 Position)
        {
            this.Draw(pointsprite, AssetContainer.EventSheet1, Position);
        }
    }
}
