/*
 * Manages the cycle and use display-name buttons, which slide together along Y by the value of a
 * float lerp. NameSelected, Switch and Exit retarget the lerp, and UpdateDisplayNameBTNS advances
 * it and reports clicks only once the lerp has reached its target. The use button is drawn and
 * clickable only after a name has been selected.
 */
using FendeMex.GenericUI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.DisplayName
{
    class DisplayNameBTNS
    {
        UITextButton USeButton;
        UITextButton CycleButton;

        SEngine.LerpHandler_Float Lerper;
        bool ShowingSelectNameButton;

        public DisplayNameBTNS()
        {
            Lerper = new LerpHandler_Float();
            // The lerp targets 300 at first, which puts the cycle button at Y 675. Target 0 after
            // a name is chosen puts the cycle button at 375 and the use button at 675, and target
            // 600 moves both further down.
            Lerper.SetLerp(true, 600, 300, 3f, false);

            USeButton = new UITextButton(Localization.GetText(1399), 1f);
            USeButton.vLocation = new Vector2(874,675);

            CycleButton = new UITextButton(Localization.GetText(1685), 1f);
            CycleButton.vLocation = new Vector2(874, 375);

            ShowingSelectNameButton = false;
        }

        public void NameSelected()
        {
            if (!ShowingSelectNameButton)
            {
                ShowingSelectNameButton = true;
                Lerper.SetLerp(false, 0, 0, 3f, false);
            }
        }

        public void Switch()
        {
            if (ShowingSelectNameButton)
            {
                ShowingSelectNameButton = false;
                Lerper.SetLerp(false, 0, 300, 3f, false);
            }
        }
        public void Exit()
        {
            Lerper.SetLerp(false, 0, 600, 3f, false);
        }

        public void UpdateDisplayNameBTNS(float DeltaTime,out bool PressedSwitch, Player player, out bool PressedUseThisName, Vector2 LateralOffset)
        {
            PressedSwitch = false;
            PressedUseThisName = false;
            
            // While the buttons sit near the exit position of 600 and the screen has a sideways
            // offset, the lerp is not advanced and no clicks are read.
            if (Lerper.Value > 595 && LateralOffset.X != 0)
            { }
            else
            {
                Lerper.UpdateLerpHandler(DeltaTime);
                // Clicks are ignored while the buttons are still moving, since both checks need
                // the value to equal the target exactly.
                if (Lerper.Value == Lerper.TargetValue)
                {
                    PressedSwitch = CycleButton.IsClicked(player.player.touchinput, new Vector2(0, Lerper.Value), 10, 10, false);

                    if (this.ShowingSelectNameButton)
                    {
                        PressedUseThisName = USeButton.IsClicked(player.player.touchinput, new Vector2(0, Lerper.Value), 10, 10, false);
                    }

                }



            }
        }

        public void DrawDisplayNameBTNS(SpriteBatch pointspritebatch)
        {
            CycleButton.DrawButton(pointspritebatch, new Vector2(0, Lerper.Value), 1f);
            if (this.ShowingSelectNameButton)
            {
                USeButton.DrawButton(pointspritebatch, new Vector2(0, Lerper.Value), 1f);
            }
      
        }


    }
}
