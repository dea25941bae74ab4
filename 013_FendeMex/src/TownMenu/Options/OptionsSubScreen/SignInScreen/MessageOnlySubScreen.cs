/*
 * Shows a ValkyrieWithTextBox holding the given text, along with a back button that slides into
 * place, and reports when the player leaves. MessageOnlySubScreen owns one backButtonHandler and
 * one text box and updates both each frame. A back button click or a back key press calls FlyOff
 * on the text box once. The update passes on the text box update's result, but only the first time
 * that result is true.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Input;
using Spring.Comms;
using FendeMex.GenericUI;
using FendeMex.Game.Tutorial;



namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen
{
    /// <summary>
    /// A back button drawn at vertical offset lerper.Value. It reads clicks only while the screen's
    /// sideways offset is 0 and lerper.Value is exactly 0.
    /// </summary>
    class backButtonHandler
    {
        UITextButton back;

        bool HasStartedExit;

        public LerpHandler_Float lerper;

        bool HasBeenActive;

        public backButtonHandler()
        {
            lerper = new LerpHandler_Float();

            this.lerper.SetLerp(true, 200, 0, 3);

            HasBeenActive = false;

            back = ButtonGetter.GetBackButton();
        }

        public bool UpdatebackButtonHandler(float DeltaTime, Player player, Vector2 Offset)
        {
            bool ret = false;

            // HasBeenActive latches on the first frame with Offset.X at 0, so the lerp keeps
            // running even if the screen later shifts sideways again.
            if (Offset.X == 0||HasBeenActive)
            {
                HasBeenActive = true;
                lerper.UpdateLerpHandler(DeltaTime);

                if (Offset.X == 0&& lerper.Value ==0)
                {


                    

                    ret = back.IsClicked(player.player.touchinput, Vector2.Zero, 5, 10);
                    if (player.inputmap.BackTapped)
                    {
                        ret = true;
                        player.inputmap.ConsumBackButton();
                    }

                    // The lerp is reset once an exit is chosen, and clicks are read only while
                    // lerper.Value is exactly 0.
                    if (ret)
                    {
                        this.lerper.SetLerp(false, 200, 200, 3);
                    }
                }
            }



            return ret;
        }

        public void DrawbackButtonHandler(SpriteBatch  pointspritebatch)
        {
            back.DrawButton(pointspritebatch, new Vector2(0,lerper.Value),1); 
        }
    }


    class MessageOnlySubScreen
    {
        

        ValkyrieWithTextBox VWithtextbox;

        public backButtonHandler backbuttonhandler;

        bool IsExiting;

        bool HasExited;

        public MessageOnlySubScreen(string TextToSay)
        {
            VWithtextbox = new ValkyrieWithTextBox(TextToSay, new Vector2(-100, 900), new Vector2(100, 450), PixelCharacter.Speech.SpeechDirection.DiagonalLeft, new Vector2(100, 10));

            backbuttonhandler = new backButtonHandler();
            HasExited = false;
            IsExiting = false;
        }

      

        public bool UpdateMessageOnlySubScreen(float DeltaTime, Vector2 LateralOffset, Player player)
        {
            bool exitfinished = VWithtextbox.UpdateValkyrieWithTextBox(DeltaTime);

            bool ExitButton = backbuttonhandler.UpdatebackButtonHandler(DeltaTime, player, LateralOffset);

            // This is checked apart from the handler, so a back press still starts the exit on
            // frames when the handler is ignoring input.
            if (player.inputmap.BackTapped)
            {
                player.inputmap.ConsumBackButton();
                ExitButton = true;
            }

            if (ExitButton)
            {
                if (!IsExiting)
                {
                    IsExiting = true;

                    this.VWithtextbox.FlyOff();
                }
            }

            // This is a one-shot signal. HasExited makes every true result after the first read as
            // false. For example, if the text box reports true on frames 10 and 11, the caller
            // sees true only on frame 10.
            if (exitfinished)
            {
                if (HasExited == false)
                {
                    HasExited = true;
                }
                else
                {
                    exitfinished = false;
                }
            }

            return exitfinished;
        }

        public void DrawMessageOnlySubScreen(SpriteBatch pointspritebatch)
        {
            backbuttonhandler.DrawbackButtonHandler(pointspritebatch);
            VWithtextbox.DrawValkyrieWithTextBox(pointspritebatch, Vector2.Zero);
        }



    }
}
