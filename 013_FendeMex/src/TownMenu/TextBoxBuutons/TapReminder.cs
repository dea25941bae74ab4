/*
 * Draws a gold, colour-cycling tap hint made of a label and a BouncingArrow that points either
 * down or sideways. The constructor fixes the wording (hold or plain tap), the orientation and
 * whether any text is shown. Each frame, one of two update methods sets Position, either from a
 * given screen point or from above a character's speech bubble, and then cycles the colour.
 * DrawTapReminder renders at that Position while bActive is set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Game.TownAttackIcon;
using FendeMex.GenericUI;
using SEngine;
using SEngine.Localization;

namespace FendeMex.TownMenu.TextBoxBuutons
{
    class TapReminder : GameObject
    {
        public Vector2 Position;
        public BouncingArrow bouncingarrow;
        bool IsHold;
        string TextToDraw;
        bool IsSideWays = false;
        bool SkipDrawText = false;

        /// <summary>
        /// The defaults give a downward arrow with the plain Tap text.
        /// </summary>
        public TapReminder(bool _IsHold = false, bool _IsSideWays = false, bool DrawNoText = false)//The text and stuff
        {
            SkipDrawText = DrawNoText;
            scale = AssetContainer.TextScaleFour;
            IsSideWays = _IsSideWays;
            IsHold = _IsHold;

            if (IsHold == true)
            {
                TextToDraw = Localization.GetText(1490); //Tap and Hold.
            }
            else
            {
                TextToDraw = Localization.GetText(1491); //Tap.
            }

            bActive = true;
            bouncingarrow = new BouncingArrow();
            bouncingarrow.vLocation = new Vector2(0f, -20f);
            SetAllColours(ColourData.GoldTextColour.X, ColourData.GoldTextColour.Y, ColourData.GoldTextColour.Z);
            if (IsSideWays == true)
            {
                // A quarter turn gives the sideways arrow, which ShorCutIcon uses beside its
                // icons.
                bouncingarrow.Rotation = MathHelper.PiOver2;
            }
        }

        public void UpdateSCreenSpaceTapReminder(float DeltaTime, Vector2 ScreenPosition)
        {
            bouncingarrow.UpdateBouncingArrow(DeltaTime);
            // Position is overwritten every frame, so the caller must pass the target point on
            // each update.
            Position = ScreenPosition;
            GenericUpdate(DeltaTime);
        }
        
        public void SetPosition(Vector2 ScreenPosition)
        {
            Position = ScreenPosition;
        }

        public void UpdateTapReminder(float DeltaTime, PixelCharacter.Character hero)
        {
            bouncingarrow.UpdateBouncingArrow(DeltaTime);

            // Without a text box, the previous Position is kept.
            if (hero.personalTextBox != null)
            {
                Position = hero.personalTextBox.GetTopLeftLocationOfSpeechBubble();

                Vector2 TopRightLocation = hero.personalTextBox.GetTopRightLocationOfSpeechBubble();
                // Centres the hint over the bubble: with a top-left X of 100 and a top-right X of
                // 300, X becomes 190 (midpoint 200 minus 10), and Y is 100 pixels above the
                // bubble's top.
                Position.X += (TopRightLocation.X - Position.X) * 0.5f;
                Position.X -= 10f;
                Position.Y -= 100f;
            }

            GenericUpdate(DeltaTime);
        }

        void GenericUpdate(float DeltaTime)
        {
            // Cycles the colour between gold and white; UpdateColours then advances the cycle by
            // the frame time.
            ColourCycle(0.2f, ColourData.GoldTextColour.X, ColourData.GoldTextColour.Y, ColourData.GoldTextColour.Z, 1f, 1f, 1f);
            UpdateColours(DeltaTime);
        }
        public void DrawTapReminder(SpriteBatch pointspritebatch)
        {
            if (bActive == true)
            {
                if (IsSideWays == false)
                {
                    if (SkipDrawText == false)
                    {
                        // In the downward layout, the text sits 60 pixels above Position.
                        TextFunctions.DrawJustifiedText(TextToDraw, scale, Position - new Vector2(0f, 60f), GetColour(), fAlpha, AssetContainer.PixelFont, pointspritebatch, false, true);
                    }
                    bouncingarrow.DrawBouncingArrow(pointspritebatch, Position, 1f, IsSideWays);
                }
                else
                {
                    if (SkipDrawText == false)
                    {
                        // In the sideways layout, the text sits 55 pixels right of and 17 pixels
                        // above Position.
                        TextFunctions.DrawJustifiedText(TextToDraw, scale, Position - new Vector2(-55f, 17f), GetColour(), fAlpha, AssetContainer.PixelFont, pointspritebatch, false, true);
                    }
                    bouncingarrow.DrawBouncingArrow(pointspritebatch, Position, 1f, IsSideWays);
                }
            }
        }

    }
}
