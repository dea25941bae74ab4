/*
 * A space backdrop made by stretching a one-pixel-wide, 512-tall strip of the sprite sheet across
 * the screen, tinted with SetAllColours(1, 0, 1). It draws at the origin with no offset, and
 * UpdateSpace does nothing.
 */
using Microsoft.Xna.Framework;
using SEngine;

namespace FendeMex.EvolutionState
{
    class SpaceBG:GameObject
    {
        Vector2 vScale;
        public SpaceBG()
        {
            DrawRect = new Rectangle(1023, 261, 1, 512);

           
          
           

            // The vertical scale is the screen height over the strip height, so for example a 768
            // reference height gives 768/512 = 1.5.
            vScale = new Vector2(1024, Sengine.ReferenceScreenRes.Y / 512);

            SetAllColours(1, 0, 1);
        }


        public void UpdateSpace()
        {
        }

        public void DrawSpace(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch)
        {
            Draw(pointspritebatch, AssetContainer.SpriteSheet, Vector2.Zero, vScale);
        }
      }
}
