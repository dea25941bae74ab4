/*
 * Looks up in-game IDs for a list of Facebook users while showing a waiting screen and,
 * optionally, a dimmed backdrop. The constructor starts the lookup through the request manager and
 * passes its outcome back through the out parameters. The waiting display is only created when a
 * request actually started; otherwise ForceExit is set. Update must therefore only be called after
 * a request started. Each Update polls for the response, copies the IDs into the player's friends
 * list on success, and reports finished for any response at all.
 */
using System.Collections.Generic;
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Network;
using BrasaVel.Facebook;
using FendeMex.Network.Friends;
using FendeMex.Game.SocialGameStatus.AddFriends.WaitingForVikingsIDDisplay;

namespace FendeMex.Game.SocialGameStatus.AddFriends
{
    class GetVikingIDManager
    {
        GetSelvanexAndVikingIDRequestManager requestmanager;
        WaitingForVikingsIDDisplaymanager displaymanager;
        /// <summary>
        /// A black full-screen rectangle used as the backdrop; it is only drawn when UseBlackout is
        /// set.
        /// </summary>
        GameObject screenblack;
        bool UseBlackout;
        public bool ForceExit=false;
        
        public GetVikingIDManager(Player player, List<FacebookUser> facebookIDentifiers, out bool DidStartRequest, out bool NoNewFriendsToAdd, out int friendsthatweredeleted, bool _UseBlackout = false)
        {
            screenblack = new GameObject();
            screenblack.SetAlpha(true, 0.2f, 0f, 0.8f);
            screenblack.SetAllColours(Vector3.Zero);
            screenblack.DrawRect = Game1.WHitePixelRect;

            // All three out values come straight from the request manager, so the caller sees
            // exactly what it decided.
            requestmanager = new GetSelvanexAndVikingIDRequestManager(player, facebookIDentifiers, out DidStartRequest, out NoNewFriendsToAdd, out friendsthatweredeleted);
            if (DidStartRequest)
            {
                // Only created here, so Update and Draw dereference a null display when no request
                // was started.
                displaymanager = new WaitingForVikingsIDDisplaymanager();
            }
            else
            {
                ForceExit = true;
            }
            
            UseBlackout = _UseBlackout;
        }

        /// <summary>
        /// returns true if finished
        /// </summary>
        public bool UpdateGetVikingIDManager(float DeltaTime,Player player)
        {
            bool Finished = false;

            
            screenblack.UpdateColours(DeltaTime);

            displaymanager.UpdateWaitingForVikingsIDDisplaymanager(DeltaTime, player);

            // Both success and error end the wait, but only a clean response changes the friends
            // list; on an error the list is left as it was.
            if (requestmanager.HasGotResponse)
            {

                if (requestmanager.response.errortype == ServerRequestErrorType.NoError_EverythingIsGreat)
                {
                    player.friendslist.AssignFreindsVikingUIDs(requestmanager.response,player);
                    Finished = true;
                }
                else
                {
                    Finished = true;
                }
            }

            // This runs on every call, including every frame spent waiting, not only when the
            // response arrives.
            player.SaveThisPlayer(false, false);//save this, incase they app crashes or something
            return Finished;
        }


        public void DrawGetVikingIDManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // The backdrop is skipped unless the constructor was asked for it; AddFriendsSystem
            // uses the default of false.
            if (UseBlackout)
            {
                screenblack.Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset, Sengine.ReferenceScreenRes);
            }
            displaymanager.DrawWaitingForVikingsIDDisplaymanager(pointspritebatch, Offset);
        }

    }
}
