/*
 * Supplies the message text for failed FaceBook sign-ins and UID conflicts. A lazily created
 * randomizer picks the failure line for each call.
 */
using SEngine.Objects;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.SignInFailed
{
    class SignInFailedStringData
    {
        /// <summary>
        /// Created on first use and shared by every later call, so its repeat limiting carries
        /// across panels.
        /// </summary>
        static RandomizeRepeatLimiter randomizerForText;


        internal static string GetFacebookFailToSignInText()
        {
            if(randomizerForText == null)
            {
                randomizerForText = new RandomizeRepeatLimiter(5, 5);
            }
            int IndexForRandomizedText = randomizerForText.GetNextIndex(Game1.Rnd);

            // Any index outside 0 to 3 keeps this text.
            string RandomText = "FACEBOOK SIGN IN FAILED! THIS COULD BE FOR ALL KINDS OF REASONS, TRY AGAIN LATER!"; //Also the default if something goes wrong
            switch (IndexForRandomizedText)
            {
                case 0:
                    RandomText = "YOU FAILED TO SIGN IN TO FACEBOOK, THE NORSE GODS DO NOT SMILE ON YOU TODAY.";
                    break;
                case 1:
                    RandomText = "THE FACEBOOK SIGN IN FAILED. THERE IS A SPECIAL PLACE IN VALHALLA FOR THINGS LIKE THIS.";
                    break;
                case 2:
                    RandomText = "FACEBOOK SIGN IN DID NOT SUCCEED, THERE IS PROBABLY A REASON BEHIND THIS, BUT FOR NOW, ONLY THOR REALLY KNOWS WHAT THAT IS... OR MAYBE YOU DO TOO?";
                    break;
                case 3:
                    RandomText = "SIGN IN FAILED! THE NORSEMEN ARE NOT HAPPY ABOUT THIS TEMPORARY SET BACK... THEY SUGGEST YOU TRY AGAIN LATER!";
                    break;
            }

            return RandomText;

        }

        

        internal static string GetFacebookConflictText(string OriginalDisplayName)
        {

            // The display name is inserted twice: once as the account tied to the save, and once
            // as the account to sign in with again.
            return "THERE IS A USER CONFLICT, " + OriginalDisplayName + " is associated with ths game save, please exit the game and re-sign in as " + OriginalDisplayName + ". Otheriwise please delete and reinstall the game";

        }
    }
}
