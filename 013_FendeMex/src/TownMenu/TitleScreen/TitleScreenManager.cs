/*
 * Runs the title screen. It sets the menu state to Title on construction and ignores taps for the
 * first 0.7 seconds. After that, a tap switches the state to CampfireSetUp and triggers the
 * analytics flag, cost setup, camera transition and new-day check. The TapToStart prompt is
 * updated every frame regardless and keeps its own 3-second delay.
 */
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.TownMenu.TitleScreen
{
    class TitleScreenManager
    {
        float Timer;
        TapToStart taptostart;

        public TitleScreenManager()
        {
            menuStateManager.menustate = MenuState.Title;
            taptostart = new TapToStart();
        }

        public void UpdateTitleScreenManager(float DeltaTime, Player player)
        {
            // Timer stops growing once it reaches 0.7, so every later frame checks for a tap.
            if (Timer < 0.7f)
            {
                Timer += DeltaTime;
            }
            else
            {
                // A negative X in the first tap slot means there was no tap this frame.
                if (player.player.touchinput.MultiTouchTapArray[0].X >= 0f)
                {
                    //--Go to the inital screen.

                    menuStateManager.menustate = MenuState.CampfireSetUp;

                    player.annalyicsSaveFlags.TappedTitleScreen();

                    //-- Find out what are the costs for each people, and the range modifer.

                    Game1.iaprealcostholder.SetUpCosts();

                    MenuCameraManager.TransirionCameraFromLogoToCampFire();

                    player.checkInSystem.CheckForNewDay(player);
                }
            }

            taptostart.UpdateTapToStart(DeltaTime);
        }

        public void DrawTitleScreen(SpriteBatch pointspritebatch)
        {
            taptostart.DrawTapToStart(pointspritebatch);
        }
    }
}
