/*
 * Wraps a friend list viewer for the friends sub-screen and lets it take input only once the
 * sub-screen has fully slid in.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Network.Social.GameFriendViewer;


namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.ViewFriends
{
    class HasFriends
    {
        GameFriendViewerManager friendviewer;
        public HasFriends(Player player)
        {
            friendviewer = new GameFriendViewerManager(player, FRIENDSLISTVIEWERTYPE.SelectPeopleToSendMessageTo_ForPartySelect, 0);
        }
        public bool UpdateHasFriends(Player player, float DeltaTime, Vector2 LateralOffset)
        {
            bool retval = false;

            // SignInScreenManager passes LateralOffset + MainLerp + 1024, so X is 0 only when the
            // sub-screen is at rest. The viewer's true result is then treated as a request to
            // close.
            if (LateralOffset.X == 0)
            {
                retval = friendviewer.UpdateGameFriendViewerManager(DeltaTime, player);
            }

            return retval;
        }
        public void DrawHasFriends(SpriteBatch pointspritebatch)
        {
            friendviewer.DrawGameFriendViewerManager(pointspritebatch);
        }
    }
}
