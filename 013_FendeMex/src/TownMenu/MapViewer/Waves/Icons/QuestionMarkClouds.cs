/*
 * Draws a question mark cloud that drifts around one of three fixed anchor points. Each update
 * advances the cloud's own oscillator and places it at the anchor plus the oscillator's current
 * offset.
 */
using SEngine;
using SEngine.Objects;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace FendeMex.TownMenu.MapViewer.Waves.Icons
{
    class QuestionMarkClouds: GameObject
    {

        DualSinOscillator oscillator;

        Vector2 Anchor;

        public QuestionMarkClouds(int Index)
        {
            // Rnd.Next(5, 30) yields 5 to 29, so both random arguments fall between 0.05 and 0.29,
            // giving each cloud its own motion.
            oscillator = new DualSinOscillator(Game1.Rnd.Next(5, 30) * 0.01f, Game1.Rnd.Next(5, 30) * 0.01f, 4f, 2f);

            DrawRect = new Rectangle(288, 249, 44, 19);
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();

            // Index 1 and index 2 get their own anchors; any other value, including 0, uses the
            // third.
            if(Index == 1)
            {
                Anchor = new Vector2(-8, 12);
            }
            else if (Index == 2)
            {
                Anchor = new Vector2(20, -20);
            }
            else
            {
                Anchor = new Vector2(-18, -16);
            }
        }

        public void UpdateQuestionMarkClouds(float DeltaTime)
        {
            oscillator.UpdateDualSinOscillator(DeltaTime);
            vLocation = Anchor + oscillator.CurrentOffset;
        }

         public void DrawQuestionMarkClouds(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.UISheet, Offset);
        }

    }

}
