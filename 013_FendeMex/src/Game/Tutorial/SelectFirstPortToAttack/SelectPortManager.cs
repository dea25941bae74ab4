/*
 * Runs the tutorial step for choosing the first port to attack. The valkyrie's line depends on
 * whether the tutorial is in the skip-first-checkpoint state. She stays frozen until the world is
 * zoomed below scale 1. Once the world origin passes X 3500, the caller's frame time is zeroed. In
 * the skip-checkpoint state that pause ends when the player taps after half a second; in other
 * states it does not end here.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.Game.Tutorial.SelectFirstPortToAttack
{
    class SelectPortManager
    {
        ValkyrieWithTextBox valkyriewithtextbox;

        float Timer;

        bool OnTeachSkipFirstCheckPointBlock;

        public SelectPortManager()
        {
            string Text = SEngine.Localization.Localization.GetText(308);
            if (GameTutorialChecker.GameTutorialState == GameTutorialState.TeachSkipFirstCheckPoint)
            {
                Text = SEngine.Localization.Localization.GetText(309);
                // The flag is only ever set here, so in any other state the tap branch below never
                // fires.
                OnTeachSkipFirstCheckPointBlock = true;
            }
            valkyriewithtextbox = new ValkyrieWithTextBox(Text, new Vector2(-100f, -100f), new Vector2(300f, 200f), PixelCharacter.Speech.SpeechDirection.E, new Vector2(100f, 10f));
            valkyriewithtextbox.BlockUpdate = true;
        }

        public void UpdateSelectPortManager(ref float DeltaTime, Player player)
        {
            // The update runs before the unblock check, so the valkyrie starts moving on the frame
            // after the zoom drops below 1.
            valkyriewithtextbox.UpdateValkyrieWithTextBox(DeltaTime);
            if (SEngine.Sengine.WorldOriginandScale.Z < 1f)
            {
                valkyriewithtextbox.BlockUpdate = false;
            }
            if (SEngine.Sengine.WorldOriginandScale.X > 3500f)
            {
                Timer += DeltaTime;
                if (GameTutorialChecker.GameTutorialState == GameTutorialState.TeachSkipFirstCheckPoint)
                {
                    // A non-negative X in the first tap slot is treated as a tap. The 0.5 s wait
                    // stops a tap from the previous screen from dismissing her at once.
                    if (Timer > 0.5f && player.player.touchinput.MultiTouchTapArray[0].X >= 0f && OnTeachSkipFirstCheckPointBlock)
                    {
                        valkyriewithtextbox.FlyOff();
                        OnTeachSkipFirstCheckPointBlock = false;
                    }
                    if (OnTeachSkipFirstCheckPointBlock)
                    {
                        DeltaTime = 0f;
                    }
                }
                else
                {
                    DeltaTime = 0f;
                }
            }
        }

        public void DrawSelectPortManager(SpriteBatch pointspritebatch)
        {
            valkyriewithtextbox.DrawValkyrieWithTextBox(pointspritebatch);
        }
    }
}
