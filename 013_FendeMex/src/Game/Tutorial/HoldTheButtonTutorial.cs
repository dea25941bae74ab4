/*
 * Runs the "hold the row button" tutorial step. A valkyrie with a speech bubble flies in, a tap
 * reminder appears over the row button, and the game is frozen by zeroing the caller's frame time
 * until the player holds the button. The static flags link this instance with the row-bar code.
 * One flag lets just one bar spawn while rowing is taught; the other is set when a release lands
 * in a target zone, which sends the valkyrie away. The constructor resets both statics, so each
 * new tutorial starts clean. The file also defines the valkyrie-with-speech-bubble object that the
 * other tutorial steps reuse.
 */
using FendeMex.Game.GameBoat;
using FendeMex.Game.RowBar;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Game.RowBar.Balancing;
using FendeMex.VikingCharacters.CharacterManager.ShopKeepers;

namespace FendeMex.Game.Tutorial
{
    class HoldTheButtonTutorial
    {
        FendeMex.TownMenu.TextBoxBuutons.TapReminder tapreminder;

        bool IsACtive;

        /// <summary>
        /// Static so that CheckPlayerCanStartNewBar, which has no instance, can read and latch it.
        /// </summary>
        static bool HasAllowedFirstBarToSpawn;

        ValkyrieWithTextBox valkyriewithtextbox;

        float Timer;

        /// <summary>
        /// Set by the static CheckCanReleaseButton and read by the instance update. It makes the
        /// valkyrie fly off and lifts the boat braking.
        /// </summary>
        static bool PlayerHasReachedObjective1;

        public HoldTheButtonTutorial()
        {
            Timer = 0f;
            tapreminder = new FendeMex.TownMenu.TextBoxBuutons.TapReminder(true, false, false);
            HasAllowedFirstBarToSpawn = false;
            IsACtive = false;
            valkyriewithtextbox = new ValkyrieWithTextBox(TutorialText.GetTutorialText_HoldTheButton(), new Vector2(1200f, 0f - 100f), new Vector2(700f, 300f), PixelCharacter.Speech.SpeechDirection.W, Vector2.Zero);
            // The valkyrie holds still until the 0.6 s delay below has passed.
            valkyriewithtextbox.BlockUpdate = true;
            PlayerHasReachedObjective1 = false;
        }

        public void UpdateHoldTheButtonTutorial(ref float DeltaTime, RowBarManager rowbuttonmanager, ingame_BoatManager ingameboatmanager, Player player)
        {
            // Timer stops growing once it reaches 0.6, so the unblock happens exactly once.
            if (Timer < 0.6f)
            {
                Timer += DeltaTime;
                if (Timer >= 0.6f)
                {
                    valkyriewithtextbox.BlockUpdate = false;
                }
            }
            // Cleared on every frame, so the reminder is drawn only on frames where the checks
            // below find the bar ready and the button not held.
            IsACtive = false;
            if (valkyriewithtextbox.UpdateValkyrieWithTextBox(DeltaTime))
            {
                // A true result means the valkyrie has flown off-screen, so the tutorial ends.
                GameTutorialChecker.DeactivateTutorial(player);
            }
            // The reminder is only needed once the bar can fill and has settled at zero vertical
            // offset.
            if (rowbuttonmanager.barbackground.CanFillBar && rowbuttonmanager.rowbaroffsetcontreoller.OffsetForBar.Y == 0f)
            {
                tapreminder.UpdateSCreenSpaceTapReminder(DeltaTime, rowbuttonmanager.rowbutton.vLocation + new Vector2(0f, -100f));
                if (rowbuttonmanager.rowbutton.ButtonIsHeld)
                {
                    IsACtive = false;
                }
                else
                {
                    IsACtive = true;
                    // Zeroing the frame time through the reference freezes whatever the caller
                    // advances with it after this call, until the player presses the button.
                    DeltaTime = 0f;
                }
            }
            if (PlayerHasReachedObjective1)
            {
                valkyriewithtextbox.FlyOff();
            }
            else
            {
                // Until the objective is met, the boat is held back. Past a world-origin X of
                // 2500, its velocity drops by 1% each frame; after 100 frames it is about 0.37 of
                // the start. Past 3000 it is stopped outright.
                if (SEngine.Sengine.WorldOriginandScale.X > 2500f)
                {
                    ingameboatmanager.ingameboatpositioncontroller.velocity *= 0.99f;
                }
                if (SEngine.Sengine.WorldOriginandScale.X > 3000f)
                {
                    ingameboatmanager.ingameboatpositioncontroller.velocity = 0f;
                }
            }
        }

        /// <summary>
        /// While rowing is being taught, the first call returns true and latches the flag, and
        /// every later call returns false until a new HoldTheButtonTutorial resets it. Outside the
        /// tutorial, or in any other state, this always returns true.
        /// </summary>
        internal static bool CheckPlayerCanStartNewBar()
        {
            bool canStart = true;
            if (GameTutorialChecker.TutorialIsActive)
            {
                if (GameTutorialChecker.GameTutorialState == GameTutorialState.TeachRowing)
                {
                    if (HasAllowedFirstBarToSpawn)
                    {
                        canStart = false;
                    }
                    else
                    {
                        HasAllowedFirstBarToSpawn = true;
                    }
                }
            }
            return canStart;
        }

        internal static void CheckCanReleaseButton(ref bool ButtonUntouched, FendeMex.Game.RowBar.DrawableBar.BarBackground barbackground, float SweepBarXOffset, Player player)
        {
            int TargetZoneIndex;
            // Completing the row decides which target zone the sweep bar ended in. Any zone other
            // than the enum's zero value counts as reaching the objective. A zero result instead
            // clears the caller's ButtonUntouched flag by reference.
            TargetZone targetzone = barbackground.CompleteRow(SweepBarXOffset, out TargetZoneIndex, player);
            if (targetzone != 0)
            {
                PlayerHasReachedObjective1 = true;
            }
            else
            {
                ButtonUntouched = false;
            }
        }

        public void DrawHoldTheButtonTutorial(SpriteBatch pointspritebatch)
        {
            if (IsACtive)
            {
                tapreminder.DrawTapReminder(pointspritebatch);
            }
            valkyriewithtextbox.DrawValkyrieWithTextBox(pointspritebatch);
        }
    }
    /// <summary>
    /// Pairs a flying valkyrie sprite with a speech box. A vector lerp carries her from a start to
    /// a target, and a dual sine oscillator adds a hover wobble. Her speech box switches on when
    /// she arrives.
    /// </summary>
    class ValkyrieWithTextBox : SEngine.AnimatedGameObject
    {
        SEngine.LerpHandler_Vector2 lerper;

        SEngine.Objects.DualSinOscillator osci;

        FendeMex.Game.Tutorial.TeachRowing.FlyingLady flyinglady;

        public bool BlockUpdate;

        FendeMex.Game.Tutorial.TeachRowing.ValkyriesTextBox valkrietextbox;

        public bool LerpingOff;

        Vector2 Default_ExtraOffsetForTextBox;

        public ValkyrieWithTextBox(string WhatSheWillSay, Vector2 Origin, Vector2 TargetPosition, PixelCharacter.Speech.SpeechDirection speechdirection, Vector2 _ExtraOffsetForTextBox, bool LongerText = false)
        {
            Default_ExtraOffsetForTextBox = _ExtraOffsetForTextBox;
            LerpingOff = false;
            BlockUpdate = false;
            lerper = new SEngine.LerpHandler_Vector2();
            lerper.SetLerp(doit: true, Origin, TargetPosition, 1f, halfit: false);
            // Both oscillator frequencies are random values from 0.20 to 0.49, since Next excludes
            // its upper bound. This keeps several valkyries from bobbing in step.
            osci = new SEngine.Objects.DualSinOscillator(Game1.Rnd.Next(20, 50) * 0.01f, Game1.Rnd.Next(20, 50) * 0.01f, 1f, 1f);
            flyinglady = new FendeMex.Game.Tutorial.TeachRowing.FlyingLady();
            valkrietextbox = new FendeMex.Game.Tutorial.TeachRowing.ValkyriesTextBox(WhatSheWillSay, speechdirection, _ExtraOffsetForTextBox, LongerText);
        }

        /// <summary>
        /// The new text box starts inactive. The update loop turns it on again once she is near the
        /// new target.
        /// </summary>
        public void SetTargetAndText(string WhatSheWillSay, PixelCharacter.Speech.SpeechDirection speechdirection, Vector2 _ExtraOffsetForTextBox, Vector2 TargetLocation)
        {
            valkrietextbox = new FendeMex.Game.Tutorial.TeachRowing.ValkyriesTextBox(WhatSheWillSay, speechdirection, _ExtraOffsetForTextBox, false);
            lerper.SetLerp(doit: false, Vector2.Zero, TargetLocation, 1f, halfit: false);
        }

        public void SetNewText(string WhatSheWillSay, PixelCharacter.Speech.SpeechDirection speechdirection)
        {
            // Replaces the whole text box, so the new text reveals from the start. It stays hidden
            // until something activates it again.
            valkrietextbox = new FendeMex.Game.Tutorial.TeachRowing.ValkyriesTextBox(WhatSheWillSay, speechdirection, Default_ExtraOffsetForTextBox, false);
        }

        public void FlyOff()
        {
            LerpingOff = true;
            // Setting LerpingOff first keeps the update loop from reopening the box during the
            // exit.
            lerper.SetLerp(doit: false, Vector2.Zero, new Vector2(600f, 0f - 200f), 3f, halfit: true);
            valkrietextbox.Deactivate();
        }

        public void FlyIn(string whatshewillsay, PixelCharacter.Speech.SpeechDirection speechdirection, Vector2 Origin, Vector2 TargetPosition)
        {
            LerpingOff = false;
            lerper.SetLerp(doit: true, Origin, TargetPosition, 1f, halfit: false);
            SetNewText(whatshewillsay, speechdirection);
            // Activated at once here, instead of waiting for her to reach the target.
            valkrietextbox.Activate();
        }

        /// <summary>
        /// Lets one tap finish the text and a second tap confirm it. The call returns true only if
        /// the text was already complete; otherwise it completes the text and returns false.
        /// </summary>
        public bool AutoCompletText()
        {
            if (valkrietextbox.speechBubble.textbox.paragraph.ParagraphIsComplete)
            {
                return true;
            }
            valkrietextbox.speechBubble.textbox.paragraph.AutoCompleteParagraph();
            return false;
        }

        public bool IsTextComplete()
        {
            return valkrietextbox.speechBubble.textbox.paragraph.ParagraphIsComplete;
        }

        /// <summary>
        /// // Return true if it has left the screen.
        /// </summary>
        public bool UpdateValkyrieWithTextBox(float DeltaTime)
        {
            // While BlockUpdate is set, nothing advances (position, wobble, wing flaps or text
            // reveal) and the result is false.
            bool LEftTheScreen = false;
            if (!BlockUpdate)
            {
                lerper.UpdateLerpHandler(DeltaTime);
                // The box opens once she is within 10 units of her target. This runs only while
                // she is not leaving, so a box closed by FlyOff stays closed.
                if (!valkrietextbox.Active && !LerpingOff && (lerper.Value - lerper.TargetValue).Length() < 10f)
                {
                    valkrietextbox.Activate();
                }
                osci.UpdateDualSinOscillator(DeltaTime);
                flyinglady.UpdateFlyingLady(DeltaTime);
                // This reports true only during a fly-off, once she is above Y -100.
                LEftTheScreen = LerpingOff && lerper.Value.Y < -100f;
                valkrietextbox.UpdateValkyriesTextBox(DeltaTime);
            }
            return LEftTheScreen;
        }

        public void DrawValkyrieWithTextBox(SpriteBatch pointspritebatch)
        {
            DrawValkyrieWithTextBox(pointspritebatch, Vector2.Zero);
        }

        public void DrawValkyrieWithTextBox(SpriteBatch pointspritebatch, Vector2 ExtraOffset, bool UseOscialtorForDraw = true)
        {
            // The sprite wobbles by 10 times the oscillator offset. The box uses 3 times, or none
            // when UseOscialtorForDraw is false, so the bubble sways less than she does.
            flyinglady.DrawFlyingLady(pointspritebatch, ExtraOffset + lerper.Value + osci.CurrentOffset * 10f);
            Vector2 TextBoxOffset = Vector2.Zero;
            if (UseOscialtorForDraw)
            {
                TextBoxOffset = osci.CurrentOffset * 3f;
            }
            valkrietextbox.DrawValkyriesTextBox(lerper.Value + TextBoxOffset + flyinglady.vLocation + ExtraOffset, pointspritebatch);
        }
    }
}
