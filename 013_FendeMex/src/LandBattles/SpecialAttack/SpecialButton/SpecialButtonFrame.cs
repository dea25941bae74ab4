/*
 * A grey, half-transparent square built by scaling up the white pixel region of the sprite sheet
 * and drawn centred at the given offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.HeroInfo.HeroSpecials;

namespace FendeMex.LandBattles.SpecialAttack.SpecialButton
{
    class SpecialButtonFrame : GameObject
    {
        public SpecialButtonFrame()
        {
            DrawRect = Game1.WHitePixelRect;


            this.SetDrawOriginToCentre();
            this.SetAllColours(0.4f, 0.4f, 0.4f);
            this.SetAlpha(0.5f); // magic
            // A scale of 200 stretches the white pixel rect into the large backing square.
            scale = 200;

            

        }

        public void UpdateSpecialButtonFrame()
        {

        }

        public void DrawSpecialButtonFrame(SpriteBatch pointspriteBatch, Vector2 Offset)
        {
            Draw(pointspriteBatch, AssetContainer.SpriteSheet, Offset);
        }
    }
}
