/*
 * Runs the characters of the Valhalla scene (valkyries, hero, Odin, trophy and Odin's text) and
 * decides when the scene may end. Each update advances Odin first, passes Odin's teleport flag to
 * the camera and the valkyries, feeds the valkyries into the hero and the trophy, and lets the
 * text manager ask Odin to teleport away. When Odin's beam finishes teleporting, a killed hero
 * leads to the video offer, run by a VideoCheatManager that is built on first use; otherwise the
 * scene goes straight to its final state. AllowExit and ForceExitNow are public flags for the
 * caller, and update must run before draw.
 */
using Android.Util;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using Vector2 = Microsoft.Xna.Framework.Vector2;
using Vector3 = Microsoft.Xna.Framework.Vector3;
using Vector4 = Microsoft.Xna.Framework.Vector4;

using SEngine;
using SEngine.Objects;

using FendeMex.Vallhalla.VallhalaCharcters.OdinText;
using FendeMex.Vallhalla.VallhalaCharcters.VideoCheat;
using FendeMex.TownMenu;

namespace FendeMex.Vallhalla.VallhalaCharcters
{
    class VallhllaCharacterManager
    {
        ValkyrieManager valkyriemanager;
        HeroGuy heroguy;
        OdinManager odinmanager;
        VallhallaTrophy vallhallaTrophy;
        OdinTextManager odiantextmanager;
        public bool AllowExit;

        bool SwitchedStateToVideoView;
        bool ShowingVideoScreen;

        float ExitAutoTimer;
        bool Exited;


        public bool ForceExitNow;

        /// <summary>
        /// A RelicTaken of -1 or less means no relic, and the trophy then gets a null status.
        /// WaveRelicTakenFrom is read only when RelicTaken is 0 or more, to look up that relic's
        /// status in the player's progress.
        /// </summary>
        public VallhllaCharacterManager(Player player,int RelicTaken, int HeroTaken,bool HeroWasKilled,int WaveRelicTakenFrom)
        {
            Exited = false;

            AllowExit = false;

            valkyriemanager = new ValkyrieManager();

            heroguy = new HeroGuy(player);

            odinmanager = new OdinManager();

            if(RelicTaken > -1)
            {
               vallhallaTrophy = new VallhallaTrophy(RelicTaken, player.trophy_andworldprogress.trophiesandprogress_FullWave[WaveRelicTakenFrom].relicstatuses[RelicTaken]);
            }
            else
            {
                vallhallaTrophy = new VallhallaTrophy(RelicTaken,null);
            }

            odiantextmanager = new OdinTextManager(RelicTaken, HeroTaken,HeroWasKilled);



            SwitchedStateToVideoView = false;
            SwitchedToFinal = false;
        }

        /// <summary>
        /// Call this only after the video view has started: videochatmanager is created in the
        /// update that follows the switch and is null before then. The hero is revived only when
        /// the video manager reports a fully watched video.
        /// </summary>
        public void VideoIsComplete(Player player)
        {
            bool RevievHerGuy = videochatmanager.VideoIsComplete(player);

            if(RevievHerGuy)
            {
                heroguy.Revive();
            }
        }

        bool SwitchedToFinal;

        public void UpdtteVallhllaCharacterManager(float DeltaTime, Player player)
        {

            // OdinManager sets this through the out parameter every frame, and the camera
            // transition and the valkyrie update below read it.
            bool OdinHasTeleportedNow = false;

            odinmanager.UpdaterOdinManager(ref DeltaTime, out OdinHasTeleportedNow, vallhallaTrophy, player);

            if (odinmanager.odin.odinsbeam.TeleportAwayIsComplete)
            {
                // The SwitchedStateToVideoView guard makes the video branch run once. The final
                // branch leaves the guard false, so it runs again every frame, but it only sets
                // the same two flags again.
                if (!SwitchedStateToVideoView)
                {
                    if (odiantextmanager.HeroWasKiled)
                    {
                        SwitchedStateToVideoView = true;
                        ShowingVideoScreen = true;                  
                    }
                    else
                    {
                        SwitchedToFinal = true;

                        AllowExit = true;
                    }
                }
            }


            //Transtion to current menu as soon as Asgard leaves the 'screen'
            if (OdinHasTeleportedNow)
            {
                MenuCameraManager.TransirionCameraFromLogoToCampFire();
            }

            valkyriemanager.UpdateValkyrieManager(DeltaTime, OdinHasTeleportedNow, player);

            heroguy.UpdateHeroGuy(DeltaTime, valkyriemanager);

            vallhallaTrophy.UpdateVallhallaTrophy(DeltaTime, valkyriemanager);

            // The text manager reads Odin, whether the valkyries have flown off, and the hero. It
            // may raise TeleportAwayNow, which is acted on in this same frame.
            odiantextmanager.UpdateOdinTextManager(odinmanager.odin, player, valkyriemanager.ValkyriesHaveFlownOff, heroguy);

            if (odiantextmanager.TeleportAwayNow)
            {
                odinmanager.TeleportAway();
            }


            // Cleared every frame, so true reports only this frame's exit request from the video
            // view or from the auto-exit timer.
            ForceExitNow =false;

            if (SwitchedStateToVideoView)
            {
                // Built on the first update after the switch, so each scene manager creates only
                // one VideoCheatManager.
                if (videochatmanager == null)
                {
                    videochatmanager = new VideoCheatManager(player);
                }

                ForceExitNow= videochatmanager.UpdateVideoCheatManager(DeltaTime, player);

                if (ForceExitNow)
                {
                    AllowExit = true;
                }
            }

            // Auto exit in the final state. ExitAutoTimer is not assigned in this class, so it
            // starts at 0, and the first such frame sets ForceExitNow: for example, a DeltaTime of
            // 0.016 takes the timer to -0.016.
            if (SwitchedToFinal)
            {
                if (AllowExit)
                {
                    if (!Exited)
                    {
                        ExitAutoTimer -= DeltaTime;

                        if (ExitAutoTimer < 0)
                        {
                            ForceExitNow = true;
                        }
                    }
                }
            }
        }     

        VideoCheatManager videochatmanager;
        public void DrawVallhllaCharacterManager(SpriteBatch pointspritebatch)
        {
            valkyriemanager.DrawValkyrieManager(pointspritebatch);

            heroguy.DrawHeroGuy(pointspritebatch);

            odinmanager.DrawOdinManager(pointspritebatch);

            vallhallaTrophy.DrawVallhallaTrophy(pointspritebatch);

            // videochatmanager exists here because an update has run since the switch, which the
            // update-before-draw order ensures.
            if (SwitchedStateToVideoView)
            {
                videochatmanager.DrawVideoCheatManager(pointspritebatch);
            }
        }
    }
}
