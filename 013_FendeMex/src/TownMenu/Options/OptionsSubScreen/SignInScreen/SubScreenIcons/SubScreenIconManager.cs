/*
 * Owns the six social buttons of the sign-in page in a fixed order and updates them each frame to
 * find a tapped one. When a SpringCenter sign-in happens after the page was built, it replaces the
 * GPGS/Game Centre button. SignInScreenManager rebuilds this whole object whenever a sub-screen
 * closes.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;
using System.Collections.Generic;
using FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.FriendCode;
using FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.ViewFriends;
using Spring.Comms;
using BrasaVel;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.SubScreenIcons
{
    class SubScreenIconManager
    {

        List<SocialButton> buttons;

        /// <summary>
        /// SpringCenter sign-in state captured when the buttons were built. It turns true once and
        /// then stays true.
        /// </summary>
        bool IsSigninToGC;
        /// <summary>
        /// Slot of the GPGS/Game Centre button. It is 1, because that button is the second one
        /// added.
        /// </summary>
        int IndexOfSignInButton;
        bool TempBlock;



        public SubScreenIconManager(Player player)
        {
            buttons = new List<SocialButton>();

            SocialButton s = new SocialButton(0, SignInSCreenState.FaceBook, player);
            buttons.Add(s);

            s = new SocialButton(0, SignInSCreenState.GPGS_GAmeCentre, player);
            buttons.Add(s);

            IndexOfSignInButton = buttons.Count - 1;

            s = new SocialButton(0, SignInSCreenState.FriendCode, player);
            buttons.Add(s);

            s = new SocialButton(0, SignInSCreenState.ManageFriends, player);
            buttons.Add(s);

            s = new SocialButton(0, SignInSCreenState.EditName, player);
            buttons.Add(s);

            s = new SocialButton(0, SignInSCreenState.ManageData, player);
            buttons.Add(s);

            IsSigninToGC = SpringCenterManager.Instance().IsSignedIn();
        }
        /// <summary>
        /// Returns the sub-screen type of the tapped button, or None. If more than one button
        /// reports a tap, the later one in the list wins.
        /// </summary>
        public SignInSCreenState UpdateSubScreenIconManager(Player player, float DeltaTime, Vector2 Offset)
        {
            SignInSCreenState retval = SignInSCreenState.None;

            TempBlock = false;
            // TempBlock is raised while the silent login reports busy, and it is passed to every
            // button.
            if (player.gpgs_gc_SilentLogIng.IsBusy_BlockOtherSTuff == true)
            {
                TempBlock = true;
            }

            for (int i = 0; i < buttons.Count; i++)
            {
                bool overide = buttons[i].UpdateSocialButton(player, Offset, TempBlock);
                if (overide == true)
                {
                    retval = buttons[i].SignInSCreenType;
                }
            }
         

            // Replaces only the GPGS button, passing TempOverrideForHasThisID as true so its icon
            // is drawn at full colour. The other buttons keep their state.
            if (IsSigninToGC == false)
            {
                if (SpringCenterManager.Instance().IsSignedIn()==true)
                {
                    IsSigninToGC = true;

                    {
                        SocialButton s = new SocialButton(0, SignInSCreenState.GPGS_GAmeCentre, player, true);
                        buttons[IndexOfSignInButton] = s;
                    }
                }
            }


            return retval;
        }
        public void DrawSubScreenIconManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].DrawSocialButton(pointspritebatch, Offset);
            }
        }

    }
}
