/*
 * Runs the first-beach tutorial as a valkyrie with a localized text box, and lets a tap send her
 * off once AutoCompletText reports true.
 */
using SEngine;
using FendeMex.Game.Tutorial;
using PixelCharacter.Speech;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.BeachBattle.NotACheckpoint
{
    class TutorialForFirstBeach
    {
        ValkyrieWithTextBox valkyriewithtextbox;
        bool Exiting;

        public TutorialForFirstBeach()
        {
            valkyriewithtextbox = new ValkyrieWithTextBox(SEngine.Localization.Localization.GetText(155), new Vector2(800f, 1200f), new Vector2(100f, 200f), SpeechDirection.Left, new Vector2(100f, 0f));
        }


        public bool UpdateTutorialForFirstBeach(float DeltaTime, Player player)
        {
            bool Complete = valkyriewithtextbox.UpdateValkyrieWithTextBox(DeltaTime);
            // A non-negative X in the first tap slot counts as a tap. Exiting stops taps from
            // being handled once FlyOff has started.
            if (player.player.touchinput.MultiTouchTapArray[0].X >= 0 && !Exiting)
            {
                bool forcetextcompletion = valkyriewithtextbox.AutoCompletText();
                if (forcetextcompletion)
                {
                    Exiting = true;
                    valkyriewithtextbox.FlyOff();
                }
            }
            // Completion comes from the valkyrie's own update, not from the tap, so the caller
            // keeps calling until she reports done.
            return Complete;
        }


        public void DrawTutorialForFirstBeach(SpriteBatch pointspritebatch)
        {
            valkyriewithtextbox.DrawValkyrieWithTextBox(pointspritebatch);
        }
    }
}
