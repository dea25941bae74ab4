/*
 * Runs the town's recruitment hut: it owns the recruit guy, the bar lady, the potion tavern, two
 * tutorial exclamation hints and the recruitment overlay. Each update first advances the
 * characters and the tavern. While the overlay is closed it then checks three triggers that can
 * open it: the hero's Yes button, a hero or weapon shortcut once the camera has nearly settled, or
 * a tap on the hut. Opening builds a fresh overlay and puts the characters and hero into shop
 * mode. While open, the overlay is updated every frame until it reports that its slide-out has
 * finished, and then the town state is restored and the player is saved.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using MonoGame.Framework.Utilities;
using SEngine.Input;
using FendeMex.TownMenu.HeadingsManager;
using FendeMex.TutorialSystem;
using FendeMex.TownMenu.Army;
using FendeMex.VikingCharacters;
using FendeMex.VikingCharacters.CharacterManager;
using FendeMex.VikingCharacters.CharacterManager.Hero;
using FendeMex.VikingCharacters.VikingCharacters.CharacterManager.ShopKeepers;
using FendeMex.VikingCharacters.VillagePeople.BarLady;
using FendeMex.TownMenu.PotionTavern;
using FendeMex.TownMenu.BoatYard;
using FendeMex.TownMenu.ShortCuts;
using FendeMex.TownMenu.TextBoxBuutons;

namespace FendeMex.TownMenu.Recruitment
{
    class RecruitmanetManager
    {
         
        
        /// <summary>
        /// True from the frame the overlay is created until it reports that it has finished. It
        /// gates the opening checks, the overlay update and the overlay draw, so recruitmentoverlay
        /// is never used while it is unset.
        /// </summary>
        bool OverlayIsActive;
        RecruitmentOverlayManager recruitmentoverlay;
        RecruitGuy recruitguy;
        BarLady barlady;
        /// <summary>
        /// Set only in the constructor. The overlay cannot open while this is false.
        /// </summary>
        bool StoreIsOpen;
        /// <summary>
        /// Both hint managers are built lazily once their HintManager flag is set, so Draw checks
        /// them for null.
        /// </summary>
        BoatYardTutorialHintManager Exclamaitionmanager;
        BoatYardTutorialHintManager PetStoreExclamaitionmanager;
        FendeMex.TownMenu.PotionTavern.PotionTavernManager potionmanager;
        
      
        public RecruitmanetManager(Player player)
        {
            potionmanager = new PotionTavernManager();
            
            // If the hint flag is already set, the hint exists before the first update. Otherwise
            // the update creates it when the flag turns on.
            if (HintManager.ShowHintAboveRecruitmentShop)
            {
                Exclamaitionmanager = new BoatYardTutorialHintManager(SHOPTYPE.RecruitStore);
            }
            // The store opens only after more than one raid attempt. For example, 2 attempts opens
            // it and 1 keeps it closed. It is evaluated once here, so the player's stats are not
            // re-read later.
            if (player.stats.TotalRaidsAttempted > 1)
            {
                StoreIsOpen = true;
            }
            else
            {
                StoreIsOpen = false;
            }

            // The pet shop state is read once and handed to the bar lady.
            bool PetShopIsOpen = player.petinventory.IsShopOpen(player);
            OverlayIsActive = false;
            recruitguy = new RecruitGuy(StoreIsOpen);
            barlady = new BarLady(PetShopIsOpen);
        }

        public void KillSpeech()
        {
            recruitguy.KillSpeech();
            barlady.KillSpeech();
        }

        public void UpdateRecruitmanetManager(TouchInput touchinput, float DeltaTime, Player player, HeroManager heromanager, 
            TownArmyManager townarmymanager,
        WorldCharacterManager worldcharactermanager, World.WorldManager_Menu worldmanager, ref FendeMex.HeroInfo.HSData hsdata)
        {
            recruitguy.UpdateRecruitGuy(DeltaTime, player);
            barlady.UpdateBarLady(DeltaTime);

            
            // The tavern gets both characters. Its static PlayerIsInPotionShop flag stops the
            // recruitment overlay from opening below and changes the bar lady's draw order.
            potionmanager.UpdatePotionTavernManager(worldmanager, player, DeltaTime, heromanager, barlady, recruitguy);

            

            if (!OverlayIsActive && StoreIsOpen && !PotionTavernManager.PlayerIsInPotionShop)
            {
                


                // Collects the three independent triggers. Any one of them opens the overlay this
                // frame.
                bool isorigincenter = false;

                if (heromanager.LastButtonPressed == ButtonType.Yes)
                {
                    isorigincenter = true;
                }

                if (ShortCutmanager.lastshortcutpressed != SHORTCUT.None)
                {
                    if (ShortCutmanager.lastshortcutpressed == SHORTCUT.NewHero|| ShortCutmanager.lastshortcutpressed == SHORTCUT.NewWeapon
                        || ShortCutmanager.lastshortcutpressed == SHORTCUT.UpgradeWeapon || ShortCutmanager.lastshortcutpressed == SHORTCUT.UpgradeHero)
                    {
                        // A hero or weapon shortcut opens the shop only once the camera's X origin
                        // is within 30 of its target. For example, 500 against a target of 520
                        // opens it, while 500 against 540 waits for later frames.
                        if (Math.Abs(SEngine.Sengine.WorldOriginandScale.X - SEngine.Sengine.TargetWorldOriginandScale.X) < 30)
                        {
                            isorigincenter = true;
                        }
                    }
                }
                

                // A negative X is treated as no release tap this frame.
                if(touchinput.ReleaseTapArray[0].X >= 0)
                {
                    Vector2 mouseworldpos = RenderMath.TranslateScreenSpaceToWorldSpace(touchinput.ReleaseTapArray[0]);

                    // Hit-tests the tap against the hut rectangle. Its centre is at HutXLoc and
                    // half the hut's scaled height above the floor.
                    if (MathStuff.CheckPointCollision(true, new Vector2 
                        (
                         World.MainLayer.RecruitmentAndWeaponHut.HutXLoc, 
                           SceneData.FloorHeight - (World.MainLayer.RecruitmentAndWeaponHut.HutRect.Height * SceneData.PixelScale) * 0.5f),
                        SceneData.PixelScale,
                        World.MainLayer.RecruitmentAndWeaponHut.HutRect.Width,World.MainLayer.RecruitmentAndWeaponHut.HutRect.Height,
                        mouseworldpos))
                    {
                        isorigincenter = true;
                    }
                }

                // These hints update only while the overlay is closed and the store is open. They
                // are drawn whenever their flag is set.
                if (HintManager.ShowHintAboveRecruitmentShop)
                {
                    if (Exclamaitionmanager == null)
                    {
                        Exclamaitionmanager = new BoatYardTutorialHintManager(SHOPTYPE.RecruitStore);
                    }



                    Exclamaitionmanager.UpdateBoatYardTutorialHintManager(DeltaTime);
                }

                if (HintManager.ShowHintAbovePetShop)
                {
                    if (PetStoreExclamaitionmanager == null)
                    {
                        PetStoreExclamaitionmanager = new BoatYardTutorialHintManager(SHOPTYPE.PetStore);
                    }
                    PetStoreExclamaitionmanager.UpdateBoatYardTutorialHintManager(DeltaTime);
                }

                // A new overlay is built on every opening, so its view state starts fresh. Menu
                // dragging and the screen headings stay suppressed until the exit branch below
                // undoes them.
                if (isorigincenter)
                {
                    OverlayIsActive = true;
                    MenuPositionHandler.BlockMenuDrag = true;
                    ScreenHeadingManager.ForceOffScreen = true;
                    recruitmentoverlay = new RecruitmentOverlayManager();
                    barlady.EnterShop();
                    recruitguy.EnterShop();
                    heromanager.EnterShop();
                }
            }


            // This also runs on the frame the overlay was just opened, so it gets its first update
            // immediately.
            if (OverlayIsActive)
            {
                bool playerinitiatedexit = false;


                // Returns true once the slide-out has fully finished. playerinitiatedexit is set
                // only on the frame the player starts the exit.
                bool exiting = recruitmentoverlay.UpdateRecruitmentOverlayManager(DeltaTime, touchinput, player, out playerinitiatedexit, townarmymanager,
                    worldcharactermanager, recruitguy, ref hsdata);

                

                if (exiting)
                {
                    // The player is saved before the town state is restored. Weapon shop hints are
                    // re-checked because purchases may have changed them.
                    player.SaveThisPlayer(false, false);
                    MenuPositionHandler.BlockMenuDrag = false;
                    OverlayIsActive = false;
                    ScreenHeadingManager.ForceOnScreen = true;
                    barlady.ExitShop(player);
                    recruitguy.ExitShop();
                    heromanager.ExitShop();
                    HintManager.CheckWeaponsShop(player);

                }
                // Speech is cut as soon as the exit starts, while the overlay is still sliding
                // out.
                if (playerinitiatedexit)
                {
                    heromanager.StopTalking();
                    recruitguy.KillSpeech();
                }
            }
        }


        /// <summary>
        /// Layers are drawn in this order: hints, then the bar lady (unless in the potion shop),
        /// the overlay, the recruit guy and the tavern, and finally the bar lady if in the potion
        /// shop, so she appears above the tavern.
        /// </summary>
        public void DrawRecruitmanetManager(SpriteBatch pointspritebatch, Player player)
        {
            if (HintManager.ShowHintAboveRecruitmentShop)
            {
                if(Exclamaitionmanager != null)
                {
                    Exclamaitionmanager.DrawBoatYardTutorialHintManager(pointspritebatch);
                }
               
            }

            if (HintManager.ShowHintAbovePetShop)
            {
                if(PetStoreExclamaitionmanager != null)
                {
                    PetStoreExclamaitionmanager.DrawBoatYardTutorialHintManager(pointspritebatch);
                }
                
            }


            if (!PotionTavernManager.PlayerIsInPotionShop)
            {
                barlady.DrawBarLady(pointspritebatch);
            }

            if (OverlayIsActive)
            {


                recruitmentoverlay.DrawRecruitmentOverlayManager(pointspritebatch, player);
            }




            // The recruit guy is drawn after the overlay, so he stays in front of it.
            recruitguy.DrawRecruitGuy(pointspritebatch);
            potionmanager.DrawPotionTavernManager(pointspritebatch);
            if (PotionTavernManager.PlayerIsInPotionShop)
            {
                barlady.DrawBarLady(pointspritebatch);
            }
        }
    }
}
