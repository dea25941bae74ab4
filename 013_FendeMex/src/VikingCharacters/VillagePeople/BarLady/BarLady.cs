/*
 * Creates and runs the tavern bar character. The constructor builds its sprite character and
 * places it right of the town hub's screen origin. Unless FlagSettings.HideTavernLadyText is set,
 * it opens a speech box with an intro line, or a closed-shop line when the store is closed.
 * ExitShop repeats that choice using the player's current pet shop state, while EnterShop and
 * KillSpeech close the box. UpdateBarLady advances the character every frame regardless of flags,
 * but DrawBarLady draws nothing, not even the character, while that flag is set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using PixelCharacter.Speech;
using SEngine;
using FendeMex.TutorialSystem.TownMenuTutorial;

namespace FendeMex.VikingCharacters.VillagePeople.BarLady
{
    internal class BarLady
    {
        private Character barladyz;
        private SpeechDirection speechdirection;

        public BarLady(bool StoreIsOpen)
        {
            this.barladyz = new Character(VillagePeopleData.GetVillagePeopleRectum(VillagePeoplePerson.BartenderLady), 
                Game1.Rnd,
            TownMenu.SceneData.PixelScale, 150f, 3f, false, 4, 0.08f, null);
            
            this.barladyz.WillWorldOffsetDraw = true;
            this.barladyz.vLocation = TownMenu.World.ScreenOriginData.GetScreenOriginForThisScreenType(TownMenu.MenuState.TownHub);
            // The intro line is fetched even when the shop is closed, so the intro picker's repeat
            // history still moves on before the line is replaced.
            string speechText = BarLadyIntroText.GetTextForBarLadyIntro();
            if (!StoreIsOpen)
            {
                 speechText = BarLadyIntroText.GetClosedShopText();
            }
            speechdirection = SpeechDirection.DirectionLeft;
            this.barladyz.vLocation.X += 190;
            // startOffsetX is 51 to 200, and it is applied only after TargetLocation is set. She
            // therefore starts that far right of her resting spot.
            int startOffsetX = Game1.Rnd.Next(51, 200);
            if (!FlagSettings.HideTavernLadyText)
            {
                this.barladyz.SayThis(AssetContainer.RevisedPixelFont, speechdirection, AssetContainer.TextBoxTextSize, speechText, "XXXXXXXXXXXXXXXXXXX", 1f);
                this.barladyz.personalTextBox.textbox.paragraph.textframe.SetAlpha(false, 0f, VillagePeopleData.TextBoxAlpha, VillagePeopleData.TextBoxAlpha);
            }
            // The resting spot is the hub origin plus 190 on X, with Y forced to 0 whatever the
            // origin's Y was.
            this.barladyz.vLocation.Y = 0f;
            this.barladyz.TargetLocation = this.barladyz.vLocation;
            this.barladyz.vLocation.X += startOffsetX;
        }
        

        public void KillSpeech()
        {
	        barladyz.StopTalkingAndCloseTextBox(true);
        }

        /// <summary>
        /// Reads shop state from the player's pet inventory at exit time instead of the constructor
        /// flag, so a shop that opened or closed in the meantime gets the matching line.
        /// </summary>
        public void ExitShop(Player player)
        {
	        if (!FlagSettings.HideTavernLadyText)
	        {
		        bool isshopopen = player.petinventory.IsShopOpen(player);
		        string speechText = BarLadyIntroText.GetTextForBarLadyIntro();

		        if (!isshopopen)
		        {
			        speechText = BarLadyIntroText.GetClosedShopText();
		        }

		        barladyz.SayThis(AssetContainer.RevisedPixelFont, speechdirection,
			        AssetContainer.TextBoxTextSize,
			        speechText,
			        "XXXXXXXXXXXXXXXXXXX", 1f);
	        }
        }

        public void EnterShop()
        {
	        this.barladyz.StopTalkingAndCloseTextBox(true);
        }

        public void UpdateBarLady(float DeltaTime)
        {
           
	           this.barladyz.UpdateCharacter(DeltaTime);
	        
        }

        public void DrawBarLady(SpriteBatch pointspritebatch)
        {
	        if (!FlagSettings.HideTavernLadyText)
	        {
		        this.barladyz.DrawCharacter(pointspritebatch, AssetContainer.PeopleSheet, Vector2.Zero, true, true, false, true);
	        }
           
        }
    }
}
