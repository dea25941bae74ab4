/*
 * Runs the options screen's guide character, who walks in, greets the player and can fly up and
 * back down while a sub-screen is open. FlyIntoSky and FlyBackDown only raise pending flags, and
 * UpdateOptionsLady acts on them once the world origin or the flight offset crosses a threshold.
 * Acting on a flag swaps the Character between a flying and a walking sprite at the same location.
 * An OptionsLadyFlyingManager supplies the per-frame offset used at draw time and signals when a
 * sub-screen line is due, so UpdateOptionsLady must run before DrawOptionsLady in each frame.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using PixelCharacter.Speech;
using FendeMex.TownMenu;
using FendeMex.TownMenu.World;
using FendeMex.TownMenu.Options.owls;
using FendeMex.VikingCharacters.VillagePeople;
using FendeMex.VikingCharacters.VillagePeople.Options;

namespace FendeMex.VikingCharacters.CharacterManager.ShopKeepers
{
    class OptionsLady
    {
		Character OptionsLadyz;
		SpeechDirection speechdirection;


        /// <summary>
        /// Per-frame offset from the flying manager, added when drawing rather than stored in the
        /// character's location.
        /// </summary>
        Vector2 flyOffset;

		OptionsLadyFlyingManager flyingManager;
        /// <summary>
        /// Destination handed to the flying manager when the flight starts.
        /// </summary>
        readonly Vector2 flyUpPosition = new Vector2(-3300f, -1020f);
        /// <summary>
        /// Pending requests set by FlyIntoSky and FlyBackDown and cleared in UpdateOptionsLady once
        /// their threshold is met.
        /// </summary>
        bool doFlyUp = false;
        bool doLand = false;


        /// <summary>
        /// Chooses which line is spoken during flight; reset to None on landing.
        /// </summary>
        OwlButtonType subScreenTapped;


        public OptionsLady(Player player)
        {
			OptionsLadyz = new Character(VillagePeopleData.GetVillagePeopleRectum(VillagePeoplePerson.OptionsLady), Game1.Rnd, SceneData.PixelScale, 150f, 2f, false, 4, 0.08f);
            OptionsLadyz.WillWorldOffsetDraw = true;
			string OptionsLadyIntro = OptionsLadyIntroText.GetOptionsLadyIntroText(player);


			OptionsLadyz.vLocation = ScreenOriginData.GetScreenOriginForThisScreenType(MenuState.Options);
			speechdirection = SpeechDirection.Left;
			// The character starts away from its resting spot by this offset. Arrival from the
			// town hub flips the offset's sign and moves the resting spot 60 left instead of 60
			// right.
			int acharacteroffset = Game1.Rnd.Next(-200,-160);
            OptionsLadyz.vLocation.X += 120;


            if (WorldCharacterManager.previousLocation == MenuState.TownHub)
			{
				acharacteroffset = -acharacteroffset;
                OptionsLadyz.vLocation.X -= 60;
			}
            else
            {
                OptionsLadyz.vLocation.X += 60;
            }
			
            OptionsLadyz.SayThis(AssetContainer.RevisedPixelFont, speechdirection, AssetContainer.TextBoxTextSize, OptionsLadyIntro, "XXXXXXXXXXXXXXXXXXX");

			OptionsLadyz.personalTextBox.textbox.paragraph.textframe.SetAlpha(false, 0f, VillagePeopleData.TextBoxAlpha, VillagePeopleData.TextBoxAlpha);
			OptionsLadyz.personalTextBox.textbox.paragraph.textframe.SetAlpha(false, 0f, VillagePeopleData.TextBoxAlpha, VillagePeopleData.TextBoxAlpha);
			OptionsLadyz.vLocation.Y = 0f;

			// The resting spot is fixed before the offset is subtracted; an offset of 50 or less
			// in size would leave the start on the resting spot. Example: with origin X 2000 and
			// arrival from the town hub, offset 180 gives target 2060 and start 1880; from
			// elsewhere, offset -180 gives target 2180 and start 2360.
			OptionsLadyz.TargetLocation = OptionsLadyz.vLocation;

			if(Math.Abs(acharacteroffset) > 50f)
            {
				OptionsLadyz.vLocation.X -=acharacteroffset;
			}
            flyingManager = new OptionsLadyFlyingManager();
            flyOffset = Vector2.Zero;
        }

		public void KillSpeech()
		{
			OptionsLadyz.StopTalkingAndCloseTextBox(true);
		}
			
		public void FlyIntoSky(OwlButtonType subScreenType)
        {

			KillSpeech();
            doFlyUp = true;
            subScreenTapped = subScreenType;
        }
		
		public void FlyBackDown()
        {
            doLand = true;
			flyingManager.Land();
			KillSpeech();
        }
		
		public void UpdateOptionsLady(float DeltaTime, Player player)
		{
            bool thisisatimetoshownewspeech;
            // The flying manager is updated every frame, even while walking, and its output
            // replaces flyOffset.
            flyOffset = flyingManager.UpdateFlyingManager(DeltaTime, out thisisatimetoshownewspeech);
            // The sprite switches to flying only once the world origin's Y drops below -700; until
            // then the request stays pending.
            if (doFlyUp && SEngine.Sengine.WorldOriginandScale.Y < -700)
            {	
            
				SwitchToFlyingState();
				doFlyUp = false;
            }
            else if (doLand && flyOffset.Y > -250)
            {
                // Landing completes once the flight offset rises above -250, which restores the
                // walking sprite and clears the sub-screen choice.
                doLand = false;
				
				SwitchToWalkingState();
                subScreenTapped = OwlButtonType.None;
            }
			
			// A due flying line comes first. Otherwise, on every update where the manager reports
			// LANDED, a newly drawn intro is passed to SayThis.
			if(thisisatimetoshownewspeech)
			{
				string OptionsLadyFlyingText =  OptionsLadySubScreenText.GetOptionsLadyStringForSubScreen(subScreenTapped);
				OptionsLadyz.SayThis(AssetContainer.RevisedPixelFont, SpeechDirection.Left, AssetContainer.TextBoxTextSize, OptionsLadyFlyingText, "XXXXXXXXXXXXXXXXXXX");
			}
			else 
            if(flyingManager.flyState ==VALKYRIE_FLY_STATE.LANDED)
            {
				string OptionsLadyIntro = OptionsLadyIntroText.GetOptionsLadyIntroText(player);
				OptionsLadyz.SayThis(AssetContainer.RevisedPixelFont, speechdirection, AssetContainer.TextBoxTextSize, OptionsLadyIntro, "XXXXXXXXXXXXXXXXXXX");
			}
			OptionsLadyz.UpdateCharacter(DeltaTime);
        }
		
		public void DrawOptionsLady(SpriteBatch pointspritebatch)
		{
			OptionsLadyz.DrawCharacter(pointspritebatch , AssetContainer.PeopleSheet, flyOffset, true, true);
		}


        void SwitchToFlyingState()
        {
            // FlyUp receives the walking character's location before that character is replaced.
            flyingManager.FlyUp(flyUpPosition, OptionsLadyz.vLocation);
            Vector2 vLocation = OptionsLadyz.vLocation;
            // A new Character built from baseFlyingRect replaces the walking one, with its
            // location and target set to the same point.
            OptionsLadyz = new Character(baseFlyingRect, Game1.Rnd, SceneData.PixelScale, 150f, 1f, true, 4, Game1.Rnd.Next(1, 2)*0.1f);
            OptionsLadyz.vLocation = (OptionsLadyz.TargetLocation = vLocation);
            OptionsLadyz.FacingRightMultiplier = 1f;
            OptionsLadyz.forceAnimation = true;
        }
		/// <summary>
		/// Source rectangle passed to the flying Character in place of the walking one.
		/// </summary>
		internal static Rectangle baseFlyingRect = new Rectangle(370, 830, 52, 40);
        void SwitchToWalkingState()
        {
            Vector2 vLocation = OptionsLadyz.vLocation;
            // Rebuilds the walking character at the current location. FacingRightMultiplier and
            // forceAnimation are not set here, so they keep whatever values the new Character
            // starts with.
            OptionsLadyz = new Character(VillagePeopleData.GetVillagePeopleRectum(VillagePeoplePerson.OptionsLady), Game1.Rnd, SceneData.PixelScale, 150f, 2f, true, 4, 0.08f);
            OptionsLadyz.vLocation = (OptionsLadyz.TargetLocation = vLocation);
        }
	}
}
