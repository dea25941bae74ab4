/*
 * Top level of the friend-code sub-screen: draws the sub-screen title and hands update and draw to
 * the one view chosen at construction. The update result, true when the active view wants to
 * leave, is passed straight back to the caller. The choice is fixed, so a player who gains a
 * Selvanex ID while this object exists keeps the no-ID message until it is rebuilt.
 */
using Microsoft.Xna.Framework;
using Spring.Comms;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
using SEngine.Localization;
using FendeMex.GenericUI;
using FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.Keyboard;




namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.FriendCode
{
    /// <summary>
    /// Picks one of two friend-code views when it is built, from whether the player has a Selvanex
    /// ID at that moment.
    /// </summary>
    class FriendCodeManager
    {

        SubScreenTitle subscreenheading;
        NoSelvanexID nopixona;
        HasSelvanexID_FriendCodeView haspixonaview;

        /// <summary>
        /// Only the view matching this flag is ever constructed; the other field remains null.
        /// </summary>
        bool UsingNoSelvanex = false;

        public FriendCodeManager(Player player)
        {
            subscreenheading = new SubScreenTitle(SignInSCreenState.FriendCode);

            if (!player.socialData.HasSelvanexID)
            {
                nopixona = new NoSelvanexID();
                UsingNoSelvanex = true;
            }
            else
            {
                haspixonaview = new HasSelvanexID_FriendCodeView(player);
            }

        }

        public bool UpdateFriendCodeManager(Vector2 LateralOffset, Player player, float DeltaTime)
        {
            bool Returner = false;

            if (UsingNoSelvanex)
            {
                Returner = nopixona.UpdateNoSelvanexID(DeltaTime, LateralOffset, player);
            }
            else
            {
                Returner = haspixonaview.UpdateHasSelvanexID_FriendCodeView(player, LateralOffset, DeltaTime);
            }

            return Returner;
        }

        public void DrawFriendCodeManager(Vector2 LateralOffset, SpriteBatch pointspritebatch)
        {
            // The title is drawn first, then the active view, both with the same LateralOffset.
            subscreenheading.DrawSubScreenTitle(LateralOffset, pointspritebatch);

            if (UsingNoSelvanex)
            {
                nopixona.DrawNoSelvanexID(LateralOffset, pointspritebatch);
            }
            else
            {
                haspixonaview.DrawHasSelvanexID_FriendCodeView(LateralOffset, pointspritebatch);
            }

        }

    }
}
