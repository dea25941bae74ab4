/*
 * Runs the reload tutorial. The valkyrie shows a first line, and a tap replaces it with a second.
 * Meanwhile the caller's frame time is zeroed and touches are cleared, so the game cannot react.
 * After that, the caller routes bar landings through SpecialUpdate: only a landing on the Arrows
 * zone counts, and it sends the valkyrie off. When she has left the screen, the tutorial is
 * switched off and its state is set to None. A pop lerp scales an Arrows zone icon so the player
 * sees which zone to hit.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Game.RowBar.Balancing;

namespace FendeMex.Game.Tutorial.TeachReloading
{
    class TeachReloadingManager
    {
        ValkyrieWithTextBox valkyriewithtextbox;

        SEngine.GameObject IconForArrow;

        SEngine.LerpHandler_Float lerper;

        SEngine.Lerp.PopLerper poplerp;

        bool Exiting;

        int TextCounter;

        public TeachReloadingManager()
        {
            TextCounter = 0;
            DoText();
            lerper = new SEngine.LerpHandler_Float();
            lerper.SetLerp(true, 0f, -1024f, 3f, false);
            poplerp = new SEngine.Lerp.PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0f, null);
            IconForArrow = new SEngine.GameObject();
            IconForArrow.DrawRect = RowBarData.GetTargetZoneIconRect(TargetZone.Arrows);
            IconForArrow.vLocation = new Vector2(512f, 400f);
            Exiting = false;
        }

        /// <summary>
        /// TextCounter chooses between creating the valkyrie (on the first call) and swapping her
        /// text. It then increments, so after construction it is 1, and after the tap it is 2.
        /// </summary>
        private void DoText()
        {
            if (TextCounter == 0)
            {
                valkyriewithtextbox = new ValkyrieWithTextBox(TutorialText.GetReloadText(TextCounter), new Vector2(1200f, -100f), new Vector2(700f, 300f), PixelCharacter.Speech.SpeechDirection.W, Vector2.Zero);
            }
            else
            {
                valkyriewithtextbox.SetNewText(TutorialText.GetReloadText(TextCounter), PixelCharacter.Speech.SpeechDirection.W);
            }
            TextCounter++;
        }

        public void UpdateTeachReloadingManager(ref float DeltaTime, Player player)
        {
            bool LeftTheScreen = valkyriewithtextbox.UpdateValkyrieWithTextBox(DeltaTime);
            poplerp.OnUpdate(DeltaTime);
            // Scales the icon by 6 times the pop lerp's value, so the icon pops in.
            IconForArrow.scale = poplerp.CurrentValue * 6f;
            // The tap is read before the input is cleared below, so it advances the text but is
            // not seen by gameplay.
            if (player.player.touchinput.MultiTouchTapArray[0].X >= 0f && TextCounter == 1)
            {
                DoText();
            }
            if (Exiting)
            {
                lerper.UpdateLerpHandler(DeltaTime);
            }
            if (LeftTheScreen)
            {
                GameTutorialChecker.DeactivateTutorial(player);
                GameTutorialChecker.GameTutorialState = GameTutorialState.None;
            }
            // Only while the first line is showing (counter 1) is the game frozen and input eaten.
            // From counter 2 on, gameplay resumes so the player can row for the Arrows zone.
            if (TextCounter <= 1)
            {
                DeltaTime = 0f;
                player.player.touchinput.EmptyTouchInput(true);
            }
        }

        public void SpecialUpdate(ref float DeltaTime, Player player, ref TargetZone targetzonebarlandedon)
        {
            // A landing on any other zone, or on Arrows after exiting has begun, is overwritten by
            // reference with None so it has no effect. Frame time and touches are cleared on every
            // call.
            if (targetzonebarlandedon == TargetZone.Arrows && !Exiting)
            {
                Exiting = true;
                valkyriewithtextbox.FlyOff();
            }
            else
            {
                targetzonebarlandedon = TargetZone.None;
            }
            DeltaTime = 0f;
            player.player.touchinput.EmptyTouchInput(true);
        }

        public void DrawTeachReloadingManager(SpriteBatch pointspritebatch)
        {
            valkyriewithtextbox.DrawValkyrieWithTextBox(pointspritebatch);
            IconForArrow.Draw(pointspritebatch, AssetContainer.UISheet);
        }
    }
}
