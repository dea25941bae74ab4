/*
 * Builds, updates and draws the group of pieces inside one town attack marker: bouncing arrows,
 * attack swords, the town relic, a row of stars, text lines, an optional spinning target, and
 * optional treasure-tracker, barricade and tap-reminder hints. SetUp reads the player's check-in
 * data, wave progress and tutorial state to set three flags, then passes them into each child's
 * setup, so it must run before the first update or draw after the town changes. The update and
 * draw methods then pass the frame to each child and place them relative to the box centre that
 * the owning icon supplies. The tracker hint and the tap reminder are static and shared by every
 * container.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using Newtonsoft.Json;
using SEngine.Localization;
using FendeMex.Game.World;
using FendeMex.Game.World.Data;
using FendeMex.TownMenu.RoutePicker;
using FendeMex.TownMenu.World;
using FendeMex.Game.Tutorial;
using FendeMex.WorldLayout;
using FendeMex.BeachBattle;
using FendeMex.BeachBattle.BarricadeTargetGame;
using FendeMex.Game.Colossus;
using FendeMex.TownMenu.TextBoxBuutons;

namespace FendeMex.Game.TownAttackIcon
{
    internal class ElementsContainer
    {
        private BouncingArrowManager bouncingarrowmanager;
        private AttackSwordsManager attackswords;
        private Relic relic;
        
        private TextHandler texthandler;
        private TownAttackIconStarManager starmanager;

        public bool IsBlockedForTutorial;

        private bool UsingSpinnyTarget;
        private TargetRenderableObject targetrenderableobject;

        //TreasureTrackerHint 
        public bool UsingTackerIcon;

        private BarricadeHint barricadehint;
        public bool Usingbarricadehint;

        /// <summary>
        /// Static and created once, together with the shared tracker hint, the first time any
        /// container is built; every container then uses this one instance.
        /// </summary>
        private static TapReminder tapreminder;
        

        public ElementsContainer()
        {
            UsingTackerIcon = false;
            

            
            // Only the first container constructed finds a null hint, so both shared objects are
            // made once for all icons.
            if (StaticElementsStuff.trackerhint == null)
            {
                StaticElementsStuff.trackerhint = new TreasureTrackerHint();
                tapreminder = new TapReminder(false, false, false);
            }
            

            bouncingarrowmanager = new BouncingArrowManager();

            attackswords = new AttackSwordsManager();

            starmanager = new TownAttackIconStarManager();

            relic = new Relic();

            texthandler = new TextHandler();
            Usingbarricadehint = false;

            barricadehint = new BarricadeHint();

            IsBlockedForTutorial = false;
        }

        /// <summary>
        /// The owning icon calls this when it spawns and again when it first comes on screen, so
        /// the flags and children are rebuilt both times.
        /// </summary>
        public void SetUp(TownName townname, bool HasBeenEarned,Player player)
        {
            
            //TreasureTrackerHint 
            if (player.checkInSystem.TreasureTrackerHasBeenClaimedToday == false)
            {
                // Reached only when the tracker has not been claimed today. The icon shows only
                // when the current wave is the tracker's wave and this town's index matches the
                // tracker's stored location; every other path clears the flag.
                if (WaveWrapManager.CurrentWave == player.checkInSystem.WaveOfTresureTracks)
                {
                    if ((int)townname == player.checkInSystem.LocationOfTreasureTracker)
                    {
                        UsingTackerIcon = true;
                        
                    }
                    else
                    {
                        UsingTackerIcon = false;
                    }
                }
                else
                {
                    UsingTackerIcon = false;
                }
            }
            else
            {
                UsingTackerIcon = false;
            }
            

            // The per-wave list is extended when it has no entry at index CurrentWave, for example
            // wave 2 with only two entries, because the next statement indexes that entry
            // directly.
            if (player.trophy_andworldprogress.trophiesandprogress_FullWave.Count < WaveWrapManager.CurrentWave+1)
            {
                player.trophy_andworldprogress.AddWaves(WaveWrapManager.CurrentWave, false);
            }

            // Any barricade health left at this town on this wave turns on the barricade hint.
            if (player.trophy_andworldprogress.trophiesandprogress_FullWave[WaveWrapManager.CurrentWave].relicstatuses[(int)townname].BarricadeHealthRemaining > 0)
            {
                Usingbarricadehint = true;
            }
            else
            {
                Usingbarricadehint = false;
            }

            // Only England1 during the TeachSkipFirstCheckPoint step is blocked; every other town,
            // and every other tutorial state, is unblocked.
            if (GameTutorialChecker.GameTutorialState == GameTutorialState.TeachSkipFirstCheckPoint)
            {
                if (townname == TownName.England1)
                {
                    IsBlockedForTutorial = true;
                }
                else
                {
                    IsBlockedForTutorial = false;
                }
            }
            else
            {
                IsBlockedForTutorial = false;
            }



            // Children are set up only after all three flags are known. The text setup must come
            // after starmanager.SetUp because it reads the ActiveStars value that call computes.
            relic.SetUp(townname,HasBeenEarned,IsBlockedForTutorial,UsingTackerIcon,Usingbarricadehint);

            attackswords.Activate(HasBeenEarned,Usingbarricadehint,UsingTackerIcon);

            starmanager.SetUp(townname, player);

            bouncingarrowmanager.Activate();

            texthandler.SetUpNewTextHandler(townname, starmanager.ActiveStars, IsBlockedForTutorial, HasBeenEarned,Usingbarricadehint,UsingTackerIcon);

            

            UsingSpinnyTarget = false;

            // The spinning target appears for towns not yet earned, or for towns with barricade
            // health left, unless the tutorial blocks the town. A new target is built on each
            // qualifying SetUp.
            if ((HasBeenEarned == false || Usingbarricadehint) && (IsBlockedForTutorial == false))
            {
                

                targetrenderableobject = new TargetRenderableObject();
                targetrenderableobject.SetForOcean(Usingbarricadehint);
                UsingSpinnyTarget = true;

            }
            
        }

        public void UpdateElementsContainer(float DeltaTime,bool HasBeenEarned)
        {
            bouncingarrowmanager.UpdateBouncingArrowManager(DeltaTime);
            attackswords.UpdateAttackSwordsManager( DeltaTime);
            starmanager.UpdateTownAttackIconStarManager( DeltaTime);

            if (UsingSpinnyTarget)
            {
                targetrenderableobject.UpdateTargetRenderableObjectForOceanRaid( DeltaTime);
            }
            

            relic.UpdateRelic( DeltaTime,HasBeenEarned);


            // The reminder is shared, so this flag limits it to one update. After a draw clears
            // the flag, only the first container updated sets it again and advances the reminder.
            if (HasUpdatedTapReminder == false)
            {
                HasUpdatedTapReminder = true;
                tapreminder.UpdateSCreenSpaceTapReminder(DeltaTime, Vector2.Zero);

            }
        }

        /// <summary>
        /// Static, so one value covers every container. It starts false and is cleared again only
        /// by a draw while the colossus tap flag is on.
        /// </summary>
        static bool HasUpdatedTapReminder = false;

        /// <summary>
        /// Children are drawn in layer order around CenterOfBox, with later calls painting over
        /// earlier ones, so the hints and tap reminder come last and sit on top.
        /// </summary>
        public void DrawElementsContainer(SpriteBatch pointspritebatch, Vector2 CenterOfBox, float BoxAlpha, float AlphaCycle)
        {
            bouncingarrowmanager.DrawBouncingArrowManager(pointspritebatch, CenterOfBox,BoxAlpha);
            
            // Swords are hidden on a tutorial-blocked town.
            if (IsBlockedForTutorial == false)
            {
                attackswords.DrawAttackSwordsManager(pointspritebatch, CenterOfBox, BoxAlpha, AlphaCycle);
            }
            
            if (UsingSpinnyTarget)
            {
                // The target is placed at the box centre shifted by the relic's own offset so it
                // lines up with the relic. It is drawn before the relic, so the relic covers it.
                targetrenderableobject.DrawTargetRenderableObjectInOCean(pointspritebatch, CenterOfBox + relic.vLocation, BoxAlpha);
            }
            

            relic.DrawRelic(pointspritebatch, CenterOfBox,BoxAlpha);
            starmanager.DrawTownAttackIconStarManager(pointspritebatch, CenterOfBox,BoxAlpha);
            texthandler.DrawTextHandler(pointspritebatch, CenterOfBox);

            if (UsingTackerIcon)
            {
                StaticElementsStuff.trackerhint.DrawTreasureTrackerHint(pointspritebatch, CenterOfBox);
            }
            
            if (Usingbarricadehint)
            {
                barricadehint.DrawBarricadeHint(pointspritebatch, CenterOfBox);
            }

            // While the colossus flag is set, the reminder is drawn 50 units above the centre,
            // scaled by the screen ratio. The update flag is also cleared so the next update
            // advances the reminder.
            if (TownAttackIcon_O.ForceShowTapDueToCollosus)
            {
                
                HasUpdatedTapReminder = false;
                
                tapreminder.Position = CenterOfBox + new Vector2(0, -50 * Sengine.ScreenRatioUpwardsMultiplier.Y);
                tapreminder.DrawTapReminder(pointspritebatch);
            }
        }
    }
}
