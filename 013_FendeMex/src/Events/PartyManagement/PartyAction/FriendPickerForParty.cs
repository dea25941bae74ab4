/*
 * Starts a friend selection for a party: Activate sets both flags, asks the Facebook handler to
 * open its friend picker for the player, and builds a GameFriendViewerManager of the party-select
 * type. The update method does nothing beyond checking IsActive.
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
using FendeMex.TownMenu.Options;
using Spring.Comms;
using FendeMex.Network.Social;
using FendeMex.Network.Social.GameFriendViewer;

namespace FendeMex.Events.PartyManagement.PartyAction
{
    class FriendPickerForParty
    {
        bool IsActive;
        bool WaitingForFriendPicker;


        GameFriendViewerManager friendlist;

        public FriendPickerForParty()
        {

        }

        public void Activate(Player player)
        {
            IsActive = true;
            WaitingForFriendPicker = true;
            TownMenu.Options.OptionsSubScreen.Selvanex.VikingFacebookHandler.OpenFriendPicker(player);

            // Each call to Activate builds a new viewer and replaces the previous one.
            friendlist = new GameFriendViewerManager(player, FRIENDSLISTVIEWERTYPE.SelectPeopleToSendMessageTo_ForPartySelect,-1);
        }

        public void UpdateFriendPickerForParty(float DeltaTime,Player player)
        {
            if(IsActive)
            {
                
            }
        }
    }
}
