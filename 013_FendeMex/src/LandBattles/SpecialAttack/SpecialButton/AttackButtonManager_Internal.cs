/*
 * Runs the four special-attack buttons in a land battle and the mana bar they spend from. The
 * constructor builds one button per slot from the player's chosen land-battle heroes. StartGame
 * starts a countdown, and once it ends each update scrolls the buttons on and polls them. The
 * update returns the first tapped ready skill with its slot index and hero level, and flashes the
 * cost on the bar for taps on buttons that are not ready. The caller then passes that index to
 * Activate, which charges the cost to the bar.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using System.Collections.Generic;
using FendeMex.Economy;
using FendeMex.GenericUI;
using FendeMex.HeroInfo;
using FendeMex.HeroInfo.HeroSpecials;
using FendeMex.LandBattles.LandBattleTutorials;
using FendeMex.LandBattles.SpecialAttack.CriticalPowerDisplay;
using FendeMex.TownMenu.TextBoxBuutons;

namespace FendeMex.LandBattles.SpecialAttack.SpecialButton
{
    class AttackButtonManager_Internal
    {
        BarManager barmananager;

        /// <summary>
        /// The base screen position that the buttons, the bar and the tap hint are all offset from.
        /// </summary>
        public Vector2 ButtonCorePosition;

        /// <summary>
        /// lerper drives the vertical scroll-on offset; a value of exactly 0 counts as fully on
        /// screen.
        /// </summary>
        LerpHandler_Float lerper;
        public Vector2 ScrollOnOffset;

        ButtonRenderer buttonrenderer;

        SpecialButtonFrame specialbuttonframe;

        public List<ButtonRenderer> Buttons;

        bool IsActive;
        /// <summary>
        /// Countdown before the buttons appear, reduced by DeltaTime once StartGame has run.
        /// </summary>
        float ActiveTimer;

        /// <summary>
        /// Static so other classes can read it without an instance; every new manager resets it to
        /// false in its constructor.
        /// </summary>
        internal static bool ButtonsJustScrolledOn_UsedForBringingOnValkyrie;
        /// <summary>
        /// Ensures the static flag is raised only once for each manager.
        /// </summary>
        bool setForTutorial;

        /// <summary>
        /// Created lazily, only during the forced special-attack tutorial.
        /// </summary>
        TapReminder tapreminder;

        public AttackButtonManager_Internal(Player player)
        {
            barmananager = new BarManager();
            ButtonCorePosition = new Vector2(0, 680);
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 400, 0, 1, false);
            ScrollOnOffset = new Vector2(0, lerper.Value);

                        Buttons = new List<ButtonRenderer>();
            setForTutorial = false;
            ButtonsJustScrolledOn_UsedForBringingOnValkyrie = false;

            for (int i = 0; i < 4; i++)
            {
                int herolevel = 0;
                HEROSKILL heroskill = HEROSKILL.None;
                // Slots beyond the number of chosen heroes keep HEROSKILL.None and level 0, which
                // makes an empty button.
                if (player.herostatusinfo.HeroesForLandBattles.Count >i)
                {
                    heroskill= HeroData.GetThisHeroesLandBattleHeroSkill((HEROTYPE)player.herostatusinfo.HeroesForLandBattles[i]);
                    // The level is looked up in herostatuses using the hero id stored in slot i.
                    herolevel = player.herostatusinfo.herostatuses[player.herostatusinfo.HeroesForLandBattles[i]].GetAsscensionLevel();
                }


                ButtonRenderer newbutton= new ButtonRenderer(i, heroskill,herolevel);
                Buttons.Add(newbutton);
            }
            specialbuttonframe = new SpecialButtonFrame();

            IsActive = false;
        }

        public void StartGame()
        {
            IsActive = true;
            // A delay of 3, counted down by DeltaTime, before the scroll-on starts and before the
            // buttons are drawn.
            ActiveTimer = 3 ;
        }

        public void AddChain()
        {
            barmananager.AddChain();
        }

        public void Activate(int ActavtedThisIndex)
        {
            // The bar clamps fullness at zero, so the index must come from the IndexTapped value
            // that the update returned.
            barmananager.DoAttack(Buttons[ActavtedThisIndex].CostOfAttack);
        }

        public void TappOnButtonBlocked(int IndexBlocked)
        {
            // Dims the blocked button's icon to half grey and passes along that button's target
            // colour fields.
            Buttons[IndexBlocked].buttonrenderericon.SetColours(false, 0.5f, 0.5f, 0.5f, 1f, Buttons[IndexBlocked].fTargetRed, Buttons[IndexBlocked].fTargetGreen, Buttons[IndexBlocked].fTargetBlue);
        }

        public HEROSKILL UpdateAttackButtonManager(float DeltaTime, Player player, out int IndexTapped, out int HeroLevel)
        {
            // The defaults -1 and None mean that nothing was tapped this frame.
            IndexTapped = -1;
            HeroLevel = -1;
            HEROSKILL ReturnSkillIfAny = HEROSKILL.None;

            // While the tutorial blocks chains, the whole update is frozen, including the
            // countdown and the bar.
            if (IsActive && !TutorialForcedItems.SpecialFlagForTutorial_LandBattle_BlockChains)
            {
                if (ActiveTimer > 0)
                {
                    ActiveTimer -= DeltaTime;
                }
                else
                {
                    lerper.UpdateLerpHandler(DeltaTime);
                    ScrollOnOffset = new Vector2(0, lerper.Value);
                    if (!setForTutorial)
                    {
                        // The comparison needs the lerper to land exactly on 0.
                        if (lerper.Value == 0)
                        {
                            ButtonsJustScrolledOn_UsedForBringingOnValkyrie = true;
                            setForTutorial = true;
                        }
                    }


                    //performs the updateing of the buttons in updatelogic rather than drawlogic so that 
                    //we dont have anywhere in the critilca power manager the access to the buttons
                    for (int i = 0; i < Buttons.Count; i++)
                    {
                        // Bar fullness is truncated to an int, so 59.9 counts as 59 against the
                        // cost. Taps are only accepted once the scroll has reached 0.
                        bool NowTapped = Buttons[i].UpdateButtonRenderer(DeltaTime, player, (int)barmananager.BarFullness, ButtonCorePosition + ScrollOnOffset, lerper.Value == 0);
                        // The tutorial can discard the tap after the button has already updated.
                        if (landBattkleTutorialManager.BlockSpecialAttackButton)
                        {
                            NowTapped = false;
                        }

                        // A tap on a button that is not ready flashes its cost on the bar instead
                        // of firing.
                        if (NowTapped && !Buttons[i].IsReady)
                        {
                            barmananager.DoFlash(Buttons[i].CostOfAttack);
                        }
                        else if (NowTapped && ReturnSkillIfAny == HEROSKILL.None )
                        {
                            ReturnSkillIfAny = Buttons[i].heroSkill;
                            HeroLevel = Buttons[i].heroLevel;
                            IndexTapped = i;
                        }
                    }
                }

                // The bar keeps updating during the countdown.
                barmananager.UpdateBarManager(DeltaTime);
            }
            // In the forced-tap tutorial, the first accepted tap while the hint shows clears the
            // hint and lets the battle start.
            if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.ForcedPlayerToTapSpecialAttackButton)
            {
                if (tapreminder == null)
                {
                    tapreminder = new TapReminder(false, false, false);
                }

                if (landBattkleTutorialManager.ShowTapIconHintForSpecialAttackButtons)
                {
                    tapreminder.UpdateSCreenSpaceTapReminder(DeltaTime, Vector2.Zero);
                    if (ReturnSkillIfAny != HEROSKILL.None)
                    {
                        landBattkleTutorialManager.SpecialAttackIconWasJustTapped = true;
                        landBattkleTutorialManager.BlockFiringProjectiles_AndDoNotStartBattle = false;
                        landBattkleTutorialManager.ShowTapIconHintForSpecialAttackButtons = false;
                    }
                }
                
            }
            return ReturnSkillIfAny;
        }

        public void DrawAttackButtonManager(SpriteBatch pointspritebatch)
        {
            // Buttons are hidden until the countdown ends, but the bar below is drawn regardless.
            if (IsActive && ActiveTimer <= 0)
            {
                for (int i = 0; i < Buttons.Count; i++)
                {
                    if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.ForcedPlayerToTapSpecialAttackButton)
                    {
                        // The tap hint is shown only over the first button.
                        if (landBattkleTutorialManager.ShowTapIconHintForSpecialAttackButtons && i == 0)
                        {
                            if (tapreminder != null)
                            {
                                // The hint sits 70 above the button; SpecialAttackLerperForAllUI
                                // times 400 slides all of this UI downward while that value is
                                // nonzero.
                                tapreminder.Position = Buttons[i].vLocation + ScrollOnOffset + ButtonCorePosition + new Vector2(0, SpecialAttackManager.SpecialAttackLerperForAllUI * 400- 70);
                                tapreminder.DrawTapReminder(pointspritebatch);
                            }
                        }
                    }
                    Buttons[i].DrawButtonRenderer(pointspritebatch, ScrollOnOffset + ButtonCorePosition+ new Vector2(0, SpecialAttackManager.SpecialAttackLerperForAllUI * 400));
                }
            }
                // Drawn on every call, even before StartGame, using the same slide offset as the
                // buttons.
                barmananager.DrawBarManager(pointspritebatch, ButtonCorePosition + ScrollOnOffset + new Vector2(0, SpecialAttackManager.SpecialAttackLerperForAllUI * 400));
        }
    }
}
