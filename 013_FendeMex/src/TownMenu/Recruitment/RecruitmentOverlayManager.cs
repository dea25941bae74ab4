/*
 * Runs the recruitment overlay as a state machine over three views: weapon assignment, recruitment
 * and hero view. Each view has a SetUp state that constructs its manager and then moves straight
 * to the running state. The starting view is chosen from the tutorial hint flags, and a pressed
 * hero or weapon shortcut forces its view each update. When a view's update returns true, the
 * static nextrecruitscreentype chooses the target, and the switch is applied at the start of the
 * next update through nextrecruitmentstate. A tap when the panel is settled, or the back button,
 * starts a slide-out, and the update returns true once that slide-out has finished.
 */
using MonoGame.Framework.Utilities;
using SEngine;
using SEngine.Input;
using Microsoft.Xna.Framework;
using FendeMex.TownMenu.ShortCuts;
using FendeMex.TownMenu.Recruitment.ShopHintText;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.TownMenu.Recruitment.Heroes;
using FendeMex.TownMenu.Recruitment.CurrentWeapons;
using FendeMex.TownMenu.Recruitment.Recruitment;
using FendeMex.TownMenu.Recruitment.AnimatedBits;
using FendeMex.TutorialSystem;
using FendeMex.VikingCharacters.VikingCharacters.CharacterManager.ShopKeepers;
using FendeMex.TownMenu.Recruitment.WeaponsAssignment;
using FendeMex.TutorialSystem.TownMenuTutorial;
using FendeMex.TownMenu.Army;

namespace FendeMex.TownMenu.Recruitment
{
    class RecruitmentOverlayManager
    {
        /// <summary>
        /// recruitmentstate is the active state. nextrecruitmentstate holds a requested switch
        /// until the top of the next update, so the current view finishes its frame first.
        /// </summary>
        RecruitmentState recruitmentstate;
        RecruitmentState nextrecruitmentstate;
        PositionController positioncontroller;
        RecruitmentFrame recruitmentframe;
        
       
       
        WeaponAssignementManager weaponassigmentmanager;
        RecruitmentManager recruitmentmanager;


        AnimatedBitsForRecruitment animatedbitsforrecruitment;

        /// <summary>
        /// Set once when an exit starts and never cleared. A new overlay is built for each visit.
        /// </summary>
        bool Exiting;
        /// <summary>
        /// Read only when a view reports that it wants to leave, to pick which view comes next.
        /// </summary>
        internal static RecruitButtonType nextrecruitscreentype;
        PopOutVikingManager popoutvikingmanager;
        HeroViewManager heroviewmanager;
        /// <summary>
        /// Handed to the first view built in this visit and then cleared, so later views are built
        /// with false.
        /// </summary>
        bool FirstRun;
        ShopHintTextManager hinttextmanager;

        public RecruitmentOverlayManager()
        {
            hinttextmanager = new ShopHintTextManager();
            Exiting = false;
            positioncontroller = new PositionController();
            // Passing true later starts the exit slide, which counts as finished when Offset.X
            // reaches -1024.
            positioncontroller.LerpOffScreen(false);
            recruitmentstate = RecruitmentState.WeaponAssignmentViewSetUp;


            animatedbitsforrecruitment = new AnimatedBitsForRecruitment();
            FirstRun = true;
            popoutvikingmanager = new PopOutVikingManager();

            nextrecruitmentstate = recruitmentstate;




            // Pending tutorial work picks the first view, with recruit first, then weapons, then
            // heroes. With no pending work the weapon view stays the default.
            if (HintManager.HasSomethingToDoInRecruitStore)
            {
                recruitmentstate = RecruitmentState.RecruitmentStateSetUp;

                nextrecruitmentstate = recruitmentstate;
            }
            else
                if (HintManager.HasSomethingToDoInWeaponStore)
            {
                recruitmentstate = RecruitmentState.WeaponAssignmentViewSetUp;

                nextrecruitmentstate = recruitmentstate;
            }
            else
                    if (HintManager.HasSomethingToDoInHeroStore)
            {
                recruitmentstate = RecruitmentState.HeroViewSetUp;

                nextrecruitmentstate = recruitmentstate;
            }

        }
        public bool UpdateRecruitmentOverlayManager(float DeltaTime, TouchInput touchinput, Player player, out bool PlayerInitiatedExit, TownArmyManager townarmymanager,
            FendeMex.VikingCharacters.WorldCharacterManager worldcharactermanager,
            RecruitGuy recruitguy, ref FendeMex.HeroInfo.HSData hsdata)
        {

            hinttextmanager.UpdatehopHintTextManager(DeltaTime, player, recruitguy, null);

            // Applies a switch requested by a view on the previous update.
            if (nextrecruitmentstate != recruitmentstate)
            {
                recruitmentstate = nextrecruitmentstate;
            }



            PlayerInitiatedExit = false;
            bool FinishedDeactivating = false;
            positioncontroller.UpdatePositionController(DeltaTime);
            // A new frame is built on every update. Its back layer scale is passed to whichever
            // view is constructed this frame.
            recruitmentframe = new RecruitmentFrame();

            bool RaidPreview = false;



            // A hero or weapon shortcut forces the SetUp state of its view, so that view is
            // rebuilt.
            if (ShortCutmanager.lastshortcutpressed != SHORTCUT.None)
            {
                if (ShortCutmanager.lastshortcutpressed == SHORTCUT.NewHero  || ShortCutmanager.lastshortcutpressed == SHORTCUT.UpgradeHero)
                {
                    recruitmentstate = RecruitmentState.HeroViewSetUp;
                }
                else
                    if (ShortCutmanager.lastshortcutpressed == SHORTCUT.NewWeapon  || ShortCutmanager.lastshortcutpressed == SHORTCUT.UpgradeWeapon)
                {
                    recruitmentstate = RecruitmentState.WeaponAssignmentViewSetUp;
                }

            }











            // Setup moves to the same view's running state, and switches wait for the next frame,
            // so only one of the three view blocks runs per update.
            if (recruitmentstate == RecruitmentState.WeaponAssignmentViewSetUp || recruitmentstate == RecruitmentState.WeaponAssignmentView)
            {
                if (recruitmentstate == RecruitmentState.WeaponAssignmentViewSetUp)
                {
                    ShortCutmanager.WentToWeaponsView();
                    weaponassigmentmanager = new WeaponAssignementManager(player, recruitmentframe.BackLayerOfRoom.scale, FirstRun);



                    recruitmentstate = RecruitmentState.WeaponAssignmentView;



                    if (FirstRun)
                    {
                        FirstRun = false;
                    }

                    nextrecruitmentstate = recruitmentstate;

                    
                }

               
                bool RefreshRecruitment;
                // Returns true when the view wants to leave. RefreshRecruitment asks for shop hint
                // text, which is skipped if a tip is already showing.
                bool Updatingweaponassignmentmanager = weaponassigmentmanager.UpdateWeaponAssignementManager(DeltaTime, player, positioncontroller.Offset, out RefreshRecruitment);

                if(RefreshRecruitment)
                {
                    if(!ShopHintTextManager.TipTextActive)
                    {
                        hinttextmanager.Activate(player, worldcharactermanager, recruitguy, false, null);
                    }
                   
                }

                 // While the view is switching pages, the exit check below is suppressed.
                 RaidPreview = weaponassigmentmanager.SwitchingPage;

                
                 if (Updatingweaponassignmentmanager)
                {
                    // Recruit goes to the recruitment view. Any other value goes to the hero view.
                    if (nextrecruitscreentype == RecruitButtonType.Recruit)
                    {



                        nextrecruitmentstate = RecruitmentState.RecruitmentStateSetUp;
                    }
                    else
                    {
                        nextrecruitmentstate = RecruitmentState.HeroViewSetUp;
                    }





                }
            }




            if (recruitmentstate == RecruitmentState.RecruitmentStateSetUp || recruitmentstate == RecruitmentState.RecruitmentState)
            {
                if (recruitmentstate == RecruitmentState.RecruitmentStateSetUp)
                {

                    recruitmentstate = RecruitmentState.RecruitmentState;
                    nextrecruitmentstate = recruitmentstate;


                    recruitmentmanager = new RecruitmentManager(recruitmentframe.BackLayerOfRoom.scale, player, FirstRun);
                    FirstRun = false;
                    
                   
                }
                
                
                
                // IsExiting blocks the exit check in the same way as a page switch.
                bool Updatingrecruitmentmanager = recruitmentmanager.UpdateRecruitmentManager(DeltaTime, player, positioncontroller.Offset, townarmymanager, popoutvikingmanager);

               

                RaidPreview = recruitmentmanager.IsExiting;

                if (Updatingrecruitmentmanager)
                {

                    // Weapons goes to the weapon view. Any other value goes to the hero view.
                    if (nextrecruitscreentype == RecruitButtonType.Weapons)
                    {
                        nextrecruitmentstate = RecruitmentState.WeaponAssignmentViewSetUp;
                    }
                    else
                    {
                        nextrecruitmentstate = RecruitmentState.HeroViewSetUp;
                    }
                }
            }



            if (recruitmentstate == RecruitmentState.HeroViewSetUp || recruitmentstate == RecruitmentState.HeroView)
            {
                if (recruitmentstate == RecruitmentState.HeroViewSetUp)
                {
                    ShortCutmanager.WentToHeroView();
                    recruitmentstate = RecruitmentState.HeroView;
                    heroviewmanager = new HeroViewManager(recruitmentframe.BackLayerOfRoom.scale, player, FirstRun, ref hsdata);
                    nextrecruitmentstate = recruitmentstate;

                    if (FirstRun)
                    {
                        FirstRun = false;
                    }
                }
                
               
               
                bool RefreshRecruitment;
                bool Updatingheroviewmanager = heroviewmanager.UpdateHeroViewManager(DeltaTime, player, out RefreshRecruitment, hsdata);

                if (RefreshRecruitment)
                {
                    if (!ShopHintTextManager.TipTextActive)
                    {
                        // No hint text is shown during this hero-equip tutorial step.
                        if(TownTutorialManager.activetowntutorial != ActiveTownTutorial.EquipHero_Seqyn_SeaBattle)
                        {
                            hinttextmanager.Activate(player, worldcharactermanager, recruitguy, true, null);
                        }
                        
                    }

                }

                RaidPreview = heroviewmanager.IsExiting;


                if (Updatingheroviewmanager)
                {
                    // Weapons goes to the weapon view. Any other value goes to recruitment.
                    if (nextrecruitscreentype == RecruitButtonType.Weapons)
                    {
                        nextrecruitmentstate = RecruitmentState.WeaponAssignmentViewSetUp;
                    }
                    else
                    {
                        nextrecruitmentstate = RecruitmentState.RecruitmentStateSetUp;
                    }




                }
            }




            // The exit is checked only when no exit is already running and the current view is not
            // switching or leaving.
            if (!Exiting && !RaidPreview)
            {
               
                // A tap anywhere exits only when the panel sits exactly at offset 0. The back
                // button exits at any offset.
                if ((positioncontroller.Offset.X == 0 && (touchinput.ReleaseTapArray[0].X >= 0)) || player.inputmap.BackTapped)
                {
                    // Exiting is blocked during the weapon-equip and hero-equip tutorial steps.
                    if(TownTutorialManager.activetowntutorial != ActiveTownTutorial.EquipWeapon && TownTutorialManager.activetowntutorial != ActiveTownTutorial.EquipHero_Seqyn_SeaBattle)
                    {
                        player.inputmap.ConsumBackButton();
                        positioncontroller.LerpOffScreen(true);
                        Exiting = true;

                        // Reported true only on the frame the exit begins.
                        PlayerInitiatedExit = Exiting;

                        StartExit();
                    }
                   


                }


            }
            else
            {


                // This branch also runs while a view is switching. Finishing needs Offset.X to be
                // exactly -1024.
                if (positioncontroller.Offset.X == -1024)
                {
                    FinishedDeactivating = true;

                   
                    // Any pop-out vikings still on screen are cleared out once the slide-out ends.
                    popoutvikingmanager.ClearAllRemainingVikingsOnShopExit(townarmymanager, player);
                }
            }


            popoutvikingmanager.UpdatePopOutVikingManager(DeltaTime, townarmymanager, player);
            animatedbitsforrecruitment.UpdateAnimatedBitsForRecruitment(DeltaTime);
            return FinishedDeactivating;
        }

        /// <summary>
        /// Only a view in its running state is told about the exit. In a SetUp state no view is
        /// notified.
        /// </summary>
        void StartExit()
        {
            if (recruitmentstate == RecruitmentState.RecruitmentState)
            {
                recruitmentmanager.PlayerIniatedExitBackToTown();
            }
            else
                if (recruitmentstate == RecruitmentState.HeroView)
            {
                heroviewmanager.PlayerIniatedExitBackToTown();
            }
            else
                    if(recruitmentstate == RecruitmentState.WeaponAssignmentView)
            {
                weaponassigmentmanager.PlayerIniatedExitBackToTown();
            }
        }

        /// <summary>
        /// Draw order: the black backdrop and back room layer, the view's pre-draw, the front room
        /// layer, the animated bits, the view's main draw, the pop-out vikings, and the hint text
        /// on top.
        /// </summary>
        public void DrawRecruitmentOverlayManager(SpriteBatch pointspritebatch, Player player)
        {
           

            recruitmentframe.DrawRecruitmentFrameBackLayer(pointspritebatch, positioncontroller.Offset);
            if (recruitmentstate == RecruitmentState.WeaponAssignmentView)
            {
                weaponassigmentmanager.PreFrameDrawWeaponAssignmentManager(pointspritebatch, positioncontroller.Offset);
            }
            else
                if (recruitmentstate == RecruitmentState.RecruitmentState)
            {
                recruitmentmanager.PreDrawRecruitmentManager(pointspritebatch, positioncontroller.Offset);
            }
            else
                    if (recruitmentstate == RecruitmentState.HeroView)
            {
                heroviewmanager.PreDrawHeroViewManager(pointspritebatch, positioncontroller.Offset);
            }
            recruitmentframe.DrawRecruitmentFrameFrontLayer(pointspritebatch, positioncontroller.Offset);

            
            animatedbitsforrecruitment.DrawAnimatedBitsForRecruitment(pointspritebatch, positioncontroller.Offset);

            if (recruitmentstate == RecruitmentState.WeaponAssignmentView)
            {
                weaponassigmentmanager.DrawWeaponAssignementManager(pointspritebatch, positioncontroller.Offset);
            }
            else
                if (recruitmentstate == RecruitmentState.RecruitmentState)
            {
                recruitmentmanager.DrawRecruitmentManager(pointspritebatch, positioncontroller.Offset, player);
            }
            else
                    if (recruitmentstate == RecruitmentState.HeroView)
            {
                heroviewmanager.DrawHeroViewManager(pointspritebatch, positioncontroller.Offset);
            }
            popoutvikingmanager.DrawPopOutVikingManager(pointspritebatch);


            hinttextmanager.dRAWShopHintTextManager(pointspritebatch);
        }
    }
}
