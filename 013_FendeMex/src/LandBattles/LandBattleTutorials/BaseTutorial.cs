/*
 * Runs one Valkyrie speech-box tutorial whose text lines and exit rules depend on the static
 * LandTutorialChecker.landbattletutorialtyoe. The constructor picks a screen position for the box,
 * fetches the first line through GetLine, and holds the box frozen. UpdateBaseTutorial waits
 * PauseForBlock seconds, then updates the box and handles taps and back presses in a way that
 * differs per tutorial type. It returns true once the box's update reports true after Exiting has
 * been set. GetLine advances LineNumber on every call, marks a type's final line through
 * isOnLastLine, and switches global tutorial flags that gate battle features.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Localization;
using FendeMex.Game.Tutorial;
using FendeMex.LandBattles.BattleStart;
using FendeMex.LandBattles.LandBattleEnvironmentData;
using FendeMex.LandBattles.SiegeTower;
using FendeMex.LandBattles.SpecialAttack;
using FendeMex.TownMenu;

namespace FendeMex.LandBattles.LandBattleTutorials
{
    class BaseTutorial
    {
        /// <summary>
        /// Also receives the first line in the constructor, so LineNumber is already 1 by the time
        /// the first update runs.
        /// </summary>
        ValkyrieWithTextBox valkyriewithtextbox;
        /// <summary>
        /// Accumulates only during the opening freeze and is never reset.
        /// </summary>
        float Timer;
        /// <summary>
        /// Index of the line the next GetLine call returns; GetLine increments it after every call.
        /// </summary>
        int LineNumber;
        /// <summary>
        /// Seconds the box stays frozen before it reacts to updates or input.
        /// </summary>
        float PauseForBlock;
        /// <summary>
        /// Set by GetLine when it returns a type's final line; after that a tap leads to an exit
        /// instead of fetching another line.
        /// </summary>
        bool isOnLastLine;
        /// <summary>
        /// Once Exiting is set, the next true from the box update makes UpdateBaseTutorial return
        /// true. IsSecondPart selects the second-part line and position of the how-to-play
        /// tutorial.
        /// </summary>
        bool Exiting,IsSecondPart;
        /// <summary>
        /// Time since the second part's text became complete; it is used to stop clearing input
        /// after 0.2 seconds.
        /// </summary>
        float SpecialTimer;


        public BaseTutorial(Player player, bool _IsSecondPart = false)
        {
            IsSecondPart = _IsSecondPart;
            // Default position for the box. The tutorial types below override it.
            Vector2 Pos = new Vector2(700, 450);

            if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.LandBattleEnemyArmyAppeared)
            {
                Pos = new Vector2(700, 520);
            }
            if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.LandBattleShowSiegeTowerManageInfo)
            {

              Pos = new Vector2(800, 600);
            }
            isOnLastLine = false;
            
            
            // True only for the second part of the how-to-play tutorial and passed to the box.
            bool HASSECONDHALF = false;
            if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.ShownPlayerHowToPlayLandBattle)
            {
                if (IsSecondPart == true)
                {
                    HASSECONDHALF = true;
                    Pos = new Vector2(700, 590);
                }
            }



            if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.ShownFirstIntroForLandBattleChains)
            {
              // The Y position depends on the screen scale multiplier: a multiplier of 1 gives 768
              // - 318 = 450, and 0.5 gives 609.
              Pos = new Vector2(700, 768 - 318 * SEngine.Sengine.ScreenRationReductionMultiplier.Y);

            }


            valkyriewithtextbox = new ValkyrieWithTextBox(this.GetLine(player), new Vector2(1200, -100), Pos, PixelCharacter.Speech.SpeechDirection.Right, Vector2.Zero, HASSECONDHALF);
            // Frozen here and released by UpdateBaseTutorial once Timer reaches PauseForBlock.
            valkyriewithtextbox.BlockUpdate = true;

            PauseForBlock = 0.8f;


            if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.LandBattle_FirstPlay_GiveBigArmy)
            {
                // Blocks the battle button until the player taps through the last line, which
                // clears it in UpdateBaseTutorial; RrsetAtBattleStart also clears it.
                FendeMex.LandBattles.BattleStart.BattleButton_Obj.BlockTapper = true;
            }
        }


         
        /// <summary>
        /// Returns true only on a frame when the box update reports true while Exiting is already
        /// set. BlockExit keeps exits from flying the box off, and ForceExit sets Exiting and flies
        /// the box off at the end of any frame, even during the opening freeze.
        /// </summary>
        public bool UpdateBaseTutorial(ref float DeltaTime, Player player, bool BlockExit = false, bool ForceExit = false)
        {
            bool returner = false;
            // At 60 frames per second (DeltaTime of about 0.0167), the 0.8 second freeze lasts
            // about 48 frames. No input is handled or cleared during it.
            if (Timer < PauseForBlock && valkyriewithtextbox.BlockUpdate == true)
            {
                Timer += DeltaTime;
                if (Timer >= PauseForBlock)
                {
                    valkyriewithtextbox.BlockUpdate = false;
                }
            }
            else
            {


                // When this stays true, the touch input is emptied and the back press is consumed
                // at the end of the frame. The branches below turn it off where the player's tap
                // must be left untouched.
                bool DoResetInState = true;
                if (valkyriewithtextbox.UpdateValkyrieWithTextBox(DeltaTime) == true)
                {
                    if (Exiting == true)
                    {
                        returner = true;
                    }
                }

                // The chains intro ignores taps entirely and ends when BarManager reports a chain
                // was added. With BlockExit true, Exiting is set but the box stays and the run
                // timer stays blocked.
                if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.ShownFirstIntroForLandBattleChains)
                {
                    DoResetInState = false;


                    if (SpecialAttack.SpecialButton.BarManager.HasAddedChain_UsedForTutorial == true)
                    {
                        Exiting = true;
                        if (BlockExit == false)
                        {
                            valkyriewithtextbox.FlyOff();
                            LandBattleTutorials.landBattkleTutorialManager.BlockRunTimer_ForEndlessnessForTutorial = false;
                        }
                    }
                }
                else
                    if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.ForcedPlayerToTapSpecialAttackButton)
                {

                    // In this type, taps on lines before the last are routed through
                    // CheckStringUpdateForNewLine with BlockExit true, so they can only advance
                    // text. On the last line, the tutorial exits only when the special attack icon
                    // reports a tap.
                    if (isOnLastLine == true && Exiting == false)
                    {

                        if (landBattkleTutorialManager.SpecialAttackIconWasJustTapped == true)
                        {
                            if (Exiting == false)
                            {
                                Exiting = true;
                                valkyriewithtextbox.FlyOff();
                            }
                        }

                    }
                    else
                    {





                        CheckStringUpdateForNewLine(player, true);
                    }

                }




                else
                {
                    // A tap is taken to exist when the first touch slot's X is 0 or more. A tap or
                    // a back press advances or exits only when AutoCompletText returns true.
                    if (player.player.touchinput.MultiTouchTapArray[0].X >= 0 ||
                   player.inputmap.BackTapped == true)
                    {
                        if (valkyriewithtextbox.AutoCompletText() == true)
                        {

                            if (isOnLastLine == true && Exiting == false)
                            {
                                if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.LandBattle_FirstPlay_GiveBigArmy)
                                {
                                    // Releases the battle button blocked in the constructor.
                                    FendeMex.LandBattles.BattleStart.BattleButton_Obj.BlockTapper = false;
                                }

                                Exiting = true;
                                if (BlockExit == false)
                                {
                                    valkyriewithtextbox.FlyOff();
                                }
                            }
                            else
                                if (isOnLastLine == false)
                            {

                                valkyriewithtextbox.SetNewText(this.GetLine(player), PixelCharacter.Speech.SpeechDirection.Right);

                            }
                        }
                        // The back press is consumed on every tap or back press, whether or not
                        // the text advanced.
                        player.inputmap.ConsumBackButton();
                    }
                }





                // This check follows the tap handling above, because how-to-play falls into the
                // default branch. Once the second part's text is complete, the row bar may scroll
                // again, and after 0.2 more seconds input is no longer cleared.
                if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.ShownPlayerHowToPlayLandBattle)
                {
                    if (IsSecondPart == true)
                    {

                        if (valkyriewithtextbox.IsTextComplete() == true)
                        {
                            LandBattleTutorials.landBattkleTutorialManager.BlockRowBarFromScrolling = false;
                            SpecialTimer += DeltaTime;
                            if (SpecialTimer > 0.2f)
                            {
                                DoResetInState = false;
                            }
                        }
                    }
                }
                else
                        if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.ForcedPlayerToTapSpecialAttackButton)
                {
                    // For the forced-tap tutorial, input is cleared only while the flashing mana
                    // bar is shown, which is during its first line. From the second line on, taps
                    // are left untouched.
                    if (landBattkleTutorialManager.ShowFlashingManaBar == true)
                    {
                        DoResetInState = true;
                    }
                    else
                    {
                        DoResetInState = false;
                    }

                }



                if (DoResetInState == true)
                {
                    player.player.touchinput.EmptyTouchInput(true);
                    player.inputmap.ConsumBackButton();
                }
            }
            // FlyOff is called on every frame that ForceExit is true.
            if (ForceExit == true)
            {
                Exiting = true;
                valkyriewithtextbox.FlyOff();
            }
      return returner;
        }


        /// <summary>
        /// Uses the same tap logic as the default branch of UpdateBaseTutorial. When BlockExit is
        /// true, the last line can never start an exit, so a tap there only consumes the back
        /// press.
        /// </summary>
        public void CheckStringUpdateForNewLine(Player player, bool BlockExit = false)
        {
            if (player.player.touchinput.MultiTouchTapArray[0].X >= 0 ||
                   player.inputmap.BackTapped == true)
            {
                if (valkyriewithtextbox.AutoCompletText() == true)
                {

                    if (isOnLastLine == true && Exiting == false && BlockExit == false)
                    {
                        Exiting = true;
                        if (BlockExit == false)
                        {
                            valkyriewithtextbox.FlyOff();
                        }
                    }
                    else
                        if (isOnLastLine == false)
                    {

                        valkyriewithtextbox.SetNewText(this.GetLine(player), PixelCharacter.Speech.SpeechDirection.Right);

                    }
                }
                player.inputmap.ConsumBackButton();
            }
        }




        public void DrawBaseTutorial(SpriteBatch pointspritebatch)
        {
            valkyriewithtextbox.DrawValkyrieWithTextBox(pointspritebatch);
        }




        /// <summary>
        /// Returns a single space when no case matches LineNumber, and always increments
        /// LineNumber, even then.
        /// </summary>
        string GetLine(Player player)
        {
            string returner = " ";
            if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.ShownPlayerHowToPlayLandBattle)
            {
                if (IsSecondPart == true)
                {
                    switch (LineNumber)
                    {
                        case (0):
                            returner = Localization.GetText(885);
                            isOnLastLine = true;
                            break;
                    }
                }
                else
                {
                    switch (LineNumber)
                    {
                        case (0):

                            // The first part of how-to-play has a single line, so its first tap
                            // leads straight to an exit.
                            returner = Localization.GetText(886);
                            isOnLastLine = true;
                            break;
                    }
                }
            }
            else if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.LandBattleEnemyArmyAppeared)
            {
                switch (LineNumber)
                {
                    case (0):
                        returner = Localization.GetText(887);
                        isOnLastLine = true;
                        break;
                }
            }
            else if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.LandBattleFirstBattleIsWon)
            {
                switch (LineNumber)
                {
                    // The first-battle-won tutorial has two lines; the second one ends it.
                    case (0):
                        returner = Localization.GetText(888);

                        break;
                    case (1):
                        isOnLastLine = true;
                        returner = Localization.GetText(889);
                        break;
                }
            }
            else if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.LandBattle_FirstPlay_GiveBigArmy)
            {
                switch (LineNumber)
                {
                    case (0):
                        // A player with no land battles won gets the first-time text; everyone
                        // else gets the other one.
                        if (player.stats.LandBattlesWon == 0)
                        {
                            returner = Localization.GetText(890);
                        }
                        else
                        {
                            returner = Localization.GetText(891);
                        }

                        isOnLastLine = true;
                        break;
                    case (1):


                        isOnLastLine = true;
                        break;
                }
            }
            else if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.ShownFirstIntroForLandBattleChains)
            {
                switch (LineNumber)
                {
                    case (0):
                        returner = Localization.GetText(892);
                        isOnLastLine = true;
                        break;
                }
            }
            else if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.ForcedPlayerToTapSpecialAttackButton)
            {
                switch (LineNumber)
                {
                    case (0):
                        returner = Localization.GetText(893);



                        // The forced-tap tutorial's first line blocks projectiles and the battle
                        // start and flashes the mana bar. The second line swaps the flash for a
                        // tap hint and unblocks the special attack button.
                        landBattkleTutorialManager.BlockFiringProjectiles_AndDoNotStartBattle = true;
                        landBattkleTutorialManager.ShowFlashingManaBar = true;

                        break;
                    case (1):
                        returner = Localization.GetText(894);


                        landBattkleTutorialManager.ShowFlashingManaBar = false;

                        landBattkleTutorialManager.ShowTapIconHintForSpecialAttackButtons = true;
                        landBattkleTutorialManager.BlockSpecialAttackButton = false;
                        isOnLastLine = true;

                        break;
                }
            }
            else
            {
                // Of the types the manager creates, only LandBattleShowSiegeTowerManageInfo
                // reaches this fallback. It has four lines, and the last one releases the siege
                // tower raid button.
                switch (LineNumber)
                {
                    case (0):
                        returner = Localization.GetText(895);





                        break;
                    case (1):
                        returner = Localization.GetText(896);
                        break;
                    case (2):
                        returner = Localization.GetText(897);


                        break;
                    case (3):
                        returner = Localization.GetText(898);
                        isOnLastLine = true;
                        SiegeTowerManager.BlockLandBattleRaidButton = false;

                        break;
                }
            }
            LineNumber++;
            return returner;
        }
    }
}
