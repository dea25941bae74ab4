/*
 * Wraps the target controller for one barricade fight. At construction it reads damage and
 * critical from the player's primary unit. StartGame begins a 0.8-second delay before the
 * controller starts, and every frame forwards the update, barricade destruction and drawing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using FendeMex.BeachBattle.Barricade;
using FendeMex.Game;
using FendeMex.HeroInfo.HeroSpecials;



namespace FendeMex.BeachBattle.BarricadeTargetGame
{
    class BarricadeTargetGameManager
    {
        BarricadeTargetController targetmanager;

        float DefaultPlayerDamage;

        bool WaitingToStartGame;
        float GameStartTimer;

        /// <summary>
        /// Static, so each new manager overwrites it and it holds the value from the most recently
        /// constructed one.
        /// </summary>
        internal static float Critical;

        public BarricadeTargetGameManager(List<CharacterRunThenJumpController> runAndJumpControllers, BarricadeObject barricade, Player player)
        {
            

            DefaultPlayerDamage = player.playerarmy.armyinBoat.PrimaryUnit.AttackDmg;
            Critical= player.playerarmy.armyinBoat.PrimaryUnit.Critical;


            targetmanager = new BarricadeTargetController(runAndJumpControllers, barricade);
            WaitingToStartGame = false;
        }

        public void StartGame()
        {
            WaitingToStartGame = true;
            // Update counts this down and starts only once it is strictly below zero. At 60 frames
            // a second that is around the 49th update.
            GameStartTimer =  0.8f;
        }
        public void BarricadeWasDestroyed()
        {
            targetmanager.BarricadeWasDestroyed();
        }
        public bool UpdateBarricadeTargetGameManager(float DeltaTime, Player player,out bool Miss, out int DamageDoneForNewMode)
        {
            if(WaitingToStartGame ==true)
            {
                GameStartTimer -= DeltaTime;
                if(GameStartTimer<0f)
                {
                    WaitingToStartGame = false;
                    targetmanager.StartGame();
                }
            }

            // The controller is updated even while the delay runs. Before its own StartGame it
            // fires nothing and reports no miss.
            bool fired = targetmanager.UpdateBarricadeTargetController(DeltaTime, player, DefaultPlayerDamage, out Miss, out DamageDoneForNewMode);


            if (fired == true)
            {
                Console.WriteLine("shot fired");

            }
            return fired;
        }

        public void DrawBarricadeTargetGameManager(SpriteBatch pointspritebatch)
        {
            targetmanager.DraweBarricadeTargetController(pointspritebatch);

        }

    }
}
