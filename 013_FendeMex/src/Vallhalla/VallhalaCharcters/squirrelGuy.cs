/*
 * Runs the squirrel character of the video view. It starts off to the left, and once its position
 * equals its target it speaks an intro chosen by SquirrelGuyText. Each update then reports through
 * TextIsDone whether the text has finished; a tap finishes the text early and is consumed.
 * VideoIsComplete replaces the speech with a result line.
 */
using Android.Util;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using Vector2 = Microsoft.Xna.Framework.Vector2;
using Vector3 = Microsoft.Xna.Framework.Vector3;
using Vector4 = Microsoft.Xna.Framework.Vector4;

using SEngine;
using PixelCharacter;
using PixelCharacter.Speech;

using FendeMex.Vallhalla.VallhalaCharcters.VideoCheat;

namespace FendeMex.Vallhalla.VallhalaCharcters
{
    class squirrelGuy
    {
        float PauseDelay;

        PixelCharacter.Character Ratatoskr;

        public squirrelGuy()
        {
            PauseDelay = 1f;

            // Starts at x -700 with a target at x -450.
            Ratatoskr = new PixelCharacter.Character(new Rectangle(477, 884, 22, 20), Game1.Rnd, 3f, 300, 2f, true, 4, 0.08f, null);
           

            Ratatoskr.vLocation = new Vector2(-700f, 0f);
            Ratatoskr.TargetLocation = new Vector2(-450f,0f);
            Ratatoskr.SetTextureToUse(AssetContainer.PeopleSheet);
            Ratatoskr.IsAnimating = true;

            HasStartedTalking = false;
        }

        public void VideoIsComplete()
        {
            Ratatoskr.StopTalkingAndCloseTextBox();

            // Any current speech is stopped and its box closed first, so the result line starts in
            // a fresh text box.
            Ratatoskr.SayThis(AssetContainer.RevisedPixelFont, SpeechDirection.pixelSpeechDirection_top, AssetContainer.TextBoxTextSize, SquirrelGuyText.GetTextForSquirrelGuyVideoComplete(), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX");


        }


        bool HasStartedTalking;

        public void UpdatesquirrelGuy(float DeltaTime, out bool TextIsDone, Player player)
        {
            TextIsDone = false;

            PauseDelay -= DeltaTime;

            Ratatoskr.UpdateCharacter(DeltaTime);

            // This is an exact Vector2 comparison, so talking starts only when UpdateCharacter has
            // put vLocation precisely on TargetLocation. HasStartedTalking then makes the intro
            // start only once.
            if (Ratatoskr.vLocation == Ratatoskr.TargetLocation)
            {
                if (!HasStartedTalking)
                {
                    HasStartedTalking = true;

                    // The intro pool depends on whether adverts are available at this moment.
                    Ratatoskr.SayThis(AssetContainer.RevisedPixelFont, SpeechDirection.pixelSpeechDirection_top, AssetContainer.TextBoxTextSize, SquirrelGuyText.GetTextForSquirrelGuyIntro(SpringAdvert.AdvertManager_Android.ThereAreAdsToShow()), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX");
                }
            }

            if (HasStartedTalking)
            { 
                //Tap Check
                if (Ratatoskr.personalTextBox.textbox.paragraph.ParagraphIsComplete)
                {
                    TextIsDone = true;
                }
                else
                {
                    // The tap is consumed: the large negative X makes it fail later X >= 0 checks,
                    // so in this frame it does not also press the portal or the skip button.
                    if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
                    {
                        Ratatoskr.personalTextBox.textbox.paragraph.AutoCompleteParagraph();
                        TextIsDone = true;
                        player.player.touchinput.MultiTouchTapArray[0].X = -100000f;
                    }
                }
            }
        }

        public void DrawsquirrelGuy(SpriteBatch pointspritebatch)
        {
            Ratatoskr.DrawCharacterWithInternalTexturePointer(pointspritebatch, AssetContainer.PixelFont, Vector2.Zero, true);
        }
    }
}
