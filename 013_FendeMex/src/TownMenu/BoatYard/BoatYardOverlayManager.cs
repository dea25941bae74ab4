/*
 * Runs the open boat-yard shop as a sliding overlay. The constructor starts the position
 * controller moving on screen, builds the frame and the hint manager, and records analytics. Each
 * update handles the hint text, restores the camera after a boat reveal, advances the slide, and
 * updates the frame at the current offset. Once the overlay is fully in, with Offset.X at 0, any
 * tap or the back button starts the slide off. The method returns true only when the offset
 * reaches -1024, so the caller tears down only after the animation ends.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Input;
using FendeMex.TownMenu.BoatYard.BYardFrame.RevisedBYFrame;
using FendeMex.TownMenu.Recruitment;
using SEngine.Localization;
using FendeMex.VikingCharacters;
using FendeMex.VikingCharacters.CharacterManager;
using FendeMex.VikingCharacters.CharacterManager.ShopKeepers;
using FendeMex.TownMenu.Recruitment.ShopHintText;
using FendeMex.TownMenu.NewBoatReveal;

namespace FendeMex.TownMenu.BoatYard
{
		class BoatYardOverlayManager
		{
		PositionController positioncontroller;
        BoatYardFrame boatyardframe;
        bool Exiting;
		ShopHintTextManager hinttextmanager;
		
		public BoatYardOverlayManager(Player player)
		{
			Exiting = false;
			positioncontroller = new PositionController();
			positioncontroller.LerpOffScreen(false);
			boatyardframe = new BoatYardFrame(player);
			hinttextmanager = new ShopHintTextManager();
            player.annalyicsSaveFlags.TappedBoatShop();
		}
    public bool UpdateBoatYardOverlayManager(float DeltaTime, TouchInput touchinput, Player player, out bool PlayerInitiatedExit, BoatYardGuy boatyardguy, WorldCharacterManager worldcharactermanager)
    {

        hinttextmanager.UpdatehopHintTextManager(DeltaTime, player, null, boatyardguy);

        // The flag is consumed here, so the camera is hard-set back to its pre-reveal position
        // only once per reveal.
        if (NewBoatRevealManager.ResetCameraFromViewingNewBoat == true) 
        {
            NewBoatRevealManager.ResetCameraFromViewingNewBoat = false;
            CameraManager.HardSetCameraPosition(new Vector3(NewBoatRevealManager.LocationOfcameraBeforeShowingBoatReveal.X, NewBoatRevealManager.LocationOfcameraBeforeShowingBoatReveal.Y, NewBoatRevealManager.LocationOfcameraBeforeShowingBoatReveal.Z), false);
        }

 PlayerInitiatedExit = false;
        bool ExitToOverworld = false;

        positioncontroller.UpdatePositionController(DeltaTime);

        bool TouchedQuestion;

        boatyardframe.UpdateBoatYardFrame(DeltaTime, player, positioncontroller.Offset, out TouchedQuestion);
        // The hint is activated only if no tip text is already showing, so repeated touches do not
        // restart it.
        if (TouchedQuestion == true && ShopHintTextManager.TipTextActive == false)
        {
            hinttextmanager.Activate(player, worldcharactermanager, null, true, boatyardguy);
        }

        if (Exiting == false)
        {
            // Offset.X must equal 0 exactly, so input is ignored during the slide-in.
            if (positioncontroller.Offset.X == 0)
            {
                // A non-negative X means a tap happened anywhere this frame. The back button is
                // consumed so it is not handled again elsewhere.
                if (touchinput.MultiTouchTapArray[0].X >= 0 || player.inputmap.BackTapped == true)
                {
                    player.inputmap.ConsumBackButton();
                    positioncontroller.LerpOffScreen(true);
                    Exiting = true;
                    // This is true only on the frame the exit begins; later frames take the else
                    // branch and leave it false.
                    PlayerInitiatedExit = true;

                }
            }
        }
        else
        {
            // This exact match depends on the position controller landing exactly on -1024 when
            // the slide-off finishes.
            if (positioncontroller.Offset.X == -1024)
            {
                ExitToOverworld = true;
            }
        }
        return ExitToOverworld;
    }
    public void DrawBoatYardOverlayManager(SpriteBatch pointspritebatch)
    {
        boatyardframe.DrawBoatYardFrame(pointspritebatch, positioncontroller.Offset);
        hinttextmanager.dRAWShopHintTextManager(pointspritebatch);
    }
		}
}
