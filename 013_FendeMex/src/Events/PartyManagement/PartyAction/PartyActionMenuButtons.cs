/*
 * Chooses the buttons the party action panel shows from the PartyModifyState, whether the party
 * has other members, and whether the player has Facebook. A back button always exists. A SHARE
 * button is added when the party has no other members. At most one ActionButton is created, and
 * its label depends on the state, except that a missing Facebook login replaces every state with
 * SIGN IN. Update reads the back button, and draw shows the back button, SHARE when used, and the
 * action button when one is active.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.TownMenu;

namespace FendeMex.Events.PartyManagement.PartyAction
{
    class PartyActionMenuButtons
    {
        UITextButton backbutton;

        UITextButton ShareToFaceBook;
        UITextButton ActionButton;

        bool UseShareToFacebook;
        bool UseAdFriendsButton;
        bool UsefaceBookButton;
        bool UsingKickButton;
        bool UsingLeaveButton;

        bool ActionButtonIsActive;

        public PartyActionMenuButtons(PartyModifyState partystate, bool PartyCountGreaterThanZero, bool HasFaceBook)
        {
            backbutton = ButtonGetter.GetBackButton();

            // When the party has other members, ShareToFaceBook is never created and stays null.
            if(PartyCountGreaterThanZero)
            {

            }
            else
            {
                UseShareToFacebook = true;
                ShareToFaceBook = new UITextButton("SHARE", 1f);
                ShareToFaceBook.vLocation = new Vector2(874, 675);
            }

            

            // This check comes first, so without Facebook every state gets SIGN IN and the state
            // chain below is skipped.
            if (!HasFaceBook)
            {             
                UsefaceBookButton = true;
                ActionButtonIsActive = true;
                ActionButton = new UITextButton("SIGN IN", 1f);
                ActionButton.vLocation = new Vector2(874, 675);
            }
            else if(partystate == PartyModifyState.SelectedEmptySlot_PlayerIsNotPartyLeader || partystate == PartyModifyState.SelectedEmptySlot_PlayerIsPartyLeader)
            {
                UseAdFriendsButton = true;
                ActionButtonIsActive = true;
                ActionButton = new UITextButton("ADD TO PARTY", 1f);
                ActionButton.vLocation = new Vector2(874, 675);
            }
            else if(partystate == PartyModifyState.SelectedPlayer_LocalPlayerIsPartyLeader)
            {
                UseAdFriendsButton = true;
                ActionButtonIsActive = true;
                ActionButton = new UITextButton("ADD TO PARTY", 1f);
                ActionButton.vLocation = new Vector2(874, 675);
            }
            else if(partystate == PartyModifyState.SelectedPlayer_PlayerisNOTPatyLeader)
            {
                UsingLeaveButton = true;
                ActionButtonIsActive = true;
                ActionButton = new UITextButton("LEAVE PARTY", 1f);
                ActionButton.vLocation = new Vector2(874, 675);
            }
            else if(partystate == PartyModifyState.SelectedPlayer_PlayerIsOnlyPartyMember)
            {
                if(HasFaceBook)
                {
                    UseAdFriendsButton = true;
                    ActionButtonIsActive = true;
                    ActionButton = new UITextButton("ADD TO PARTY", 1f);
                    ActionButton.vLocation = new Vector2(874, 675);
                }
                else
                {
                    ShareToFaceBook.vLocation.Y = 675;
                }
                UsingLeaveButton = true;
                

            }
            else if(partystate == PartyModifyState.SelectedOtherPlayer_LocalPlayerIsPartyLeader)
            {
                // When the local leader selects another member, the action becomes REMOVE PLAYER.
                UsingKickButton = true;
                ActionButtonIsActive = true;
                ActionButton = new UITextButton("REMOVE PLAYER", 1f);

                ActionButton.vLocation = new Vector2(874, 675);
            }
            else if(partystate == PartyModifyState.SelectedOtherPlayer_LocalPlayerIsNOTPartyLeader)
            {
                if(UsefaceBookButton)
                {
                    ShareToFaceBook.vLocation.Y = 675;
                }

                
            }
            else if(partystate == PartyModifyState.SelectedOtherPlayer_LocalPlayerIsNOTPartyLeader_IsNotFriend)
            {
                if (UsefaceBookButton)
                {
                    ShareToFaceBook.vLocation.Y = 675;
                }
            }
            else if(partystate == PartyModifyState.SelectedOtherPlayer_PlayerIsPartyLeader_IsNotFriend)
            {

            }

            // ActionButton stays null for states that create none, such as selecting another
            // member when not leader while signed in. Otherwise it moves to X 512 while SHARE
            // stays at 874; for example, SHARE and SIGN IN end at (874, 675) and (512, 675).
            if(ActionButton!=null)
            {
                ActionButton.vLocation.X = 512;
            }


            
        }

        public void UpdatePartyActionMenuButtons(float DeltaTime,Player player,bool AllowTaps, out bool TransionBackFromSubScreen)
        {

            // Hit-testing uses a zero offset, which matches the drawn position only once
            // SidewaysOffset + 1024 is near zero. That is why PartyActionManager acts on a back
            // tap only after the slide passes -1000.
            TransionBackFromSubScreen = backbutton.IsClicked(player.player.touchinput, Vector2.Zero, 0, 0, false);

            if(UseShareToFacebook)
            {
                ShareToFaceBook.IsClicked(player.player.touchinput, Vector2.Zero, 0, 0, false);
            }
            // The action button is polled only in the SIGN IN case.
            if (UsefaceBookButton)
            {
                ActionButton.IsClicked(player.player.touchinput, Vector2.Zero, 0, 0, false);
            }
        }

        public void DrawPartyActionMenuButtons(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            backbutton.DrawButton(pointspritebatch, Offset, 1f);

            if(UseShareToFacebook)
            {
                ShareToFaceBook.DrawButton(pointspritebatch, Offset, 1);
            }
          

            if (ActionButtonIsActive)
            {
                ActionButton.DrawButton(pointspritebatch, Offset, 1);
            }
                
        }
    }
}
