/*
 * Shows the outcome of another player's relic-smash choice on this player's leaderboard screen.
 * The constructor first records the received message in the player's PVP info. It then builds one
 * display: a RelicSmashed sequence when DidShowMercy is false, otherwise a MercyShown sequence.
 * Each frame the owner calls the update method, which advances whichever display exists and raises
 * IsReadyToExit once that display reports done. The draw method renders that same display at the
 * given offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Network.Messages.MessageTypes;

namespace FendeMex.TownMenu.MessageDisplay.LeaderboardRelicSmashed
{
    class LeaderBoardRelicSmashedManager
    {
        RelicSmashed reicsmash;
        MercyShown mercyshown;
        /// <summary>
        /// Set once the active display finishes and never cleared here, so a finished manager stays
        /// ready to exit.
        /// </summary>
        public bool IsReadyToExit;

        public LeaderBoardRelicSmashedManager(Message_SimpleRelicSmash messagesmash, Player player)
        {
            // Recorded before either display is built, so the result is stored no matter how long
            // the sequence is shown.
            player.playerpvpinfo.SetRemoteRelicSmashResult(messagesmash);
            

            if (messagesmash.DidShowMercy == false)
            {
                reicsmash = new RelicSmashed(player, messagesmash);
            }
            else
            {
                mercyshown = new MercyShown(player, messagesmash);
            }

            
        }

        public void UpdateLeaderBoardRelicSmashedManager(float DeltaTime, Player player)
        {
            if (reicsmash != null)
            {
                reicsmash.UpdateRelicSmashed(DeltaTime, player);

                if (reicsmash.IsDone)
                {
                    IsReadyToExit = true;
                }
            }
            else
            {
                mercyshown.UpdateMercyShown(DeltaTime, player);

                if (mercyshown.IsDone)
                {
                    IsReadyToExit = true;
                }
            }
        }

        public void DrawLeaderBoardRelicSmashedManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if (reicsmash != null)
            {
                reicsmash.DrawRelicSmashed(pointspritebatch, Offset);
            }
            else
            {
                mercyshown.DrawMercyShown(pointspritebatch, Offset);
            }
        }
    }
}
