/*
 * Shows an animated character with a randomly picked no-internet message and polls the time
 * manager for server time. When server time appears, or when Exit is called, the character flies
 * off. The update returns true once that animation ends.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using SEngine.Objects;
using FendeMex.Game.Tutorial;

namespace FendeMex.TownMenu.Dailies.InternetMessage
{
    class NoInternetManager
    {
        private bool Exiting;
        private ValkyrieWithTextBox valkyriewithtest;
        private float ResetTimer;
        public bool FoundInternetTime;
        public NoInternetManager()
        {
            valkyriewithtest = new ValkyrieWithTextBox(NoInternetText.GetNoInternetTextGetter(), new Vector2(-100, -200), new Vector2(100, 450), PixelCharacter.Speech.SpeechDirection.Right, Vector2.Zero);
        }



        public bool UpdatNoInternetManager(Player player, float DeltaTime)
        {



            bool QUIT = false;
            if (Exiting == false)
            {
                ResetTimer += DeltaTime;
                // After more than 10 units of accumulated DeltaTime it requests server time, and
                // keeps doing so on every later update while not exiting.
                if (ResetTimer > 10)
                {
                    Game1.timemanager.SmartForceGetTimeFromServer();
                }

                if (Game1.timemanager.IsCurrentlyUsingServerTime == true)
                {
                    FoundInternetTime = true;
                    Exit();
                }
            }



            // Any tap in the first touch slot, marked by a non-negative X, completes the text at
            // once.
            if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
            {
                valkyriewithtest.AutoCompletText();
            }
            bool valkyriefinished = valkyriewithtest.UpdateValkyrieWithTextBox(DeltaTime);




            if (Exiting == true)
            {
                if (valkyriefinished == true)
                {
                    QUIT = true;
                }
            }



            return QUIT;
        }

        public void Exit()
        {
            valkyriewithtest.FlyOff();
            Exiting = true;
        }



        public void DrawNoInternetManager(SpriteBatch pointspritebatch)
        {
            valkyriewithtest.DrawValkyrieWithTextBox(pointspritebatch);
        }
    }
}
