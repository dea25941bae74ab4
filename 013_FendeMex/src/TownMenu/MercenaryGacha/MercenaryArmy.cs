/*
 * Stages the crew on the gacha boat and runs the speaking character's dialogue, including the
 * step-by-step Daldania tutorial. Ten random ghosts walk under their own AI, and one speaking
 * character is pinned to the boat on each update. Taps or the back key first finish the shown
 * paragraph and then set TalkingIsDone. The vomit controller reads that flag, starts its animation
 * and calls StopTalking. CheckTuttorial advances TalkIndexForTutorial, either scheduling the next
 * line on a timer or speaking it at once, and ends the tutorial at index 5.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using PixelCharacter.Speech;
using System.Collections.Generic;
using FendeMex.TownMenu.MercenaryGacha.BoatScene;
using FendeMex.TownMenu.MercenaryGacha.NewBlackHand;
using FendeMex.TownMenu.MercenaryGacha.NewBlackHand.PremiumCurrencyDisplay;
using FendeMex.TutorialSystem.TownMenuTutorial;
using FendeMex.Utility;
using FendeMex.VikingCharacters;

namespace FendeMex.TownMenu.MercenaryGacha
{
    class MercenaryArmy
    {
        private List<PixelCharacter.AI.AI_HorizontalWalkPause> AIcharacters;

        private PixelCharacter.Character mainguy;

        /// <summary>
        /// Public so the scene managers can read it. Once it is true the vomit animation can start,
        /// and it goes back to false whenever the character is made to speak a new tutorial line.
        /// </summary>
        public bool TalkingIsDone;
        private bool IsTutorial;
        /// <summary>
        /// Read by NewBlackHandManager and passed on to the vomit balls. It starts at 0, and each
        /// CheckTuttorial call during the tutorial adds 1.
        /// </summary>
        public int TalkIndexForTutorial;
        /// <summary>
        /// Seconds left before the next tutorial line. A positive value counts down in
        /// UpdateMercenaryArmy, and the line is spoken on the frame it reaches 0 or below.
        /// </summary>
        private float TalkTimerForTutorial;
        /// <summary>
        /// Zero for the opening line; set to (130, 40) when a timed tutorial line is spoken, and
        /// passed to DrawCharacter to shift the text.
        /// </summary>
        private Vector2 TextOffset;

        public MercenaryArmy(Player player)
        {
            TextOffset = Vector2.Zero;
            IsTutorial = false;
            TalkIndexForTutorial = 0;
            if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.ShowDaldania)
            {
                IsTutorial = true;
            }
            Rectangle GhostSheetDefaultSource = new Rectangle(1023, 1023, 1, 1);
            AIcharacters = new List<PixelCharacter.AI.AI_HorizontalWalkPause>();
            // Ten randomised ghosts, each wrapped in a walk-pause AI built with -800 and -300 and
            // the shared game random source.
            for (int i = 0; i < 10; i++)
            {
                Character ghost = VikingCharacters.GetViking.GetFullyRandomisedGhost(SceneData.PixelScale);
                AIcharacters.Add(new PixelCharacter.AI.AI_HorizontalWalkPause(ghost, -800, -300, Game1.Rnd, true));
            }
            // The speaker is built at 0.01 of the pixel scale, and its X of -350 is only a start
            // value, since every update moves it next to the boat.
            mainguy = VikingCharacters.GetViking.GetRandomViking(SceneData.PixelScale * 0.01f);
            mainguy.vLocation.X = -350;
            if (player.stats.GachaA_Resource_Opened + player.stats.GachaB_GoldPotion_Opened + player.stats.GachaC_GachaWeaponHero_Opened == 0)
            {
                mainguy.SayThis(AssetContainer.RevisedPixelFont, SpeechDirection.Right, AssetContainer.TextBoxTextSize, MercenaryTextData.GetMainStringForDaldaniaFirstUse(0), "XXXXXXXXXXXXXXXXXXXXXXXXXX");
            }
            else
            {
                mainguy.SayThis(AssetContainer.RevisedPixelFont, SpeechDirection.Right, AssetContainer.TextBoxTextSize, MercenaryTextData.GetTextForBoatIntro(), "XXXXXXXXXXXXXXXXXXXXXXXXXX");
            }
        }

        public void UpdateMercenaryArmy(float DeltaTime, Vector2 boatPositionInWorldSpace, Player player)
        {
            for (int i = 0; i < AIcharacters.Count; i++)
            {
                AIcharacters[i].Update_AI_HorizontalWalkPause(Game1.Rnd, DeltaTime, true);
            }
            // The net placement is the boat position plus (-130, -230), so a boat at (500, 300)
            // puts the speaker at (370, 70). Copying that into TargetLocation keeps the character
            // from walking away from the spot.
            mainguy.vLocation = boatPositionInWorldSpace + new Vector2(-200, 0);
            mainguy.vLocation += new Vector2(70, -230);
            mainguy.TargetLocation = mainguy.vLocation;
            mainguy.UpdateCharacter(DeltaTime);
            if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.ShowDaldania)
            {
                if (TalkTimerForTutorial > 0)
                {
                    TalkTimerForTutorial -= DeltaTime;
                    if (TalkTimerForTutorial <= 0)
                    {
                        // When the countdown crosses zero, the line for the current index is
                        // spoken facing left with its text shifted, and TalkingIsDone is cleared
                        // so the next taps apply to this new line.
                        mainguy.SayThis(AssetContainer.RevisedPixelFont, SpeechDirection.Left, AssetContainer.TextBoxTextSize, MercenaryTextData.GetMainStringForDaldaniaFirstUse(TalkIndexForTutorial), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX");
                        TextOffset = new Vector2(130, 40);
                        TalkingIsDone = false;
                    }
                }
            }

            if (!TalkingIsDone)
            {
                // An X of 0 or more in the first tap slot counts as a tap. The first tap or back
                // press completes a paragraph that is still typing; the next one on a completed
                // paragraph ends the talk.
                if (player.player.touchinput.MultiTouchTapArray[0].X >= 0 || player.inputmap.BackTapped)
                {
                    if (!mainguy.personalTextBox.textbox.paragraph.ParagraphIsComplete)
                    {
                        mainguy.personalTextBox.textbox.paragraph.AutoCompleteParagraph();
                        // Moving the tap far off-screen hides it from any later reader of the tap
                        // slot this frame.
                        player.player.touchinput.MultiTouchTapArray[0].X = -10000;
                    }
                    else if (mainguy.personalTextBox.textbox.paragraph.ParagraphIsComplete)
                    {
                        TalkingIsDone = true;
                        // Lines before index 2 are not advanced here. StopTalking, called from the
                        // vomit controller, moves the tutorial from 0 to 1, and from index 2 on,
                        // closing a finished line advances the tutorial directly.
                        if (TalkIndexForTutorial >= 2)
                        {
                            CheckTuttorial(player);
                        }
                    }
                    // Back is consumed whether it finished the text or closed it, so one press is
                    // spent on the dialogue alone.
                    player.inputmap.ConsumBackButton();
                }
            }

        }

        /// <summary>
        /// Closes the speech box and then runs the tutorial step, so outside the tutorial it only
        /// closes the box.
        /// </summary>
        public void StopTalking(Player player)
        {
            mainguy.StopTalkingAndCloseTextBox();
            CheckTuttorial(player);
        }

        /// <summary>
        /// Indexes 1 and 2 schedule the next line after 1 s and 1.5 s. Indexes 3 and 4 speak at
        /// once and switch the shop highlight on and then off. Index 5 closes the dialogue, ends
        /// the tutorial and raises the static flag that makes NewBlackHandManager show its back
        /// button on its next update. Outside ShowDaldania nothing changes.
        /// </summary>
        private void CheckTuttorial(Player player)
        {
            if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.ShowDaldania)
            {
                TalkIndexForTutorial += 1;
                if (TalkIndexForTutorial == 1)
                {
                    TalkTimerForTutorial = 1;
                }
                else if (TalkIndexForTutorial == 2)
                {
                    TalkTimerForTutorial = 1.5f;
                }
                else if (TalkIndexForTutorial == 3)
                {
                    mainguy.SayThis(AssetContainer.RevisedPixelFont, SpeechDirection.Left, AssetContainer.TextBoxTextSize, MercenaryTextData.GetMainStringForDaldaniaFirstUse(TalkIndexForTutorial), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX");
                    TalkingIsDone = false;
                    PremiumCurrencyDisplayManager.ShowShopHighlightNow(true);
                }
                else if (TalkIndexForTutorial == 4)
                {
                    mainguy.SayThis(AssetContainer.RevisedPixelFont, SpeechDirection.Left, AssetContainer.TextBoxTextSize, MercenaryTextData.GetMainStringForDaldaniaFirstUse(TalkIndexForTutorial), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX");
                    TalkingIsDone = false;
                    PremiumCurrencyDisplayManager.ShowShopHighlightNow(false);
                }
                else if (TalkIndexForTutorial == 5)
                {
                    // StopTalking calls back into this method while still in ShowDaldania, which
                    // raises the index to 6 before the tutorial is deactivated; no branch handles
                    // 6.
                    StopTalking(player);
                    TownTutorialManager.DeactivateTutorial(player);
                    NewBlackHandManager.ForceActivateBackButtonForTutorial = true;
                }
            }
        }

        /// <summary>
        /// Ghosts are drawn relative to the boat and before the boat itself. PostDrawMercenaryArmy
        /// draws the speaker after the boat, with TextOffset applied to its text.
        /// </summary>
        public void DrawMercenaryArmy(SpriteBatch pointspritebatch, Vector2 boatPositionInWorldSpace)
        {
            for (int i = 0; i < AIcharacters.Count; i++)
            {
                AIcharacters[i].Draw_AI_HorizontalWalkPause(pointspritebatch, AssetContainer.PeopleSheet, boatPositionInWorldSpace);
            }
        }

        public void PostDrawMercenaryArmy(SpriteBatch pointspritebatch, Vector2 boatPositionInWorldSpace)
        {
            mainguy.DrawCharacter(pointspritebatch, AssetContainer.PeopleSheet, TextOffset, true, true);
        }

    }
}
