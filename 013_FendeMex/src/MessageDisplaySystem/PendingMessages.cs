/*
 * Stores messages that wait to be shown in a static list, and sets two flags that tell other code
 * an important or a normal message is waiting. AddNewmessage filters incoming messages. A server
 * status updates LiveStats and may queue a version error in its own place, and a friend request
 * that the friends list has already handled is dropped. CheckPendingMessagesForAnythingToShow
 * recomputes both flags from the list. GetMostImportantMessage returns, without removing it, the
 * first message of the highest-ranked type in a fixed priority order.
 */
using System;
using System.Collections.Generic;
using FendeMex.Network;
using FendeMex.Network.Messages.MessageTypes;

namespace FendeMex.MessageDisplaySystem
{
	class PendingMessages
	{
		/// <summary>
		/// Created only inside AddNewmessage; the other methods read it directly, so AddNewmessage
		/// must run before them.
		/// </summary>
		internal static List<MessageBase> pendingmessages;
		internal static List<MessageBase> messagesShown;

		internal static bool WaitingToDisplayInstantlyImportantMessage = false;
		internal static bool WaitingToDisplayNormalPriorityMessage = false;
		internal static void AddNewmessage(MessageBase MessageToAdd, Player player)
		{
			// Creates both lists on first use.
			if (pendingmessages == null)
			{
				pendingmessages = new List<FendeMex.Network.MessageBase>();
				messagesShown = new List<MessageBase>();
			}
			if (messagesShown == null)
			{
				messagesShown = new List<MessageBase>();
			}
			bool shouldShow = true;

			// A server status is never queued itself. It records the event ID and queues a version
			// error only when the server's version number exceeds Game1.VersionNumber.
			if (MessageToAdd is Message_Serverstatus)
			{
				shouldShow = false;
				Message_Serverstatus serverstatus = (Message_Serverstatus)MessageToAdd;

				LiveStats.EventIDRetrievedFromServer = true;
				LiveStats.EventID = Convert.ToInt32(serverstatus.CurrentEventUID);

				if (serverstatus.VersionNumberForThisUsersRegionAndPlatform > Game1.VersionNumber)
				{
					LOCALMESSAGE_VersionNumberError messageThis = new LOCALMESSAGE_VersionNumberError(serverstatus.VersionNumberForThisUsersRegionAndPlatform);
					WaitingToDisplayInstantlyImportantMessage = true;
					// Added directly, bypassing shouldShow, so this message sets only the
					// important flag.
					pendingmessages.Add(messageThis);
				}
			}
			else if (MessageToAdd is Message_ChangeSelvanexID)
			{
				// shouldShow stays true here, so this message is also queued below, as well as
				// being recorded in messagesShown.
				messagesShown.Add(MessageToAdd);
				Network.SignInContainer.DealWithConflict.SetDealWithOtherPlayerUpdatingUID((Message_ChangeSelvanexID)MessageToAdd);
			}
			else if (MessageToAdd is LOCALMESSAGE_GhostingNotCompleted)
			{
				// These types raise the important flag and are still queued below, which also sets
				// the normal flag.
				WaitingToDisplayInstantlyImportantMessage = true;
			}
			else if (MessageToAdd is LOCALMESSAGE_Ghost_UIDSwitched_HadCloudSave)
			{
				WaitingToDisplayInstantlyImportantMessage = true;
			}
			else if(MessageToAdd is LOCALMESSAGE_SocialSignInError)
			{
				WaitingToDisplayInstantlyImportantMessage = true;
			}
			else if(MessageToAdd is Message_AddFriend)
			{
				// A friend request that RemotePlayerJustAddedMeAsAFriend reports as added is not
				// queued.
				bool addedfriend = player.friendslist.RemotePlayerJustAddedMeAsAFriend(MessageToAdd as Message_AddFriend);
				if (addedfriend)
				{
					shouldShow = false;
				}
			}

			if (shouldShow)
			{
				pendingmessages.Add(MessageToAdd);
				WaitingToDisplayNormalPriorityMessage = true;
			}
		}

		/// <summary>
		/// Version errors and ghosting messages set the important flag. The else branch pairs only
		/// with the ghosting check, so every other message, version errors included, sets the
		/// normal flag.
		/// </summary>
		internal static void CheckPendingMessagesForAnythingToShow()
		{
			WaitingToDisplayInstantlyImportantMessage = false;
			WaitingToDisplayNormalPriorityMessage = false;

			for (int i = 0; i < pendingmessages.Count; i++)
			{
				if (pendingmessages[i] is FendeMex.Network.Messages.MessageTypes.LOCALMESSAGE_VersionNumberError)
				{
					WaitingToDisplayInstantlyImportantMessage = true;
				}

				if (pendingmessages[i] is FendeMex.Network.Messages.MessageTypes.LOCALMESSAGE_GhostingNotCompleted)
				{
					WaitingToDisplayInstantlyImportantMessage = true;
				}
				else
				{
					WaitingToDisplayNormalPriorityMessage = true;
				}
			}
		}

		/// <summary>
		/// Priority order: VersionNumberError, SocialSignInError, GhostingNotCompleted and
		/// Ghost_UIDSwitched_HadCloudSave, all four skipped when ForceUnimportant is set; then
		/// NewVikingUID, PurchaseCannotBeTried, Dev_SetDisplayName, GeneralAnnouncement and
		/// AddFriend. Within a type, the earliest message in the list wins.
		/// </summary>
		internal static MessageBase GetMostImportantMessage(bool ForceUnimportant = false)
		{
			if (!ForceUnimportant)
			{
				for (int i = 0; i < pendingmessages.Count; i++)
				{
					if (pendingmessages[i] is LOCALMESSAGE_VersionNumberError)
					{
						return pendingmessages[i];
					}
				}

			}

			if (!ForceUnimportant)
			{
				for (int i = 0; i < pendingmessages.Count; i++)
				{
					if (pendingmessages[i] is LOCALMESSAGE_SocialSignInError)
					{
						return pendingmessages[i];
					}
				}
			}
			
			if (!ForceUnimportant)
			{
				for (int i = 0; i < pendingmessages.Count; i++)
				{
					if (pendingmessages[i] is LOCALMESSAGE_GhostingNotCompleted)
					{
						return pendingmessages[i];
					}
				}
			}

			if (!ForceUnimportant)
			{
				for (int i = 0; i < pendingmessages.Count; i++)
				{
					if (pendingmessages[i] is LOCALMESSAGE_Ghost_UIDSwitched_HadCloudSave)
					{
						return pendingmessages[i];
					}
				}
			}


			for (int i = 0; i < pendingmessages.Count; i++)
			{
				if (pendingmessages[i] is Message_NewVikingUID)
				{
					return pendingmessages[i];
				}
			}

			for (int i = 0; i < pendingmessages.Count; i++)
			{
				if (pendingmessages[i] is LOCALMESSAGE_PurchaseCannotBeTried)
				{
					return pendingmessages[i];
				}
			}

			for (int i = 0; i < pendingmessages.Count; i++)
			{
				if (pendingmessages[i] is Message_Dev_SetDisplayName)
				{
					return pendingmessages[i];
				}
			}

			for (int i = 0; i < pendingmessages.Count; i++)
			{
				if (pendingmessages[i] is MessageBase_GeneralAnnouncement)
				{
					return pendingmessages[i];
				}
			}

			for (int i = 0; i < pendingmessages.Count; i++)
			{
				if (pendingmessages[i] is Message_AddFriend)
				{
					return pendingmessages[i];
				}
			}

			//last resort
			for (int i = 0; i < pendingmessages.Count; i++)
			{
				return pendingmessages[i];
			}

			return null;
		}
	}
}
