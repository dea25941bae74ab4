/*
 * Shows a confirmation box asking whether to stop signing in and go back to camp, with two
 * buttons, sliding on and off through a ScreenLerpManager. The first button press picks the next
 * step and slides the screen off. The choice takes effect only once the screen is fully off: it
 * either fades the whole game to MenuSetUp or writes SigningSetUp into the caller's PVP state. The
 * box and text are offset by half the reference resolution, while the buttons use only the slide
 * offset.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.TownMenu;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.SelvanexSignIn;

namespace FendeMex.PVPRaid.QuitBackToMenu
{
    class QuitBackToMenuManager
    {
        UITiledFramebox uitiledbox;

        Vector2 ExtraOffset;



        TextDisplay textdisplay;
        SelvanexTwoButtonManager twobuttonmanager;
        ScreenLerpManager lerpmanager;

        /// <summary>
        /// None until a button is pressed; QuitBackToMenu here only marks the choice and is never
        /// written to the caller's state.
        /// </summary>
        PVPGameState nextstate;
        Boolean Exiting;

        public QuitBackToMenuManager()
        {
            this.Exiting = false;

            this.uitiledbox = new UITiledFramebox(10, 5, SceneData.PixelScale, UITiledFramebox.STYLE.STANDARD);
            this.ExtraOffset = Sengine.ReferenceScreenRes * 0.5f;
            this.textdisplay = new TextDisplay("Are you sure you want to cancel signing in, and go back to your camp?");
            this.twobuttonmanager = new SelvanexTwoButtonManager();
            this.lerpmanager = new ScreenLerpManager();
            this.twobuttonmanager.SetForQuitBackToShore();

            this.nextstate = PVPGameState.None;
        }

        public void UpdateQuitBackToMenuManager(Single DeltaTime, Player player, ref PVPGameState pvpgamestate)
        {
            this.lerpmanager.UpdateScreenLerpManager(DeltaTime);
            this.textdisplay.UpdateTextDisplay(DeltaTime);
            Boolean UpdateSignInData;
            Boolean SwitchIntoPVPMenu;
            this.twobuttonmanager.UpdateButtonsForSignInManager(player, this.lerpmanager.Offset, out UpdateSignInData, out SwitchIntoPVPMenu);


            if (UpdateSignInData == true || SwitchIntoPVPMenu == true)
            {
                // Only the first press counts: SwitchIntoPVPMenu leads back to the menu, and the
                // other flag leads back to signing in.
                if (this.nextstate == PVPGameState.None)
                {
                    if (SwitchIntoPVPMenu == true)
                    {
                        this.nextstate = PVPGameState.QuitBackToMenu;
                    }
                    else
                    {
                        this.nextstate = PVPGameState.SigningSetUp;
                    }

                    this.lerpmanager.LerpOff();
                }

            }

            if (this.nextstate == PVPGameState.None)
            {
                // While no choice is made, a released tap in the first slot with X above 0
                // finishes the paragraph at once.
                if (player.player.touchinput.ReleaseTapArray[0].X > 0)
                {
                    this.textdisplay.AutoCompleteParagraph();
                }
            }
            else
            {
                if (this.Exiting == false)
                {
                    // Exiting makes the transition fire once, even though the lerp stays fully off
                    // on later frames.
                    if (this.lerpmanager.IsFullyLerpedOff == true)
                    {
                        this.Exiting = true;

                        if (this.nextstate == PVPGameState.QuitBackToMenu)
                        {
                            Game1.nextgamestate = GameState.MenuSetUp;
                            Game1.screenfade.BeginFade(true);
                        }
                        else
                        {
                            pvpgamestate = PVPGameState.SigningSetUp;
                        }
                    }
                }
            }
        }

        public void DrawQuitBackToMenuManager(SpriteBatch pointspritebatch)
        {
            this.uitiledbox.DrawFramebox(pointspritebatch, this.lerpmanager.Offset + this.ExtraOffset);

            this.textdisplay.DrawTextDisplay(pointspritebatch, this.lerpmanager.Offset + this.ExtraOffset);

            this.twobuttonmanager.DrawButtonsForSignInManager(pointspritebatch, this.lerpmanager.Offset);
        }

    }
}
