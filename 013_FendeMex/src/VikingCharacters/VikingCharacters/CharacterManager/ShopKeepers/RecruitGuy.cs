/*
 * Wraps one hand-built Character that stands in the town hub, speaks through its attached text
 * box, and drives two town tutorials. The constructor places it relative to the TownHub screen
 * origin, picks an intro line or a store-closed line, and can clear the hero shortcut flag in
 * MenuPositionHandler. EnterShop, ExitShop and UpdateRecruitGuy read
 * TownTutorialManager.activetowntutorial and TownMenuTutorialChecker to decide what it says.
 * UpdateRecruitGuy also watches the player's equipped weapons and selected hero to finish a
 * tutorial. The static TutorialCounter is shared by every instance and by both tutorials.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Linq;
using PixelCharacter;
using SEngine;
using FendeMex.VikingCharacters.VillagePeople;
using FendeMex.VikingCharacters.VillagePeople.RecruitGuy;
using FendeMex.TownMenu;
using FendeMex.TutorialSystem.TownMenuTutorial;
using World = FendeMex.TownMenu.World;

namespace FendeMex.VikingCharacters.VikingCharacters.CharacterManager.ShopKeepers
{   //---------------------------------------------------------------------------
    class RecruitGuy
    {
        public Character RecruitGuymanz;
        PixelCharacter.Speech.SpeechDirection speechdirection;
        /// <summary>
        /// Static, so its value outlives any one RecruitGuy. Each tutorial line passes the current
        /// value and then increments it, so the count keeps rising across both tutorials and
        /// nothing in this class resets it.
        /// </summary>
        private static int TutorialCounter = 0;
        //------------------------------------------------------------------------
        public RecruitGuy(bool StoreIsOpen)
        {
            // Built from the rectangle that VillagePeopleData returns for
            // WeaponsAndRecruitmentGuy_C, at SceneData.PixelScale. The world-offset argument is
            // false here and is switched on just below.
            RecruitGuymanz = new Character(VillagePeopleData.GetVillagePeopleRectum(VillagePeoplePerson.WeaponsAndRecruitmentGuy_C),
Game1.Rnd, SceneData.PixelScale, 150, 3.0f, false, 4, 0.08f, null);
            RecruitGuymanz.WillWorldOffsetDraw = true;
            RecruitGuymanz.vLocation = TownMenu.World.ScreenOriginData.GetScreenOriginForThisScreenType(MenuState.TownHub);

            string firstLineOFTextForTextBoxAttachedToRecruitGuy = RecruitGuyIntroText.GetMainIntroText();

            // A closed store overrides the intro line, which has already been fetched.
            if (!StoreIsOpen)
            {
                firstLineOFTextForTextBoxAttachedToRecruitGuy = RecruitGuyIntroText.getRecruitmentStoreClosedText();
            }

            speechdirection = PixelCharacter.Speech.SpeechDirection.Right;

            // Placement order matters: 200 left of the TownHub origin, then Y forced to 0, then
            // that spot stored as TargetLocation. Only after that is the random shift added to
            // vLocation, so he starts 50 to 250 units left of his target.
            RecruitGuymanz.vLocation.X -= 200;
            int Randomoffset = Game1.Rnd.Next(-250, -50);

            if (MenuPositionHandler.UseSHortCutPositionToSetUpHeroPositions) // when coming from recruit guiy shortcut, you need to ensure his postion is overridden
            {
                // Compares the shortcut's stored menu position with his X before the random shift.
                // If it is smaller, the shortcut override is turned off and
                // WorldCharacterManager.previousLocation is set to Options.
                if (MenuPositionHandler.LastMenuPosition_WhenShortCutSelected < RecruitGuymanz.vLocation.X)
                {
                    WorldCharacterManager.previousLocation = MenuState.Options;
                    MenuPositionHandler.UseSHortCutPositionToSetUpHeroPositions = false;
                }


            }
            //--------------------------------------
            RecruitGuymanz.SayThis(FendeMex.AssetContainer.RevisedPixelFont, speechdirection, FendeMex.AssetContainer.TextBoxTextSize, firstLineOFTextForTextBoxAttachedToRecruitGuy,
        "XXXXXXXXXXXXXXXXX", 1.0f);

            // The frame alpha values come from VillagePeopleData.TextBoxAlpha, a static that
            // defaults to 1.0.
            RecruitGuymanz.personalTextBox.textbox.paragraph.textframe.SetAlpha(false, 0.0f, VillagePeopleData.TextBoxAlpha, VillagePeopleData.TextBoxAlpha);

            RecruitGuymanz.personalTextBox.textbox.paragraph.textframe.SetAlpha(false, 0.0f, VillagePeopleData.TextBoxAlpha, VillagePeopleData.TextBoxAlpha);
            RecruitGuymanz.vLocation.Y = 0;

            // Copies the position before the random offset is applied, so TargetLocation keeps the
            // unshifted X.
            RecruitGuymanz.TargetLocation = RecruitGuymanz.vLocation;

            if (Math.Abs(Randomoffset) > 50)
            {
                RecruitGuymanz.vLocation.X += Randomoffset;
            }
        }//public RecruitGuy(bool StoreIsOpen)

        /// <summary>
        /// Closes the current speech bubble by passing true to StopTalkingAndCloseTextBox.
        /// </summary>
        public void KillSpeech()
        {
            RecruitGuymanz.StopTalkingAndCloseTextBox(true);

        }//public void KillSpeech()

        /// <summary>
        /// Speaks the just-equipped line only once, because the flag is cleared before he talks; a
        /// second ExitShop says nothing.
        /// </summary>
        public void ExitShop()
        {

            if (TownMenuTutorialChecker.WeaponEquipTutorialJustDone)
            {
                TownMenuTutorialChecker.WeaponEquipTutorialJustDone = false;
                RecruitGuymanz.SayThis(FendeMex.AssetContainer.RevisedPixelFont, PixelCharacter.Speech.SpeechDirection.Up, FendeMex.AssetContainer.TextBoxTextSize, RecruitGuyIntroText.getRecruitmentStoreJustEquipedFirstWeapon(),
"XXXXXXXXXXXXXXXXXXX", 1.0f);
            }

        }//public void ExitShop()

        /// <summary>
        /// Closes any open bubble first. Then, for whichever equip tutorial is active, it speaks
        /// that tutorial's line for the current counter and advances the shared counter.
        /// </summary>
        public void EnterShop()
        {
            RecruitGuymanz.StopTalkingAndCloseTextBox(true);



            if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.EquipWeapon)
            {
                RecruitGuymanz.SayThis(FendeMex.AssetContainer.RevisedPixelFont, PixelCharacter.Speech.SpeechDirection.Up, FendeMex.AssetContainer.TextBoxTextSize, RecruitGuyIntroText.GetTextForEquipWeaponTutorial(TutorialCounter),
"XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 1.0f);
                TutorialCounter++;   
            }

            if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.EquipHero_Seqyn_SeaBattle)
            {
                RecruitGuymanz.SayThis(FendeMex.AssetContainer.RevisedPixelFont, PixelCharacter.Speech.SpeechDirection.Up, FendeMex.AssetContainer.TextBoxTextSize, RecruitGuyIntroText.GetTextForEquipHeroTortial(TutorialCounter),
"XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 1.0f);
                TutorialCounter++;       
            }

        }// public void EnterShop()


        /// <summary>
        /// Chooses weapon hints or hero hints by IsHeroScreen and speaks the result. Index and
        /// ThisWasLastEntry go by ref straight to the hint source, so that source advances the
        /// index and reports the last entry; this method does not.
        /// </summary>
        public void DoHeroHintnextLine(ref int Index, ref bool ThisWasLastEntry, Player player, bool IsHeroScreen)
        {
            string heroText = " ";


            if (IsHeroScreen == false)
            {
                heroText = RecruitGuyHintText.GetWeapjnsHintText(ref Index, ref ThisWasLastEntry);
            }
            else
            {
                heroText = RecruitGuyHintText.GetHeroHintText(ref Index, player, ref ThisWasLastEntry);
            }
            RecruitGuymanz.SayThis(FendeMex.AssetContainer.RevisedPixelFont, PixelCharacter.Speech.SpeechDirection.Up, FendeMex.AssetContainer.TextBoxTextSize, heroText,
"XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 1.0f);



        }//public void DoHeroHintnextLine(ref int Index, ref bool ThisWasLastEntry, Player player, bool IsHeroScreen)



        public void UpdateRecruitGuy(float DeltaTime, Player player)
        {
            // The character is updated on every call. The tutorial checks after it act only while
            // a matching tutorial is active.
            RecruitGuymanz.UpdateCharacter(DeltaTime);
            #region Tutorial Updates
            // Equip First Weapon Tutorial Update
            if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.EquipWeapon)
            {
                bool HeroHasWeapon = false;
                // Any equipped slot whose X is above -1 counts as a weapon. An empty list leaves
                // HeroHasWeapon false, and scanning continues after the first match.
                for (int i = 0; i < player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes.Count; i++)
                {
                if (player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[i].X > -1)
                {
                    HeroHasWeapon = true;
                }
                }
                
                if (HeroHasWeapon)
                {
                    // On success it speaks the next line, advances the counter, deactivates the
                    // tutorial and records it in the player's stats. Deactivating is what stops
                    // this block from firing again on the next update.
                    RecruitGuymanz.SayThis(FendeMex.AssetContainer.RevisedPixelFont, PixelCharacter.Speech.SpeechDirection.Up, FendeMex.AssetContainer.TextBoxTextSize, RecruitGuyIntroText.GetTextForEquipWeaponTutorial(TutorialCounter),
                        "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 1.0f);
                    TutorialCounter++;
                    TownTutorialManager.DeactivateTutorial(null);
                    player.stats.SetNewTutorialsShown(NEWTUTORIALS.Town_EquipFirstWeapon);
                    
                }
            }

            // Equip Hero Seqyn Tutorial Update
            if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.EquipHero_Seqyn_SeaBattle)
            {
                // Finishes as soon as the primary selected hero is anything other than ID 0, using
                // the same speak, advance, deactivate and record steps as the weapon tutorial.
                if (player.herostatusinfo.PrimarySelectedHeroID != 0)//PrimarySelectedHeroID 0 is Wimpy
                {
                    RecruitGuymanz.SayThis(FendeMex.AssetContainer.RevisedPixelFont, PixelCharacter.Speech.SpeechDirection.Up, FendeMex.AssetContainer.TextBoxTextSize, RecruitGuyIntroText.GetTextForEquipHeroTortial(TutorialCounter),
"XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 1.0f);
                    TutorialCounter++;
                    TownTutorialManager.DeactivateTutorial(null);
                    player.stats.SetNewTutorialsShown(NEWTUTORIALS.Town_EquipHeroSewyn);

                }

            }

            #endregion
        }//public void UpdateRecruitGuy(float DeltaTime, Player player)



        /// <summary>
        /// Draws with AssetContainer.PeopleSheet and a zero offset; the four boolean arguments are
        /// passed as fixed values.
        /// </summary>
        public void DrawRecruitGuy(SpriteBatch pointspritebatch)
        {
            RecruitGuymanz.DrawCharacter(pointspritebatch, AssetContainer.PeopleSheet, Vector2.Zero, true, true, false, true);
        }//public void DrawRecruitGuy(SpriteBatch pointspritebatch)



    }//class RecruitGuy
}//namespace FendeMex.VikingCharacters.VikingCharacters.CharacterManager.ShopKeepers
