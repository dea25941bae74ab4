/*
 * Controls the town menu's hero character. It walks him to a spot beside the AI character whenever
 * the menu changes location, runs his speech buttons through a shared HeroButtonManager, and
 * reports the button pressed each frame. SetNewLocation picks the target and which side of the AI
 * he stands on. UpdateHeroManager then moves him and, once the camera has arrived, may jump him to
 * just off the screen edge so he walks into view instead of crossing the whole town. While he sits
 * in the boat at the pier, the character is hidden and a small green frame with a line of text
 * fades in and out with his text box.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu;
using FendeMex.TownMenu.TextBoxBuutons;

using SEngine.Localization;
using FendeMex.HeroInfo;
using PixelCharacter;
using FendeMex.TownMenu.ShortCuts;
namespace FendeMex.VikingCharacters.CharacterManager.Hero
{
    class HeroManager
    {
        /// <summary>
        /// Small framed caption shown only while the hero is in the boat; it starts fully
        /// transparent.
        /// </summary>
        GameObject MicroTextFrame;
        /// <summary>
        /// Holds only the current frame's press, since UpdateHeroManager resets it to None first.
        /// </summary>
        public ButtonType LastButtonPressed;

        public Character herocharacter;

        /// <summary>
        /// Static, so other code can read which side of the AI the latest SetNewLocation placed the
        /// hero on.
        /// </summary>
        internal static bool HeroIsOnTheLeftOfTheAI = false;

        /// <summary>
        /// Static and replaced by each new HeroManager, so all code using it talks to the latest
        /// instance's buttons.
        /// </summary>
        internal static HeroButtonManager herobuttonmanager;

        /// <summary>
        /// Set by SetNewLocation and cleared by the first update after the camera reaches its
        /// target.
        /// </summary>
        bool DoTeleport=false;

        bool IsInvisibleBecauseIsInBoat = false;

        FendeMex.GenericUI.UITextButton Raidbtn;

        Texture2D texturetodrawherowith;

        public HeroManager(Player player)
        {
            MicroTextFrame = new GameObject();
            // Placed at X 120 and 138 reference pixels up from the bottom, scaled by the upward
            // screen ratio. DrawHeroManager uses the same X 120 and this Y for the caption text.
            MicroTextFrame.vLocation = new Vector2(120, Sengine.ReferenceScreenRes.Y - 138 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            MicroTextFrame.DrawRect = new Rectangle(39, 111, 19, 12);
            MicroTextFrame.scale = 5;
            MicroTextFrame.SetAllColours(GenericUI.ColourData.MainGreen);
            MicroTextFrame.SetDrawOriginToCentre();
            MicroTextFrame.SetAlpha(0);


            String Text = Localization.GetText(2612);
            TutorialSystem.TownMenuTutorial.TownMenuTutorialChecker.CheckForDaldaniaReveal(player);

            Raidbtn = new FendeMex.GenericUI.UITextButton(Text, 1.0f);
            Raidbtn.vLocation = new Vector2(150, 675);

           IsInvisibleBecauseIsInBoat = false;

            LastButtonPressed = ButtonType.None;
            // Always built as EricBloodaxe, using hero slot 0's evolution level.
            // texturetodrawherowith is passed by ref and is the texture DrawHeroManager draws him
            // with.
            herocharacter = new Character(HeroData.GetHeroPortraitRectangle(HEROTYPE.EricBloodaxe, ref texturetodrawherowith, player.herostatusinfo.herostatuses[0].GetEvolutionLevel() == 1), Game1.Rnd, TownMenu.SceneData.PixelScale, 150, 0.5f, false, 4, 0.08f);
            herocharacter.WillWorldOffsetDraw = true;
         DoTeleport = false;

            herobuttonmanager = new HeroButtonManager();

        }


        public void SetNewLocation(TownMenu.MenuState previousLocation, TownMenu.MenuState newlocation, Player player)
        {
            herocharacter.StopTalkingAndCloseTextBox(true);
            herobuttonmanager.textboxbuttonmanager.WaitingToActivateText = false;
            Vector2 open_to_this_location = TownMenu.World.ScreenOriginData.GetScreenOriginForThisScreenType(newlocation);

            // The target starts at the new screen's origin with Y forced to 0, and each case below
            // shifts only its X from there.
            herocharacter.TargetLocation = open_to_this_location;
            herocharacter.TargetLocation.Y = 0;
            // Sets the walk pace and animation rate for this move.
            herocharacter.WalkSpeed = 500;
            herocharacter.frameRateMultiplier = 40;

            DoTeleport = true;//this is to make the hero character arleady there when the AI has been teleported there.

            // Default side; only the cases that set it to false put the hero to the right of the
            // AI.
            HeroIsOnTheLeftOfTheAI = true;


            bool HeroWasToTheRightOfAIWhenAIPressedTheShortCutEelement=false;
            if (MenuPositionHandler.UseSHortCutPositionToSetUpHeroPositions)
			{
				// Compares the X recorded when the shortcut was chosen with the new screen's
				// origin. The flag is cleared afterwards, so this applies only to the first move
				// after a shortcut.
				if (MenuPositionHandler.LastMenuPosition_WhenShortCutSelected > open_to_this_location.X)// if he was to the right of the AI that clicked on the menu
				{
					HeroWasToTheRightOfAIWhenAIPressedTheShortCutEelement = true;
				}

				MenuPositionHandler.UseSHortCutPositionToSetUpHeroPositions = false;// so we reset back to just using open_to_this_location below when this below has been used.
			}

            // Leaving for any screen other than the pier ends the boat hiding; arriving at the
            // pier leaves that to EricSwitchToBoat.
            if (newlocation != TownMenu.MenuState.Pier)
            {
                IsInvisibleBecauseIsInBoat = false;
            }

	

            switch (newlocation)
            {
                case TownMenu.MenuState.CampFire:

					// The single | evaluates both sides but gives the same result as ||. Arriving
					// from BoatYard, or after a shortcut pressed to his right, aims the hero 100
					// right of the origin. Arriving from Title moves him 90 left of where he was
					// and aims him 70 left of the origin. Any other arrival aims him 50 left.
					if (previousLocation == TownMenu.MenuState.BoatYard | HeroWasToTheRightOfAIWhenAIPressedTheShortCutEelement)//Shortcut handled in second part of conditions
                    {
                        HeroIsOnTheLeftOfTheAI = false;
                        herocharacter.TargetLocation.X += 100;
                      
                    }
                    else if (previousLocation == TownMenu.MenuState.Title | HeroWasToTheRightOfAIWhenAIPressedTheShortCutEelement)//Shortcut handled in second part of conditions
                    {
                        HeroIsOnTheLeftOfTheAI = false;
                        herocharacter.vLocation.X -= 90;
                        herocharacter.TargetLocation.X -= 70;
                       
                    }
                    else
                    {
                        herocharacter.TargetLocation.X -= 50;
                       
                    }
                    break;
                case TownMenu.MenuState.Pier:
                    herocharacter.TargetLocation.X -= 450;

                    HeroIsOnTheLeftOfTheAI = true;
                 
                    break;

                 case TownMenu.MenuState.PierAfterReturnFromBattle_UsedForSettingHeroLocationOnly:
                    // Snaps the hero 100 units left of his target, so he arrives after only a
                    // short walk and is flagged as right of the AI.
                    herocharacter.TargetLocation.X -= 450;
                    herocharacter.vLocation.X = herocharacter.TargetLocation.X - 100;
                    HeroIsOnTheLeftOfTheAI = false;
                    break;
                case TownMenu.MenuState.BoatYard:

                    // Arriving from the pier, or after a right-side shortcut, aims him 230 right
                    // of the origin; otherwise he aims 240 left and stays on the AI's left.
                    if (previousLocation == TownMenu.MenuState.Pier | HeroWasToTheRightOfAIWhenAIPressedTheShortCutEelement)//Shortcut handled in second part of conditions.
                    {
                        HeroIsOnTheLeftOfTheAI = false;
                        herocharacter.TargetLocation.X += 230;
                       
                    }
                    else
                    {
                        herocharacter.TargetLocation.X -= 240;
                        
                    }

					break;
                case TownMenu.MenuState.TownHub:
					// Only an arrival from CampFire or a right-side shortcut changes anything
					// here: it aims him 30 left of the origin and marks him as right of the AI.
					// Other arrivals aim at the origin itself.
					if (previousLocation == TownMenu.MenuState.CampFire | HeroWasToTheRightOfAIWhenAIPressedTheShortCutEelement)//Shortcut handled in second part of conditions.
                    {
                        HeroIsOnTheLeftOfTheAI = false;
                        herocharacter.TargetLocation.X -= 30;

                    }
                    break;

                case TownMenu.MenuState.Options:
					if (previousLocation == TownMenu.MenuState.TownHub | HeroWasToTheRightOfAIWhenAIPressedTheShortCutEelement)//Shortcut handled in second part of conditions.
                    {
                        HeroIsOnTheLeftOfTheAI = false;
                        herocharacter.TargetLocation.X += 250;

                    }
                    else
                    {
                        herocharacter.TargetLocation.X += 20;
                       
                    }

                    break;

                // The vault aims him 350 left and leaves the side flag at its default, on the AI's
                // left.
                case TownMenu.MenuState.Vault:
                    herocharacter.TargetLocation.X -= 350;

                    break;


            }

            // Called after the switch, so the button manager gets the final side.
            herobuttonmanager.SetNewPlace(newlocation, herocharacter, player, HeroManager.HeroIsOnTheLeftOfTheAI);
        }
        public void StopTalking()
        {
             herobuttonmanager.StopTalking(herocharacter);
           
        }
        public void EnterShop()
        {
            herobuttonmanager.EnterShop(herocharacter);
            ShortCutmanager.EnterShop();
        }
        public void ExitShop()
        {
            herobuttonmanager.ExitShop(herocharacter);
            ShortCutmanager.ExitShop();
            
        }
        public void StopUsingButtonTextAndSayOtherText(String NewText)
        {
            herocharacter.StopTalkingAndCloseTextBox(true);
            herobuttonmanager.SetAsNonButton(herocharacter);
            // Closing the current text and demoting the buttons first means the new line replaces
            // whatever the hero was saying.
            herocharacter.SayThis(AssetContainer.RevisedPixelFont, PixelCharacter.Speech.SpeechDirection.right, AssetContainer.TextBoxTextSize, NewText, "XXXXXXXXXXXXXXXXXXXXXXXXXXX", 1.0f);
        }

        public void EricSwitchToBoat(bool MakeVisable)
        {
            // Passing true hides the character and his button extras and switches drawing to the
            // micro frame; the frame is reset to transparent either way.
            IsInvisibleBecauseIsInBoat=MakeVisable;
            MicroTextFrame.SetAlpha(0);
            herocharacter.StopTalkingAndCloseTextBox(true);
        }

        public void UpdateHeroManager(float DeltaTime, Player player)
        {
            LastButtonPressed = ButtonType.None;

            herocharacter.UpdateCharacter(DeltaTime);

            ButtonType OutPutted = herobuttonmanager.UpdateTextBoxButtonManager(herocharacter, DeltaTime, player);

            if (OutPutted != ButtonType.None)
            {

                LastButtonPressed = OutPutted;



                // In the boat, a Yes press also closes the hero's text box.
                if (IsInvisibleBecauseIsInBoat)
                {
                    if (OutPutted == ButtonType.Yes)
                    {

                        herocharacter.StopTalkingAndCloseTextBox(true);
                    }
                }
            }

            if (DoTeleport == true)
            {
                // The teleport waits until the camera's X has exactly reached its target, then
                // runs once.
                if (Sengine.TargetWorldOriginandScale.X == Sengine.WorldOriginandScale.X)
                {
                    DoTeleport = false;

                    if (herocharacter.TargetLocation.X > herocharacter.vLocation.X)// walking to the right
                    {
                        // Screen point (0,0) translated to world space gives the left edge of the
                        // view. If the hero is left of that edge and his target lies right of it,
                        // he is placed one scaled sprite width left of the edge. For example, an
                        // edge at 1000 with width 20, scale 3 and zoom 1 gives 940.
                        Vector2 ScreenDEdgeLocation = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
                        if (ScreenDEdgeLocation.X > this.herocharacter.vLocation.X)
                        {
                            if (ScreenDEdgeLocation.X < this.herocharacter.TargetLocation.X)//make sure not the whole screen is in between current position and target
                            {
                                herocharacter.vLocation.X = ScreenDEdgeLocation.X - (herocharacter.DrawRect.Width * herocharacter.scale * Sengine.WorldOriginandScale.Z);
                            }
                        }
                        //3. we know what the screen edge will be (above)
                        // if it is further left (lower) than the heroguys left edge.
                        //make the hero guys left edge to the screen. where he won't be seen.
                    }
                    else//walking to the left
                    {
                        // Mirrors the case above, using the bottom-right screen corner as the
                        // right edge and placing him one scaled width to the right of it.
                        Vector2 ScreenDEdgeLocation = RenderMath.TranslateScreenSpaceToWorldSpace(Sengine.ReferenceScreenRes);
                        if (ScreenDEdgeLocation.X < this.herocharacter.vLocation.X)
                        {
                            if (ScreenDEdgeLocation.X > this.herocharacter.TargetLocation.X)//make sure the hero character is not the entireity of the width difference he's moving to.
                            {
                                herocharacter.vLocation.X = ScreenDEdgeLocation.X + (herocharacter.DrawRect.Width * herocharacter.scale * Sengine.WorldOriginandScale.Z);
                            }
                        }
                    }
                }
            }
            if (IsInvisibleBecauseIsInBoat)
            {
                if (menuStateManager.menustate == MenuState.Pier)
                {
                    if (herocharacter.DoNotUpdateTextBox == false)
                    {
                        if (herocharacter.personalTextBox != null)
                        {

                            // A text box with any vertical scale counts as open. The fTargetAlpha
                            // checks mean SetAlpha is called only when the target differs.
                            if (herocharacter.personalTextBox.textbox.VerticalScale > 0)
                            {
                                if (!(MicroTextFrame.fTargetAlpha == 1))
                                {
                                    MicroTextFrame.SetAlpha(true, 0.2f, 0, 1f);
                                }
                                MicroTextFrame.ColourCycle(0.5f, 1f, 1f, 1f, 0.5f, 1f, 0.2f);
                                MicroTextFrame.UpdateColours(DeltaTime);

                            }
                            else
                            {

                                if (!(MicroTextFrame.fTargetAlpha == 0))
                                {
                                    MicroTextFrame.SetAlpha(true, 0.2f, 1, 0);
                                }
                            }
                            MicroTextFrame.UpdateColours(DeltaTime);
                        }
                    }
                }
            }
        }
        public void DrawHeroManager(SpriteBatch pointspritebatch)
        {
            // Out of the boat, the hero and his button extras are drawn. In the boat, only the
            // micro frame and its localized caption are drawn, and only while the frame has some
            // alpha and the menu is at the pier.
            if (IsInvisibleBecauseIsInBoat == false)
            {
                herocharacter.DrawCharacter(pointspritebatch, texturetodrawherowith, Vector2.Zero, true, true, false, true);
                herobuttonmanager.DrawTextButtonManagerExtras(pointspritebatch);
            }
            else
            {
                if (MicroTextFrame.fAlpha > 0)
                {
                    if (menuStateManager.menustate == MenuState.Pier)
                    {
                        MicroTextFrame.Draw(pointspritebatch, AssetContainer.SpriteSheet2, Vector2.Zero);
                        TextFunctions.DrawJustifiedText(Localization.GetText(1494), 4, new Vector2(120, MicroTextFrame.vLocation.Y), Color.Black, MicroTextFrame.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch, false, true);
                    }
                }
            }
        }

    }
}
