/*
 * Creates and runs the pier character. The constructor checks the town tutorial, builds the sprite
 * character, picks an opening line from raid count and tutorial step, speaks it, and parks the
 * character near the pier screen origin. UpdatePierGuy and DrawPierGuy run each frame and obey two
 * static flags shared by every instance: BlockTalking freezes the character's update and text box,
 * and StopTalkingNow closes the text box on every frame it stays set. A tap while speaking
 * completes the current paragraph at once.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using PixelCharacter;
using PixelCharacter.Speech;
using SEngine;
using SEngine.Buttons;
using SEngine.Objects;
using FendeMex.TownMenu;
using FendeMex.TownMenu.World;
using FendeMex.TutorialSystem.TownMenuTutorial;

namespace FendeMex.VikingCharacters.VillagePeople.PierGuy
{
    internal class PierGuy
    {
        public Character PierGuymanz;

        /// <summary>
        /// Reset to false by each constructor; BlockTalking is never reset in this class.
        /// </summary>
        internal static bool StopTalkingNow;
        internal static bool BlockTalking;

        public PierGuy(Player player)
        {
            TownMenuTutorialChecker.CheckTutorialBeforeSpawningPierGuyText(player);


            StopTalkingNow = false;
            
            this.PierGuymanz = new Character(VillagePeopleData.GetVillagePeopleRectum(VillagePeoplePerson.PierGuy_Y), Game1.Rnd,
                SceneData.PixelScale, 150f, 3f, false, 4, 0.08f, null);
            this.PierGuymanz.WillWorldOffsetDraw = true;
            // Fetched first on every spawn, so the intro limiter advances, and in the RateGame
            // tutorial dialogue buttons get blocked, even if a later line replaces this text.
            string speechText = PierGuyIntroText.GetTextForBoatIntro(player);
            if (player.stats.TotalRaidsAttempted == 0L)
            {
                speechText = PierGuyIntroText.FirstText();
            }
            // This if is not chained to the zero-raid check, so the tutorial branches below can
            // still override FirstText; with zero raids during ShowMerchantForFirstTime,
            // MerchantText wins.
            if (player.stats.TotalRaidsAttempted == 1L && player.boatdatamanager.playerboatdata[0].SeatsBuilt == 1)
            {
                speechText = PierGuyIntroText.BuildSeatText();
            }
            
            else if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.ShowMerchantForFirstTime)
            {
                speechText = PierGuyIntroText.MerchantText();
            }
            else if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.GoToFirstLandBattle)
            {
                speechText = PierGuyIntroText.LandBattleIntro();
            }
            else if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.IntroduceColoPostRaidForFirstTime)
            {
                speechText = PierGuyIntroText.IntroduceColoPostRaid();
            }

            SpeechDirection direction = SpeechDirection.DirectionRight;
            string contextText = "XXXXXXXXXXXXXXXXXXX";
            // The RateGame tutorial passes a longer context string to SayThis.
            if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.RateGame)
                contextText = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            
            
            this.PierGuymanz.SayThis(AssetContainer.RevisedPixelFont, direction, AssetContainer.TextBoxTextSize, speechText, contextText, 1f);
            this.PierGuymanz.personalTextBox.textbox.paragraph.textframe.SetAlpha(false, 0f, VillagePeopleData.TextBoxAlpha, VillagePeopleData.TextBoxAlpha);
            
            this.PierGuymanz.vLocation = ScreenOriginData.GetScreenOriginForThisScreenType(MenuState.Pier);
            this.PierGuymanz.vLocation.X = this.PierGuymanz.vLocation.X + 20f;
            this.PierGuymanz.vLocation.Y = 0f;
            this.PierGuymanz.TargetLocation = this.PierGuymanz.vLocation;
            // randomRoll is always between 80 and 149, so the check always passes. vLocation always
            // ends up 50 to the right of TargetLocation.
            int randomRoll = Game1.Rnd.Next(80, 150);
            if (Math.Abs(randomRoll) > 50)
            {
                this.PierGuymanz.vLocation.X = this.PierGuymanz.vLocation.X + 50f;
            }
        }

        public void KillSpeech()
        {
            // Same close call that UpdatePierGuy makes while StopTalkingNow is set.
            this.PierGuymanz.StopTalkingAndCloseTextBox(true);
        }

        public void UpdatePierGuy(float DeltaTime, Player player)
        {
            if (!BlockTalking)
                this.PierGuymanz.UpdateCharacter(DeltaTime);
            
            if (StopTalkingNow)
            {
                this.PierGuymanz.StopTalkingAndCloseTextBox(true);
                
            }

            // Set on every frame during these two tutorials; nothing in this class clears it.
            if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.EquipWeapon ||
                TownTutorialManager.activetowntutorial == ActiveTownTutorial.EquipHero_Seqyn_SeaBattle)
            {
                GameFlags.SetBlockDialogueButtons(true);
            }

            // A non-negative X in the first release tap slot counts as a tap.
            if (player.player.touchinput.ReleaseTapArray[0].X >= 0f)
            {
                if (this.PierGuymanz.IsSpeaking)
                {
                    this.PierGuymanz.personalTextBox.textbox.AutoCompleteParagraph();
                }
            }
        }

        public void DrawPierGuy(SpriteBatch pointspritebatch)
        {
            // The text box update flag mirrors BlockTalking just before drawing, so blocking also
            // stops the box in the draw pass.
            this.PierGuymanz.DoNotUpdateTextBox = BlockTalking;
            this.PierGuymanz.DrawCharacter(pointspritebatch,AssetContainer.PeopleSheet, Vector2.Zero, true, true, false, true);
        }
    }
}
