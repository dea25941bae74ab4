/*
 * Holds the valkyrie's sprite and her speech box. The sprite flaps on a four-frame loop and picks
 * a new random flap speed every few cycles. The speech box wraps a text box with an anchor that is
 * only updated and drawn while it is active.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.VikingCharacters.CharacterManager.ShopKeepers;

namespace FendeMex.Game.Tutorial.TeachRowing
{
    class FlyingLady : SEngine.AnimatedGameObject
    {
        int FlapCounter;

        public FlyingLady()
        {
            scale = FendeMex.TownMenu.SceneData.PixelScale;
            DrawRect = OptionsLady.baseFlyingRect;
            // A looping four-frame animation starting at the base flying rectangle on the people
            // sheet.
            SetUpAnimation(DrawRect, 4, true, 0.1f, 0.1f, Game1.Rnd, false, 0);
            // Next excludes its upper bound, so each speed holds for 2 to 4 true results from
            // UpdateAnimation.
            FlapCounter = Game1.Rnd.Next(2, 5);
        }

        public void UpdateFlyingLady(float DeltaTime)
        {
            if (UpdateAnimation(DeltaTime))
            {
                FlapCounter--;
                if (FlapCounter <= 0)
                {
                    // The new frame rate is a random value from 0.08 to 0.29, so the flapping
                    // speeds up and slows down at random.
                    AnimationFrameRate = Game1.Rnd.Next(8, 30);
                    AnimationFrameRate *= 0.01f;
                    FlapCounter = Game1.Rnd.Next(2, 5);
                }
            }
        }

        public void DrawFlyingLady(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.PeopleSheet, Offset);
        }
    }

    class ValkyriesTextBox
    {
        public PixelCharacter.Speech.TextBoxWithAnchor speechBubble;

        Vector2 ExtraOffset;

        public bool Active;

        public ValkyriesTextBox(string Text, PixelCharacter.Speech.SpeechDirection direction, Vector2 _ExtraOffset, bool LongerText)
        {
            Active = false;
            ExtraOffset = _ExtraOffset;
            // The template string of X characters sets the bubble's width; LongerText uses a
            // longer template for a wider box.
            string WidthTemplate = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            if (LongerText)
            {
                WidthTemplate = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            }
            speechBubble = new PixelCharacter.Speech.TextBoxWithAnchor(AssetContainer.RevisedPixelFont, Vector2.Zero, Text, true, WidthTemplate, false, 3f, false, 1f);
            speechBubble.SetSpeechBubbleDefaultParams(direction, true, AssetContainer.TextScaleFour);
            // The speech anchor becomes the box location, so the position passed to the draw call
            // is where the bubble's pointer sits.
            speechBubble.UseSpeechAnchorAsVLocation();
        }

        public void UpdateValkyriesTextBox(float DeltaTime)
        {
            if (Active)
            {
                speechBubble.UpdateTextBoxWithAnchor(DeltaTime);
            }
        }

        public void Activate()
        {
            Active = true;
        }

        public void Deactivate()
        {
            Active = false;
            // Deactivation also closes the inner text box, not only the local flag.
            speechBubble.textbox.DeactivateBox();
        }

        public void DrawValkyriesTextBox(Vector2 DrawPosition, SpriteBatch pointspritebatch)
        {
            if (Active)
            {
                // The stored extra offset is added to every draw position, letting each caller
                // shift the bubble relative to the valkyrie.
                speechBubble.DrawTextBoxWithAnchor(AssetContainer.RevisedPixelFont, AssetContainer.SpriteSheet2, pointspritebatch, DrawPosition + ExtraOffset, true);
            }
        }
    }
}
