/*
 * Posts a fixed message to the player's wall through the Social Facebook manager as soon as it is
 * constructed. The caller then polls UpdateShareToFB each frame, which reports completion once the
 * post callback has fired or five seconds have passed, whichever comes first.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using Social;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.FacBk
{
    class ShareToFB
    {
        bool ShareIsComplete;
        float Timer;
        public ShareToFB()
        {

            ShareIsComplete = false;


            Social.Facebook.FacebookPostData PData = new Social.Facebook.FacebookPostData(
                    "THE LAST VIKINGS",
                    "I Am playing the last vikings on my phone, I need friends to fight with and against, but mostly against. Are you my friend? Do you want to play this game? Come join me! Even if you are not my friend and just someone I vaguely know, or perhaps slightly dislke, we can still have fun destroying each ithers dreams inside the game.",
                    "https://social.example/gamepage/",
                    "http://www.game.example/Images/2048x1536_iPad.png",
                    "THE LAST VIKINGS!"
                    );
            // The callback only sets ShareIsComplete, which UpdateShareToFB polls.
            Social.Facebook.FacebookManager.mInstance.PostToWall(PData, Delegate_ShareComplege);
        }

        void Delegate_ShareComplege()
        {
            ShareIsComplete = true;
        }

        public bool UpdateShareToFB(float DeltaTime)
        {
            bool shareiscomplete = false;

            if(ShareIsComplete)
            {
                shareiscomplete = true;
            }

            Timer += DeltaTime;
            // The timeout ends the share even if the callback never fires; since Timer keeps
            // growing, the result stays true once reached.
            if(Timer > 5)
            {
                shareiscomplete = true;
            }
            return shareiscomplete;
        }

        public void DrawShareToFB()
        {

        }
    }
}
