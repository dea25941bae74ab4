/*
 * Runs the merge result screen. Construction switches the music and game state, builds the forge
 * scene and the result text, moves the camera and saves the player. Each update advances the scene
 * and the text; once a second has passed and no screen fade is running, a tap or back press starts
 * a fade and queues the menu state.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;

using FendeMex.WeaponMergeReveal.MergeText;
using FendeMex.WeaponMergeReveal.ForgeEnvironment;

namespace FendeMex.WeaponMergeReveal
{
    class WeaponMergeRevealManager
    {
        internal static int WeaponIndexForReveal;
        /// <summary>
        /// Read by MergeTextManager and StatChangeDisplay to choose between the success and failure
        /// output.
        /// </summary>
        internal static bool WeaponMergeWasSuccess;

        MergeWorldManager mergeworldmanager;
        MergeTextManager mergetextmanager;

        /// <summary>
        /// Keeps the world origin as it was before the camera is moved.
        /// </summary>
        internal static Vector3 WorldPosition;
        internal static bool ResetCameraFromSHowingWeaponMergeNow;
        float Timer;

        /// <summary>
        /// MergeTextManager reads WeaponMergeWasSuccess while it is built here, so callers must set
        /// that flag before constructing this class.
        /// </summary>
        public WeaponMergeRevealManager(Player player)
        {
            Audio.MusicManager.playsong(Audio.SongTitle.Forge, ref Game1.MusicMngr, true, true);
            this.Timer = 0f;
            Game1.gamestate = GameState.MergeResultReveal;


            ResetCameraFromSHowingWeaponMergeNow = true;

            
            this.mergeworldmanager = new MergeWorldManager();
            this.mergetextmanager = new MergeTextManager(player);


            //move camera away
            WorldPosition = SEngine.Sengine.WorldOriginandScale;
            // Only X is reset to 0; Y and Z keep the saved world origin values.
            SEngine.CameraManager.HardSetCameraPosition(new Vector3(
                                                                           0f,
                                                                           WorldPosition.Y,
                                                                           WorldPosition.Z),
                                                                           false
                                                                           );

            player.SaveThisPlayer(false, false);
        }

        public void UpdateWeaponMergeManager(Player player, float DeltaTime)
        {
            this.mergeworldmanager.UpdateMergeWorldManager(DeltaTime);
            this.mergetextmanager.UpdateMergeTextManager(player, DeltaTime);

            this.Timer         += DeltaTime;

            // The one-second wait keeps an early tap from leaving the screen at once, and the fade
            // check stops a second fade from starting while one is running.
            if (Game1.screenfade.bActive == false && this.Timer > 1f)
            {
                // A first tap entry with X at or above zero counts as a tap.
                if (player.player.touchinput.MultiTouchTapArray[0].X >= 0f || player.inputmap.BackTapped == true)
                {
                    // Consumed here so the same back press is not read again.
                    player.inputmap.ConsumBackButton();
                    Game1.screenfade.BeginFade(true);

                    // The state moves to Menu through nextgamestate, following the fade just
                    // started.
                    Game1.nextgamestate = GameState.Menu;
                }
            }
        }

        public void DrawWeaponMergeManager(SpriteBatch pointspritebatch)
        {
            this.mergeworldmanager.DrawMergeWorldManager(pointspritebatch);
            this.mergetextmanager.DrawMergeTextManager(pointspritebatch);
        }
    }

    /// <summary>
    /// Builds the forge scene pieces once into static fields, so later instances reuse them along
    /// with their animation and frame state.
    /// </summary>
    class MergeWorldManager
    {
        //environment
        static ForgeSky vforgesky;
        static VCeilingRocks vceilingrocks;
        static vWeaponSmith vweaponsmith;
        static vSpikesAndPlatform vspikesandplatform;
        static vForgeFloor Vforgefloor;
        static List<vHellFire> vhellfire;

        public MergeWorldManager()
        {
            // The sky field doubles as the marker for whether everything has already been built.
            if (vforgesky == null)
            {
                vforgesky           = new ForgeSky();
                vceilingrocks       = new VCeilingRocks();
                vweaponsmith        = new vWeaponSmith();
                vspikesandplatform  = new vSpikesAndPlatform();
                Vforgefloor         = new vForgeFloor();

                vhellfire = new List<vHellFire>();
                // Seven fires, s from 0 to 6, placed at X -210, -145, -80, -15, 50, 115 and 180.
                int X = -210;
                for (int s = 0; s <= 6; s++)
                {
                    vHellFire temp = new vHellFire();
                    temp.vLocation.X = X;
                    X += 65;
                    vhellfire.Add(temp);
                }
            }
        }

        public void UpdateMergeWorldManager(float DeltaTime)
        {
            // The sky and floor get no update; the fires call UpdateAnimation directly, which is
            // all UpdatevHellFire does.
            vspikesandplatform.UpdateVSpikesAndPlatform(DeltaTime);
            vweaponsmith.UpdatevWeaponSmith(DeltaTime);
            vceilingrocks.UpdateVCeilingRocks(DeltaTime);

            foreach(var element in vhellfire)
            {
                element.UpdateAnimation(DeltaTime);                
            }
        }

        public void DrawMergeWorldManager(SpriteBatch pointspritebatch)
        {
            // Back to front: sky, fires, ceiling, spikes and platform, smith, and last the floor,
            // painted over everything else.
            vforgesky.DrawForgeSky(pointspritebatch);

            foreach (var element in vhellfire)
            {
                element.DrawvHellFire(pointspritebatch);                
            }

            vceilingrocks.DrawVCeilingRocks(pointspritebatch);
            vspikesandplatform.DrawVSpikesAndPlatform(pointspritebatch);
            vweaponsmith.DrawvWeaponSmith(pointspritebatch);
            Vforgefloor.DrawvForgeFloor(pointspritebatch);            
        }
    }
}
