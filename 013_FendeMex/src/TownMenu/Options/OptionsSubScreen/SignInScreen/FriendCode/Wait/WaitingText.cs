/*
 * Message text for the search overlay, with a back button that slides up once a result is known.
 * SetSearching shows the searching text and marks it as waiting, during which the alpha pulses.
 * StopWaiting maps a CodeResult to text and colour and brings the back button in.
 * UpdateWaitingText returns true on a back press while the button is in place, and StartExit
 * slides the button away.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
using SEngine.Localization;
using FendeMex.GenericUI;


namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.FriendCode.Wait
{
    class WaitingText : GameObject
    {
        string Text;
        bool IsWaiting;

        UITextButton backbutton;
        LerpHandler_Float lerper;

        string TextTwo;

        public WaitingText()
        {
            backbutton = ButtonGetter.GetBackButton();
            lerper = new LerpHandler_Float();
            // The lerp value is the back button's downward shift. At 210 the button is not drawn,
            // since drawing stops at 200 and above, until a result arrives.
            lerper.SetLerp(true, 210, 210, 3, false);

            scale = AssetContainer.TextScaleFive;
            vLocation = new Vector2(512, 400);
            SetSearching();
            IsWaiting = true;

            TextTwo = " ";
        }

        public void SetSearching()
        {
            SetAllColours(ColourData.GoldTextColour);
            Text = Localization.GetText(1669);
            IsWaiting = true;


        }

        public void SetAlreadyExistingFriend(string DisplayName)
        {
            StopWaiting(CodeResult.FriendWasDuplicate, DisplayName);
        }

        /// <summary>
        /// Each case acts only while IsWaiting, so after a result is shown, later results are
        /// ignored. The timeout case sets text but leaves IsWaiting true, so a late success or
        /// duplicate still replaces it.
        /// </summary>
        public void StopWaiting(CodeResult result, string DisplayNameOfFriend)
        {
            TextTwo = " ";

            // The back button is brought to 0, fully shown, on every call, even one whose result
            // is ignored below.
            if (lerper.TargetValue != 0)
            {
                lerper.SetLerp(false,0,0, 3, false);
            }

            if(result == CodeResult.TimeOut && IsWaiting)
            {
                Text = Localization.GetText(1670);
                TextTwo = Localization.GetText(1671);
            }
            else if (result == CodeResult.FriendAddedOK && IsWaiting)
            {
                IsWaiting = false;

                if (string.IsNullOrEmpty(DisplayNameOfFriend))
                {
                    Text = Localization.GetText(1672);
                }
                else
                {

                    // A localized suffix is appended to the friend's name. When the name is null
                    // or empty, a standalone message is used instead.
                    Text = DisplayNameOfFriend + Localization.GetText(1673);
                }
                SetAllColours(ColourData.MainGreen);
            }
            else if (result == CodeResult.FriendWasDuplicate && IsWaiting)
            {
                IsWaiting = false;

                if (string.IsNullOrEmpty(DisplayNameOfFriend))
                {
                    Text = Localization.GetText(1674);
                }
                else
                {
                    Text = DisplayNameOfFriend + Localization.GetText(1675);
                }
                

                SetAllColours(ColourData.MainGreen);
            }
            else if (result == CodeResult.UserDidntExist && IsWaiting)
            {
                IsWaiting = false;

                SetAllColours(ColourData.MainRed);
                Text = Localization.GetText(1676);
            }
            else if (result == CodeResult.UnknownError && IsWaiting)
            {
                IsWaiting = false;

                SetAllColours(ColourData.MainRed);
                // WaitFriend passes null here. C# string concatenation treats null as empty, so
                // only the localized text shows.
                Text = DisplayNameOfFriend + Localization.GetText(1677);
            }
        }


        public bool UpdateWaitingText(float DeltaTime, Player player)
        {
            bool Returner = false;

            lerper.UpdateLerpHandler(DeltaTime);

            // Input counts only once the button has fully arrived at 0, so taps during its slide
            // do nothing.
            if (lerper.Value == 0)
            {
                Returner = backbutton.IsClicked(player.player.touchinput, Vector2.Zero, 10, 10);

                if (player.inputmap.BackTapped)
                {
                    player.inputmap.ConsumBackButton();
                    Returner = true;
                }
            }



            // The alpha pulse runs only while searching.
            if (IsWaiting)
            {
                AlphaCycle(0.5f, 1, 0.6f);
            }

            UpdateColours(DeltaTime);
            return Returner;
        }

        public void StartExit()
        {
            // The exit slide starts only when the button's target is below 10, at or near its
            // shown position. It sends the button to 300, past the 200 draw cutoff.
            if (lerper.TargetValue < 10)
            {
                lerper.SetLerp(false, 300, 300, 3, false);
            }
        }

        public void DrawWaitingText(Vector2 Offset, SpriteBatch pointspritebatch)
        {
            TextFunctions.DrawJustifiedText(Text, scale, vLocation + Offset , GetColour(), fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
            // The second line is drawn 35 pixels below the first. It is a single space except
            // after a timeout.
            TextFunctions.DrawJustifiedText(TextTwo, scale, vLocation + Offset + new Vector2(0, 35) , GetColour(), fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);

            
            if(lerper.Value < 200)
            {
                backbutton.DrawButton(pointspritebatch, new Vector2(0, lerper.Value));
            }


        }
    }
}
