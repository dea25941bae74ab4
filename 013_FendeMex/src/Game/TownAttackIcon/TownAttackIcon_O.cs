/*
 * Spawns, moves and handles taps on the town markers that appear ahead of the player as the world
 * scrolls. TownAttackIconSpawnManager compares the world origin with each town's layout position
 * and hands out the next town once it is close enough. TownAttackIconManager offers that town to
 * the first free slot of three TownAttackIcon_O objects. Each icon projects its town to the screen
 * every frame, starts its white line and elements when it comes on screen, reports taps, and
 * leaves near the left edge. The manager also runs the tutorial hand, the saviour and colossus
 * checks and camera zoom requests, with shared state held in static fields such as BlockedTown and
 * SaviourForceTownSelectNow.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using FendeMex.Game.Tutorial;
using FendeMex.Game.World;
using FendeMex.Game.World.Data;
using FendeMex.TownMenu;
using FendeMex.TownMenu.RoutePicker;
using FendeMex.TownMenu.World;
using FendeMex.Game.Camera;
using FendeMex.WorldLayout;
using FendeMex.BeachBattle;
using FendeMex.Game.Colossus;
using FendeMex.Game.AttackButton;
using FendeMex.TownMenu.TextBoxBuutons;
using FendeMex.Pets;

namespace FendeMex.Game.TownAttackIcon
{
    /// <summary>
    /// One reusable marker slot; bActive means the slot is in use.
    /// </summary>
    class TownAttackIcon_O : GameObject
    {
        public TownName townname;

        /// <summary>
        /// World position of the town, with X from the layout and Y fixed at -100. It is projected
        /// to the screen on each update.
        /// </summary>
        public Vector2 TownX;

        public WhiteLine whiteline;

        /// <summary>
        /// Offset from the line's base point to the icon's centre, used for drawing and for tap
        /// tests.
        /// </summary>
        Vector2 Height;
        
        bool Deactivating;

        //trophys
        bool HasBeenEarned = false;
        
        ElementsContainer elementscontainer;

        public bool CheckedColosus = false;

        internal static TownName LatestTownToSpawnFromTownIcons;

        bool BlockThisIcon = false;

        public TownAttackIcon_O()
        {
            elementscontainer = new ElementsContainer();
            
            DrawRect = new Rectangle(0, 108, 99, 101);

            bActive = false;

            whiteline = new WhiteLine();

            
            SetDrawOriginToCentre();

            scale = SceneData.PixelScale;

            Deactivating = false;

            Height = new Vector2(0, -100);


            // Lifts the icon by half its scaled height above the -100 base. For example, at scale
            // 2 the 101-high rectangle gives -100 - 101 = -201.
            Height.Y -= DrawRect.Height * scale * 0.5f;

            
            
            CheckedColosus = false;
        }

        

        /// <summary>
        /// Read by every elements container when drawing.
        /// </summary>
        internal static bool ForceShowTapDueToCollosus = false;

        
        /// <summary>
        /// Points the slot at another town without a spawn check, reusing HasBeenEarned from the
        /// last TryToSpawn. A match with BlockedTown blocks this icon and clears the static, so the
        /// block applies to one icon once.
        /// </summary>
        public void SetNewAttackIconc(TownName _townname,Player player)
        {
            BlockThisIcon = false;
            if (_townname == TownAttackIconSpawnManager.BlockedTown)
            {
                BlockThisIcon = true;
                TownAttackIconSpawnManager.BlockedTown = TownName.None;
            }
            
            
            townname = _townname;
            

            elementscontainer.SetUp(townname, HasBeenEarned,player);


            CheckedColosus = false;

            
            

        }

        /// <summary>
        /// Claims this slot for the town only if the slot is free. It returns true on success so
        /// the manager stops offering the town to later slots; an active slot returns false and
        /// keeps its state.
        /// </summary>
        public bool TryToSpawn(TownName _townname, Player player)
        {

            bool TownSpawningCheck = false;

            if (bActive == false)
            {
               

                
                // Computed first because the elements setup and the tint below both depend on it.
                HasBeenEarned = player.trophy_andworldprogress.HasThisThisCityComplete(RouteSelectionManager.currentlyselectedRoute,_townname, WaveWrapManager.CurrentWave);
                
                
                
                



                
                Deactivating = false;

                

                

                

                TownSpawningCheck = true;
                TownX.X = WorldLayoutData.GetTownLocation((int)_townname);
                TownX.Y = -100;

                

                SetZDepth(WorldData.ClosestVillageLineZDepthMax);

                bActive = true;






                townname = _townname;
                BlockThisIcon = false;
                if (townname == TownAttackIconSpawnManager.BlockedTown)
                {
                    BlockThisIcon = true;
                    TownAttackIconSpawnManager.BlockedTown = TownName.None;
                }


                // Static record of the most recently spawned town.
                LatestTownToSpawnFromTownIcons = townname;

                

                elementscontainer.SetUp(townname, HasBeenEarned, player);


                // Lets the colossus check run once for this new town.
                CheckedColosus = false;
                // An earned town with neither a tracker nor a barricade hint is shown dimmed and
                // partly transparent. A town still worth attacking is shown at full brightness.
                if (HasBeenEarned == true
                    && (elementscontainer.UsingTackerIcon == false)
                    && (elementscontainer.Usingbarricadehint == false))
                {
                    SetAllColours(0.6f, 0.6f, 0.6f);

                    SetAlpha( 0.7f);
                }
                else
                {
                    SetAlpha( 1);
                    SetAllColours(1, 1, 1);
                }
            }

        




            return TownSpawningCheck;
        }

        

        /// <summary>
        /// Each frame this positions the icon, starts the white line when the icon reaches the
        /// screen, sends it away near the left edge and reports taps. It returns true only on the
        /// frame the icon becomes inactive.
        /// </summary>
        public bool UpdateTownAttackIcon(float DeltaTime, out bool ZoomOutNow, TouchInput touchinput, out bool PlayerTappedIcon,bool GameIsOver, Player player)
        {
            ZoomOutNow = false;

            PlayerTappedIcon = false;

            bool CheckUpdateDamageBar = false;

            if (bActive == true)
            {
                // In these two tutorial steps the icon is kept at full alpha.
                if ((GameTutorialChecker.GameTutorialState == GameTutorialState.SelectFirstPortToBattle) || (GameTutorialChecker.GameTutorialState == GameTutorialState.TeachSkipFirstCheckPoint))
                {
                    if (fAlpha != 1)
                    {
                        SetAlpha(false, 1, 1, 1);
                    }
                    
                }

            
                elementscontainer.UpdateElementsContainer( DeltaTime,HasBeenEarned);

                // The thresholds below are screen X values of this projected position.
                vLocation = RenderMath.TranslateWorldOffsetDistanceToScreenSpace( TownX, ZDepth_Inverted, true, false, 0  , 0);

               




                // On first crossing X 900 with the line inactive and the game not over, the
                // elements are set up again, the line starts, the projectile data is told about
                // the town, the camera is asked to zoom out, and a fade begins.
                if (vLocation.X < 900)
                {
                    


                    if (whiteline.bActive == false)
                    {
                        if (GameIsOver == false)
                        {
                            elementscontainer.SetUp(townname, HasBeenEarned,player);
                            whiteline.ActivateIcon();
                            
                            EnemyProjectilesWaveData.NewTownHasSpawned(townname);

                            ZoomOutNow = true;
                            SetAlpha ( false, 0.2f, 0, 1);
                        }
                        

                    }

                    
                    
                    
                }

                


                // Below X 150 the icon leaves, and the Deactivating flag makes this happen once.
                if(vLocation.X<150)
                {
                    
                    if(Deactivating==false)
                    {
                        Deactivate();
                    }
                    

                }

                if (whiteline.bActive == true)
                {
                    


                    // A tap is tested only when the first tap slot holds a non-negative X. The hit
                    // area is centred at vLocation + Height, with its height stretched by the
                    // screen ratio.
                    if (touchinput.MultiTouchTapArray[0].X >= 0)
                    {
                        PlayerTappedIcon = MathStuff.CheckPointCollision( true, vLocation+Height, scale, DrawRect.Width, DrawRect.Height * Sengine.ScreenRatioUpwardsMultiplier.Y, touchinput.MultiTouchTapArray[0]);
                        

                        // A tutorial block or BlockThisIcon cancels any hit.
                        if(elementscontainer.IsBlockedForTutorial)
                        {
                            PlayerTappedIcon = false;
                        }

                        if(BlockThisIcon)
                        {
                            PlayerTappedIcon = false;
                        }

                        // Set only when this marker itself was tapped and is not blocked.
                        if(PlayerTappedIcon)
                        {
                            BeachBattleManager.townnameUnderAttack = townname;
                        }

                    }

                    

                    whiteline.UpdateWhiteLine( DeltaTime);

                    // Colours animate only once the line is fully extended.
                    if(whiteline.IsFullyExtended)
                    {
                        UpdateColours(DeltaTime);
                    }
                    
                    // The icon stays active exactly as long as its line. When the line ends, the
                    // slot frees and the return value reports it.
                    bActive = whiteline.bActive;

                    if(bActive == false)
                    {
                        CheckUpdateDamageBar = true;
                    }
                }
            }

            return CheckUpdateDamageBar;
        }

        

        /// <summary>
        /// Starts the exit: marks the icon as leaving, retracts the line and starts a fade. The
        /// slot frees in a later update, once the line reports inactive.
        /// </summary>
        public void Deactivate()
        {
            

            Deactivating = true;

           

            whiteline.Deactivate();

            SetAlpha( true, 0.3f, 1, 0);

            
            


        }

        /// <summary>
        /// Nothing is drawn until the line is active, and a blocked icon never draws. The icon and
        /// its elements are both placed at the Height offset, and the elements use the icon's
        /// alpha.
        /// </summary>
        public void DrawTownAttackIcon(SpriteBatch pointspriyebatch, float AlphaCycle)
        {
            

            if(whiteline.bActive == true && (BlockThisIcon==false))
            {
               
                whiteline.DrawWhiteLine(pointspriyebatch, vLocation);
                Draw(pointspriyebatch, AssetContainer.UISheet, Height);

                elementscontainer.DrawElementsContainer( pointspriyebatch, vLocation + Height, fAlpha, AlphaCycle);
            }
        }
    }

    /// <summary>
    /// Owns the three icon slots and the spawn manager. Its update drives spawning, the tutorial
    /// hand, the saviour and colossus checks and camera zoom, and returns true when the player
    /// tapped an icon this frame.
    /// </summary>
    internal class TownAttackIconManager
    {
        /// <summary>
        /// The last frame time seen outside the two tutorial steps, replayed when those steps pause
        /// time.
        /// </summary>
        float DeltaTimeGhost = 0;
        
        List<TownAttackIcon_O> townattackicons;

        TownAttackIconSpawnManager spawnmanager;

        bool GameWasOverLastFrame;

        /// <summary>
        /// A shared alpha pulse passed to every icon's draw.
        /// </summary>
        GameObject AlphaCycle;

        bool DrawHand = false;

        //Saviour 
        internal static bool SaviourForceTownSelectNow = false;
        
        /// <summary>
        /// Static hand shared across managers and built once.
        /// </summary>
        static TutorialHandForAttachIcon handicon;


        bool Active;
        public TownAttackIconManager()
        {

            SaviourForceTownSelectNow = false;

            Active = true;

            // On the WorldBoss route the manager does nothing: update returns false and nothing is
            // drawn.
            if (RouteSelectionManager.currentlyselectedRoute== Route.WorldBoss)
            {
                Active = false;
            }

            

            

            DrawHand = false;
            

            if (handicon == null)
            {
                handicon = new TutorialHandForAttachIcon();
            }
            

            AlphaCycle = new GameObject();
            spawnmanager = new TownAttackIconSpawnManager();

            townattackicons = new List<TownAttackIcon_O>();

            // Three slots, so at most three towns can be marked at once.
            for (int i = 0; i < 3; i++)
            {
                TownAttackIcon_O townattack = new TownAttackIcon_O();

                townattackicons.Add(townattack);
            }
        }

        public void DoNewWave()
        {
            spawnmanager.DoNewWave();
        }

        public bool UpdateTownAttackManager(float DeltaTime, RevisedCameraManager gamecameramanager, Player player, bool GameIsOver)
        {
            bool UpdateDamageBar = false;


            if (Active)
            {
                if ((GameTutorialChecker.GameTutorialState == GameTutorialState.SelectFirstPortToBattle) || (GameTutorialChecker.GameTutorialState == GameTutorialState.TeachSkipFirstCheckPoint))
                {
                    // When these tutorial steps freeze time with a zero delta, the stored delta
                    // keeps the hand animating and turns the hand on. The substituted delta also
                    // drives the rest of this update.
                    if (DeltaTime == 0)
                    {
                        DeltaTime = DeltaTimeGhost;
                        DrawHand = true;
                        handicon.UpdateTutorialHandForAttachIcon(DeltaTime);
                    }


                }
                else
                {

                    DeltaTimeGhost = DeltaTime;
                    DrawHand = false;
                }

                if (SaviourForceTownSelectNow == true)
                {
                    handicon.UpdateTutorialHandForAttachIcon(DeltaTime);
                }
                // At most one town comes out per frame. The spawn manager moves past that town
                // whether or not a slot accepts it.
                TownName SpawnThisTown = spawnmanager.UpdateTownAttackIconSpawnManager();


                // Only on the frame the game becomes over are all icons sent away.
                if (GameWasOverLastFrame == false && GameIsOver == true)
                {
                    for (int j = 0; j < townattackicons.Count; j++)
                    {
                        townattackicons[j].Deactivate();


                    }

                }
                GameWasOverLastFrame = GameIsOver;

                if (GameIsOver == false)
                {
                    // The shared pulse advances only while the game is running.
                    AlphaCycle.AlphaCycle(0.1f, 1, 0.3f);
                    AlphaCycle.UpdateColours(DeltaTime);

                    if (SpawnThisTown != TownName.None)
                    {

                        // The index of the route's top town, lowered by one when
                        // FlagSettings.SkipBackToEarlierLevelFromCheckPoint is set and the index
                        // is above 0; for example, 4 becomes 3.
                        int TopTownNameInRoute = RouteSelectionManager.GetIndexForTown();
                        if ((TopTownNameInRoute > 0) && FlagSettings.SkipBackToEarlierLevelFromCheckPoint)
                        {
                            TopTownNameInRoute--;
                        }



                        // With skipping on, a town at or below that index clears every slot
                        // instead of spawning. Later towns spawn normally.
                        if (RouteSelectionManager.SkipThisIconFromSpawning)
                        {
                            if ((int)SpawnThisTown <= TopTownNameInRoute)
                            {
                                for (int k = 0; k < townattackicons.Count; k++)
                                {
                                    townattackicons[k].bActive = false;
                                }

                            }
                            else
                            {
                                // The first slot that accepts the town takes it. If all three
                                // slots are busy, the town is dropped.
                                bool IconHasSpawned = false;

                                for (int k = 0; k < townattackicons.Count; k++)
                                {
                                    if (IconHasSpawned == false)
                                    {
                                        IconHasSpawned = townattackicons[k].TryToSpawn(SpawnThisTown, player);
                                    }

                                }

                            }
                        }
                        else
                        {
                            bool IconHasSpawned = false;

                            for (int k = 0; k < townattackicons.Count; k++)
                            {
                                if (IconHasSpawned == false)
                                {
                                    IconHasSpawned = townattackicons[k].TryToSpawn(SpawnThisTown, player);
                                }

                            }
                        }




                    }
                }


                //SAVIOUR CHECK
                if (InGamePetManager.SaviourIsActive == true)
                {
                    for (int k = 0; k < townattackicons.Count; k++)
                    {
                        if (townattackicons[k].bActive == true && townattackicons[k].whiteline.bActive == true)
                        {

                            // Saviour triggers for any icon whose line is showing, between screen
                            // X 450 and 800, at full alpha. This class clears the flag only in its
                            // constructor.
                            if (townattackicons[k].vLocation.X < 800 && townattackicons[k].vLocation.X > 450 && townattackicons[k].fAlpha >= 0.99f)
                            {
                                if (townattackicons[k].townname == 0 && WaveWrapManager.CurrentWave == 0)
                                {
                                    //first level on wave zero cannot be saved
                                }
                                else
                                {
                                    SaviourForceTownSelectNow = true;
                                    gamecameramanager.ZoomOutForTownIcon();
                                }

                            }

                        }
                    }
                }
                
                //COLLOSUS CHECK
                for (int k = 0; k < townattackicons.Count; k++)
                {
                    // Runs once per spawned icon, when it is left of X 700 at full alpha.
                    // CheckedColosus is reset on each spawn.
                    if (townattackicons[k].bActive == true 
                        && townattackicons[k].whiteline.bActive == true && townattackicons[k].CheckedColosus == false)
                    {
                            
                        if (townattackicons[k].vLocation.X < 700 
                            && townattackicons[k].fAlpha >= 0.99f)
                        {
                            townattackicons[k].CheckedColosus = true;
                            ColosusManager.CheckColosus(townattackicons[k].townname, WaveWrapManager.CurrentWave);
                                
                        }

                    }
                }
                //COLLOSUS CHECK



                bool AlliconsDeactivated = false;

                for (int k = 0; k < townattackicons.Count; k++)
                {
                    bool _ZoomOutNow;
                    bool PlayerTappedTownIcon;
                    bool Deacivatecheck = townattackicons[k].UpdateTownAttackIcon(DeltaTime, out _ZoomOutNow, player.player.touchinput, out PlayerTappedTownIcon, GameIsOver,
                                        player);


                    // Any tap on any icon makes the method return true.
                    if (PlayerTappedTownIcon == true)
                    {
                        UpdateDamageBar = true;

                        if (GameTutorialChecker.GameTutorialState == GameTutorialState.SelectFirstPortToBattle)
                        {
                            player.annalyicsSaveFlags.TappedTownAttackIcon();
                        }


                    }
                    if (_ZoomOutNow == true)
                    {
                        gamecameramanager.ZoomOutForTownIcon();



                    }

                    // Set when some icon went inactive this frame. The loop below clears it if any
                    // icon is still active, so the zoom is cancelled only when the last icon
                    // leaves.
                    if (Deacivatecheck == true)
                    {
                        AlliconsDeactivated = true;
                    }
                }

                if (AlliconsDeactivated == true)
                {
                    for (int k = 0; k < townattackicons.Count; k++)
                    {
                        if (townattackicons[k].bActive == true)
                        {
                            AlliconsDeactivated = false;
                        }
                    }
                }

                if (AlliconsDeactivated == true)
                {
                    gamecameramanager.CancelZoomOutForTownIcon();
                }

            }
            return UpdateDamageBar;
        }


  

        public void DrawTownAttackManager(SpriteBatch pointspritebatch)
        {
            
            
            if (Active)
            {
                for (int i = 0; i < townattackicons.Count; i++)
                {
                    townattackicons[i].DrawTownAttackIcon(pointspritebatch, AlphaCycle.fAlpha);
                    // In saviour mode a hand is drawn on every icon whose line is showing.
                    if (SaviourForceTownSelectNow == true && townattackicons[i].bActive == true && townattackicons[i].whiteline.bActive == true)
                    {
                        handicon.DrawTutorialHandForAttachIcon(pointspritebatch, townattackicons[i].vLocation);
                    }
                }



                if (DrawHand == true)
                {
                    // The tutorial hand is drawn at slot 0, the slot that TryToSpawn fills first
                    // whenever it is free.
                    handicon.DrawTutorialHandForAttachIcon(pointspritebatch, townattackicons[0].vLocation);
                }
            }
            
         

        }
    }

    /// <summary>
    /// Produces towns in layout order as the world scrolls, one per call.
    /// </summary>
    class TownAttackIconSpawnManager
    {
        TownName nexttown;
        /// <summary>
        /// The town whose next icon is blocked. It is set here on a guardian special start,
        /// consumed by the first icon spawned for that town, and reset to None by each new spawn
        /// manager.
        /// </summary>
        internal static TownName BlockedTown;

        public TownAttackIconSpawnManager()
        {
            nexttown = TownName.None;
            BlockedTown = TownName.None;
            // The first town of the selected route, found by asking for the town after None.
            nexttown = WorldLayoutData.getNextTownName(nexttown, RouteSelectionManager.currentlyselectedRoute);

            if (RouteSelectionManager.IsGuardianSpecialStarrt)
            {
                BlockedTown = (TownName)RouteSelectionManager.GetIndexForTown();
            }

            // Cleared so later spawn managers do not block again.
            RouteSelectionManager.IsGuardianSpecialStarrt = false;
        }

        /// <summary>
        /// Restarts the sequence at England1 and sets the route's town index to -1 for the new
        /// wave.
        /// </summary>
        public void DoNewWave()
        {
            nexttown = TownName.England1;
            RouteSelectionManager.SetIndexForTown(-1);
        }

        public TownName UpdateTownAttackIconSpawnManager( )
        {
            TownName SpawnOut = TownName.None;

            // A town is due when its layout X is below the world origin X plus 2000. For example,
            // origin 500 gives 2500, so a town at 2400 spawns and one at 2600 waits.
            float WorldX = 2000 + Sengine.WorldOriginandScale.X;

            // Once nexttown reaches Count or passes the end of the layout array, only None is
            // returned.
            if (nexttown != TownName.Count)
            {
                if ((int)nexttown < WorldLayoutData.GetTownArrayLength())
                {
                    
                    if (WorldX > WorldLayoutData.GetTownLocation( (int)nexttown ))
                    {
                        
                        SpawnOut = nexttown;
                        nexttown += 1;

                    }
                }
            }
            

            return SpawnOut;
        }
    }
}
