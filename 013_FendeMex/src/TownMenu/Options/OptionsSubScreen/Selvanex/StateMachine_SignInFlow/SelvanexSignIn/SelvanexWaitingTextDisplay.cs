/*
 * Animates the heading and the "please wait" text for Selvanex registration. The pulsing MainText
 * object supplies the colour and alpha. A timer steps through a cycle of dot strings every 0.2
 * seconds. SetSuccess switches the heading and colour once registration succeeds.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.StateMachine_SignInFlow.SelvanexSignIn
{
    class SelvanexWaitingTextDisplay: SEngine.GameObject 
    {
        float Timer;
        int IndexForString;
        GameObject MainText;
        bool IsComplete;
        string OtherText;
        string Heading;
        public SelvanexWaitingTextDisplay()
        {
            MainText = new GameObject();
            // This starts at 1, so the first string shown after the initial blank is "PLEASE
            // WAIT".
            IndexForString = 1;
            MainText.SetAllColours(FendeMex.GenericUI.ColourData.GoldTextColour);
            IsComplete = false;


           
            OtherText = "  ";

            Heading = "REGISTERING WITH SELVANEX SERVER";
        }
        public void SetSuccess()
        {
            MainText.SetColoursToXNAColours(false, Color.GreenYellow);
            Heading = "SIGN IN SUCCESS";
        }

        public void UpdateSelvanexWaitingTextDisplay(float DeltaTime)
        {
            MainText.AlphaCycle(0.4f, 1f, 0.6f);
            MainText.UpdateColours(DeltaTime);

            // The timer resets to 0 instead of subtracting 0.2, so each step lasts at least 0.2
            // seconds plus part of a frame.
            Timer += DeltaTime;
            if(Timer > 0.2f)
            {
                switch(IndexForString)
                {
                    case 0:
                        OtherText = " ";
                        break;
                    case 1:

                        OtherText = "PLEASE WAIT";
                        break;
                    case 2:
                        OtherText = "PLEASE WAIT.";

                        break;
                    case 3:
                        OtherText = "PLEASE WAIT..";
                        break;
                    case 4:
                        OtherText = "PLEASE WAIT...";
                        break;
                    case 5:
                        OtherText = "PLEASE WAIT...";
                        break;

                }

                // The index wraps from 5 back to 0. This gives six steps per cycle: blank, no
                // dots, then one, two, three and three dots.
                IndexForString++;
                if(IndexForString>5)
                {
                    IndexForString = 0;
                }
                Timer = 0;

            }
            
        }

        public void DrawSelvanexWaitingTextDisplay(SpriteBatch pointspritebatch,float screenblackfAlpha,Vector2 Offset)
        {

                // The text alpha is the pulse alpha times the alpha passed in. An input of 0.5
                // halves a pulse value of 0.8 to 0.4.
                TextFunctions.DrawJustifiedText(this.Heading, 6f, new Vector2(512f, 100f)+ Offset, MainText.GetColour(), MainText.fAlpha * screenblackfAlpha, AssetContainer.PixelFont, pointspritebatch, false, false);
            

            // IsComplete is false from construction, so the dot text is drawn.
            if (!this.IsComplete)
            {
                TextFunctions.DrawTextWithDropShadow(this.OtherText, 4f, new Vector2(600f, 600f) + Offset, MainText.GetColour(), this.MainText.fAlpha * screenblackfAlpha, AssetContainer.PixelFont, pointspritebatch, false, false);
            }

        }
    }
}
