/*
 * Chooses the extra button behaviour for a message from the message's runtime type, then runs that
 * behaviour on each update. The constructor sends version errors to an update handler, ghosting
 * and social sign-in errors to GhostError, and a cloud-save account conflict to an email handler.
 * Any other message stays at None, and its update and draw do nothing. Drawing does nothing in any
 * mode.
 */
using Microsoft.Xna.Framework;
using FendeMex.Network;


using FendeMex.Network.Messages.MessageTypes;
using Microsoft.Xna.Framework.Graphics;


namespace FendeMex.MessageDisplaySystem
{
    //this class just holds the custom buttons and event despripters for some of the more complex message system messages.
    class MessageButtonAndEventManager
    {
        FendeMex.MessageDisplaySystem.MessageButtonHandlers.UpdateTheGame updater;
        GhsoError ghosterror;
        FendeMex.MessageDisplaySystem.MessageButtonHandlers.SendEmailForConflict sendemailforconflict;


        public MessageMode messageMode = MessageMode.None;
        public MessageButtonAndEventManager(FendeMex.Network.MessageBase mesage)
        {
            // These are independent ifs rather than else-ifs, so a message matching more than one
            // check ends with the mode of the last match.
            if (mesage is LOCALMESSAGE_VersionNumberError)
            {
                updater = new MessageDisplaySystem.MessageButtonHandlers.UpdateTheGame();
                messageMode = MessageMode.VersionNumberError;
            }
            if (mesage is LOCALMESSAGE_GhostingNotCompleted)
            {
                messageMode = MessageMode.GhostError;
            }
            if (mesage is LOCALMESSAGE_Ghost_UIDSwitched_HadCloudSave)
            {
                messageMode = MessageMode.AcountConflict;
                sendemailforconflict = new MessageDisplaySystem.MessageButtonHandlers.SendEmailForConflict();
            }
            if (mesage is LOCALMESSAGE_SocialSignInError)
            {
                messageMode = MessageMode.GhostError;
            }
        }
        public void UpdateMessageButtonAndEventManager(messageDisplayCharacter messagedisplayguy, Player player)
        {
            switch (this.messageMode)
            {
                case MessageMode.VersionNumberError:
                    // The updater is created on demand if it is missing, so the call below never
                    // goes through a null updater.
                    if (updater == null)
                    {
                        updater = new MessageDisplaySystem.MessageButtonHandlers.UpdateTheGame();
                    }
                    this.updater.UpdateUpdateTheGame(messagedisplayguy, player);
                    break;

                case MessageMode.GhostError:
                    //ghosting error buttons are handled else where... 
                    break;
                case MessageMode.AcountConflict:
                    bool breakback = this.sendemailforconflict.UpdateSendEmailForConflict(messagedisplayguy, player);
                    // When the conflict handler returns true, the pending important message is
                    // released and both the current and the next game state are set to MenuSetUp
                    // together.
                    if (breakback)
                    {
                        PendingMessages.WaitingToDisplayInstantlyImportantMessage = false;
                        //Logout (not ghost, just set to the logout state
                        Game1.gamestate = Game1.nextgamestate = GameState.MenuSetUp;
                    }
                    break;
            }
        }

        public void DrawMessageButtonAndEventManager(SpriteBatch pointspritebatch)
        {
            switch (this.messageMode)
            {
                case MessageMode.VersionNumberError:
                    break;

                case MessageMode.GhostError:
                    break;

                case MessageMode.AcountConflict:
                    break;
            }
        }

        
    }
}
