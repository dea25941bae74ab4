/*
 * Chooses between two Facebook sub-screens by whether the player has a Facebook UID: a first-time
 * sign-in screen or a signed-in screen. The choice is made in the constructor and checked again
 * during update. A sign-in that completes therefore swaps to the signed-in screen without
 * rebuilding this object. Update returns true when the active sub-screen asks to leave. Draw puts
 * the sub-screen title first, then whichever sub-screen is active.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


using SEngine;
using SEngine.Localization;
using FendeMex.GenericUI;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.StateMachine_SignInFlow.FaceBookSignin;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.StateMachine_SignInFlow;



using Spring.Comms;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.FacBk
{
    class faceBookManager
    {

        bool Exiting = false;
        bool IsSignedInToFaceBook = false;

        bool IsWaiting = false;

        FaceBookSingInDisplay Faceboookwaitingmanager;

        SubScreenTitle subscreenheading;
                
        
        SignInForFirstTimeManager signinfirsttime;
        HasFaceBookManager hasfacebookmanager;




        public faceBookManager(Player player)
        {
            // Only one of signinfirsttime and hasfacebookmanager is built here, and the other
            // stays null until needed. Any code touching them must check IsSignedInToFaceBook
            // first.
            subscreenheading = new SubScreenTitle(SignInSCreenState.FaceBook);

            bool GotFBUid = false;
            player.socialData.GetThisUID(SocialType.UIDFacebook, out GotFBUid);
            IsSignedInToFaceBook = GotFBUid;

            if (!IsSignedInToFaceBook)
            {
                signinfirsttime = new SignInForFirstTimeManager(player);
            }
            else
            {
                hasfacebookmanager = new HasFaceBookManager();
            }

        }

        public bool UpdatefaceBookManager(float DeltaTime, Player player, Vector2 LateralOffset)
        {
            bool Returner = false;

            if (!IsSignedInToFaceBook)
            {
                Returner = signinfirsttime.UpdateSignInForFirstTimeManager(DeltaTime, player, LateralOffset);


                // A true result from the first-time flow means it has finished. If a Facebook UID
                // now exists, the exit is cancelled and the signed-in screen is created instead,
                // so the player stays on this screen.
                if(Returner == true)
                {
                    bool gotFBUid;
                    player.socialData.GetThisUID(SocialType.UIDFacebook, out gotFBUid);

                    if (gotFBUid)
                    {
                        Returner = false;

                        IsSignedInToFaceBook = true;
                        hasfacebookmanager = new HasFaceBookManager();
                    }
                }

                
            }

            // This is not an else: after the swap above, the new signed-in screen gets its first
            // update in the same frame, and its result replaces Returner.
            if (IsSignedInToFaceBook)
            {
                Returner = hasfacebookmanager.UpdateHasFaceBookManager(DeltaTime,LateralOffset, player);
            }



            return Returner;
        }

        public void DrawfaceBookManager(SpriteBatch pointspritebatch, Vector2 LateralOffset)
        {
            subscreenheading.DrawSubScreenTitle(LateralOffset, pointspritebatch);

            if (!IsSignedInToFaceBook)
            {
                signinfirsttime.DrawSignInForFirstTimeManager(pointspritebatch, LateralOffset);
            }
            else
            {
                hasfacebookmanager.DrawHasFaceBookManager(pointspritebatch,LateralOffset);
            }


        }

    }
}
