/*
 * Turns a game state into a screen label for analytics and reports the label of the upcoming state
 * as the current screen view. Each setup state and its running state share one label, and the
 * checks run top to bottom with the first match returning. States not listed return
 * "UnknownState".
 */
using AnalyticsWrapper;
using SEngine;

using Android.App;

namespace FendeMex.Utility
{
    /// <summary>
    /// Static helpers that hold no state, so both methods can be called from anywhere.
    /// </summary>
    class GetScreenStateAsString
    {
        /// <summary>
        /// This Function returns the gameState as a string.
        /// </summary>
        /// <param name="gamestate">
        /// The state of the game in question
        /// </param>
        internal static string GetScreenStateToString(GameState gamestate)
        {

            // Each condition tests both the setup and running value, so their order within a pair
            // does not matter; a state with no branch here reports as "UnknownState".
            if (gamestate == GameState.SplashSetUp || gamestate == GameState.SplashScreen)
            {
                // The returned strings are the exact screen names sent by SetScreenView, so
                // editing one changes what analytics records for that screen.
                return "SplashSceen";
            }
            else if (gamestate == GameState.MenuSetUp || gamestate == GameState.Menu)
            {
                return "Menu";
            }
            else if (gamestate == GameState.GameSetUp || gamestate == GameState.Game)
            {
                return "Game";
            }
            else if (gamestate == GameState.BattleSetUp || gamestate == GameState.Battle)
            {
                return "Battle";
            }
            else if (gamestate == GameState.HallOfLoot || gamestate == GameState.HallOfLootSetUp)
            {
                return "HallOfLoot";
            }
            else if (gamestate == GameState.PVPRaidSetUp || gamestate == GameState.PVPRaid)
            {
                return "PVPRaid";
            }
            else if (gamestate == GameState.RaceMode || gamestate == GameState.RaceModeSetUp)
            {
                return "RaceMode";
            }
            else if (gamestate == GameState.Advertising || gamestate == GameState.AdvertisingSetUp)
            {
                return "Advertising";
            }
            else if (gamestate == GameState.BoatRevalSetUp || gamestate == GameState.BoatReveal)
            {
                return "BoatReveal";
            }
            else if (gamestate == GameState.Vallhalla_GameOverSetUp || gamestate == GameState.Vallhalla_GameOver)
            {
                return "Vallhalla_GameOver";
            }
            else if (gamestate == GameState.Valhalla_CheatSetUp || gamestate == GameState.Valhalla_Cheat)
            {
                return "Valhalla_Cheat";
            }
            else if (gamestate == GameState.MergeResultReveal || gamestate == GameState.MergeResultRevealSetUp)
            {
                return "SplashSceen";
            }
            else if (gamestate == GameState.LevelUpHeroViewSetUp || gamestate == GameState.LevelUpHeroView)
            {
                return "LevelUpHeroView";
            }
            else if (gamestate == GameState.MessageDisplaySystemSetUp || gamestate == GameState.MessageDisplaySystem)
            {
                return "MessageDisplaySystem";
            }
            else if (gamestate == GameState.BlackHandGachaScreenSetUp || gamestate == GameState.BlackHandGachaScreen)
            {
                return "BlackHandGachaScreen";
            }
            else if (gamestate == GameState.RelicSmashSetUp || gamestate == GameState.RelicSmash)
            {
                return "RelicSmash";
            }
            else if (gamestate == GameState.LandBatttleSetUp || gamestate == GameState.LandBattle)
            {
                return "LandBattle";
            }
            else if (gamestate == GameState.IntroCutSceneSetUp || gamestate == GameState.IntroCutScene)
            {
                return "IntroCutScene";
            }
            else if (gamestate == GameState.EvolutionSetUp || gamestate == GameState.Evolution)
            {
                return "Evolution";
            }
            else if (gamestate == GameState.CustomeAdvertsSetUp || gamestate == GameState.CustomAdverts)
            {
                return "CustomeAdvert";
            
            }
            // Fallback for any state without a branch, including any new GameState value.
            return "UnknownState";
        }
       

       
       
        /// <summary>
        /// Use this function from where ever you wish to use it.
        /// It logs the name of the next game state as the current screen view.
        /// </summary>
        internal static void SetScreenView()
        {
            // Reads Game1.nextgamestate rather than the current state, so call this once the next
            // state has been chosen, so that the reported name matches the screen being entered.
            string GameStateAsString = GetScreenStateToString(Game1.nextgamestate);
            // MainActivity.Instance supplies the Android activity the analytics wrapper is called
            // with.
            AnalyticsEventLog.SetScreenView(MainActivity.Instance, GameStateAsString);
        }
    }
}
