/*
 * Runs the game-over screen in Valhalla. The constructor starts the music, picks a trophy to take
 * from the player and records the loss in stats, sets up the camera, heading, world and
 * characters, and raises the world origin by 300. Each update advances the video handler, heading,
 * characters and world. After the first second, a tap, the back button or a forced exit from the
 * character manager leaves the screen, once. Exit is where the taken relic and hero are actually
 * applied to the player's progress, along with a fade to the next state.
 */
using SEngine;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using FendeMex.TownMenu;
using FendeMex.Annalytics;
using FendeMex.Audio;
using FendeMex.Adverrtising;
using FendeMex.TownMenu.MapViewer;
using FendeMex.Vallhalla.ValhallaEnvironment;
using PixelCharacter;
using PixelCharacter.Speech;
using FendeMex.Vallhalla.VallhalaCharcters;


namespace FendeMex.Vallhalla
{
    class VallhallaGameOverManager
    {
       /// <summary>
       /// Static so that TryToPlayVideo_HorribleUpwardsFunctionCall can reach it without an
       /// instance. It refers to the handler made by the latest constructor, so a constructor must
       /// have run first.
       /// </summary>
       static VideoPlayBackStateHandler videoplaybackmanager;

       MapViewManager mapviewmanager;

        int RelicTaken;
        int WaveRelicTakenFrom;
        int HeroIndexTaken;
        Valhalla_TextManager valhallatextmananager;

        bool HeroWasTaken = false;

        bool Exiting = false;

        float Timer=0;
        VWorld vworld;
        VallhllaCharacterManager charactermanager;

        public VallhallaGameOverManager(Player player)
        {
            MusicManager.playsong(SongTitle.Vallhalla, ref Game1.MusicMngr, true, true);
     
            videoplaybackmanager = new VideoPlayBackStateHandler(Annalytics.gpgs.ADVERTLOCATION.Vallhalla);
            

            Game1.gamestate = GameState.Vallhalla_GameOver;
           



            // The call fills both outputs. A RelicTaken of -1 means no trophy was chosen, and that
            // value skips the stat changes here and the relic switch in Exit.
            player.trophy_andworldprogress.GetIndexOfRandomTrophyToDestroy(out RelicTaken, out WaveRelicTakenFrom, player,true);

            if (RelicTaken > -1)
            { 
                player.stats.ConecutivetrophiesLostToOdin_SinceGettingAFreshBranNewTrophy++;
                player.stats.Consecutive_ProfitAndLoss_On_ODinTakingTrophies++;
                player.stats.RelicsLostToOdin++;
                player.livestats.JustLostTrophyToOdin = true;
            }
            HeroIndexTaken = player.herostatusinfo.PrimarySelectedHeroID;
            if (HeroIndexTaken == 0)
            {
                HeroWasTaken = false;
            }

            MenuCameraManager.SetZoomOriginForMenu();
            MenuCameraManager.SetCameraForLogoScreen();


            valhallatextmananager = new Valhalla_TextManager(HeroIndexTaken);

            vworld = new VWorld();

            charactermanager = new VallhalaCharcters.VallhllaCharacterManager(player, RelicTaken, HeroIndexTaken, HeroWasTaken, WaveRelicTakenFrom);

            Sengine.WorldOriginandScale.Y += 300;
            // Sets the target equal to the shifted origin, so the current and target values agree
            // straight away.
            Sengine.TargetWorldOriginandScale.Y = Sengine.WorldOriginandScale.Y;

        }
        internal static void TryToPlayVideo_HorribleUpwardsFunctionCall()
        {
             videoplaybackmanager.ActivateVideoPlayBackStateHandler();
        }
        public void UpdateVallhallaGameOverManager(float DeltaTime, Player player)
        {
           

            bool NormalExit = videoplaybackmanager.UpdateVideoPlayBackStateHandler(DeltaTime, player);
            if (NormalExit)
            {
                charactermanager.VideoIsComplete(player);
            }

            valhallatextmananager.UpdateValhalla_TextManager(DeltaTime);
            charactermanager.UpdtteVallhllaCharacterManager(DeltaTime, player);
            vworld.UpdateVWorld(DeltaTime);


            // Input is ignored for the first second, so no tap in that time can leave the screen.
            if (Timer < 1f)
            {
                Timer += DeltaTime;
            }
            else
            {
                if (charactermanager.AllowExit)
                {
                    if (Exiting == false)
                    {
                        // Exits on a first-touch X of 0 or more, on a forced exit, or on back. The
                        // Exiting flag keeps this from firing again on later frames.
                        if ((player.player.touchinput.MultiTouchTapArray[0].X >= 0f || charactermanager.ForceExitNow) || (player.inputmap.BackTapped))
                        {
                            Exit(player);
                            player.inputmap.ConsumBackButton();
                        }
                    }
                }
            }



           
        }
        void Exit(Player player)
        {
            Exiting = true;
            Game1.screenfade.BeginFade(true);

           Game1.nextgamestate=GameState.MenuSetUp;
           // If any leaderboard friend was just beaten, the game goes to RelicSmashSetUp instead
           // of the menu.
           if (player.livestats.LeaderboardFriendsJustBeaten.Count > 0)
           {
               Game1.nextgamestate = GameState.RelicSmashSetUp;
           }

            if (RelicTaken > -1)
            {
                player.trophy_andworldprogress.SwitchRelicStatusAfterSinkingShip(RelicTaken, WaveRelicTakenFrom);  
            }

            // HeroIndexTaken is the primary selected hero ID, so any ID of 0 or above is passed to
            // LoseThisHeroToOdin.
            if (HeroIndexTaken > -1)
            {
                player.herostatusinfo.LoseThisHeroToOdin(HeroIndexTaken);
            } 
        }
        public void DrawVallhallaGameOverManager(SpriteBatch pointspritebatch)
        {
            vworld.DrawVWorld(pointspritebatch);
            charactermanager.DrawVallhllaCharacterManager(pointspritebatch);
            valhallatextmananager.DrawValhalalaTextManager(pointspritebatch,RelicTaken,HeroIndexTaken,HeroWasTaken);
            // Drawn last, so the video handler sits on top of the world, characters and heading.
            videoplaybackmanager.DrawVideoPlayBackStateHandler(pointspritebatch);
        }
    }
}
