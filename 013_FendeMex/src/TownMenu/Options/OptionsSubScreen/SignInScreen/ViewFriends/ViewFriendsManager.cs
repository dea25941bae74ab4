/*
 * Chooses between a no-friends message and a friend list viewer when the friends sub-screen opens,
 * based on the friend count. It forwards update and draw calls to whichever one it chose. The
 * choice is fixed for this object's lifetime, and SignInScreenManager builds a new instance on
 * each visit.
 */
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.Network.Social.GameFriendViewer;
using FendeMex.GenericUI;
using FendeMex.TownMenu.HeadingsManager;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;
using Microsoft.Xna.Framework.Input.Touch;


namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.ViewFriends
{
    class ViewFriendsManager
    {
        bool Exiting;

        NoFriends nofriends;
        HasFriends hasfriends;

        /// <summary>
        /// True when the list was empty at construction. Exactly one of nofriends and hasfriends is
        /// created.
        /// </summary>
        bool UsingNoFriends;

        SubScreenTitle subscreenheading;

        public ViewFriendsManager(Player player)
        {


            UsingNoFriends = false;
            if (player.friendslist.friends.Count == 0)
            {
                nofriends = new NoFriends(player);
                UsingNoFriends = true;
            }
            else
            {
                hasfriends = new HasFriends(player);
            }

            subscreenheading = new SubScreenTitle(SignInSCreenState.ManageFriends);

        }

        /// <summary>
        /// When this returns true, SignInScreenManager closes the sub-screen.
        /// </summary>
        public bool UpdateViewFriendsManager(float DeltaTime, Player player, Vector2 Offset)
        {
            bool retval = false;

            if (UsingNoFriends)
            {
                retval = nofriends.UpdateNoFriends(DeltaTime, Offset, player);
            }
            else
            {
                retval = hasfriends.UpdateHasFriends(player, DeltaTime, Offset);
            }

            return retval;
        }
        public void DrawViewFriendsManager(Vector2 LateralOffset, SpriteBatch pointspritebatch)
        {
            // Only the no-friends branch draws the title. The list viewer is drawn without an
            // offset.
            if (UsingNoFriends)
            {
                nofriends.DrawNoFriends(LateralOffset, pointspritebatch);
                subscreenheading.DrawSubScreenTitle(LateralOffset, pointspritebatch);
            }
            else
            {
                hasfriends.DrawHasFriends(pointspritebatch);
            }
        }
    }

}
