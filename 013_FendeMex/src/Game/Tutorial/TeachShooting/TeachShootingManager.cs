/*
 * Runs the shooting tutorial through static flags shared with the attack code. While a target is
 * on screen and the tutorial is unfinished, firing is allowed. After 0.3 s, the valkyrie and a tap
 * reminder over the attack button appear, and the caller's frame time is zeroed. When FireNow is
 * set, the tutorial completes and she flies off; once she has left the screen, the tutorial is
 * switched off.
 */
using FendeMex.Game.AttackButton;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.VikingCharacters.CharacterManager.ShopKeepers;

namespace FendeMex.Game.Tutorial.TeachShooting
{
    class TeachShootingManager
    {   
        bool Active;

        ValkyrieWithTextBox flyingvalaktrie;

        float Timer;
        bool TutorialIsComplete;

        /// <summary>
        /// These three statics are reset by the constructor, so each new instance starts with
        /// firing off and no target.
        /// </summary>
        internal static bool AllowFiring;
        internal static bool TargetIsOnScreen;
        internal static bool FireNow;
        private FendeMex.TownMenu.TextBoxBuutons.TapReminder tapreminder;

        bool DrawHint;

        public TeachShootingManager()
        {
            DrawHint = false;
            TutorialIsComplete = false;
            FireNow  = false;
            AllowFiring = false;
            Active = false;
            TargetIsOnScreen = false;
            flyingvalaktrie = new ValkyrieWithTextBox(SEngine.Localization.Localization.GetText(307), new Vector2(0f - 200f, 0f - 100f), new Vector2(100f, 300f), PixelCharacter.Speech.SpeechDirection.E, new Vector2(100f, 10f));
            tapreminder = new FendeMex.TownMenu.TextBoxBuutons.TapReminder(false, false, false);
        }

        public void UpdateTeachShootingManager(ref float DeltaTime, AttackButtonManager attackbuttonmanager, Player player)
        {
            if (Active)
            {
                // Only when she has left the screen after the tutorial is complete does the
                // tutorial end. She also flies off only after completion.
                if (flyingvalaktrie.UpdateValkyrieWithTextBox(DeltaTime) && TutorialIsComplete)
                {
                    GameTutorialChecker.DeactivateTutorial(player);
                }
            }
            if (TargetIsOnScreen && !TutorialIsComplete)
            {
                AllowFiring = true;
                if (FireNow && !TutorialIsComplete)
                {
                    TutorialIsComplete = true;
                    flyingvalaktrie.FlyOff();
                    FireNow = false;
                }
                // Timer is never reset, so once 0.3 s of on-screen target time has built up, every
                // later frame with the target visible freezes the game and shows the hint right
                // away.
                if (Timer < 0.3f)
                {
                    Timer += DeltaTime;
                }
                else
                {
                    DrawHint = true;
                    tapreminder.UpdateSCreenSpaceTapReminder(DeltaTime, attackbuttonmanager.attackbutton.vLocation + new Vector2(0f, -55f));
                    Active = true;
                    DeltaTime = 0f;
                }
            }
            else
            {
                // When the target leaves the screen, or the tutorial is done, firing is disabled
                // and any pending FireNow is dropped, so a stale shot cannot complete the step
                // later.
                AllowFiring = false;
                FireNow = false;
            }
        }

        public void DrawTeachShootingManager(SpriteBatch pointspritebatch)
        {
            if (Active)
            {
                flyingvalaktrie.DrawValkyrieWithTextBox(pointspritebatch);
                if (DrawHint)
                {
                    tapreminder.DrawTapReminder(pointspritebatch);
                }
            }
        }
    }
}
