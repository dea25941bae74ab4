/*
 * Wraps the sign-in manager, forwarding each update and returning only whether Continue was
 * pressed; drawing uses a zero offset.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Input;
using FendeMex.TownMenu;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex;

namespace FendeMex.PVPRaid.SignInDisplay
{
    class SigninDisplayManager
    {
        SelvanexSignInManager pixonasigninmanager;

        public SigninDisplayManager(Player player)
        {
            this.pixonasigninmanager = new SelvanexSignInManager(player, true);
        }

        public Boolean UpdateSigninDisplayManager(Single DeltaTime, TouchInput touchinput, Player player)
        {

            Boolean PressedContinueButton;
            Boolean PressedRetryButton;

            this.pixonasigninmanager.UpdateSelvanexSignInManager(DeltaTime, out PressedContinueButton, player, out PressedRetryButton);

            // The retry button's result is not passed back through this return.
            return PressedContinueButton;
        }

        public void DrawSigninDisplayManager(SpriteBatch pointspritebatch)
        {
            this.pixonasigninmanager.DrawSelvanexSignInManager(pointspritebatch, Vector2.Zero);
        }

    }
}
