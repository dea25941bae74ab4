/*
 * Runs the opponent-selection screen as a small state machine over the panel overlay, a friend
 * list viewer and a waiting message. When the overlay reports that its exit slide has ended, its
 * Picked flags choose one path. A random pick requests an opponent and waits, a friend or nemesis
 * pick opens the friend viewer, and back tells the caller to return to army selection. A friend
 * chosen in the viewer starts a request for that opponent, while a nemesis choice is stored on the
 * player and the panel slides back. The wait ends by returning true on success or by setting
 * GoBackDueToError.
 */
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;
using Spring.Comms;

using System;

using System.Collections.Generic;


using FendeMex.Network;
using FendeMex.Network.PVP_Manager;
using FendeMex.Network.Social.GameFriendViewer;
using FendeMex.Network.Social.GameFriendViewer.WaitingMessage;
using FendeMex.PVPRaid.Oponent;

namespace FendeMex.PVPRaid.OpponentPicker
{
    class OpponentPickerManagee

    {

        OpponentPanelOverlay opponentpickerframe;



        /// <summary>
        /// Static so that other screens can read whether the battle is against a random opponent.
        /// It is reset to false whenever a picker is built.
        /// </summary>
        internal static bool IsFightingRandomEnemy;

        

        /// <summary>
        /// While this is true, waitingmanager is updated and drawn every frame; both paths that set
        /// it create the manager on the same frame.
        /// </summary>
        bool WaitingForAnotherPLayersArmy;

        /// <summary>
        /// While either picking flag is true, friendviewermanager is updated and drawn; each flag
        /// is set together with creating a new viewer.
        /// </summary>
        bool WaitingToPickFriend;

        

        bool WaitingToPickNemeses;





        /// <summary>
        /// Holds the chosen friend's UID, stored statically before the request for that opponent is
        /// sent.
        /// </summary>
        internal static string UIDOfOpponent;



        GameFriendViewerManager friendviewermanager;



        WaitingMessageManager waitingmanager;



        public OpponentPickerManagee( PersistentNetworkManager persistentnetworkmanager, Player player)

        {

            IsFightingRandomEnemy = false;

            this.opponentpickerframe = new OpponentPanelOverlay(player);



            // The network PVP manager is created only when absent, so an existing one is reused.
            if (persistentnetworkmanager.networkpvpManager == null)

            {

                persistentnetworkmanager.networkpvpManager = new NetworkPVPManager();

            }



            WaitingForAnotherPLayersArmy = false;

            WaitingToPickFriend = false;





        }







        /// <summary>
        /// Returns true once the opponent's army has arrived without error and the waiting message
        /// has finished exiting. GoBackDueToError is set when the request reported an error, and
        /// GoBackToArmySelect is set when back was picked.
        /// </summary>
        public bool UpdateOpponentPickerManager(Player player , float DeltaTime , PersistentNetworkManager persistentnetworkmanager ,

            out bool GoBackDueToError , out bool GoBackToArmySelect)

        {

            GoBackToArmySelect = false;

            GoBackDueToError = false;



            bool IsFinishedAndNeedsToGoBAckToThePreppingBoat = false;



            // The hint's visibility is passed to the overlay so that the overlay does not consume
            // a hardware back press while the hint is showing.
            bool socialhinttextisactive = false;

            if (friendviewermanager != null)

            {

                if (friendviewermanager.socialhinttext != null)

                {

                    socialhinttextisactive = friendviewermanager.socialhinttext.IsActive;



                }



            }



            bool exiting = false;

            // After the overlay's exit ends, this stays true on every frame until LerpBackOn runs,
            // so each branch below checks a waiting flag to act only once.
            exiting = this.opponentpickerframe.UpdateOpponentPanelOverlay(player, DeltaTime , socialhinttextisactive , WaitingToPickFriend , this.WaitingToPickNemeses , this.WaitingForAnotherPLayersArmy);





            //HANDLE PICKING RANDOM OPPONENT

            if (exiting == true)

            {

                // On the first frame of a random pick the waiting flag is set; on later frames
                // this check fails, and the remaining branches do not match because their Picked
                // flags are false.
                if ((opponentpickerframe.PickedRandomOpponent == true) && (this.WaitingForAnotherPLayersArmy == false))

                {

                    WaitingForAnotherPLayersArmy = true;

                    // Starts the request; its completion is polled below through
                    // WaitingForOpponentArmyData.
                    persistentnetworkmanager.networkpvpManager.GetRandomOpponentForPVPBattle();

                    

                    // The random path passes a blank name, whereas the friend path passes the
                    // chosen friend's display name.
                    waitingmanager = new WaitingMessageManager(" ", true );



                    IsFightingRandomEnemy = true;
                    Oponent.OponentManager.IsBattlingFriend = false;
                }

                //HANDLE PICKING SOCIAL OPPONNET

                else if ((opponentpickerframe.PickedBattleFriend == true) && (this.WaitingToPickFriend == false) && (this.WaitingForAnotherPLayersArmy == false))

                {

                    //pick a friend

                    WaitingToPickFriend = true;

                    // The friend viewer is opened with slot -1, while the nemesis viewer gets the
                    // clicked slot.
                    friendviewermanager = new GameFriendViewerManager(player, FRIENDSLISTVIEWERTYPE.SelectOnUserForBattle, -1);
                    Oponent.OponentManager.IsBattlingFriend = true;

                }

                //HANDLE PICKING NEMESIS

                else if ((opponentpickerframe.PickedNemesis == true) && (this.WaitingToPickNemeses == false))

                {

                    this.WaitingToPickNemeses = true;

                    // The nemesis viewer is opened with the slot index clicked on the panel.
                    this.friendviewermanager = new GameFriendViewerManager(player, FRIENDSLISTVIEWERTYPE.SelectNemesis, opponentpickerframe.NemesisIndexSelected);



                }

                //HANDLE BACK BUTTON

                else if (opponentpickerframe.PickedBack == true)

                {

                    // This is raised on each exiting frame while PickedBack is set.
                    GoBackToArmySelect = true;

                }



            }







            // The overlay keeps being updated while the viewer is open, but because it stays in
            // its exiting state its buttons ignore clicks.
            if (WaitingToPickFriend == true || WaitingToPickNemeses == true)

            {

                bool friendpickerexiting = friendviewermanager.UpdateGameFriendViewerManager(DeltaTime, player);



                if (friendpickerexiting == true)

                {



                    // Going back clears both picking flags and slides the panel back on, so the
                    // player can choose again.
                    if (friendviewermanager.IsGoingBack == true)

                    {

                        WaitingToPickFriend = false;

                        WaitingToPickNemeses = false;

                        opponentpickerframe.LerpBackOn(player);

                    }

                    else

                    {

                        bool wasfriendselected = false;



                        // By default the UID is empty and the name is a single space. An empty UID
                        // fails the later IsNullOrEmpty check, so no nemesis is stored.
                        string uidoffriend = "";

                        string namee = " ";

                        // Takes the first selected friend whose Facebook UID lookup reports
                        // Wastracked as true. A selected friend with an untracked UID is skipped,
                        // and once one friend is accepted any later selections are ignored.
                        for (int i = 0; i < friendviewermanager.friends.Count; i++)

                        {

                            if (friendviewermanager.friends[i].FriendIsSelected == true)

                            {

                                if (wasfriendselected == false)

                                {



                                    bool Wastracked;



                                    uidoffriend = friendviewermanager.friends[i].Friend_Ref.GetThisUID(SocialType.Facebook, out Wastracked);



                                    if (Wastracked == true)

                                    {

                                        namee = friendviewermanager.friends[i].DisplayName;

                                        wasfriendselected = true;

                                    }





                                }



                            }



                        }



                        // When no usable friend was selected for nemesis slot 0, the current
                        // nemesis is deselected.
                        if (wasfriendselected == false)

                        {

                            if (this.WaitingToPickNemeses == true)

                            {

                                if (opponentpickerframe.NemesisIndexSelected == 0)

                                {

                                    player.playerpvpinfo.DeselectNemesis(true,  -1, player);

                                }

                                else

                                {

                                }

                            }

                            else

                            {



                            }

                        }



                        if (this.WaitingToPickNemeses == true)

                        {

                            // A nemesis is stored only when both the UID and the name are
                            // non-empty.
                            if (!string.IsNullOrEmpty(uidoffriend) && !string.IsNullOrEmpty(namee))

                            {

                                if (opponentpickerframe.NemesisIndexSelected == 0)

                                {

                                    // Records the nemesis on the player and in the analytics
                                    // flags, then calls SetUploadArmy on the ticket system.
                                    player.playerpvpinfo.HasSelectedANemesis = true;
                                    player.annalyicsSaveFlags.AssignedNemesis(player);

                                    player.playerpvpinfo.SelectedNemesisUID = uidoffriend;



                                    player.playerpvpinfo.SelectedNemesisDisplayName = namee;



                                    player.pvp_ticketsystem.SetUploadArmy();

                                }

                                else

                                {

                                    throw new Exception("Player selected secondary ID, this should be in the List...Or Pop Up the subscription IAP");

                                }

                                



                            }



                            else

                            {

                            }

                            // The nemesis path always ends here, whether or not a nemesis was
                            // stored, so the viewer closes and the panel slides back on.
                            this.CancelNemesisView(player);

                        }

                        else

                        {

                            // For a friend pick, the UID is stored statically, the waiting message
                            // shows the friend's name, and the request for that opponent is sent.
                            UIDOfOpponent = uidoffriend;



                            this.waitingmanager = new WaitingMessageManager(namee , false );







                            WaitingForAnotherPLayersArmy = true;

                            IsFightingRandomEnemy = false;



                            // Clearing this flag stops the viewer's update and draw, and the
                            // waiting branch below takes over on the same frame.
                            WaitingToPickFriend = false;



                            persistentnetworkmanager.networkpvpManager.GetSpecificOpponentFromServer(UIDOfOpponent);





                        }



                    }

                }

            }

            


            //WAITING FOR ANOTHER OPPONEN TO LOAD

            if (WaitingForAnotherPLayersArmy == true)

            {

                bool waitingmessageExiting = this.waitingmanager.UpdateWaitingMessageManager(DeltaTime ,player);



                // Once the network manager stops waiting while the message is still in its waiting
                // state, the message is switched once to either the error or the retrieved state.
                // IsWaiting keeps this from repeating.
                if ((persistentnetworkmanager.networkpvpManager . WaitingForOpponentArmyData == false) && (waitingmanager.IsWaiting == true))

                {

                    // A non-zero errortype marks a failed request, and the value is passed on for
                    // display.
                    if (persistentnetworkmanager.networkpvpManager.playerPVPResponse.errortype != 0)

                    {

                        //present the msg that the player got the wrong thing

                        waitingmanager.DisplayError(persistentnetworkmanager.networkpvpManager.playerPVPResponse.errortype);

                    }

                    else

                    {

                        waitingmanager.EnemyIsRetrieved();



                    }

                }







                // When the message exits, the same errortype decides between the error return and
                // success.
                if (waitingmessageExiting == true)

                {

                    if (persistentnetworkmanager.networkpvpManager.playerPVPResponse.errortype != 0)

                    {

                        GoBackDueToError = true;

                    }

                    else

                    {

                        IsFinishedAndNeedsToGoBAckToThePreppingBoat = true;

                    }

                }

            }



            return IsFinishedAndNeedsToGoBAckToThePreppingBoat;

        }



        

        /// <summary>
        /// Clearing PickedNemesis keeps the nemesis branch from firing again on a later exit unless
        /// the nemesis button is clicked again.
        /// </summary>
        private void CancelNemesisView(Player player)

        {

            this.WaitingToPickNemeses = false;

            this.opponentpickerframe.PickedNemesis = false;

            this.opponentpickerframe.LerpBackOn(player);

        }





        /// <summary>
        /// The panel is always drawn first, and the viewer and the waiting message are drawn on top
        /// of it when their flags are set.
        /// </summary>
        public void DrawOpponentPickerManagee(SpriteBatch pointspritebatch)

        {

            this.opponentpickerframe.DrawOpponentPanelOverlay(pointspritebatch);





            if ((this.WaitingToPickFriend == true) || (this.WaitingToPickNemeses == true))

            {

                this.friendviewermanager.DrawGameFriendViewerManager(pointspritebatch);

            }



            if (WaitingForAnotherPLayersArmy == true)

            {

                this.waitingmanager.DrawWaitingMessageManager(pointspritebatch);

            }





        }

    }

}
