/*
 * Builds and runs one town icon on the relic map viewer. The constructor reads the player's wave
 * and town progress once. From that it decides which child widgets exist (frame, glow, barrier
 * badge, target, lost marker, reveal, hints) and how the icon is tinted. Setters such as
 * SetQuestionMark, SetGuardian, SetUpSpawnDelay and AddTapReminder then adjust that state, and
 * SetUpicondridge must supply the link bar before any frame that draws it. Each frame, UpdateIcon
 * handles tap selection and advances the animations and spawn timers, DrawIcon paints the layers
 * in a fixed order, and PostDrawIcon paints the relic reveal.
 */
using System;
using System.Collections.Generic;

namespace FendeMex.TownMenu.MapViewer.Icons
{
    class Icon : SEngine.GameObject
    {
        /// <summary>
        /// Set when this icon wrote its Y position into MapViewManager.NewIconYPosition during
        /// construction.
        /// </summary>
        public bool UseThisIconForYLocation;

        public IconFrame iconframe;
        IconBridge icondridge;
        IconGlow iconglow;
        public bool HasIconGlow;
        /// <summary>
        /// Relic status copied at construction; forced to NOTHELD for non-standard icons.
        /// </summary>
        public RELICSTATUS reicstatus;
        GoldReplenishmentManager goldreplenisher;
        StageNumber stagenumber;
        Waves.Icons.VikingsInBaseCampDisplay VikingsIconDisplayManager;
        NewRelicReveal newrelicreveal;
        /// <summary>
        /// True while a NewRelicReveal exists; NewRevealIsForBubbleShield picks which sprite sheet
        /// PostDrawIcon uses for it.
        /// </summary>
        bool ShowingNewRevel;
        bool NewRevealIsForBubbleShield;

        public bool IsLocked;

        public bool Selected;

        public bool ChainIsBroken;

        LostIconManager losticonmanager;

        BrokenChainDisplay brokenchaindisplay;

        Waves.Icons.TreassureHunterHint treassuretrackerhint;

        Waves.Icons.ItemBubbleShield itembubbleshield;

        List<Waves.Icons.QuestionMarkClouds> questionmarkclouds;



        /// <summary>
        /// Cleared only for the last icon of a short run (see the end of the constructor); gates
        /// the link bar in DrawIcon.
        /// </summary>
        bool DrawLineToNext;

       Waves.Icons.TargetIcon.TargetIcon targeticon;

        bool UsingTap;

        /// <summary>
        /// Static, so every icon shares one reminder, and AddTapReminder on any icon replaces it
        /// for all of them.
        /// </summary>
        static TownMenu.TextBoxBuutons.TapReminder tapreminder;

        /// <summary>
        /// Spawn timers: nothing is drawn until SpawnDelay falls below zero, and the link bar waits
        /// a further SpawnDelayExtraIncrement.
        /// </summary>
        bool UseSpawnTimer_BlockDrawAll;
        bool SpawnTimer_BlockDrawLinkBar;
        float SpawnDelay;
        float SpawnDelayExtraIncrement;

        public bool IsGuardian;
       public  bool IsQuestionMark;

        Waves.Icons.BarrierStatus barrierstatus;
        public bool UsingBarrierStatus;

        /// <summary>
        /// Set only by SetDarkness(true); stops taps from selecting the icon.
        /// </summary>
        bool IsBlockedForClicked;

        public bool HasOpenedUnBeatenLandbattle;

        public bool RelicNotTaken;

        /// <summary>
        /// Set by SetGuardianAsOpen; drives the pulsing frame in UpdateIcon and the extra frame
        /// pass in DrawIcon.
        /// </summary>
        bool GuardianIsOPen = false;

        public bool LandBattleIsBeaten;

        /// <summary>
        /// HackyChainBrken is passed by ref and shared across the icons built in sequence. The
        /// first icon whose relic is not held by the player sets it true, so every later icon sees
        /// a broken chain. With CreateStandardIcon false, none of the progress-based widgets are
        /// created, the icon stays NOTHELD, and it gets a locked, broken-chain frame.
        /// </summary>
        public Icon(int TownIndex, 
            RelicStatus relisstatus, int WaveIndex, bool PreviousIsIUnlocked, ref bool HackyChainBrken, Player player,
            float HeightOfAllPreviousWaveFrames, MapViewMode mapviewmode, int  TotalIconsToMake, bool CreateStandardIcon = true)
        {
            HasOpenedUnBeatenLandbattle = false;
            UseThisIconForYLocation = false;

            RelicNotTaken = false;
            if (CreateStandardIcon)
            {
                // A target icon appears only on towns whose relic is still NOTHELD and whose
                // special target reward lookup returns an index above -1.
                if(player.trophy_andworldprogress.trophiesandprogress_FullWave[WaveIndex].relicstatuses[TownIndex].Thisrelicstatus == RELICSTATUS.NOTHELD &&
                    Economy.TargetRewards.DoesThisLevelHaveASpecialTargetReward(WaveIndex, TownIndex) > -1)
                {
                    // Skipped while coming back from a raid or raid setup, so no target icon is
                    // shown in those menu states.
                    if (menuStateManager.menustate == MenuState.ReturnFromRaidSetUp ||
                        menuStateManager.menustate == MenuState.ReturnFromRaid)
                    {

                    }
                    else
                    {
                        targeticon = new Waves.Icons.TargetIcon.TargetIcon(WaveIndex, TownIndex);
                    }
                }

                // Barricade health at or below zero while the town was never taken marks an
                // opened, unbeaten land battle.
                if(player.trophy_andworldprogress.trophiesandprogress_FullWave[WaveIndex].relicstatuses[TownIndex].BarricadeHealthRemaining <= 0 
                    && player.trophy_andworldprogress.trophiesandprogress_FullWave[WaveIndex].relicstatuses[TownIndex].ThisTownStatus == TOWNSTATUS.NeverTaken)
                {
                    HasOpenedUnBeatenLandbattle = true;
                }


                if (player.trophy_andworldprogress.trophiesandprogress_FullWave[WaveIndex].relicstatuses[TownIndex].Thisrelicstatus== RELICSTATUS.NOTHELD)
                {
                    RelicNotTaken = true;
                }

                // LandBattleIsBeaten is true for any town status other than NeverTaken.
                if (player.trophy_andworldprogress.trophiesandprogress_FullWave[WaveIndex].relicstatuses[TownIndex].ThisTownStatus == TOWNSTATUS.NeverTaken)
                {
                    LandBattleIsBeaten = false;
                }
                else
                {
                    LandBattleIsBeaten = true;
                }
            }
            else
            {

            }
            // The first town of the first wave is handled specially: it always gets an unlocked,
            // unbroken frame and a glow.
            bool IsTheGiant = false;
            if(WaveIndex == 0)
            {
                if(TownIndex == 0)
                {
                    IsTheGiant = true;
                }
            }


            // Non-standard icons get no base camp display and are treated as NOTHELD.
            if (CreateStandardIcon)
            {
                VikingsIconDisplayManager = new Waves.Icons.VikingsInBaseCampDisplay(TownIndex,
                    relisstatus, WaveIndex, player);

                reicstatus = relisstatus.Thisrelicstatus;
            }
            else
            {
                reicstatus = RELICSTATUS.NOTHELD;
            }

            
            stagenumber = new StageNumber(TownIndex, WaveIndex);

            Selected = false;

            // The sprite is the relic rectangle for this town index, drawn centred at pixel scale.
            DrawRect = Game.World.Relics.RelicData.GetRelicRectangle((Game.World.Data.TownName)TownIndex);
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();
            // The treasure hint goes only on the one wave and town named by the check-in system,
            // and only while today's tracker is unclaimed.
            if(player.checkInSystem.TreasureTrackerHasBeenClaimedToday == false & CreateStandardIcon)
            {
                if (player.checkInSystem.WaveOfTresureTracks == WaveIndex
                && player.checkInSystem.LocationOfTreasureTracker == TownIndex)
                {
                    treassuretrackerhint = new Waves.Icons.TreassureHunterHint();
                }
            }

            itembubbleshield = new Waves.Icons.ItemBubbleShield(relisstatus);


            // Any icon not held by the player is first blacked out. Among those, only one not just
            // taken in the last raid and met while the shared flag is still false flips the flag.
            if(reicstatus == RELICSTATUS.HELDBYPLAYER)
            {
               
            }
            else
            {
                SetAllColours(0, 0, 0);
                if (reicstatus == RELICSTATUS.RELIC_JUST_TAKEN_IN_LAST_RAID_HOLDINGTOSHOWINREWARDSSCREEN)
                {

                }
                else
                {
                    if(HackyChainBrken == false)
                    {
                        HackyChainBrken = true;
                        if (reicstatus == RELICSTATUS.NOTHELD)
                        {

                        }
                        else
                        {
                            // A broken-chain marker needs this icon to be not NOTHELD and the next
                            // town to be not NOTHELD as well. When this is the last town of its
                            // wave, the first town of the next wave is checked instead. The last
                            // town of the last wave never gets one.
                            if (TownIndex < player.trophy_andworldprogress.trophiesandprogress_FullWave[WaveIndex].relicstatuses.Length - 1)
                            {
                                if (player.trophy_andworldprogress.trophiesandprogress_FullWave[WaveIndex].relicstatuses[TownIndex + 1].Thisrelicstatus != RELICSTATUS.NOTHELD)
                                {
                                     brokenchaindisplay = new BrokenChainDisplay();
                                }
                            }
                            else if (WaveIndex < player.trophy_andworldprogress.trophiesandprogress_FullWave.Count - 1)
                            {
                                if (player.trophy_andworldprogress.trophiesandprogress_FullWave[WaveIndex + 1].relicstatuses[0].Thisrelicstatus != RELICSTATUS.NOTHELD)
                                {
                                    brokenchaindisplay = new BrokenChainDisplay();
                                }
                            }
                        }
                    }
                }
            }

            // Locked unless the relic is held or was just taken in the last raid.
            IsLocked = true;

            HasIconGlow = false;
            if (CreateStandardIcon)
            {
                if (relisstatus.Thisrelicstatus == RELICSTATUS.HELDBYPLAYER ||
                    relisstatus.Thisrelicstatus == RELICSTATUS.RELIC_JUST_TAKEN_IN_LAST_RAID_HOLDINGTOSHOWINREWARDSSCREEN)
                {
                    IsLocked = false;
                }
                // Checkpoints use their own frame sprite and are the only icons besides the Giant
                // that can get a glow.
                bool isthischeckpoint = CheckPoints.IsThisAcheckPoint(TownIndex, WaveIndex);

                // The Giant's frame ignores lock and chain state.
                if (IsTheGiant)
                {
                    iconframe = new IconFrame(false, false, isthischeckpoint);
                }
                else
                {
                    iconframe = new IconFrame(IsLocked, HackyChainBrken, isthischeckpoint);
                }


                // Glow is given to a checkpoint that is unlocked, whose previous icon is unlocked,
                // and whose chain is intact. The Giant gets it unconditionally.
                if (isthischeckpoint || IsTheGiant)
                {
                    if ((PreviousIsIUnlocked && HackyChainBrken == false && IsLocked == false) || IsTheGiant == true)
                    {
                        HasIconGlow = true;
                        iconglow = new IconGlow();
                        if (HackyChainBrken == false && ChainIsBroken == false)
                        {
                            UseThisIconForYLocation = true;
                            // Publishes this icon's Y plus the height of all earlier wave frames
                            // into a shared static; any later icon meeting these conditions or the
                            // reveal conditions below overwrites it.
                            MapViewManager.NewIconYPosition = vLocation.Y + HeightOfAllPreviousWaveFrames;
                        }
                    }
                }

                goldreplenisher = new GoldReplenishmentManager();





                // When returning from a raid, a relic just taken plays a reveal from SpriteSheet2.
                // A town just taken plays the bubble-shield reveal instead. Both also claim the Y
                // position.
                if (reicstatus == RELICSTATUS.RELIC_JUST_TAKEN_IN_LAST_RAID_HOLDINGTOSHOWINREWARDSSCREEN
                    && mapviewmode == MapViewMode.ReturningFromRaidView)
                {
                    ShowingNewRevel = true;
                    NewRevealIsForBubbleShield = false;
                    newrelicreveal = new NewRelicReveal(this, false);
                    MapViewManager.NewIconYPosition = vLocation.Y + HeightOfAllPreviousWaveFrames;
                    UseThisIconForYLocation = true;
                }
                else if (relisstatus.ThisTownStatus == TOWNSTATUS.JustTaken_WaitingToShowInRewardsScreen
                        && mapviewmode == MapViewMode.ReturningFromRaidView)
                {
                    ShowingNewRevel = true;
                    NewRevealIsForBubbleShield = true;
                    newrelicreveal = new NewRelicReveal(this, true);
                    MapViewManager.NewIconYPosition = vLocation.Y + HeightOfAllPreviousWaveFrames;
                    // The town is marked Held on relisstatus once its reveal is set up.
                    relisstatus.ThisTownStatus = TOWNSTATUS.Held;

                    UseThisIconForYLocation = true;
                }

                // Destroyed relics, from any of the three listed causes, are tinted red and get a
                // lost-icon marker.
                if (reicstatus == RELICSTATUS.DESTROYEDBYPLAYERSINKINGSHIP ||
                    reicstatus == RELICSTATUS.DESTROYEDBYOTHERPLAYERBYROWINGFURTHER ||
                    reicstatus == RELICSTATUS.DESTROYEDBYOHERPLAYERINRAID)
                {
                    SetAllColours(0.7f, 0.1f, 0.1f);
                    losticonmanager = new LostIconManager(relisstatus);
                }

                // Player-held icons past the break in the chain are greyed.
                if (HackyChainBrken == true)
                {
                    if (reicstatus == RELICSTATUS.HELDBYPLAYER)
                    {
                        SetDarkness();
                    }
                }

                // Barrier badge choice, in order: barricade health left first, then never taken.
                // After that comes Held or destroyed by sinking ship, but only with a land battle
                // available; these last two show the same badge.
                if(relisstatus.Thisrelicstatus != RELICSTATUS.NOTHELD ||
                    relisstatus.ThisTownStatus == TOWNSTATUS.Held)
                {
                    if(relisstatus.BarricadeHealthRemaining > 0)
                    {
                        UsingBarrierStatus = true;
                        barrierstatus = new Waves.Icons.BarrierStatus(true, false);
                    }
                    else if(relisstatus.ThisTownStatus == TOWNSTATUS.NeverTaken)
                    {
                        UsingBarrierStatus = true;
                        barrierstatus = new Waves.Icons.BarrierStatus(false, false);
                    }
                    else if(relisstatus.ThisTownStatus == TOWNSTATUS.Held)
                    {
                        if (relisstatus.IsLandBattleAvailable() == true)
                        {
                            UsingBarrierStatus = true;
                            barrierstatus = new Waves.Icons.BarrierStatus(false, true);
                        }
                    }
                    else if(relisstatus.ThisTownStatus == TOWNSTATUS.DestroyedBySinkingShip)
                    {
                        if (relisstatus.IsLandBattleAvailable() == true)
                        {
                            UsingBarrierStatus = true;
                            barrierstatus = new Waves.Icons.BarrierStatus(false, true);
                        }
                    }
                }

                // Whatever was picked above, the badge is kept only for relics held by the player.
                if(relisstatus.Thisrelicstatus != RELICSTATUS.HELDBYPLAYER)
                {
                    UsingBarrierStatus = false;
                }
            }
            else
            {
                iconframe = new IconFrame(true, true, false);
            }

            // Records the shared flag as it stands after this icon's own update.
            ChainIsBroken = HackyChainBrken;

            DrawLineToNext = true;
            // With fewer than 25 icons, the last one draws no link bar; for example, town 9 of 10
            // gives TownIndex + 1 equal to 10. With 25 or more, every icon keeps it.
            if (TotalIconsToMake < 25)
            {
                if (TotalIconsToMake == TownIndex + 1)
                {
                    DrawLineToNext = false;
                }
            }
        }

        /// <summary>
        /// Has an effect only on guardians (SetGuardian called first): tints the frame red and
        /// starts its pulse.
        /// </summary>
        public void SetGuardianAsOpen()
        {
            if (IsGuardian)
            {
                GuardianIsOPen = true;
                iconframe.SetAllColours(1, 0.3f, 0.3f);
            }
            else
            {

            }
        }

        /// <summary>
        /// Greys the icon, and Disable true also blocks taps. Nothing here restores the colour.
        /// </summary>
        public void SetDarkness(bool Disable = false)
        {
            SetAllColours(0.5f, 0.5f, 0.5f);
            if (Disable)
            {
                IsBlockedForClicked = true;
            }
        }

        /// <summary>
        /// Turns the icon into a half-transparent question mark with three clouds, hiding barrier
        /// and glow and keeping the link bar blocked. It relies on iconframe, which the constructor
        /// always creates. While IsQuestionMark is set, taps are ignored and the bridge is not
        /// drawn.
        /// </summary>
        public void SetQuestionMark()
        {
            UsingBarrierStatus = false;

            
            DrawRect = new Microsoft.Xna.Framework.Rectangle(836, 0, 8, 12);
            SetAllColours(1, 1, 1);
            SetDrawOriginToCentre();
            IsQuestionMark = true;
            SpawnTimer_BlockDrawLinkBar = true;
            HasIconGlow = false;
            iconframe.DrawRect = new Microsoft.Xna.Framework.Rectangle(511,477,29,29);
            iconframe.SetDrawOriginToCentre();
            iconframe.SetAlpha(0.5f);
            SetAlpha(0.5f);

            questionmarkclouds = new List<Waves.Icons.QuestionMarkClouds>();
            for (int i = 0; i < 3; i++)
            {
                Waves.Icons.QuestionMarkClouds newquestioncloud = new Waves.Icons.QuestionMarkClouds(i);
                questionmarkclouds.Add(newquestioncloud);
            }
        }

        /// <summary>
        /// Swaps the frame sprite and drops barrier and glow; DrawIcon then skips the relic sprite
        /// itself for guardians.
        /// </summary>
        public void SetGuardian()
        {
            UsingBarrierStatus = false;
            IsGuardian = true;
            iconframe.DrawRect = new Microsoft.Xna.Framework.Rectangle(540, 343, 30, 30);
            iconframe.SetDrawOriginToCentre();
            HasIconGlow = false;
        }

        /// <summary>
        /// Staggers appearance by position. Index 3 with the default 0.2 gives SpawnDelay 0.6 and
        /// an extra 0.1, so the icon shows once 0.6 of DeltaTime has passed and its link bar after
        /// 0.7.
        /// </summary>
        public void SetUpSpawnDelay(int Index, float _SpawnDelay = 0.2f)
        {
            UseSpawnTimer_BlockDrawAll = true;
            SpawnDelay = Index * _SpawnDelay;
            SpawnTimer_BlockDrawLinkBar = true;
            SpawnDelayExtraIncrement = _SpawnDelay * 0.5f;
        }

        /// <summary>
        /// Must run before DrawIcon whenever the link bar will be drawn, since DrawIcon uses
        /// icondridge without a null check.
        /// </summary>
        public void SetUpicondridge(IconBridgeType iconbridgetype, float WidthBetweenIcons,
            bool ChainIsBroken)
        {
            icondridge = new IconBridge(iconbridgetype, this, WidthBetweenIcons, ChainIsBroken);
        }

        public void AddTapReminder()
        {
            UsingTap = true;
            tapreminder = new TownMenu.TextBoxBuutons.TapReminder(false, false, false);
        }

        /// <summary>
        /// Returns true only on the update where a tap lands inside the frame's bounds; Selected
        /// then stays true.
        /// </summary>
        public bool UpdateIcon(float DeltaTime, Player player, Microsoft.Xna.Framework.Vector2 Offset)
        {

            bool HasClickedIcon = false;
            if (HasIconGlow == true)
            {
                iconglow.UpdateUpdatIconGlow(DeltaTime);
            }
            // A negative X in the first tap slot means no tap this frame.
            if(player.player.touchinput.MultiTouchTapArray[0].X>= 0)
            {
                if(IsQuestionMark == false)
                {
                  if(IsBlockedForClicked == false)
                    {
                        if (SEngine.MathStuff.CheckPointCollision(true,
                            vLocation + Offset,
                            iconframe.scale,
                                           iconframe.DrawRect.Width,
                                           iconframe.DrawRect.Height, player.player.touchinput.MultiTouchTapArray[0]))
                        {
                            // Consumes the tap by moving it far off screen, so any later check of
                            // this slot sees no tap.
                            player.player.touchinput.MultiTouchTapArray[0] = new Microsoft.Xna.Framework.Vector2(-1000, -10000);
                            HasClickedIcon = true;
                            Selected = true;
                        }
                    }
                }
            }

            // The reveal keeps animating while ShowingNewRevel is set; nothing here clears it.
            if (ShowingNewRevel)
            {
                newrelicreveal.UpdateNewRelicReveal(DeltaTime);
            }

            if (brokenchaindisplay != null)
            {
                brokenchaindisplay.UpdateBrokenChainDisplay(DeltaTime);
            }

            if(treassuretrackerhint != null)
            {
                treassuretrackerhint.UpdateTreassureHunterHint(DeltaTime);
            }
            itembubbleshield.UpdateItemBubbleShield();

            if(targeticon != null)
            {
                targeticon.UpdateTargetIcon(DeltaTime);
            }

            if(questionmarkclouds != null)
            {
                if (IsQuestionMark)
                {
                    for (int i = 0; i < questionmarkclouds.Count; i++)
                    {
                        questionmarkclouds[i].UpdateQuestionMarkClouds(DeltaTime);
                    }
                }
            }

            // The shared tap reminder is placed 50 units above the icon each frame.
            if (UsingTap)
            {
                tapreminder.UpdateSCreenSpaceTapReminder(DeltaTime, vLocation + Offset + new Microsoft.Xna.Framework.Vector2(0, -50));
            }

            // With SpawnDelay 0.6 and extra 0.1, drawing unblocks once the delay drops below 0 and
            // the link bar once it drops below -0.1. The countdown stops when both flags are
            // false.
            if (UseSpawnTimer_BlockDrawAll || SpawnTimer_BlockDrawLinkBar)
            {
                SpawnDelay -= DeltaTime;
                if(SpawnDelay < 0)
                {
                    UseSpawnTimer_BlockDrawAll = false;
                }
                if (SpawnDelay < -SpawnDelayExtraIncrement)
                {
                    SpawnTimer_BlockDrawLinkBar = false;
                }

            }

            // The guardian frame pulses only after SetGuardianAsOpen.
            if(IsGuardian)
            {
                if (GuardianIsOPen)
                {
                    iconframe.AlphaCycle(0.3f, 1, 0.7f);
                    iconframe.UpdateColours(DeltaTime);
                }
            }


            return HasClickedIcon;
        }


        /// <summary>
        /// Draws nothing until the spawn delay ends. Later draws go on top, so the order sets the
        /// layering: bridge, selection, guardian frame pass, frame, clouds, glow, relic sprite,
        /// then badges and markers, with the tap reminder last.
        /// </summary>
        public void DrawIcon(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Vector2 Offset)
        {
            if (UseSpawnTimer_BlockDrawAll == false)
            {
                if (DrawLineToNext)
                {
                    // The link bar waits for its own extra delay and is never drawn for a question
                    // mark.
                    if (SpawnTimer_BlockDrawLinkBar == false)
                    {
                        if (IsQuestionMark == false)
                        {
                            icondridge.DrawIconBridge(pointspritebatch, vLocation + Offset);
                        }
                    }
                }

                if (Selected)
                {
                    Waves.WaveManager.selectedicon.DrawSelectedIcon(pointspritebatch, Offset + vLocation);
                }
                if(GuardianIsOPen)
                {
                    iconframe.SpecialDrawIconFrameForGuardianReveal(pointspritebatch, vLocation + Offset);
                }
                iconframe.DrawIconFrame(pointspritebatch, vLocation + Offset);

                if(questionmarkclouds != null)
                {
                    if (IsQuestionMark)
                    {
                        for (int i = 0; i < questionmarkclouds.Count; i++)
                        {
                            questionmarkclouds[i].DrawQuestionMarkClouds(pointspritebatch, Offset + vLocation);
                        }
                    }
                }

                if (HasIconGlow == true)
                {
                    iconglow.DrawIconGlow(pointspritebatch, Offset + vLocation);
                }
                // Guardians show only their frame, not the relic sprite.
                if (IsGuardian == false)
                {
                    Draw(pointspritebatch, AssetContainer.SpriteSheet2, Offset);
                }

                // Gold replenishment is shown only when the global flag is on.
                if (FlagSettings.ShowCoinsOnRelicMap)
                {
                    goldreplenisher.DrawGoldReplenishmentManager(pointspritebatch, Offset + vLocation);
                }

                stagenumber.DrawStageNumber(pointspritebatch, Offset + vLocation);

                if(VikingsIconDisplayManager != null)
                {
                    VikingsIconDisplayManager.DrawVikingsInBaseCampDisplay(pointspritebatch, Offset + vLocation);
                }

                if(losticonmanager!= null)
                {
                    losticonmanager.DrawLostIconManager(pointspritebatch, Offset + vLocation);
                }

                itembubbleshield.DrawItemBubbleShield(pointspritebatch, Offset + vLocation);

                if (brokenchaindisplay != null)
                    brokenchaindisplay.DRawBrokenChainDisplay(pointspritebatch, Offset + vLocation);

                if(treassuretrackerhint!=null)
                {
                    treassuretrackerhint.DrawTreassureHunterHint(pointspritebatch, Offset + vLocation);
                }
                // barrierstatus is drawn only while UsingBarrierStatus is set, which the
                // constructor leaves true only for relics held by the player.
                if(UsingBarrierStatus == true)
                {
                    barrierstatus.DrawBarrierStatus(pointspritebatch, Offset + vLocation);
                }

                if(targeticon != null)
                {
                    targeticon.DrawTargetIcon(pointspritebatch, Offset + vLocation);
                }

                if (UsingTap)
                {
                    tapreminder.DrawTapReminder(pointspritebatch);
                }
            }
        }

        /// <summary>
        /// Draws the reveal outside DrawIcon, so the spawn delay does not hide it, and it can be
        /// drawn in a later pass. The bubble-shield reveal uses UISheet and the relic reveal uses
        /// SpriteSheet2.
        /// </summary>
        public void PostDrawIcon(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Vector2 Offset)
        {
            if (ShowingNewRevel)
            {
                if (NewRevealIsForBubbleShield)
                {
                    newrelicreveal.DrawNewRelicReveal(pointspritebatch, Offset + vLocation, AssetContainer.UISheet, false);
                }
                else
                {
                    newrelicreveal.DrawNewRelicReveal(pointspritebatch, Offset + vLocation, AssetContainer.SpriteSheet2, false);
                }
            }
        }

    }
}
