/*
 * Runs the add-friends flow as a state machine that is advanced once per Update. First it opens
 * the Facebook friend picker and records the current friend count. Next it waits for the picker to
 * close and, depending on the picker's result, either queues a message or starts the ID lookup.
 * The lookup then runs until it reports done, and finally a sliding message is shown. Update
 * reports finished when that message does. The state checks are sequential ifs rather than
 * else-ifs, so a state entered partway through a frame is also processed in that same frame. The
 * file also holds two small records for people whose scores were beaten.
 */
using System.Collections.Generic;
using System.Linq;
using SEngine;
using SEngine.Localization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Network;
using FendeMex.Network.Friends;
using FendeMex.Game.SocialGameStatus.AddFriends;
using FendeMex.Game.SocialGameStatus.AddFriends.AddFriendsMessage;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex;

namespace FendeMex.Game.SocialGameStatus
{
    class AddFriendsSystem
    {
        enum CurrentFriendsgetterStatus
        {
            Init,
            WaitingForFaceBook,
            WaitingForFriendsToGetVikingUID,
            DisplayingMessage
        
        }
        /// <summary>
        /// A static flag shared by every instance; the constructor clears it, and nothing else
        /// shown here touches it.
        /// </summary>
        internal static bool IsWaitingForVikingIDentifiers;
        CurrentFriendsgetterStatus currentstatus;
        GetVikingIDManager getvikingsIDmanager;
        VikingFriendIDRequestMessageHandler messagehandler;
        /// <summary>
        /// The friend count taken when the picker is opened; it is the baseline for the "new
        /// friends" count.
        /// </summary>
        int oldFriends;


        public AddFriendsSystem(Player player)
        {
            currentstatus = CurrentFriendsgetterStatus.Init;
            AddFriendsSystem.IsWaitingForVikingIDentifiers = false;
        }

        public bool UpdateAddFriendsSystem(Player player, float DeltaTime)
        {
            bool Finished = false;
            
            
            // Init only lasts one frame, because the state moves on straight away and the next
            // block runs in the same Update.
            if (currentstatus == CurrentFriendsgetterStatus.Init)
            {
                // Open FB Friend Picker
                VikingFacebookHandler.OpenFriendPicker(player);
                currentstatus = CurrentFriendsgetterStatus.WaitingForFaceBook;
                oldFriends = player.friendslist.friends.Count;
            }
            
            if (currentstatus == CurrentFriendsgetterStatus.WaitingForFaceBook)
            {
                if (!VikingFacebookHandler.WaitingForFaceBooFreidnPicker)
                {
                    // A cancelled picker and a picker error both lead to the same "cancelled"
                    // message, and the friends list is left untouched.
                    if (VikingFacebookHandler.exitcode == FRIEND_PICKER_EXIT_CODE.CANCELLED || VikingFacebookHandler.exitcode == FRIEND_PICKER_EXIT_CODE.ERROR)
                    {
                        // the cancle case
                        messagehandler = new VikingFriendIDRequestMessageHandler("Friend selection was cancelled, your friends list is unaffected!","cancelled");
                        currentstatus = CurrentFriendsgetterStatus.DisplayingMessage;
                    }
                    else if (VikingFacebookHandler.SelectedFacebookFriends != null && VikingFacebookHandler.SelectedFacebookFriends.Count == 0)
                    {

                        // An empty selection gets a different message depending on whether the
                        // player already has friends.
                        if (player.friendslist.friends.Count > 0)
                        {
                            messagehandler = new VikingFriendIDRequestMessageHandler(Localization.GetText(334),Localization.GetText(331));
                        }
                        else
                        {
                            messagehandler = new VikingFriendIDRequestMessageHandler("YOUR FRIENDS HAVE TO BE PLAYING THE LAST VIKINGS TO BE ADDED, IF NONE OF YOUR FRIENDS ARE PLAYING THE LAST VIKINGS THEN THERE WILL BE NO ONE TO ADD. YOU CAN TRY TELLING YOUR FRIENDS ABOUT THE GAME", "NO FRIENDS ADDED");
                        }

                        // nothing was selected
                        // so let player know it
                        currentstatus = CurrentFriendsgetterStatus.DisplayingMessage;


                    }
                    else
                    {
                        // keep going, friends were select, so get message up, and get those friends info


                        currentstatus = CurrentFriendsgetterStatus.WaitingForFriendsToGetVikingUID;
                        // The state is set to waiting before the manager is built; every branch
                        // where no request started switches it to DisplayingMessage.
                        bool DidStartRequest;
                        bool TheyAreNoNewFriendsToAdd;
                        int NumFriendsRemoved;
                        getvikingsIDmanager = new GetVikingIDManager(player, VikingFacebookHandler.SelectedFacebookFriends, out DidStartRequest,out TheyAreNoNewFriendsToAdd,out NumFriendsRemoved);
                        if (!DidStartRequest)
                        {

                            // The three failure cases work as follows. Nothing new and nothing
                            // removed gives the same message as an empty selection. Removals with
                            // nothing new give a count message, for example "1 person was removed"
                            // or "3 people were removed". Any other case, such as new friends with
                            // no request started, gives the error message.
                            if (TheyAreNoNewFriendsToAdd && NumFriendsRemoved <= 0)
                            {
                                messagehandler = new VikingFriendIDRequestMessageHandler(Localization.GetText(334), Localization.GetText(331));
                                currentstatus = CurrentFriendsgetterStatus.DisplayingMessage;
                            }
                            else if (NumFriendsRemoved > 0 && TheyAreNoNewFriendsToAdd)
                            {

                                if (NumFriendsRemoved == 1)
                                {
                                    messagehandler = new VikingFriendIDRequestMessageHandler("Your friends list has been updated, " + NumFriendsRemoved.ToString() + " person was removed from your friends list", "Friend Removed");
                                }
                                else
                                {
                                    messagehandler = new VikingFriendIDRequestMessageHandler("Your friends list has been updated, " + NumFriendsRemoved.ToString() + " people were removed from your friends list", "Friends Removed");
                                }
                                currentstatus = CurrentFriendsgetterStatus.DisplayingMessage;
                            }
                            else
                            {
                                messagehandler = new VikingFriendIDRequestMessageHandler("THERE WAS A PROBLEM ADDING YOUR FRIENDS, THE GAME WILL AUTOMATICALLY TRY AGAIN LATER", "ERROR ADDING FRIENDS");
                                currentstatus = CurrentFriendsgetterStatus.DisplayingMessage;
                            }
                        }
                        else
                        {
                            // When a request did start, the message is prepared now, but it is
                            // only shown after the lookup finishes.
                            if (TheyAreNoNewFriendsToAdd)
                            {
                                
                                messagehandler = new VikingFriendIDRequestMessageHandler("No New Friends Were Added to your friends list!", "No New Friends Detected");
                            }
                            else
                            {
                                List<Friend_tlv> friendlist = player.friendslist.friends;

                                // The count is read when the request starts, not when it finishes.
                                // For example, a list of 8 against an oldFriends of 5 gives "3 new
                                // friends have been added!!".
                                messagehandler = new VikingFriendIDRequestMessageHandler((friendlist.Count - oldFriends).ToString() + " new friends have been added!!", "New Friends Detected!");
                            }
                        }
                    }
                }
            }

            // The lookup's first update can run in the same frame the request was started.
            if (currentstatus == CurrentFriendsgetterStatus.WaitingForFriendsToGetVikingUID)
            {
               if (getvikingsIDmanager.UpdateGetVikingIDManager(DeltaTime, player))
               {
                   currentstatus = CurrentFriendsgetterStatus.DisplayingMessage;
               }
            }

            // Finished only becomes true here, so every path through the flow ends on a message.
            if (currentstatus == CurrentFriendsgetterStatus.DisplayingMessage)
            {
                Finished = messagehandler.UpdateUpdateMessageHandler(DeltaTime,player);
            }
            return Finished;
           
        }

        /// <summary>
        /// Nothing is drawn while in Init or while waiting for the picker, which presumably covers
        /// the screen itself.
        /// </summary>
        public void DrawAddFriendsSystem(SpriteBatch pointspritebatch,Vector2 Offset)
        {
            if (currentstatus == CurrentFriendsgetterStatus.WaitingForFriendsToGetVikingUID)
            {
                getvikingsIDmanager.DrawGetVikingIDManager(pointspritebatch, Offset);
            }

            if (currentstatus == CurrentFriendsgetterStatus.DisplayingMessage)
            {
                messagehandler.DrawUpdateMessageHandler(pointspritebatch, Offset);
            }
        }
    }
    /// <summary>
    /// Records who the player just beat. The list stays null until the first call creates it, and a
    /// repeated ID is simply appended again.
    /// </summary>
    class Friends_ScoresBeaten
    {
        public List<S_BeatPair> PeropleDefeated;

        public void JustBeatPerson(string UID, Spring.Comms.SocialType socialtype)
        {
            if (PeropleDefeated == null)
            {
                PeropleDefeated = new List<S_BeatPair>();
            }

            S_BeatPair newpair = new S_BeatPair(UID, socialtype);
            PeropleDefeated.Add(newpair);
        }
    }
    /// <summary>
    /// Pairs a user ID with the social network it belongs to.
    /// </summary>
    class S_BeatPair
    {
        public string UID;
        public Spring.Comms.SocialType socialtype;
        public S_BeatPair(string _uid,Spring.Comms.SocialType _socialtype)
        {
            UID = _uid;
            socialtype = _socialtype;
        }
    }
}
