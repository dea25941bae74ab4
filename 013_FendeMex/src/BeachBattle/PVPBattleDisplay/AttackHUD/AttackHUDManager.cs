/*
 * Runs two screen sequences. The first is the battle intro and outro HUD. A dark bar slides in,
 * the player's power panel slides in from the left, a VS logo crashes down, the opponent's panel
 * slides in from the right, and the caller is told once to start the fight. When the fight ends,
 * the panels and logo slide out and a results banner takes over. The second sequence is the
 * nemesis event: a dark bar and a logo, then a loss display and a Valkyrie text box that a tap
 * finishes. Both share an int phase counter that DarkeBar, VsLogo and the panel lerpers receive by
 * reference.
 */
using System.Collections.Generic;
using System.Linq;

using PixelCharacter.Speech;

using SEngine;
using Lerp = SEngine.Lerp;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;




using FendeMex.TownMenu;
using FendeMex.BeachBattle.BattleSimulator;

using FendeMex.Gashapon.BlackHandGachaGenerator;
using FendeMex.Gashapon.GashaponCalculator;
using FendeMex.Gashapon.GachaRevealScreen.Chest.ItemGet;
using FendeMex.LootUsage;
using FendeMex.GenericUI;


using FendeMex.PVPRaid.Oponent;
using FendeMex.PVPRaid.BattleScreen.NemesisBattle;


namespace FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD
{
    /// <summary>
    /// Owns every HUD piece of the battle intro and drives them all from a single phase counter.
    /// UpdateAttackHUDManager has to run every frame before DrawAttackHUDManager, because only
    /// Update creates the results banner that Draw uses once the phase passes 4.
    /// </summary>
    class AttackHUDManager
    {

        

        /// <summary>
        /// In PVP with an ally, this panel is built from a merged army of ally and player troops
        /// rather than from the player's own army.
        /// </summary>
        AttackPowerPanel Playerattackpowerpanel;
        AttackPowerPanel Enemyattackpowerpanel;

        AttackPanel.AttackPanelLerper Leftlerper;
        AttackPanel.AttackPanelLerper RightLerper;
        VsLogo vsLogo;
        DarkeBar darkbar;

        float Timer;
        /// <summary>
        /// Intro phase. It is 0 until the dark bar arrives, above 0 the left panel and player name
        /// run, above 1 the VS logo runs, above 2 the right panel runs, 4 allows the fight to
        /// start, and 5 means the results banner is showing.
        /// </summary>
        int PhaseOfIntro;
        /// <summary>
        /// FightComplete stays true on every later frame, so this flag keeps the wind-down branch
        /// from rebuilding the results banner each frame.
        /// </summary>
        bool FightCompleteRegistered = false;

        /// <summary>
        /// Stays null until a completed fight is registered. It is created in the same step that
        /// sets the phase to 5, which is what the phase &gt; 4 guards in Update and Draw rely on.
        /// </summary>
        public ResultsBanner.ResultsBannerManager resultsbannermanager;
        /// <summary>
        /// Read by each new VsLogo as the seconds it waits before it starts its crash.
        /// </summary>
        static internal float DelayBeforeNextPhase = 0.7f;
        bool StartedFight = false;

        AttackPanel.AllyDisplay allydisplay;

        /// <summary>
        /// Set by the constructor and only read through this.IsForLandBattle for the fight-start
        /// delay. UpdateAttackHUDManager also takes a parameter with the same name, and that
        /// parameter, not this field, controls the speed-up and the results banner.
        /// </summary>
        bool IsForLandBattle = false;
        /// <summary>
        /// Screen Y of both panels, computed as 180 + 20 × ScreenRatioUpwardsMultiplier.Y. A
        /// multiplier of 1 gives 200, and 1.5 gives 210.
        /// </summary>
        float YLocationForPanels = 0f;


        /// <summary>
        /// Counts time after the right panel starts in a land battle, holding back the fight-start
        /// signal until it reaches 0.5.
        /// </summary>
        float LandBattleTimer = 0f;




        /// <summary>
        /// In a land battle this dereferences both armies passed in, so they must not be null. In
        /// PVP it reads the player's PVP info and the current opponent's boat army instead. The
        /// name displays and panel Y are set up after GenericSetUp.
        /// </summary>
        public AttackHUDManager( Player player, bool _IsLandBattle = false, Army CurrentLandBattlePlayerArmy = null, Army CurrentEnemyArmy = null,
            Army CurrentPlayerArmyForLandBattleWithBuffs = null)
        {
            LandBattleTimer = 0f;
            IsForLandBattle = _IsLandBattle;
            if (IsForLandBattle)
            {
                // Only the player panel gets the buffed army, so only it draws green bonus bars.
                // Both panels receive their unit count including heroes explicitly.
                Playerattackpowerpanel = new AttackPowerPanel(CurrentLandBattlePlayerArmy, true, CurrentPlayerArmyForLandBattleWithBuffs,
                    CurrentLandBattlePlayerArmy.LANDBATTLE_TotalUnits_IncludingHeroes);
                Enemyattackpowerpanel = new AttackPowerPanel(CurrentEnemyArmy, true, null, CurrentEnemyArmy.LANDBATTLE_TotalUnits_IncludingHeroes);
            }
            else
            {
                if (player.playerpvpinfo.HasAlly)
                {
                    // The ally's weapons, heroes, seats and stats go into a fresh army. The
                    // player's standard troop count is then added to it and the player's primary
                    // unit is combined into it, so the panel shows the total strength of both.
                    Army TroopOnlyPVPArmyCombiningWithPlayer = new Army();
                    TroopOnlyPVPArmyCombiningWithPlayer.weaponsForArmy_WithLevels_AndEvolution = player.playerpvpinfo.AllyWeaponsAndLevels;
                    TroopOnlyPVPArmyCombiningWithPlayer.VallidatePVP_Army(player.playerpvpinfo.AllyHeroesAndLevels, player.playerpvpinfo.AllyBoatSeats, player.playerpvpinfo.AllyStandardVikings,
                        player.playerpvpinfo.GetAlly_BasicUnitStats_Float(), player.playerpvpinfo.GetAlly_BasicUnitStats_GenericAttackUnit());
                    TroopOnlyPVPArmyCombiningWithPlayer.NumberOfStandardTroopsInArmy += player.playerarmy.PVParmy.NumberOfStandardTroopsInArmy;
                    TroopOnlyPVPArmyCombiningWithPlayer.PVP_PrimaryUnit.Combine(player.playerarmy.PVParmy.PVP_PrimaryUnit);

                    Playerattackpowerpanel = new AttackPowerPanel(TroopOnlyPVPArmyCombiningWithPlayer, true, null);

                    allydisplay = new AttackPanel.AllyDisplay(player);
                }
                else
                {
                    Playerattackpowerpanel = new AttackPowerPanel(player.playerarmy.PVParmy, true, null);
                }

                Enemyattackpowerpanel = new AttackPowerPanel(OponentManager.currentoponent.OpponentBoatArmy, true, null);
            }

            // Resets the lerpers, VS logo, dark bar, phase and fight flags, so each new manager
            // starts the intro from phase 0.
            GenericSetUp();

            playernamedisplaymanager = new PlayerNameDisplay.PlayerNameDisplayManager(IsForLandBattle);
            playernamedisplaymanager.SetUpForPlayer(player);

            opponentNameDisplayManager = new PlayerNameDisplay.PlayerNameDisplayManager(IsForLandBattle);
            opponentNameDisplayManager.SetForOpponent();

            YLocationForPanels = 180 + 20 * Sengine.ScreenRatioUpwardsMultiplier.Y;
        }

        /// <summary>
        /// Only the player's panel can have its text overridden. The three flags pick which stats
        /// are drawn in green.
        /// </summary>
        public void OverridePlayerArmyText(GenericAttackUnit attackunit, bool SetDamageToGreen, bool SetCriticalToGreem, bool SetEvadeToGreen,
            GenericAttackUnit PrimaryUnitWIthoutModifiers)
        {
            Playerattackpowerpanel.OverrideArmyText(attackunit, SetDamageToGreen, SetCriticalToGreem, SetEvadeToGreen, PrimaryUnitWIthoutModifiers);
        }

        void GenericSetUp()
        {
            Leftlerper = new AttackPanel.AttackPanelLerper();
            RightLerper = new AttackPanel.AttackPanelLerper();

            Timer = 0.5f;

            vsLogo = new VsLogo();

            darkbar = new DarkeBar();

            PhaseOfIntro = 0;

            FightCompleteRegistered = false;
            StartedFight = false;
        }


        /// <summary>
        /// The panel clamps the troop count at zero, so reducing by more than remains is harmless.
        /// </summary>
        public void ReduceTroopCount( int NumberToRecuce, bool ReducePlayerCount)
        {
            if (ReducePlayerCount)
            {
                Playerattackpowerpanel.ReduceTroops(NumberToRecuce);
            }
            else
            {
                Enemyattackpowerpanel.ReduceTroops(NumberToRecuce);
            }
        }

        /// <summary>
        /// Every out value is reset on each call. StartFightNow is true on exactly one frame, and
        /// FullyExitNow is only true once the banner reports exit and the dark bar has fully faded.
        /// </summary>
        public void UpdateAttackHUDManager( float DeltaTime, out bool StartFightNow, bool FightComplete, bool PlayerWon,
            bool WasADraw,  Player player, out bool FullyExitNow, out bool StartDetonatingLootNow, GachaGen gachagen, bool IsForLandBattle)
        {
            // Land battles play the intro at double speed until phase 4, except while a
            // land-battle tutorial is active. Because DeltaTime is changed here, every piece
            // updated below sees the doubled value.
            if (IsForLandBattle && PhaseOfIntro < 4 && !LandBattles.LandBattleTutorials.landBattkleTutorialManager.TutorialActive)
            {
                DeltaTime *= 2f;
            }

            StartDetonatingLootNow = false;
            FullyExitNow = false;

            // The dark bar updates every frame, whatever the phase. When it finishes sliding in,
            // it moves the phase from 0 to 1, and that starts everything else.
            darkbar.UpdateDarkeBar(DeltaTime, ref PhaseOfIntro);

            StartFightNow = false;
            if (PhaseOfIntro > 0)
            {


                Leftlerper.UpdateAttackPanelLerper(DeltaTime, ref PhaseOfIntro);

                playernamedisplaymanager.UpdatePlayerNameDisplayManager(DeltaTime);

                if (allydisplay != null)
                {
                    allydisplay.UpdateAllyDisplay(DeltaTime);
                }
            }

            if (PhaseOfIntro > 1)
            {
                vsLogo.UpdateVsLogo(DeltaTime, ref PhaseOfIntro);
            }

            if (PhaseOfIntro > 2)
            {
                opponentNameDisplayManager.UpdatePlayerNameDisplayManager(DeltaTime);
                RightLerper.UpdateAttackPanelLerper(DeltaTime, ref PhaseOfIntro);

                // In a land battle the fight is held back while the accumulated timer is below
                // 0.5, checked before adding. With steps of 0.2 the timer goes 0, 0.2, 0.4, 0.6,
                // so three frames are held and the fourth may start.
                bool ForLandbattleHasDelayedFight = true;
                if (this.IsForLandBattle)
                {
                    if (LandBattleTimer < 0.5f)
                    {
                        ForLandbattleHasDelayedFight = false;
                        LandBattleTimer += DeltaTime;
                    }
                }

                // StartedFight turns the start signal into a single pulse even though the phase
                // stays at 4.
                if (PhaseOfIntro == 4 && StartedFight == false && ForLandbattleHasDelayedFight == true)
                {
                    StartedFight = true;
                    StartFightNow = true;
                }
            }

            // Forcing the phase to 5 also stops the fight-start branch from firing again. It sends
            // the VS logo and both panels out and builds the banner from the win or draw result.
            if (FightComplete && FightCompleteRegistered == false)
            {
                PhaseOfIntro = 5;
                vsLogo.LerpOff();
                RightLerper.LerpOff();
                Leftlerper.LerpOff();
                FightCompleteRegistered = true;
                resultsbannermanager = new ResultsBanner.ResultsBannerManager(PlayerWon, WasADraw, IsForLandBattle);
            }
            if (PhaseOfIntro > 4)
            {
                resultsbannermanager.UpdateResultsBannerManager(DeltaTime, player, out FullyExitNow, darkbar, out StartDetonatingLootNow, gachagen);
                // Exit waits for the dark bar's alpha to reach zero, so the screen never leaves
                // while the bar is still visible.
                if (FullyExitNow)
                {
                    if (darkbar.fAlpha > 0f)
                    {
                        FullyExitNow = false;
                    }
                }
            }

        }

        /// <summary>
        /// Pieces are drawn in back-to-front order: dark bar, player panel, opponent panel, VS
        /// logo, ally display, then the results banner on top.
        /// </summary>
        public void DrawAttackHUDManager( SpriteBatch pointspritebatch, Vector2 ExtraOffset)
        {
            darkbar.DrawDarkeBar(pointspritebatch, ExtraOffset);

            if (Leftlerper.lerper.CurrentValue > 0f)
            {
                Vector2 vDrawLoddcation = new Vector2(300f, YLocationForPanels) + ExtraOffset;
                // The left panel slides in from off-screen. At a lerp value of 0 its X is 300 −
                // 512 = −212, at 0.5 it is 44, and at 1 it sits at 300.
                vDrawLoddcation.X -= (1f - Leftlerper.lerper.CurrentValue) * 512f;

                Playerattackpowerpanel.DrawAttackPowerPanel(pointspritebatch, vDrawLoddcation);

                playernamedisplaymanager.DrawPlayerNameDisplayManager(pointspritebatch, vDrawLoddcation);

            }

            if (RightLerper.lerper.CurrentValue > 0f)
            {
                Vector2 vDrawLoddcation = new Vector2(724f, YLocationForPanels) + ExtraOffset;
                // The mirror of the left panel. At a lerp value of 0 its X is 724 + 512 = 1236,
                // which is off the right edge, and it reaches 724 at 1.
                vDrawLoddcation.X += (1f - RightLerper.lerper.CurrentValue) * 512f;

                Enemyattackpowerpanel.DrawAttackPowerPanel(pointspritebatch, vDrawLoddcation);

                opponentNameDisplayManager.DrawPlayerNameDisplayManager(pointspritebatch, vDrawLoddcation);
            }

            vsLogo.DrawVsLogo(pointspritebatch, ExtraOffset);

            if (allydisplay != null)
            {
                allydisplay.DrawAllyDisplay(pointspritebatch, ExtraOffset);
            }

            if (PhaseOfIntro > 4)
            {
                resultsbannermanager.DrawResultsBannerManager(pointspritebatch, ExtraOffset);
            }
        }


        PlayerNameDisplay.PlayerNameDisplayManager playernamedisplaymanager;
        PlayerNameDisplay.PlayerNameDisplayManager opponentNameDisplayManager;

    }



    /// <summary>
    /// A black rectangle, stretched from the single white pixel to 1024 by 250, that starts at X
    /// 1024. It slides left to X 0 when lerping on, and on to X −1024 when lerping off, after which
    /// it stops updating and drawing.
    /// </summary>
    class DarkeBar : GameObject
    {
        public DarkeBar()
        {

            DrawRect = Game1.WHitePixelRect;
            vScale = new Vector2(1024f, 250f);
            vLocation = new Vector2(1024f, 200f);
            LerpingOn = true;
            SetAlpha(false, 1f, 0f, 0.7f);
            SetAllColours(0f, 0f, 0f);
            DrawOrigin = new Vector2(0f, 0.5f);
            LerpingOff = false;
            Active = true;
        }

        Vector2 vScale;
        bool LerpingOn;
        bool LerpingOff;
        public bool Active;

        bool MultiplySpeed = false;

        /// <summary>
        /// Passing true makes the slide-off run three times faster.
        /// </summary>
        public void LerpOff( bool _MultiplySpeed = false)
        {
            MultiplySpeed = _MultiplySpeed;
            LerpingOff = true;
        }


        /// <summary>
        /// Moves the bar only leftward, at 1924 units per second, and snaps it to the target when
        /// it passes it. Coming in from 1024 takes about 0.53 s, or half that at doubled DeltaTime.
        /// When it arrives it sets the phase to 1, but only if the phase was still 0.
        /// </summary>
        public void UpdateDarkeBar(float DeltaTime, ref int PhaseOfIntro)
        {
            if (Active)
            {
                UpdateColours(DeltaTime);

                float fTargetPos = 0f;
                if (LerpingOff)
                {
                    fTargetPos = -1024f;
                }
                // The tripling comes after UpdateColours has already used the unscaled time, so
                // only the movement speeds up.
                if (MultiplySpeed) DeltaTime *= 3f;
                if (LerpingOn || LerpingOff)
                {
                    if (vLocation.X > fTargetPos)
                    {
                        vLocation.X -= DeltaTime * 1924f;

                        if (vLocation.X <= fTargetPos)
                        {
                            vLocation.X = fTargetPos;
                            if (LerpingOn)
                            {
                                LerpingOn = false;
                                if (PhaseOfIntro == 0)
                                {
                                    PhaseOfIntro = 1;
                                }
                            }
                            else if (LerpingOff)
                            {
                                Active = false;
                            }
                        }
                    }
                }
            }


        }

        /// <summary>
        /// With ExtraBig the bar is stretched vertically by the ultra-wide multiplier and moved
        /// down by 130 × (multiplier − 1). A multiplier of 1.2 gives 26 extra units.
        /// </summary>
        public void DrawDarkeBar(SpriteBatch pointspritebatch,Vector2 ExtraOffset, bool ExtraBig = false)
        {
            if (Active)
            {
                if (ExtraBig)
                {
                    ExtraOffset.Y += 130 * Sengine.UltraWideSreenUpwardsMultiplier;
                    ExtraOffset.Y -= 130;

                    Draw(pointspritebatch, AssetContainer.SpriteSheet, ExtraOffset, vScale * new Vector2(1f,Sengine.UltraWideSreenUpwardsMultiplier));
                }
                else
                {
                    Draw(pointspritebatch, AssetContainer.SpriteSheet, ExtraOffset, vScale);
                }
            }
        }
    }

    /// <summary>
    /// Plays the nemesis event: a dark bar with a logo, then the lost-loot display. Update and the
    /// draw calls do nothing until Activate has been called, and Activate only works once. Its
    /// PhaseOfIntro is only used so that DarkeBar has a counter to write to.
    /// </summary>
    class NemesisHUD
    {
        DarkeBar darkbar;
        int PhaseOfIntro;
        bool Active;
        NemesisLogo nemesislogo;

        LostStuffDisplay loststuffdisplay;

        public NemesisHUD()
        {
            darkbar = new DarkeBar();
        }

        public void Activate(NemesisInventoryManager nemesisinventory)
        {
            if (Active == false)
            {
                Active = true;
                nemesislogo = new NemesisLogo();

                loststuffdisplay = new LostStuffDisplay(nemesisinventory);
            }
        }

        public bool UpdateNemesisHUD(float DeltaTime, Player player)
        {
            bool EventHasFinished = false;
            if (Active)
            {
                darkbar.UpdateDarkeBar(DeltaTime, ref PhaseOfIntro);
                bool ItsDoneMoving = nemesislogo.UpdateNemesisLogo(DeltaTime, player);
                // The logo reports true on a single frame, when it has left the screen. On that
                // frame the bar slides away and the loss display starts.
                if (ItsDoneMoving)
                {
                    darkbar.LerpOff();
                    loststuffdisplay.Activate();
                }

                // Whether the event is finished depends entirely on the loss display, which in
                // turn waits for the text box.
                EventHasFinished = loststuffdisplay.UpdateLostStuffDisplay(DeltaTime, player);


            }


            return EventHasFinished;
        }

        /// <summary>
        /// The bar and logo are drawn in a separate pass from the loss display, so the caller can
        /// draw other things between the two layers.
        /// </summary>
        public void PreDrawNemesisHUD(SpriteBatch pointspritebatch)
        {
            if (Active)
            {
                darkbar.DrawDarkeBar(pointspritebatch, Vector2.Zero);
                nemesislogo.DrawNemesisLogo(pointspritebatch);
            }
        }

        public void DrawNemesisHUD(SpriteBatch pointspritebatch)
        {
            if (Active)
            {
                loststuffdisplay.DrawLostStuffDisplay(pointspritebatch);
            }
        }
    }


    /// <summary>
    /// Waits DelayBeforeNextPhase seconds, then crash-lerps from 0 to 1. When it lands it adds one
    /// to the phase and shakes the camera. LerpOff reuses the same lerper from 1 back to 0, and
    /// once that finishes the logo stops drawing.
    /// </summary>
    class VsLogo : GameObject
    {

        CrashLerper lerper;
        float TimerBeforeStarting;
        bool LerpingOff;
        bool Active;
        public VsLogo()
        {
            DrawRect = new Rectangle(85, 584, 26, 12);
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();

            vLocation = new Vector2(512f, 300f);
            Active = true;


            lerper = new CrashLerper();
            lerper.SetCrashLerper(true, 50f, 0f, 1f, 0);

            TimerBeforeStarting = AttackHUDManager.DelayBeforeNextPhase;

        }

        public void LerpOff()
        {
            lerper.SetCrashLerper(false, 50f, 1f, 0f, 0);
            LerpingOff = true;
        }

        public void UpdateVsLogo(float DeltaTime, ref int PhaseOfIntro)
        {
            if (Active)
            {
                if (TimerBeforeStarting > 0f)
                {
                    TimerBeforeStarting -= DeltaTime;
                }
                else
                {
                    bool HasFinished = lerper.UpdateCrashLerper(DeltaTime);
                    if (HasFinished)
                    {
                        if (LerpingOff)
                        {
                            Active = false;
                        }
                        else
                        {
                            // This step can only be reached once, when the crash lands. Because
                            // LerpOff marks the exit first, the return crash deactivates the logo
                            // rather than adding to the phase again.
                            PhaseOfIntro++;
                            CameraShake.BeginCameraShake(Game1.Rnd, 1f, 1f, true, true, 1f);
                        }
                    }
                }
            }

            
        }

        public void DrawVsLogo(SpriteBatch pointspritebatch, Vector2 ExtraOffset)
        {
            if (Active)
            {
                // Draw always resets the position to (512, 200), whatever the constructor set. The
                // Y offset of (1 − value) × −400 puts the logo 400 units above that spot at value
                // 0.
                vLocation = new Vector2(512f, 200f);
                Draw(pointspritebatch, AssetContainer.UISheet, new Vector2(0f, (1f - lerper.CurrentValue) * -400f) + ExtraOffset);
            }
        }
    }

    /// <summary>
    /// Draws the panel frame with stat bars for one army. When a buffed army is given, a second set
    /// of green bonus bars without text is drawn under the main bars. Outside a land battle, the
    /// unit count passed in is replaced by the army's PVP count including heroes after seat
    /// culling.
    /// </summary>
    class AttackPowerPanel : GameObject
    {

        AttackPanel.AttackPanelBars attackpanelbars;
        AttackPanel.AttackPanelBars buffattackpanelbars;


        Vector2 BarOffsetFromFrame;

        bool UsingBuffs;

        public AttackPowerPanel(Army army, bool UsePVPArmy = false, Army armywithbuffs = null, int ArmyUnitCount = -1)
        {

            UsingBuffs = false;
            if (armywithbuffs != null)
            {
                UsingBuffs = true;
                buffattackpanelbars = new AttackPanel.AttackPanelBars(armywithbuffs, true, -1, UsePVPArmy, true, false);
                buffattackpanelbars.SetForBonusGreen();
                buffattackpanelbars.DrawText = false;
            }


            DrawRect = new Rectangle(0, 584, 84, 48);
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();


            // This reads the global land-battle flag, not any flag from the manager that created
            // the panel.
            if (Game1.IsPlayingLandBattle == false)
            {
                ArmyUnitCount = army.PVP_NumberOfUnitsInArmyIncludingHeroes_AfterSeatCull;
            }
            attackpanelbars = new AttackPanel.AttackPanelBars(army, true,ArmyUnitCount, UsePVPArmy, true, UsingBuffs);


            BarOffsetFromFrame = new Vector2(12f, -9f);
        }




        /// <summary>
        /// Clamps at zero, so 5 troops reduced by 8 shows 0.
        /// </summary>
        public void ReduceTroops(int NumberToRecuce)
        {
            attackpanelbars.Troops -= NumberToRecuce;
            if (attackpanelbars.Troops < 0)
            {
                attackpanelbars.Troops = 0;
            }
        }

        public void OverrideArmyText(GenericAttackUnit attackunit, bool SetDamageToGreen, bool SetCriticalToGreem, bool SetEvadeToGreen,
            GenericAttackUnit PrimaryUnitWIthoutModifiers)
        {
            attackpanelbars.OverrideArmyText(attackunit, SetDamageToGreen, SetCriticalToGreem, SetEvadeToGreen, PrimaryUnitWIthoutModifiers);
        }


        /// <summary>
        /// Refreshes only the main bars. The bonus bars are not updated here.
        /// </summary>
        public void UpdateAttackPowerPanel(float DeltaTime)
        {
            attackpanelbars.UpdateAttackPanelBars();
        }

        public void DrawAttackPowerPanel(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.UISheet, Offset);

            if (UsingBuffs)
            {
                // The bar offset is added twice, so the bars sit at Offset + vLocation + (24,
                // −18). The bonus bars go first, so the main bars draw on top of them.
                buffattackpanelbars.DrawAttackPanelManager(pointspritebatch, Offset + BarOffsetFromFrame + vLocation + BarOffsetFromFrame);
            }
            attackpanelbars.DrawAttackPanelManager(pointspritebatch, Offset + BarOffsetFromFrame + vLocation + BarOffsetFromFrame);
        }
    }


    /// <summary>
    /// Shows the lost loot as a large item graphic at (768, 400) with three lines of gold text
    /// below it. The three lines pop in one after another.
    /// </summary>
    class LootItemDisplayer
    {
        

        public ItemGFX itemgfx;

        LerpHandler_Float lerper;


        string TextToDrawZero;
        string TextToDrawOne;
        string TextToDrawTwo;
        GameObject TextObj;

        List<Lerp.PopLerper> poplerpers;

        List<float> timers;

        public LootItemDisplayer(NemesisInventoryManager nemesisinventory, int OriginalCount, int NewCount)
        {
            GachaPair gp = new GachaPair();
            gp.loottype = nemesisinventory.loottypetaken;
            // The amount shown is the original count minus the new count, so 200 down to 150 shows
            // 50. Any loot other than gold is marked as a resource.
            gp.CountOrIndex = nemesisinventory.OriginalCount - nemesisinventory.NewCount;
            if (gp.loottype != LootType.Gold)
            {
                gp.SetGachaType(GACHATYPE.Resource, false);
            }

            itemgfx = new ItemGFX(gp);
            itemgfx.vLocation = new Vector2(768f, 400f);
            itemgfx.TargetScale = 5f;

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, -1024f, 0f, 3f);

            TextToDrawTwo = " ";
            // The first line shows the loss as a percentage, worked out as NemesisPercentX4
            // divided by four, with the loot name.
            TextToDrawZero = ((Game1.NemesisPercentX4 / 4).ToString() + "% " + LootTypes.GetLootTypeToString(nemesisinventory.loottypetaken) + " Lost");
            // If the player had none, or lost none, the second line gives a lucky message and the
            // third stays a single space. Otherwise, 200 down to 150 gives "50 Lost … of 200" and
            // "Total remaining …: 150".
            if (OriginalCount == 0)
            {
                TextToDrawOne = ("Luckily, you had no " + LootTypes.GetLootTypeToString(nemesisinventory.loottypetaken) + " to lose!");
            }
            else if (OriginalCount == NewCount)
            {
                TextToDrawOne = ("Luckily, you lost 0 " + LootTypes.GetLootTypeToString(nemesisinventory.loottypetaken) + "!");
            }
            else
            {
                TextToDrawOne = ((OriginalCount - NewCount).ToString() + " Lost " + LootTypes.GetLootTypeToString(nemesisinventory.loottypetaken) + " of " + OriginalCount.ToString());
                TextToDrawTwo = ("Total remaining " + LootTypes.GetLootTypeToString(nemesisinventory.loottypetaken) + ": " + NewCount.ToString());
            }





            poplerpers = new List<Lerp.PopLerper>();
            timers = new List<float>();

            // Each text line gets its own pop lerper, with start delays of 0.6, 0.8 and 1.0
            // seconds. List index i matches text line i in the draw method.
            for (int i = 0; i < 3; i++)
            {
                poplerpers.Add(new Lerp.PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0f));
                timers.Add(0.6f + i * 0.2f);
            }

            TextObj = new GameObject();
            TextObj.scale = AssetContainer.TextScaleFour;
            TextObj.SetAllColours(ColourData.GoldTextColour);
            TextObj.vLocation = new Vector2(0f,100f);



           
        }

        public void UpdateLootItemDisplayer(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            // A pop only advances once its delay has run out. The timer keeps counting below zero
            // afterwards, which does no harm.
            for (int i = 0; i < poplerpers.Count; i++)
            {
                timers[i] -= DeltaTime;
                if (timers[i] <= 0f)
                {
                    poplerpers[i].OnUpdate(DeltaTime);
                }
            }

            itemgfx.updateItemGFX(DeltaTime);
        }

        public void DrawLootItemDisplayer(SpriteBatch pointspritebatch)
        {
            itemgfx.DrawItemGFX(pointspritebatch, Vector2.Zero);

            // The lines are placed relative to the item. With the item at (768, 400), they sit at
            // Y 500, 550 and 600, and each one's scale grows with its pop value.
            TextFunctions.DrawJustifiedText(TextToDrawZero, TextObj.scale * poplerpers[0].CurrentValue,
                itemgfx.vLocation + TextObj.vLocation, TextObj.GetColour(), TextObj.fAlpha, AssetContainer.PixelFont, pointspritebatch, false, false);

            TextFunctions.DrawJustifiedText(TextToDrawOne, TextObj.scale * poplerpers[1].CurrentValue,
                itemgfx.vLocation + TextObj.vLocation + new Vector2(0f,50f), TextObj.GetColour(), TextObj.fAlpha, AssetContainer.PixelFont, pointspritebatch, false, false);

            TextFunctions.DrawJustifiedText(TextToDrawTwo, TextObj.scale * poplerpers[2].CurrentValue,
                itemgfx.vLocation + TextObj.vLocation + new Vector2(0f, 100f), TextObj.GetColour(), TextObj.fAlpha, AssetContainer.PixelFont, pointspritebatch, false, false);

        }
    }

    /// <summary>
    /// Stays hidden until Activate, which starts a 0.7 custom screen fade and the nemesis text box.
    /// It is finished only when the text manager reports completion.
    /// </summary>
    class LostStuffDisplay
    {
        bool Active;
        ScreenFade screenfade;
       
        NemesisStealTextManager nemesisstealtextmanager;
        LootItemDisplayer lootitemdisplay;


        public LostStuffDisplay( NemesisInventoryManager nemesisinventory)
        {
            Active = false;
            nemesisstealtextmanager = new NemesisStealTextManager();
            lootitemdisplay = new LootItemDisplayer(nemesisinventory, nemesisinventory.OriginalCount, nemesisinventory.NewCount);
            screenfade = new ScreenFade(Game1.WHitePixelRect);




        }

        public void Activate()
        {
            if (Active == false)
            {
                Active = true;
                screenfade.BeginCustomFade(true, 0.7f);
                nemesisstealtextmanager.Activate();
            }
        }


        public bool UpdateLostStuffDisplay(float DeltaTime, Player player)
        {
            bool Finished = false;

            if (Active)
            {
                screenfade.UpdateScreenFade(DeltaTime);
                lootitemdisplay.UpdateLootItemDisplayer(DeltaTime);
                Finished = nemesisstealtextmanager.UpdateNemesisStealTextManager(DeltaTime, player);
            }

            return Finished;
        }


        public void DrawLostStuffDisplay(SpriteBatch pointspritebatch)
        {
            if (Active)
            {
                // The fade is drawn first, so the item and the text box appear over the darkened
                // screen.
                screenfade.DrawFade(pointspritebatch, AssetContainer.SpriteSheet);
                lootitemdisplay.DrawLootItemDisplayer(pointspritebatch);
                nemesisstealtextmanager.DrawNemesisStealTextManager(pointspritebatch);
            }
        }

    }

    /// <summary>
    /// Waits 0.3 seconds, then slides in from 1024 units to the right of its spot at (512, 150).
    /// Once it has arrived, a tap sends it out to 1024 units on the left. Its final scale is 3.
    /// </summary>
    class NemesisLogo : GameObject
    {

        LerpHandler_Float RightLerper;
        LerpHandler_Float LeftLerper;

        float Timer;
        bool IsComplete;

        bool Exiting;
        public NemesisLogo()
        {
            RightLerper = new LerpHandler_Float();
            RightLerper.SetLerp(true, 1024f, 0f, 3f);

            LeftLerper = new LerpHandler_Float();

            vLocation = new Vector2(512f, 150f);
            scale = AssetContainer.TextScaleSix;


            Timer = 0.3f;

            IsComplete = false;


            scale = 3f;
            DrawRect = new Rectangle(136, 307, 87, 12);
            SetDrawOriginToCentre();

        }

        public bool UpdateNemesisLogo(float DeltaTime, Player player)
        {
            bool IsFirstFrameOfCompletion = false;

            if (Timer > 0f)
            {
                Timer -= DeltaTime;
            }
            else
            {
                RightLerper.UpdateLerpHandler(DeltaTime);
                LeftLerper.UpdateLerpHandler(DeltaTime);

                // Taps are only accepted once the entry slide has fully finished.
                if (RightLerper.Value == 0f)
                {
                    // A first-touch X of 0 or more counts as a tap. The Exiting flag and the
                    // target check keep later taps from restarting the exit slide.
                    if (player.player.touchinput.MultiTouchTapArray[0].X >= 0f && LeftLerper.TargetValue == 0f && Exiting == false)
                    {
                        LeftLerper.SetLerp(false, 0f, -1024f, 3f);
                        Exiting = true;
                    }
                }
            }

            if (IsComplete == false)
            {
                // Completion is reported as soon as the logo passes −1000, before the slide
                // reaches −1024, and only on that one frame.
                if (LeftLerper.Value < -1000f)
                {
                    IsComplete = true;
                    IsFirstFrameOfCompletion = true;
                }
            }


            return IsFirstFrameOfCompletion;
        }

        public void DrawNemesisLogo(SpriteBatch pointspritebatch)
        {
            // The horizontal offset is the sum of both lerpers. Entry moves it from +1024 down to
            // 0, and exit moves it from 0 down to −1024.
            Draw(pointspritebatch, AssetContainer.UISheet, new Vector2(RightLerper.Value + LeftLerper.Value, 0f));
        }



    }

    class NemesisLossTextGetter
    {
        /// <summary>
        /// Picks a random value from 0 to 3. Values 0, 1 and 2 replace the default text with one of
        /// three variants, and 3 keeps the default, so there are four possible messages, each
        /// naming the current opponent.
        /// </summary>
        static internal string GetNemesisEventText()
        {
            string EnemyAttackingYou = OponentManager.currentoponent.DisplayName;

            int RandomNullLineNandNomber = Game1.Rnd.Next(0, 4);

            string LineArrayBeingUsed = (EnemyAttackingYou + " Set you as their nemesis, You will remain their nemesis until " + EnemyAttackingYou + " decides to switch their target to someone else.");

            switch (RandomNullLineNandNomber)
            {
                case 0:
                    LineArrayBeingUsed = EnemyAttackingYou + " Has Set you as their nemesis! why did they do this to you!? maybe you attacked them too much, or perhaps they think you have a lot of loot worth taking! Regardless of the reason you will" +
                        " remain as their nemesis until " + EnemyAttackingYou + " Switches their nemesis target to another one of their friends.";
                    break;
                case 1:
                    LineArrayBeingUsed =  EnemyAttackingYou + " Set you as their nemesis target! Revenge is often an incentive for people to set you as their nemesis! if you did nothing to upsate " + EnemyAttackingYou + " Then perhaps" +
                        " they are just an opportunist! whatever the reason, there is nothing you can do, apart from try again when you think they may have swapped you to someone else.";
                    break;
                case 2:
                    LineArrayBeingUsed = "You are the nemesis of " + EnemyAttackingYou + ". They set you as their nemesis target, this means when you attack them they automatically defend against you" +
                        " and take some of your loot! You will remain the nemesis of " + EnemyAttackingYou + " Until they decide to swap their nemesis target to someone else.";
                    break;
            }


            return LineArrayBeingUsed;
        }   
    }

    /// <summary>
    /// Shows a Valkyrie text box with a random nemesis message. The text box is only created by
    /// Activate, so updating or drawing before that does nothing.
    /// </summary>
    class NemesisStealTextManager
    {
        Game.Tutorial.ValkyrieWithTextBox valkyriewithtest;
        bool Active = false;

        public NemesisStealTextManager()
        {

        }

        public void Activate()
        {
            Active = true;
            valkyriewithtest = new Game.Tutorial.ValkyrieWithTextBox(NemesisLossTextGetter.GetNemesisEventText(), new Vector2(-100f, 900f), new Vector2(100f, 450f),
                    SpeechDirection.RightAndDown, new Vector2(100f, 10f));
        }

        /// <summary>
        /// Returns true only on a tap frame where AutoCompletText reports the text is complete.
        /// Without a tap the event never finishes.
        /// </summary>
        public bool UpdateNemesisStealTextManager(float DeltaTime, Player player)
        {
            bool IsAutoComple = false;
            if (Active)
            {
                valkyriewithtest.UpdateValkyrieWithTextBox(DeltaTime);

                if (player.player.touchinput.MultiTouchTapArray[0].X >= 0f)
                {
                    IsAutoComple = valkyriewithtest.AutoCompletText();
                }
            }
            return IsAutoComple;
        }

        public void DrawNemesisStealTextManager(SpriteBatch pointspritebatcj)
        {
            if (Active)
            {
                valkyriewithtest.DrawValkyrieWithTextBox(pointspritebatcj);
            }
        }
    }
}
