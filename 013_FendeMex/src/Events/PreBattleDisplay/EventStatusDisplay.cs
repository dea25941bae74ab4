/*
 * Builds and maintains a three-line status block for the current event: the player's leaderboard
 * place, the time left on the event timer, and a fixed third line. The constructor lays out the
 * lines, the per-frame update refreshes the first two from EventLeaderboardManager and the
 * player's world-boss status, and the draw call renders them all shifted 200 pixels down from the
 * caller's offset.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using FendeMex.TownMenu;
using FendeMex.Gashapon.GachaRevealScreen.Chest.ItemGet.AwardHUD;
using FendeMex.Events.CurrentEvent;
using FendeMex.Network.Events;




namespace FendeMex.Events.PreBattleDisplay
{
    class EventStatusDisplay
    {
        List<HUD_Piece> displayentries;

        /// <summary>
        /// Last leaderboard position shown, so entry 0 is only rebuilt when EventLeaderboardManager
        /// reports a different value.
        /// </summary>
        int currentPo;

        bool PositionSet;
        public EventStatusDisplay(Player player)
        {
            displayentries = new List<HUD_Piece>();
            int Height = 0;
            // A position of 0 means none is known yet, so the line starts with "??" in place of a
            // number.
            HUD_Piece Entry = new HUD_Piece(Localization.GetText(247)+"??",Height );
            currentPo = EventLeaderboardManager.CurrentEventLeaderboardPosition;
            if (EventLeaderboardManager.CurrentEventLeaderboardPosition != 0)
            {
                Entry = new HUD_Piece(Localization.GetText(247) + EventLeaderboardManager.CurrentEventLeaderboardPosition, Height);
            }
            Height += 1;
            displayentries.Add(Entry);

            Entry = new HUD_Piece(Localization.GetText(248), Height);
            Height+=1;
            displayentries.Add(Entry);
            Entry = new HUD_Piece(Localization.GetText(249), Height);
            Height += 1;
            displayentries.Add(Entry);

            // Spacing is reset here to 100 pixels per line, giving Y values 0, 100 and 200.
            for (int i = 0; i < displayentries.Count; i++)
            {
                displayentries[i].vLocation.Y = i * 100;
            }
        }

        public void UpdateEventStatusDisplay(float DeltaTime, Player player, EventHolder eventholder)
        {
            if (currentPo!=EventLeaderboardManager.CurrentEventLeaderboardPosition)
            {
                currentPo = EventLeaderboardManager.CurrentEventLeaderboardPosition;
                displayentries[0].TextToWrite = Localization.GetText(247) + EventLeaderboardManager.CurrentEventLeaderboardPosition;
            }

            // The timer is advanced first so that TimerRemainingForEvent, read on the next line,
            // is current for this frame.
            player.worldbossstatus.UpdateBossTimer(eventholder);
            displayentries[1].TextToWrite = Localization.GetText(248) + player.worldbossstatus.TimerRemainingForEvent; 
            for (int i = 0; i < displayentries.Count; i++)
            {
                displayentries[i].UpdateHUD_Piece(DeltaTime);
            }
            // Runs once when the leaderboard first arrives, then again only when NewPositionSet is
            // raised; clearing that shared flag stops the rebuild from repeating every frame.
            if (!PositionSet || EventLeaderboardManager.NewPositionSet)
            {
                if (EventLeaderboardManager.LeaderboardHasBeenSet || EventLeaderboardManager.NewPositionSet)
                {
                    EventLeaderboardManager.NewPositionSet = false;
                    PositionSet = true;
                    displayentries[0] = new HUD_Piece(Localization.GetText(247) + EventLeaderboardManager.CurrentEventLeaderboardPosition, 0);
                }
            }
        }

        public void DrawEventStatusDisplay(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            for (int i = 0; i < displayentries.Count; i++)
            {
                this.displayentries[i].DrawHUD_Piece(pointspritebatch, Offset+new Vector2(0,200));
            }
        }
    }
}
