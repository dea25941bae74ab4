/*
 * Runs the character who talks to the player on the advert screen and returns when a post-video
 * message has been dismissed. Each update first advances the character. It then handles any
 * pending post-video line and checks whether the ad availability has changed since the current
 * line was chosen. When the character is idle and a short pause has passed, it says a new line
 * that fits the current ad state. The caller must call VideoComplete when playback ends; that call
 * starts the dismissable message which UpdateMessagePerson then tracks.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using PixelCharacter.Speech;
using SEngine;
using Localization = SEngine.Localization;

namespace FendeMex.Adverrtising.TunelWorld
{
    class MessagePerson
    {
        /// <summary>
        /// Records which ad-availability case the current line was chosen for, so the update can
        /// tell when that case stops holding and the line must change.
        /// </summary>
        TextState textstate;

        Character MainGuy;
        /// <summary>
        /// Shared by two countdowns: the pause before a new line, which speaks once Timer exceeds
        /// 0.8, and the auto-dismiss of the post-video line after 4 seconds.
        /// </summary>
        float Timer;
        bool IsSpeaking;

        /// <summary>
        /// Set by VideoComplete and cleared when the post-video line is dismissed by a tap or by
        /// the timeout.
        /// </summary>
        public bool WaitingToBringBackOnButtons;

        public MessagePerson()
        {
            Microsoft.Xna.Framework.Rectangle StartFrame = new Microsoft.Xna.Framework.Rectangle(654, 947, 15, 14);
            MainGuy = new Character(StartFrame, Game1.Rnd, 3, 150, 3, false, 4, 0.08f);
            MainGuy.WillWorldOffsetDraw = true;

            MainGuy.SetTextureToUse(AssetContainer.PeopleSheet);
            MainGuy.WalkSpeed = Game1.Rnd.Next(480, 510); ;

            MainGuy.vLocation.X = Sengine.WorldOriginandScale.X - 350;
            MainGuy.vLocation.Y -= 100;

            // The target is set to the spawn point, 350 left of the world origin and 100 up, so
            // the character starts with its target at its own position.
            MainGuy.TargetLocation = MainGuy.vLocation;

            MainGuy.FacingRightMultiplier = 1;
            MainGuy.scale = 3f;
            textstate = TextState.None;
        }

        public void VideoComplete()
        {
            // The reset means the 4-second auto-dismiss counts from zero. The other counting
            // branch only runs once the new paragraph has finished appearing.
            Timer = 0;
            MainGuy.StopTalkingAndCloseTextBox();
            textstate = TextState.VideoOver;
            MainGuy.SayThis(AssetContainer.RevisedPixelFont, SpeechDirection.Normal, AssetContainer.TextBoxTextSize, MessagePersonVideoCompleteText.GetMessagePersonVideoComplete(), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 1);
            WaitingToBringBackOnButtons = true;
        }

        public bool UpdateMessagePerson(float DeltaTime, Player player) //returns true if clicked/ad finished
        {
            bool result = false;

            MainGuy.UpdateCharacter(DeltaTime);

            if (WaitingToBringBackOnButtons == true)
            {
                // While the paragraph is still appearing, a tap completes it at once instead of
                // dismissing it. The tap X is then pushed far negative so the same tap is not read
                // again as a dismiss.
                if (MainGuy.personalTextBox.textbox.paragraph.ParagraphIsComplete == false)
                {
                    if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
                    {
                        MainGuy.personalTextBox.textbox.paragraph.AutoCompleteParagraph();
                        player.player.touchinput.MultiTouchTapArray[0].X = -10000000;
                    }
                }
                else
                {
                    Timer += DeltaTime;

                    if (player.player.touchinput.MultiTouchTapArray[0].X >= 0 || Timer > 4)
                    {
                        // On a successful ad the caller opens a reward view and brings the buttons
                        // back when that view closes, so true is returned only for an unsuccessful
                        // result.
                        if (SpringAdvert.AdvertManager_Android.GetAdvertResult() != SpringAdvert.AdvertResult.CompletedSuccessfully)
                        {
                            result = true;
                        }

                        MainGuy.StopTalkingAndCloseTextBox(true);
                        IsSpeaking = false;
                        // With Timer at 0.3, the idle branch below needs about 0.5 more seconds to
                        // pass 0.8 before the next line starts.
                        Timer = 0.3f;
                        WaitingToBringBackOnButtons = false;
                        player.player.touchinput.MultiTouchTapArray[0].X = -10000000;
                    }
                }
            }


            if (IsSpeaking == true)
            {
                // Each case ends the current line once the ad state no longer matches it. Timer is
                // set to 1 so the idle branch below, which runs in the same call, passes 0.8 at
                // once and speaks a matching line immediately.
                if (textstate == TextState.Waiting)
                {
                    if (SpringAdvert.AdvertManager_Android.ThereAreAdsToShow() || !SpringAdvert.AdvertManager_Android.IsCheckingForAvailableAds())
                    {
                        IsSpeaking = false;
                        Timer = 1f;
                    }
                }
                else if (textstate == TextState.ReadyToWatch)
                {
                    if (SpringAdvert.AdvertManager_Android.ThereAreAdsToShow() == false)
                    {
                        IsSpeaking = false;
                        Timer = 1f;
                    }
                }
                else if (textstate == TextState.NothingToSee)
                {
                    if (SpringAdvert.AdvertManager_Android.ThereAreAdsToShow() || SpringAdvert.AdvertManager_Android.IsCheckingForAvailableAds())
                    {
                        IsSpeaking = false;
                        Timer = 1f;
                    }
                }

            }

            if (IsSpeaking == false)
            {
                // Timer is not reset when speaking starts, so it keeps the value it had until
                // something else resets it.
                Timer += DeltaTime;

                if (Timer > 0.8f)
                {
                    IsSpeaking = true;

                    // This text is kept only in the Waiting case. The other two cases replace it
                    // with intro text, which itself picks an ads or no-ads line.
                    string ThisSentence = Localization.Localization.GetText(1707);
                    if (SpringAdvert.AdvertManager_Android.ThereAreAdsToShow() == true)
                    {
                        textstate = TextState.ReadyToWatch;
                        ThisSentence = MessagePersonText.GetMessagePersonIntroText();
                    }
                    else if (SpringAdvert.AdvertManager_Android.IsCheckingForAvailableAds() == true)
                    {
                        textstate = TextState.Waiting;
                    }
                    else
                    {
                        textstate = TextState.NothingToSee;
                        ThisSentence = MessagePersonText.GetMessagePersonIntroText();
                    }

                    MainGuy.SayThis(AssetContainer.RevisedPixelFont, SpeechDirection.Normal, AssetContainer.TextBoxTextSize, ThisSentence, "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 1);
                }
            }

            return result;
        }

        public void DrawMessagePerson(SpriteBatch pointspritebatch)
        {
            MainGuy.DrawCharacterWithInternalTexturePointer(pointspritebatch, AssetContainer.PixelFont, Vector2.Zero);
        }
    }
}
