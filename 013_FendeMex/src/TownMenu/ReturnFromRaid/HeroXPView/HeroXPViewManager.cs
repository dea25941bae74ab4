/*
 * Runs the hero XP screen shown after a raid. A waves frame slides in vertically. The hero
 * portrait animates with its beam, particle and grass effects, and the route-progress header and
 * XP bar count up. HeroXPViewManager takes one vertical offset from its lerper on each update and
 * passes it to every child, so they all move together. XPStateManager is updated first each frame
 * and then handed to the UI manager. When the frame reports an exit, the mission XP is added once
 * and the lerp is restarted, and the update returns true once the value passes 768.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu.MapViewer;
using FendeMex.TownMenu.ReturnFromRaid.HeroXPView.UIStuff;
using FendeMex.TownMenu.ReturnFromRaid.HeroXPView.UIStuff.RouteProgress;
using FendeMex.TownMenu.ReturnFromRaid.HeroXPView.UIStuff.XPDisplay;
using FendeMex.TownMenu.ReturnFromRaid.HeroXPView.HeroGuy;
#endregion


namespace FendeMex.TownMenu.ReturnFromRaid.HeroXPView
{
    /// <summary>
    /// Owns the frame, the portrait and UI managers and the XP state. Call the update each frame
    /// until it returns true, and draw with the same instance.
    /// </summary>
    class HeroXPViewManager
    {       
        WavesFrame frame;
        /// <summary>
        /// Only Y is used. It is copied from lerper.Value in the constructor and on every update.
        /// </summary>
        public Vector2 Offset;
        LerpHandler_Float lerper;
        /// <summary>
        /// Set on the first exit report. It guards the XP award and the lerp restart, so repeated
        /// exit reports during the slide-out do nothing more.
        /// </summary>
        bool Exiting;

        HeroXPPortraitManager heroguy;

        HeroXPUIManager heroXPUIManager;
        XPStateManager xpstatemanager;
        public HeroXPViewManager(Player player)
        {
            frame = new WavesFrame(RETURNFROMRAID_STATE.Frame_HeroXP, player);

            lerper = new LerpHandler_Float();
            // The slide-in is set up with the reference screen height and 0 over 3.0. Offset takes
            // its value at once, so a draw before the first update already uses it.
            lerper.SetLerp(true, Sengine.ReferenceScreenRes.Y, 0, 3.0f,false);
            Offset = new Vector2(0, lerper.Value);

            Exiting = false;

            heroXPUIManager = new HeroXPUIManager(player);
            heroguy = new HeroXPPortraitManager(player);
            xpstatemanager = new XPStateManager();
        }

        public bool UpdateHeroXPViewManager(float DeltaTime, Player player)
        {
            bool Complete = false;

            // The lerper is advanced before the children update, so they all get this frame's
            // offset.
            lerper.UpdateLerpHandler(DeltaTime);
            Offset = new Vector2(0, lerper.Value);

            // The state is updated before the UI manager, which receives it in the same frame.
            xpstatemanager.UpdateXPStateManager(player, Offset, DeltaTime);
            heroguy.UpdateHeroXPPortraitManager(DeltaTime);
            heroXPUIManager.UpdateHeroXPUIManager(DeltaTime, Offset, xpstatemanager, player);
           

            bool a = false;
            bool exittapped = false;
            bool ab = false;
            {
                bool IsnewHeroExit;
                // The frame reports an exit through either a or exittapped.
                frame.UpdateWavesFrame(player, ref a, ref exittapped, Offset, DeltaTime,ref ab,false);
                if ((exittapped) || (IsnewHeroExit = a))
                {
                    if (Exiting == false)
                    {                
                        Exiting = true;
                        // The award sits inside the Exiting guard, so it runs once per view even
                        // if the frame keeps reporting an exit.
                        player.herostatusinfo.AddXP_AfterSinglePlayerMission(player);
                        // Restarts the same lerper from 0 towards 1200 over 3.0.
                        lerper.SetLerp(false, 0, 1200f, 3.0f,false); //Slide back down
                    }
                }
            }

            if (Exiting)
            {
                // Completion comes before the lerp reaches 1200. Once the value passes 768, this
                // call and every later one return true.
                if (lerper.Value > 768f)
                {                   
                    Complete = true;
                }
            }

            return Complete;
        }

        public void DrawHeroXPViewManager(SpriteBatch pointspritebatch)
        {          
            // The frame's pre-draw comes first and its main draw last, with the portrait and then
            // the UI in between, all at the shared Offset.
            frame.PreDrawWavesFrame(pointspritebatch, Offset);

            heroguy.DrawHeroXPPortraitManager(pointspritebatch, Offset);
            heroXPUIManager.DrawHeroXPUIManager(pointspritebatch, Offset);

            frame.DrawWavesFrame(pointspritebatch, Offset,false);
        }
    }


        /*HeroXPPortraitManager*/
        class HeroXPPortraitManager
        {
            /// <summary>
            /// The hero figure and four effects, all built at the hero's scale. The effects are
            /// drawn at the hero's location, while the hero itself gets only Offset.
            /// </summary>
            FendeMex.TownMenu.ReturnFromRaid.HeroXPView.HeroGuy.XPHeroGuy xpheroguy;

            FendeMex.TownMenu.ReturnFromRaid.HeroXPView.HeroGuy.CyclingBeam cyclingbeam;    
            FendeMex.TownMenu.ReturnFromRaid.HeroXPView.HeroGuy.CentreBeam centrebeam;
            FendeMex.TownMenu.ReturnFromRaid.HeroXPView.HeroGuy.heroParticles heroparticles;


            /// <summary>
            /// Static, so each new instance's constructor overwrites it for all readers. It is 70%
            /// of the reference screen height, e.g. 537.6 for a height of 768.
            /// </summary>
            internal static float VerticalPosition;

            /// <summary>
            /// Static. It is VerticalPosition less 70, e.g. 467.6 for a height of 768.
            /// </summary>
            internal static float HeroGap;
            FendeMex.TownMenu.ReturnFromRaid.HeroXPView.HeroGuy.GrassManager grassmanager;
            public HeroXPPortraitManager(Player player)
            {
                // The statics are written before the hero is built, so anything that reads them
                // during construction sees this instance's values.
                VerticalPosition = Sengine.ReferenceScreenRes.Y * 0.7f;

                HeroGap = VerticalPosition;
                HeroGap -= 70;

                xpheroguy = new FendeMex.TownMenu.ReturnFromRaid.HeroXPView.HeroGuy.XPHeroGuy(player);

                // Each effect is created from xpheroguy.scale, so the hero must be built first.
                cyclingbeam = new HeroGuy.CyclingBeam(xpheroguy.scale);
                centrebeam = new HeroGuy.CentreBeam(xpheroguy.scale);

                heroparticles = new HeroGuy.heroParticles(xpheroguy.scale);
                grassmanager = new HeroGuy.GrassManager(xpheroguy.scale);
            }

            public void UpdateHeroXPPortraitManager(float DeltaTime)
            {
                xpheroguy.UpdateXPHeroGuy(DeltaTime);
                cyclingbeam.UpdateCyclingBeam(DeltaTime);
                centrebeam.UpdateCentreBeam(DeltaTime);
                heroparticles.UpdateheroParticles(DeltaTime);
                grassmanager.UpdateGrassManager(DeltaTime);
            }

            public void DrawHeroXPPortraitManager(SpriteBatch pointspritebatch, Vector2 Offset)
            {            
                // Effects are positioned at Offset plus the hero's vLocation. The hero is drawn
                // last, with Offset alone.
                cyclingbeam.DrawCyclingBeam(pointspritebatch, Offset+xpheroguy.vLocation);
                heroparticles.DrawheroParticles(pointspritebatch, Offset + xpheroguy.vLocation);
                centrebeam.DrawCentreBeam(pointspritebatch, Offset + xpheroguy.vLocation);
                grassmanager.DrawGrassManager(pointspritebatch, Offset + xpheroguy.vLocation);
                xpheroguy.DrawXPHeroGuy(pointspritebatch, Offset);
            }
        }
}

namespace FendeMex.TownMenu.ReturnFromRaid.HeroXPView.UIStuff
{
        /*HeroXPUIManager*/
        class HeroXPUIManager
        {
            FendeMex.TownMenu.ReturnFromRaid.HeroXPView.UIStuff.RouteProgress.RouteProgressManager RouteProgressManager;

            FendeMex.TownMenu.ReturnFromRaid.HeroXPView.UIStuff.XPDisplay.XPBarManager xpbarmanager;
            FendeMex.TownMenu.ReturnFromRaid.HeroXPView.UIStuff.XPDisplay.LevelledUpUcon levelupicon;

            public HeroXPUIManager(Player player)
            {
                // Built first, because the XP bar's constructor reads this manager's header.
                RouteProgressManager = new FendeMex.TownMenu.ReturnFromRaid.HeroXPView.UIStuff.RouteProgress.RouteProgressManager(player);

                // The header's current transitioning number is truncated to int before it reaches
                // the bar.
                xpbarmanager = new FendeMex.TownMenu.ReturnFromRaid.HeroXPView.UIStuff.XPDisplay.XPBarManager(player, player.herostatusinfo.PrimarySelectedHeroID,(int)RouteProgressManager.header.numberlerper.CurrentTransitioningValue);         


                //If you are already levelled up
                if (player.herostatusinfo.herostatuses[player.herostatusinfo.PrimarySelectedHeroID].CheckIsreadyToLevelUp(player.herostatusinfo.PrimarySelectedHeroID))
                {
                    // Created now when the selected hero can already level up. Otherwise it stays
                    // null until the bar reports a level-up.
                    levelupicon = new FendeMex.TownMenu.ReturnFromRaid.HeroXPView.UIStuff.XPDisplay.LevelledUpUcon(512);
                }
            }

            public void UpdateHeroXPUIManager( float DeltaTime, Vector2 Offset, XPStateManager xpstatemanager, Player player)
            {
                RouteProgressManager.UpdateRouteProgressManager(Offset, DeltaTime, xpstatemanager);


                // The bar is fed the header's percentage and truncated counter, as just updated
                // above.
                bool showlevelup = xpbarmanager.UpdateXPBarManager(RouteProgressManager.header.Percentage, (int)RouteProgressManager.header.numberlerper.CurrentTransitioningValue, DeltaTime, player);
                if (showlevelup)
                {
                    // The null check keeps the first icon, so repeated level-up reports don't
                    // replace it.
                    if (levelupicon == null)
                    {
                        levelupicon = new FendeMex.TownMenu.ReturnFromRaid.HeroXPView.UIStuff.XPDisplay.LevelledUpUcon(512);
                    }
                }

                if (levelupicon != null)
                {
                    levelupicon.UpdateLevelledUpUcon(DeltaTime);
                }
            }

            public void DrawHeroXPUIManager(SpriteBatch pointspritebatch, Vector2 Offset)
            {
                RouteProgressManager.DrawRouteProgressManager(pointspritebatch, Offset);

                xpbarmanager.DrawXPBarManager(pointspritebatch,Offset);

                // Drawn last, over the header and bar, and only once it exists.
                if (levelupicon != null)
                {
                    levelupicon.DrawLevelUpIcon(pointspritebatch, Offset);
                }
            }
        }

           
            /// <summary>
            /// Flags advanced by the hero XP screen each frame. A tap slot whose X is not negative
            /// counts as a tap.
            /// </summary>
            class XPStateManager
            {
                public bool State_BarAndCounterAreUpdating;
                public bool LerpOnIsComplete;
                /// <summary>
                /// Accumulates delta time from 0, and is set to 5 when updating starts.
                /// </summary>
                float UsefulTimer;
                public bool SetAutoCompleteBar;
                public bool BarIsComplete;

                public bool EntireSequenceIsComplete;
                public XPStateManager()
                {
                    State_BarAndCounterAreUpdating = false;
                    LerpOnIsComplete = false;
                    SetAutoCompleteBar = false;
                    BarIsComplete = false;
                }

                public void UpdateXPStateManager(Player player, Vector2 Offset, float DeltaTime)
                {
                    UsefulTimer += DeltaTime;

                    if ((Offset.Y == 0) && (LerpOnIsComplete == false))
                    {
                        LerpOnIsComplete = false;
                    }

                    // Updating starts on a tap, or as soon as the accumulated time is above zero.
                    // The first update with a positive delta time therefore starts it.
                    if (State_BarAndCounterAreUpdating == false)
                    {
                        if ((player.player.touchinput.MultiTouchTapArray[0].X >= 0) || (UsefulTimer > 0.0f))
                        {
                            State_BarAndCounterAreUpdating = true;
                            UsefulTimer = 5f;
                        }
                    }

                    // Runs in the same update that set the flag, so a tap on the first update both
                    // starts updating and marks the bar complete.
                    if (State_BarAndCounterAreUpdating)
                    {
                        if (BarIsComplete == false)
                        {
                            if ((player.player.touchinput.MultiTouchTapArray[0].X >= 0))
                            {
                                // Both flags are set together and never cleared here.
                                SetAutoCompleteBar = true;
                                BarIsComplete = true;
                            }   
                        }
                    }                  
                }
            }
    }//EOF
