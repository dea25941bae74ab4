/*
 * Runs the splash screen. It draws a centred logo, and once at least four draws have happened and
 * no fade is active, it does a one-time startup. The startup creates the time manager and handles
 * a cloud-save restart. It records a first-run marker file and loads the saved player, falling
 * back to a backup. It then applies the saved language and sets up a new player when loading did
 * not succeed. Assets and the network manager are loaded only when no network manager exists yet.
 * After a tap, or after 3 seconds counted while no fade is active, it fades out once to the menu
 * or to the intro.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using SEngine;
using FendeMex.Vallhalla.VallhalaCharcters;
using FendeMex.GenericUI;
using Microsoft.Xna.Framework.Input;
using FendeMex.Network;
using Microsoft.Xna.Framework.Input.Touch;
using FendeMex.Audio;
using FendeMex.Annalytics;
using BrasaVel;
using PixelCharacter;
using FendeMex.TownMenu;
using TitleContainer = Microsoft.Xna.Framework.TitleContainer;
using FendeMex.TimeManager;
using FendeMex.Events.CurrentEvent;
using FendeMex.SplashScreen;


namespace FendeMex.SplashScreen
{
    class SplashManager
    {
        SplashLogo splashlogo;
        bool Exiting;
        bool LoadedAssets;
        float Timer;
        int RenderCounter;
        /// <summary>
        /// This is static, so it survives when the splash screen is built again within the same
        /// run.
        /// </summary>
        internal static bool HasStartedGameAtLeastOneTimeBeforeThis=false;

        public SplashManager()
        {
            splashlogo = new SplashLogo();

            Game1.gamestate = GameState.SplashScreen;

            Game1.ClsCLR.SetAllColours(1,1,1);

            Exiting = false;
            LoadedAssets = false;
        }

        public void UpdateSplashManager(ref Player[] players,
            ContentManager contentmanager, float DeltaTime, ref PersistentNetworkManager persistentnetworkmanager)
        {
            if (!Game1.screenfade.FadeActive)
            {
                Timer += DeltaTime;

                // RenderCounter is incremented in DrawSplashManager. Loading waits until the logo
                // has been drawn at least four times.
                if (!LoadedAssets && RenderCounter>3)
                {
                    LoadedAssets = true;

                    Game1.timemanager = new TimeManager.DateTimeManager();

                    bool Success = false;

                    if (Game1.IsLoadingNewGameFromCloudSave)
                    {
                        CurrentEventStaticHolder.ResetResetOnRestartGameFromCloudSave();
                        // A cloud-save restart replaces the caller's players array with a single
                        // fresh player before loading.
                        players = new Player[1];
                        players[0] = new Player(0);
                        Game1.IsLoadingNewGameFromCloudSave = false;


                        MetricsEventManager.SetPlayerRef(players[0]);
                        players[0].UpdateVikingPlayer(DeltaTime);
                    }


                    if (!HasStartedGameAtLeastOneTimeBeforeThis)
                    {
                        

                        // If the marker file exists, the game has run before. Otherwise the file
                        // is written now, so the flag stays false for this run and is found on the
                        // next launch.
                        if (Reader.DoesFileExist("Vikings_GPGSCheck"))
                        {
                            HasStartedGameAtLeastOneTimeBeforeThis = true;
                        }
                        else
                        {
                            Writer w = new Writer("Vikings_GPGSCheck", false);
                            w.WriteInt("x", 1);
                            w.Close(false, 1024 * 1024);
                        }
                    }


                    


                    if (Reader.DoesFileExist(Player.FileNameForSave))
                    {

                        bool LoadFromBackup = false;
                        // A failed main load is signalled by an exception. The code then tries the
                        // backup file and, if that loads, saves it over the main file. If the
                        // backup load also throws, a fresh player replaces the slot.
                        try
                        {
                            Success = players[0].LoadThisPlayer(false);
                        }
                        catch
                        {
                            Success = false;

                            try
                            {
                                if (Reader.DoesFileExist(Reader.GetBackupFileName(Player.FileNameForSave)))
                                {
                                    players[0].LoadThisPlayer(true);
                                    players[0].SaveThisPlayer(false, false);
                                    LoadFromBackup = true;
                                }
                            }
                            catch
                            {
                                players[0] = new Player(0);
                            }

                        }

                        if (Success)
                        {
                            players[0].SaveThisPlayer(false, true);

                        }

                        // A successful backup load counts as success, so the new-player setup
                        // below is skipped.
                        if (LoadFromBackup)
                        {
                            Success = true;
                        }
                        
                        
                        // The saved language is applied to the text and the fonts.
                        SEngine.Localization.Localization.SetUserLanguage(players[0].GetLanguage());
                        SEngine.Localization.Localization.ReloadLocalization();
                        Font.LoadFontSet.LoadLanguage(players[0].GetLanguage());
                        Font.FontHolder.LoadLanguageModifiers(players[0].GetLanguage());

                        SoundEffectsManager.PlaySpecificSound(SoundEffectType.Menu_Splash);
                        Player.HasCompletedFileLoad = true;

                    }

                    // This runs when there is no save file, or when both the main and backup loads
                    // failed. The player gets Gipc with 375 tagged as start of game, and is then
                    // saved.
                    if (!Success)
                    {
                        players[0].inventory.Gipc(375, Annalytics.gpgs.PCSource.StartOfGame);

                        players[0].SaveThisPlayer(false,false);
                    }


                    // For a returning player with no ID for the social type mapped from
                    // Google_Play_Games, the sign-in attempt is marked as already tried.
                    if (HasStartedGameAtLeastOneTimeBeforeThis)
                    {
                        bool OUTSuccess = false;
                        Spring.Comms.SocialType tp = SocialPair.GetSocialManager_SocialType_DeprecateToSocialType(SocialManager_SocialType_Deprecate.Google_Play_Games);
                        players[0].socialData.GetThisUID(tp, out OUTSuccess);
                        if (!OUTSuccess)
                        {
                            players[0].livestats.HasTriedToSignInToSpringCentre = true;
                        }
                    }



                    // When a network manager already exists, as on a cloud-save restart, asset
                    // loading and its creation are skipped.
                    if (persistentnetworkmanager == null)
                    {
                        AssetContainer.LoadAssetsDuringSplash(contentmanager);
                        AssetContainer.LoadSkeletonAndCostumeData();
                        InitPersistentThingy(ref persistentnetworkmanager, players);

                        Game1.timemanager.SmartForceGetTimeFromServer();
                    }
                }


                if (LoadedAssets)
                {
                    // A tap X of 0 or more counts as a tap. The Exiting guard keeps the fade and
                    // the state choice to a single frame.
                    if ((players[0].player.touchinput.MultiTouchTapArray[0].X >= 0 || Timer > 3) && !Exiting)
                    {
                        Exiting = true;
                        Game1.screenfade.BeginFade(true);
                        if (FlagSettings.SkipIntro)
                        {
                            Game1.nextgamestate = GameState.MenuSetUp;
                        }
                        else
                        {
                            Game1.nextgamestate = GameState.IntroCutSceneSetUp;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// The manager is passed by ref, so the caller's reference is replaced.
        /// </summary>
        void InitPersistentThingy(ref PersistentNetworkManager persistentnetworkmanager, Player[] players)
        {
            persistentnetworkmanager = new PersistentNetworkManager(players[0]);
        }

        public void DrawSplashManager(SpriteBatch pointspritebatch)
        {
            splashlogo.DrawSplashLogo(pointspritebatch, AssetContainer.SpriteSheet);

            RenderCounter++;
        }
    }

    class SplashLogo : GameObject
    {
        public SplashLogo()
        {
            // Drawn black at scale 12, the 53 by 14 source appears as 636 by 168. It is centred 6
            // units right of the reference screen's centre.
            DrawRect = new Rectangle(117, 0, 53, 14);


            SetAllColours(0, 0, 0);

            scale = 12f;

            vLocation = Sengine.ReferenceScreenRes * .5f;
            vLocation.X += 6;


            SetDrawOriginToCentre();
        }

        public void DrawSplashLogo(SpriteBatch pointspritebatch, Texture2D SriteSheet)
        {
            Draw(pointspritebatch, SriteSheet);
        }
    }

}
