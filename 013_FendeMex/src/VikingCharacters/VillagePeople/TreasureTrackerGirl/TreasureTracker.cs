/*
 * Shows the treasure tracker character and her speech bubble. The owner calls SayThis to start a
 * line and updates the text box each frame while she talks. Sprite and bubble are drawn by
 * separate calls, which the manager uses to draw the bubble in its later PostDraw pass.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter.Speech;
using SEngine;

namespace FendeMex.VikingCharacters.VillagePeople.TreasureTrackerGirl
{
    class TreasureTracker : GameObject
    {
        private bool Talking;
        public TextBoxWithAnchor textbox;
        #region constructor
        public TreasureTracker()
        {
            // Frame at (177, 0), 61 by 59 on the people sheet, at scale 3.
            DrawRect = new Rectangle(177, 0, 61, 59);
            scale = 3;

            SetDrawOriginToCentre();
            DrawOrigin.Y = DrawRect.Height;
            // The origin's Y ends at 58, one above the frame height of 59.
            DrawOrigin.Y--;
            vLocation.X = 200;


        }
        #endregion
        #region methods
        public void SayThis(string TextToSay, bool ShorterString = false)
        {
            Talking = true;
            string Shorter = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            if (ShorterString) { Shorter = "XXXXXXXXXXXXXXXXXXXXX"; }
            textbox = new TextBoxWithAnchor(AssetContainer.RevisedPixelFont, Vector2.Zero, TextToSay, true, Shorter, false, 3, false, 1);
            // Anchored bottom-right, the mirror of the merchant's bottom-left bubble.
            textbox.SetSpeechBubbleDefaultParams(SpeechDirection.DirAnchor_BottomRight, true, 4);
            textbox.UseSpeechAnchorAsVLocation();

        }

        public void StopTalking()
        { Talking = false; }
        public void UpdateTreasureTracker(float DeltaTime)
        {
            if (Talking)
            {
                textbox.UpdateTextBoxWithAnchor(DeltaTime);
            }
        }
        public void DrawTreassureTracker(SpriteBatch pointspritebatch)
        {
            WorldOffsetDraw(pointspritebatch, AssetContainer.PeopleSheet
                );
        }

        public void DrawTreassureTrackerTextBox(SpriteBatch pointspritebatch)
        {
            if (Talking)
            {
                Vector2 ScreenSpace = RenderMath.TranslateWorldSpaceToScreenSpace(vLocation);
                // The bubble sits 70 left of and 70 above her screen position.
                textbox.DrawTextBoxWithAnchor(AssetContainer.RevisedPixelFont, AssetContainer.SpriteSheet2, pointspritebatch, ScreenSpace + new Vector2(-70, -70), true);
            }
        }
        #endregion
    }
}
