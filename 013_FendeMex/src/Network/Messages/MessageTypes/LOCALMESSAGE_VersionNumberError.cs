/*
 * Local message that keeps a server-supplied version number in VersionNumber. It fills
 * Message_DisplayTextForUser with exactly two lines: one of five opening texts, then a fixed
 * instruction to exit and update. messagetype is left as MessageBase sets it.
 */
using System.Collections.Generic;
using FendeMex.Network.Messages.MessageTypes;
using FendeMex.Network.Messages;

namespace FendeMex.Network.Messages.MessageTypes
{
    class LOCALMESSAGE_VersionNumberError : MessageBase // this is a local messages automatically triggered
    {
        public int VersionNumber;

        public LOCALMESSAGE_VersionNumberError(int VersionNumberFromServer)
        {
            Message_DisplayTextForUser = new List<string>();
            VersionNumber = VersionNumberFromServer;
            string part1 = "THE VERSION OF THE GAME YOU ARE PLAYING IS OUT OF DATE! YOU NEED TO UPDATE THE GAME FROM THE STORE.~~MY JOB IS TO HIDE IN THE TREES BACK THERE, AND ONLY COME OUT WHEN THERE IS NEWS LIKE THIS TO TELL YOU... AM I BORED? YOU BET I AM! I WISH I COULD BE DOING RAIDS AND FUN STUFF LIKE YOU.";
            // Game1.Rnd.Next(0, 5) picks the opening line. Cases 1 to 4 replace the default text,
            // and 0 or any unmatched value keeps it; a roll of 2 gives the third variant. Adding a
            // variant needs both a new case and a range that can reach it.
            int Rand = Game1.Rnd.Next(0, 5);
            switch (Rand)
            {
                case 1:
                    part1 = "THE LAST VIKINGS NEEDS UPDATING! YOU NEED TO GO TOP THE STORE AND GET A NEW VERSION!~~THIS MEANS EITHER AMAZING NEW STUFF IS IN THE GAME, OR THE TERRIBLE DEVELOPERS MADE SOME BAD BUGS THEY NEEDED TO FIX, PROBABLY THE LATTER, AS THEY CAN BARELY EVEN SPELL THE THINGS I WANT TO SAY CORRECTLIY.";
                    break;
                case 2:
                    part1 = "THE GAME NEEDS AN UPDATE! PLEASE HEAD OVER TO THE STORE, WELL YOU DONT HAVE TO GO ANYWHERE BECAUSE THIS IS A DIGITAL GAME... IT'S METAPHORICAL, JUST CLOSE THE APP AND OPEN THE STORE DOESN'T SOUND AS GOOD DOES IT? I HOPE THE DEVELOPERS MADE THE GAME A LOT BETTER THAN IT USED TO BE!";
                    break;
                case 3:
                    part1 = "PLEASE UPDATE TO THE LATEST VERSION OF THE GAME... THIS IS WHAT I HAVE BEEN TOLD TO SAY, THE WORDS CAME ECHOING OUT OF THE TUNNEL OF THE TIME, AND IT IS MY JOB TO REPEAT THEM TO YOU... SO REPEAT THEM I SHALL... PLEASE UPDATE TO THE LATEST VERSION OF THE GAME.";
                    break;
                case 4:
                    part1 = "THERE IS A NEW VERSION OF THE GAME AVAILABLE! THE TEAM OF PEOPLE AT THE GAME DEVELOPMENT STUDIO STOPPED PLAYING GAMES AND BEING LAZY FOR LONG ENOUGH TO UPDATE THE GAME! SO FOR YOUR SAKE AND MINE, LET'S HOPE THEY DIDN'T BREAK ANYTHING!";
                    break;
            }
                Message_DisplayTextForUser.Add(part1);
            // The second line is the same whichever opening text was chosen. Reusing part1 after
            // the first Add leaves the stored string unchanged.
            part1 = "PLEASE EXIT THE GAME AND DOWNLOAD THE LATEST VERSION FROM THE STORE.~~~THE GAME WILL BE UNPLAYABLE UNTIL THE UPDATE HAS BEEN COMPLETED.";
            Message_DisplayTextForUser.Add(part1);
        }
    }
}
