/*
 * Holds the back and play buttons of the pre-battle screen, sliding them in from the left and only
 * reporting presses once they have settled. Update must run each frame to advance the slide and
 * produce the pressed flags; drawing uses a sideways offset supplied by the caller instead of the
 * internal one.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;

namespace FendeMex.Events.PreBattleDisplay
{
    class PreBattleButtons
    {
        UITextButton backbutton;
        UITextButton Playbutton;
        LerpHandler_Float lerper;
        LerpHandler_Float rightbuttonlerper;

        Vector2 Offset;
        public PreBattleButtons()
        {
            backbutton = ButtonGetter.GetBackButton();
            Playbutton = new UITextButton("PLAY" , 1.0f);
            Playbutton.vLocation = new Vector2(874, 675);
            lerper = new LerpHandler_Float();
            // Starts 1024 pixels off to the left and eases to 0 over a duration of 3.0.
            lerper.SetLerp(true, -1024, 0, 3.0f);
            Offset = new Vector2(lerper.Value, 0);

            rightbuttonlerper = new LerpHandler_Float();
            rightbuttonlerper.SetLerp(false, 1024, 0, 3.0f);

        }

        public void Exit()
        {
            lerper.SetLerp(false, 0, -1024, 3.0f);
        }

        public void UpdatePreBattleButtons(float DeltaTime, Player player, out bool PressedBack, out bool PressedPlay, Vector2 ExtraOffset)
        {
            PressedBack = false;
            PressedPlay = false;
            lerper.UpdateLerpHandler(DeltaTime);
            rightbuttonlerper.UpdateLerpHandler(DeltaTime);
            Offset = new Vector2(lerper.Value, 0)+ExtraOffset;

            // Input is accepted only when the slide and the caller's extra offset together give
            // exactly 0, so nothing can be pressed while the buttons enter or after Exit starts
            // moving them away.
            if (Offset.X == 0)
            {
                PressedBack = backbutton.IsClicked(player.player.touchinput, Offset);

                if (player.inputmap.BackTapped == true)
                {
                    PressedBack = true;
                    // The hardware back press is consumed so another handler reading the same
                    // input map does not act on it too.
                    player.inputmap.ConsumBackButton();
                }

                PressedPlay = Playbutton.IsClicked(player.player.touchinput, Offset);
            }

        }
        public void DrawPreBattleButtons(SpriteBatch pointspritebatch, Vector2 SidewaysOffset)
        {
            backbutton.DrawButton(pointspritebatch, SidewaysOffset, 1.0f);
            Playbutton.DrawButton(pointspritebatch, SidewaysOffset, 1.0f);
        }
    }
}
