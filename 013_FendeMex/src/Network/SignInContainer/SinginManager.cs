/*
 * Drives sign-in registration from the player's social data. The update step reads the best social
 * id while registration is still needed. The server-response handler confirms the returned social
 * type as an alias on the player's social data.
 */
using Microsoft.Xna.Framework;
using SEngine;
using Spring.Comms;
using FendeMex.MessageDisplaySystem;


namespace FendeMex.Network.SignInContainer
{
    class SinginManager
    {
        bool TryingToSignIn;

        public SinginManager()
        {
 
        }

        public void UpdaateSinginManager(SocialData socialData)
        {
            // All work is skipped unless the social data still reports it needs to register with
            // the server.
            if (socialData.NeedsToRegisterWithServer)
            {
                Social.Social_ID_Pair socialpair = socialData.GetBestSocialID();

                // Only a Selvanex best id reaches the inner block; other types do nothing further.
                if (socialpair.socialsignintype == SocialType.Selvanex)
                {
                    string SelvanexUID = socialpair.Social_UID;
                }
            }
        }

        public void ServerRespondedToSignInRequest(SocialType socialtypereturned, Player player)
        {
            bool clientConflictingwithserver = false;
            if (clientConflictingwithserver && socialtypereturned != SocialType.FendeMex)
            {
                MessageGenerator.SetUpNewSignInFailedMessage("ORIGINAL SIGN IN UID GOES HERE", SocialType.SmallWorldNetwork);
                Game1.screenfade.BeginFade(true);
                MessageGenerator.SetUpNewSignInFailedMessage("NAME", socialtypereturned);
            }
            else if (clientConflictingwithserver && socialtypereturned == SocialType.FendeMex)
            { return; }
            else
            {
          
                player.socialData.ConfirmAddingThisAliasToServer(socialtypereturned);
            }
        }

    }
}
