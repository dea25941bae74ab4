/*
 * Each frame while no search runs, updates the keyboard. When the entry changes, it tells the
 * search button whether the code is complete and differs from the player's own. A press of the
 * enabled button with a full code starts a search in the WaitFriend overlay. While the overlay is
 * active, only it is updated and this view takes no input. Draw slides the main panel by the
 * overlay's offset and skips it once fully off screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Spring.Comms;

using SEngine;
using SEngine.Localization;
using FendeMex.GenericUI;

using FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.FriendCode.Wait;
using FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.Keyboard;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.FriendCode
{
    /// <summary>
    /// Friend-code view for players with a Selvanex ID: their own code, the entry keyboard, search,
    /// back, and the waiting overlay.
    /// </summary>
    class HasSelvanexID_FriendCodeView
    {

        CodeEntry codeentry;
        YourCode yourcode;


        UITextButton back;
        getPlayerButton getplayerbutton;

        bool HasStartedExit = false;

        WaitFriend waitingforfriendmanager;

        string localplayersFirnedCode;

        public HasSelvanexID_FriendCodeView(Player player)
        {
            codeentry = new CodeEntry();
            yourcode = new YourCode(player);

            back = ButtonGetter.GetBackButton();

            getplayerbutton = new getPlayerButton();

            waitingforfriendmanager = new WaitFriend();

            bool dd;
            // The player's own code is cached once so the search button can refuse a code equal to
            // it; the found flag is discarded.
            localplayersFirnedCode = player.socialData.GetThisUID(SocialType.SelvanexFriendCode, out dd);
        }

        public bool UpdateHasSelvanexID_FriendCodeView(Player player,Vector2 LateralOffset, float DeltaTime)
        {
            bool Returner = false;

            if (!waitingforfriendmanager.ScreenIsActive)
            {

                bool EntryUpdated = false;

                EntryUpdated = codeentry.UpdateCodeEntry(player, LateralOffset, DeltaTime);
                yourcode.UpdateYourCode();

                if (EntryUpdated)
                {
                    // The button state is recomputed only when the keyboard reports a change, not
                    // every frame.
                    getplayerbutton.PressedKey(codeentry.keylayoutholder.StringIsAtMaximum, localplayersFirnedCode, codeentry.keylayoutholder.CurrentString);
                }


                if (getplayerbutton.UpdategetPlayerButton(DeltaTime, player, LateralOffset))
                {
                    // Full length is checked again here as well as in the button, so a search
                    // never starts with a partial code.
                    if (codeentry.keylayoutholder.StringIsAtMaximum)
                    {
                        waitingforfriendmanager.StartHunting(codeentry.keylayoutholder.CurrentString, player);
                    }

                }

                // The back button and back tap are read only when the sub-screen is not sliding. A
                // back tap is consumed here, so other handlers do not also see it.
                if (LateralOffset.X == 0)
                {
                    Returner = back.IsClicked(player.player.touchinput, LateralOffset, 0, 0);

                    if (player.inputmap.BackTapped)
                    {
                        Returner = true;
                        player.inputmap.ConsumBackButton();
                    }
                }


                // This latch returns the exit request once; after HasStartedExit is set, further
                // back presses return false.
                if (Returner)
                {
                    if (!HasStartedExit)
                    {
                        HasStartedExit = true;
                    }
                    else
                    {
                        Returner = false;
                    }
                }
            }
            else
            {
                // The overlay's return value is unused; this view takes input again once
                // ScreenIsActive turns false.
                waitingforfriendmanager.UpdateWaitFriend(player, DeltaTime);
            }
            return Returner;
        }

        public void DrawHasSelvanexID_FriendCodeView(Vector2 LateralOffset, SpriteBatch pointspritebatch)
        {


            // The overlay's slide takes Offset.X toward -1024, one screen width, where the panel
            // is skipped. Example: at an Offset.X of -500, the panel is still drawn, half slid to
            // the left.
            if (waitingforfriendmanager.Offset.X > -1024)
            {
                codeentry.DrawCodeEntry(LateralOffset + waitingforfriendmanager.Offset, pointspritebatch);
                yourcode.DrawYourCode(pointspritebatch, LateralOffset + waitingforfriendmanager.Offset);

                back.DrawButton(pointspritebatch, LateralOffset + waitingforfriendmanager.Offset);
                getplayerbutton.DrawgetPlayerButton(pointspritebatch, LateralOffset + waitingforfriendmanager.Offset);
            }

            if (waitingforfriendmanager.ScreenIsActive)
            {
                waitingforfriendmanager.DrawWaitFriend(pointspritebatch);
            }
        }
    }
}
