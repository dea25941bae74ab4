/*
 * Drives the boat-yard building in town: its shopkeeper, the tutorial hint above it and the shop
 * overlay. The shop opens only after at least one raid has been attempted. While the overlay is
 * closed, the shop opens on a Yes from hero dialogue, on a boat or seat shortcut once the camera
 * has nearly settled, or on a tap on the building. Opening creates a fresh overlay, blocks menu
 * dragging, hides headings and moves keeper and hero into shop mode. While open, the overlay
 * updates each frame, and its completed exit releases those locks. OverlayIsActive is static, so
 * one value is shared by every instance.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using FendeMex.Annalytics;
using FendeMex.Economy;
using FendeMex.TownMenu;
using FendeMex.TownMenu.HeadingsManager;
using FendeMex.TownMenu.NewBoatReveal;
using FendeMex.TownMenu.ShortCuts;
using FendeMex.TownMenu.TextBoxBuutons;
using FendeMex.TownMenu.World;
using FendeMex.TownMenu.World.MainLayer;
using FendeMex.TutorialSystem;
using FendeMex.TutorialSystem.TownMenuTutorial;
using FendeMex.VikingCharacters;
using FendeMex.VikingCharacters.CharacterManager;
using FendeMex.VikingCharacters.CharacterManager.Hero;
using FendeMex.VikingCharacters.CharacterManager.ShopKeepers;

namespace FendeMex.TownMenu.BoatYard
{
		class BoatYardManager
		{
		BoatYardOverlayManager boatyardoverlay;
		internal static bool OverlayIsActive;
		BoatYardGuy boatyardguy;
		bool ShopIsOpen;
		BoatYardTutorialHintManager boatyardtutorialhintmanager;
		
		public BoatYardManager(Player player)
		{
			
// With zero raids attempted, the shop stays closed and none of the open triggers are checked.
if (player.stats.TotalRaidsAttempted > 0)
{
ShopIsOpen = true; 
}
else{ShopIsOpen = false; ;}

// The static flag is reset here, so a true value left from an earlier instance does not suppress
// input.
OverlayIsActive = false;
            boatyardguy = new BoatYardGuy(ShopIsOpen, player);

            boatyardtutorialhintmanager = null;
            // The hint object exists only if the tutorial or hint flag is set at construction.
            // Update and draw repeat the flag check and add a null check. Creating it also records
            // the swipe-to-boat-shop analytics flag.
            if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.ShowHintAboveBoatShop || (HintManager.ShowHintAboveBoatShop))            
            {
                boatyardtutorialhintmanager = new BoatYardTutorialHintManager();
                player.annalyicsSaveFlags.SwipedToBoatShop();
            }
		}

    public void KillSpeech()
    {
    boatyardguy.KillSpeech();
    }
    public void UpdateBoatYardManager(TouchInput touchinput, float DeltaTime, Player player, HeroManager heromanager, WorldCharacterManager worldcharactermanager)
    {
        boatyardguy.UpdateBoatYardGuy(DeltaTime);

        bool TriggerShop = false;

        // Triggers are read only while closed, so the shop opens at most once until the overlay
        // reports its exit.
        if (OverlayIsActive == false && ShopIsOpen == true)
        {
            if (heromanager.LastButtonPressed == ButtonType.Yes)
            {
                TriggerShop = true;
            }


            if (ShortCutmanager.lastshortcutpressed != SHORTCUT.None)
            {
                if (ShortCutmanager.lastshortcutpressed == SHORTCUT.BuyBoat || ShortCutmanager.lastshortcutpressed == SHORTCUT.BuySeat)
                {
                    // The shortcut opens the shop only when the camera X is within 30 of its
                    // target, meaning the camera has nearly finished moving.
                    if (Math.Abs(Sengine.WorldOriginandScale.X - Sengine.TargetWorldOriginandScale.X) < 30)
                    {
                        TriggerShop = true;
                    }
                }
            }


            // A negative X in the release-tap array means no release happened this frame.
            if (touchinput.ReleaseTapArray[0].X >= 0)
            {
                Vector2 t = RenderMath.TranslateScreenSpaceToWorldSpace(touchinput.ReleaseTapArray[0]);

                // The hit box is centred on the boat house X, half the house height above the
                // floor. Its width comes from RecruitmentAndWeaponHut.HutRect and its height from
                // BoatHouseRect.
                if (MathStuff.CheckPointCollision(true, new Vector2(BoatyardHouse.BoatHouseLocation.X, SceneData.FloorHeight - BoatyardHouse.BoatHouseRect.Height * SceneData.PixelScale * 0.5f), SceneData.PixelScale, RecruitmentAndWeaponHut.HutRect.Width, BoatyardHouse.BoatHouseRect.Height, t))
                {
                    TriggerShop = true;
                }
            }

            if (TriggerShop == true)
            {
                ShortCutmanager.EnterBoatShop();

                OverlayIsActive = true;
                MenuPositionHandler.BlockMenuDrag = true;
                ScreenHeadingManager.ForceOffScreen = true;

                // A new overlay is built on each opening, so its slide, frame and exit state start
                // fresh.
                boatyardoverlay = new BoatYardOverlayManager(player);

               
                    boatyardguy.ActivateRoomView();
               
                heromanager.EnterShop();

            }


            if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.ShowHintAboveBoatShop || (HintManager.ShowHintAboveBoatShop))
            {
                if (boatyardtutorialhintmanager != null)
                {
                    boatyardtutorialhintmanager.UpdateBoatYardTutorialHintManager(DeltaTime);
                }
            }

        }


        // This is not an else, so an overlay opened this frame also gets its first update
        // immediately.
        if (OverlayIsActive == true)
        {
            bool QuestionMarkTapped;

            // This returns true only when the slide-off has finished, not when the player first
            // taps to leave.
            if (boatyardoverlay.UpdateBoatYardOverlayManager(DeltaTime, touchinput, player, out QuestionMarkTapped, boatyardguy, worldcharactermanager) == true)
            {
                MenuPositionHandler.BlockMenuDrag =false;
                OverlayIsActive = false;
                boatyardguy.ExitShop(player);
              
                ScreenHeadingManager.ForceOnScreen = true;
                heromanager.ExitShop();

            }

            // The overlay sets this out value on the single frame the player starts leaving by tap
            // or back. The hero stops talking and the hint manager checks the boat shop at that
            // moment.
            if (QuestionMarkTapped == true)
            { 
            heromanager.StopTalking();
            HintManager.CheckBoatShop(player);
            }
        }

    
    }

    public void DrawBoatYardManager(SpriteBatch pointspritebatch)
    {
        // While the overlay is open it replaces the hint; the shopkeeper is drawn in both cases,
        // last, so he appears on top.
        if (OverlayIsActive == true)
        {
            boatyardoverlay.DrawBoatYardOverlayManager(pointspritebatch);
        }
        else
        {
            if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.ShowHintAboveBoatShop || (HintManager.ShowHintAboveBoatShop))
            {
                if (boatyardtutorialhintmanager != null)
                {
                    boatyardtutorialhintmanager.DrawBoatYardTutorialHintManager(pointspritebatch);
                }
                
            }    
        }

        boatyardguy.DrawBoatYardGuy(pointspritebatch);
    }


		}
}
