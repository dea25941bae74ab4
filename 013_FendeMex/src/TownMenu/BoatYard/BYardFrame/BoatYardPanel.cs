/*
 * Draws the boat-yard panel with a framed background from the UI sheet, the resource bars and the
 * buy buttons, and reacts to purchases. Each update runs the bars and then lets the button manager
 * handle touch input. If a purchase is reported, the bars are rebuilt from the player's current
 * boat data and inventory and the purchase flags are handed to NewBoatRevealManager. A screen fade
 * to the boat-reveal state then starts, unless a fade is already running.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Input;
using SEngine.Localization;
using FendeMex.GenericUI;
using FendeMex.TutorialSystem;
using FendeMex.TownMenu.Recruitment;
using FendeMex.TownMenu.BoatYard.BYardFrame.Buttons;
using FendeMex.TownMenu.NewBoatReveal;


namespace FendeMex.TownMenu.BoatYard.BYardFrame
{
		class BoatYardPanel : GameObject
		{
		BoatYardBars boatyardbars;
        BoatYardButtonManager boatyardbuttonmanager;
		
		public BoatYardPanel(Player player)
		{

            boatyardbuttonmanager = new BoatYardButtonManager(player);
            

			DrawRect = new Rectangle(601,379,209,131);
			// Anchored at the floor line, then raised 171 scaled units.
			vLocation = new Vector2(512, Sengine.ReferenceScreenRes.Y - SceneData.PixelScale *SceneData.FloorHeight);
			vLocation.Y -= 171 * SceneData.PixelScale * Sengine.ScreenRatioUpwardsMultiplier.Y;
		scale = SceneData.PixelScale;
		SetDrawOriginToCentre();
		// The origin is centred horizontally but kept at the top edge, so vLocation marks the top
		// centre of the frame.
		DrawOrigin.Y = 0;

		boatyardbars =new BoatYardBars(player.GetMostRecentlySelectedBoatData(), player.inventory);

		}
   public void UpdateBoatYardFrame(float DeltaTime, Player player, Vector2 Offset, out bool TouchedQuestion)
   {
   boatyardbars.UpdateBoatYardBars();

   	bool BoughtSomething = boatyardbuttonmanager.UpdateBoatYardButtonManager(player.player.touchinput, DeltaTime, player, Offset, out TouchedQuestion);

   if (BoughtSomething == true)
   {
   // The bars are rebuilt rather than updated because they capture cost and inventory only in
   // their constructors.
   boatyardbars = new BoatYardBars(player.GetMostRecentlySelectedBoatData(), player.inventory);
       boatyardbuttonmanager.CheckAllBoatsPurchased(player);

       NewBoatRevealManager.BoatSeatWasPurchased = boatyardbuttonmanager.UsingBuyIconForSeat;
       NewBoatRevealManager.newBoatWasPurchased = boatyardbuttonmanager.UsingBuyForboat;

           // This guard stops an active fade from being restarted and nextgamestate from being
           // overwritten.
           if (Game1.screenfade.FadeActive == false)
           {
               Game1.screenfade.BeginFade(true);
               Game1.nextgamestate = GameState.BoatRevalSetUp;
           }

   }


   }
  public void DrawBoatYardFrame(Vector2 Offset, SpriteBatch pointspritebatch)
  {
       Draw(pointspritebatch, AssetContainer.UISheet, Offset);
  	// Bars are placed relative to the panel location plus the offset, while the buttons get only
  	// the offset.
  	boatyardbars.DrawBoatYardBars(pointspritebatch,vLocation  + Offset);
       boatyardbuttonmanager.DrawBoatYardButtonManager(pointspritebatch, Offset);
  		
  	

  }

		}
}
