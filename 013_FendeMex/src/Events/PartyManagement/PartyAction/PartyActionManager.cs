/*
 * Drives the panel that appears after a party slot is tapped. ActivatePartyAction works out who
 * was tapped and whether the local player leads the party, picks a PartyModifyState, and builds
 * the text manager and buttons for that state. Each update moves a lerp from 0 toward -1024 and
 * exposes it as SidewaysOffset; PartyManagementManager shifts the grid by that offset, while the
 * buttons are drawn 1024 further right so they slide in as the grid slides out.
 * ActivatePartyAction must run before update or draw, because those read the objects it creates.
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
using Spring.Comms;

namespace FendeMex.Events.PartyManagement.PartyAction
{
    class PartyActionManager
    {
        /// <summary>
        /// X runs from 0, with the grid in view, to about -1024, with the action panel in view; Y
        /// stays 0.
        /// </summary>
        public Vector2 SidewaysOffset;

        LerpHandler_Float lerper;

        bool Active;


        PartyActionTextManager partyactiontextmanager;

        PartyModifyState modifystate;

        string Vik_UIDOfSelectedPlayer;

        string DisplayNameOfSelectedPlayer;
        string PartyLeaderName;
        string PartyLeaderUID;


        PartyActionMenuButtons partybuttons;


        FriendPickerForParty friendpicker;

        /// <summary>
        /// When true, update hands control to the friend picker and skips the buttons, the lerp and
        /// the text.
        /// </summary>
        bool FriendPickerIsActive;

        public PartyActionManager()
        {
            SidewaysOffset = new Vector2(0, 0);
            lerper = new LerpHandler_Float();
            Active = false;

            // Start and target are both 0, so SidewaysOffset stays zero until a slot is tapped.
            lerper.SetLerp(true, 0, 0, 3f, false);

            friendpicker = new FriendPickerForParty();

            FriendPickerIsActive = false;
        }


        public void ActivatePartyAction(Player player, int IndexTapped)
        {
            Active = true;
            // Starts the slide toward -1024 that moves the grid off screen and brings the buttons
            // in.
            lerper.SetLerp(false, 0, -1024, 3f, false);

            bool HasFacebook = false;
            // Only the found flag is used here; the returned UID is discarded.
            player.socialData.GetThisUID(SocialType.Facebook, out HasFacebook);

            // The fallback label if no leader is found below.
            PartyLeaderName = "Party Leader";
            if (player.party.PlayerIsPartyLeader)
            {
                bool Foundit;
                PartyLeaderUID = player.socialData.GetThisUID(SocialType.Vikings_UID, out Foundit);
                PartyLeaderName = player.socialData.GetMainDisplayName();
            }

            // A member marked as leader overrides the local values; if several are marked, the
            // last one wins.
            for (int i = 0; i < player.party.partymembers.Count; i++)
            {
                if (player.party.partymembers[i].IsPartyLeader)
                {
                    PartyLeaderUID = player.party.partymembers[i].VikingUID;
                    PartyLeaderName = player.party.partymembers[i].DisplayName;
                }
            }




            // Index 0 is the local player's row. A party with no other members overrides the
            // leader check with the only-member state.
            if (IndexTapped == 0)
            {
                bool Foundit;
                Vik_UIDOfSelectedPlayer = player.socialData.GetThisUID(SocialType.Vikings_UID, out Foundit);
                DisplayNameOfSelectedPlayer = player.socialData.GetMainDisplayName();

                if (player.party.PlayerIsPartyLeader)
                {
                    modifystate = PartyModifyState.SelectedPlayer_LocalPlayerIsPartyLeader;
                }
                else
                {
                    modifystate = PartyModifyState.SelectedPlayer_PlayerisNOTPatyLeader;
                }

                if (player.party.partymembers.Count == 0)
                {
                    modifystate = PartyModifyState.SelectedPlayer_PlayerIsOnlyPartyMember;
                }


            }
            else if (IndexTapped < player.party.partymembers.Count + 1)
            {
                Vik_UIDOfSelectedPlayer = player.party.partymembers[IndexTapped - 1].VikingUID;
                DisplayNameOfSelectedPlayer = player.party.partymembers[IndexTapped - 1].DisplayName;


                if (player.party.PlayerIsPartyLeader)
                {
                    modifystate = PartyModifyState.SelectedOtherPlayer_LocalPlayerIsPartyLeader;
                }
                else
                {
                    modifystate = PartyModifyState.SelectedOtherPlayer_LocalPlayerIsNOTPartyLeader;
                }
            }
            else
            {
                if (player.party.PlayerIsPartyLeader)
                {
                    modifystate = PartyModifyState.SelectedEmptySlot_PlayerIsPartyLeader;
                }
                else
                {
                    modifystate = PartyModifyState.SelectedEmptySlot_PlayerIsNotPartyLeader;
                }
            }

            // The other player is always passed as a friend, and "has other members" doubles as
            // the has-friends flag for the text.
            partyactiontextmanager = new PartyActionTextManager(modifystate, player, true, DisplayNameOfSelectedPlayer, PartyLeaderName, player.party.partymembers.Count > 0, HasFacebook);

            partybuttons = new PartyActionMenuButtons(modifystate, player.party.partymembers.Count > 0, HasFacebook);
        }

        public void UpdatePartyActionManager(Player player, float DeltaTime, out bool TransionBackFromSubScreen)
        {
            TransionBackFromSubScreen = false;

            if (Active)
            {
                if(FriendPickerIsActive)
                {
                    friendpicker.UpdateFriendPickerForParty(DeltaTime, player);

                }
                else
                {
                    // Taps are allowed only once the slide has passed -1000, that is, when the
                    // panel is nearly in place.
                    partybuttons.UpdatePartyActionMenuButtons(DeltaTime, player, lerper.Value < -1000, out TransionBackFromSubScreen);


                    if (lerper.Value < -1000)
                    {
                        // A back tap starts the slide back to 0 and sends the valkyrie off screen,
                        // which returns the grid to view.
                        if (TransionBackFromSubScreen)
                        {
                            lerper.SetLerp(false, 0, 0, 3f, false);
                            partyactiontextmanager.Exit();
                            TransionBackFromSubScreen = true;
                        }
                    }


                    // The lerp advances after the tap check, so that check sees the previous
                    // frame's value.
                    lerper.UpdateLerpHandler(DeltaTime);

                    partyactiontextmanager.UpdatePartyActionTextManager(DeltaTime, player);
                }


                // This also runs while the friend picker is active, so the offset holds its last
                // value.
                SidewaysOffset = new Vector2(lerper.Value,0);
            }
        }

        public void DrawPartyActionManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if (Active)
            {
                partyactiontextmanager.DrawPartyActionTextManager(pointspritebatch, Offset);

                // The buttons are drawn at SidewaysOffset + 1024; when the lerp reaches -1024,
                // they land at X offset 0, where the grid used to be. The text is not shifted.
                Offset.X += 1024;
                partybuttons.DrawPartyActionMenuButtons(pointspritebatch, SidewaysOffset + Offset);
            }
        }


    }
}
