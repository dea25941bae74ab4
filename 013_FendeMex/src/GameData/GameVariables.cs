/*
 * Sets up fresh session state: a new shared random source, a one-player array, the towns, a screen
 * fade and colour object, and the metrics link, which needs players[0] to exist first.
 */
using System;
using FendeMex.Annalytics;
using Microsoft.Xna.Framework.Input.Touch;

namespace FendeMex.GameData
{
    class GameVariables
    {

        internal static void InitializeGameVariables(ref Player[] players)
        {
            Game1.Rnd = new Random();

            // The ref parameter lets this replace the caller's array outright with a single new
            // player.
            players = new Player[1];
            players[0] = new Player(0);

            FendeMex.Game.World.Data.WorldLayoutData.CreateTowns();



            Game1.screenfade = new SEngine.ScreenFade(Game1.WHitePixelRect, false);
            Game1.ClsCLR = new FendeMex.Game.CLSColour();
            MetricsEventManager.SetPlayerRef(players[0]);


            SEngine.Flags.UseTextRatioMultiplier = false;

        }

    }
}
