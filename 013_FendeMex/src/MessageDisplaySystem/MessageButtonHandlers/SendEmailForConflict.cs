/*
 * Counts taps made after the message character has finished speaking. From the second such tap it
 * walks the pending message list from the end, clears both PendingMessages waiting flags on each
 * step, and returns true to report that the handler is done. Before that it returns false.
 */
using FendeMex.Network;
using FendeMex.Network.Messages.MessageTypes;

namespace FendeMex.MessageDisplaySystem.MessageButtonHandlers
{
	class SendEmailForConflict
	{
		bool MessageHadBeenGenerated = false; 
		string MessageBody;
		/// <summary>
		/// Counts qualifying taps across calls and is never reset in this class.
		/// </summary>
		int CNTR;

		public SendEmailForConflict()
		{

		}

		public bool UpdateSendEmailForConflict(messageDisplayCharacter messagedisplayguy, Player player)
		{
			if (messagedisplayguy.IsComplete)
			{
				if (player.player.touchinput.MultiTouchTapArray[0].X > 0)
				{
					CNTR++;

					// The first tap after completion is ignored, so the player must tap twice.
					if (CNTR > 1)
					{
						{
							bool hadPendingConflictMessage = false;
							for (int i = PendingMessages.pendingmessages.Count - 1; i > -1; i--)
							{
								if (PendingMessages.pendingmessages is Message_ChangeSelvanexID)
								{
									hadPendingConflictMessage = true;
								}

								if (hadPendingConflictMessage)
								{
									PendingMessages.pendingmessages.RemoveAt(i);
								}
								PendingMessages.WaitingToDisplayInstantlyImportantMessage = false;
								PendingMessages.WaitingToDisplayNormalPriorityMessage = false;
							}

							return true;
						}
					}
				}
			}

			return false;
		}

		public void DrawSendEmailForConflict()
		{

		}
	}
}
