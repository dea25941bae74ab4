/*
 * Runs one frame of update and drawing for whichever screen the static Game1.gamestate names. A
 * screen's manager is built when the state reads that screen's SetUp value and is updated from
 * then on. UpdateGameStateManager first advances the purchase overlay and the screen fade. When a
 * fade to black completes, it copies Game1.nextgamestate into Game1.gamestate and begins another
 * fade, so a screen change is requested by setting nextgamestate and calling BeginFade(true). It
 * may then redirect to the message display screen, and finally runs the splash/intro, menu setup,
 * menu and other-screen updates in that order. DrawGameStateManager draws the one running screen,
 * then a fixed sequence of shared layers.
 */
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex
{
    /// <summary>
    /// Holds one manager field per screen. No shown code sets a manager back to null, so a manager
    /// stays alive after its screen is left, until the next SetUp state replaces it.
    /// </summary>
    class GameStateManager
    {
        /// <summary>
        /// Built only during IntroCutSceneSetUp, and only when controller or mouse support is
        /// flagged. Otherwise it stays null and the final step of drawing is skipped.
        /// </summary>
        public PCVersion.PCVersionManager pcversionmanager;
        /// <summary>
        /// Replaced with a fresh HSData whenever the intro cut scene update returns true. It is
        /// passed by ref to the menu, land battle and PVP raid managers, so they all work on the
        /// instance held in this field.
        /// </summary>
        private HeroInfo.HSData hsdata;
        private SmashFriendRelic.SmashFriendRelicManager smashfriendmanager;
        private HallOfLoot.HallOfLootManager halloflootmanager;
        private SplashScreen.SplashManager splashmanager;
        private TownMenu.MenuManager menumanager;
        private Game.GameManager gamemanager;
        private BeachBattle.BeachBattleManager beachbattlemanager;
        private PremiumCurrency.PremiumCurrencyManager premiumcurrencymanager;
        private PVPRaid.PVPRaidManager pvpraidmanager;
        private RaceMode.RaceModeManager racemodemanager;
        private Adverrtising.TunnelOfTimeManager tunneloftimemanager;
        private ForegroundEffects.ForegroundEffectsManager foregroundfxmanager;
        private TownMenu.NewBoatReveal.NewBoatRevealManager newboatrevealmanager;
        private Vallhalla.VallhallaGameOverManager vallhalla_gameovermanager;
        private Vallhalla.Cheat.ValhallaCheatManager valhallacheatmanager;
        private WeaponMergeReveal.WeaponMergeRevealManager mergeresultreveal;
        private LevelUpView.LevelUpViewManager levelupviewmanager;
        private MessageDisplaySystem.MessageDisplayManager messagedisplaymanager;
        private TownMenu.MercenaryGacha.NewBlackHand.NewBlackHandManager BlackHandGachaManager;
        private LandBattles.LandBattleManager landbattlemanager;
        private IntroCutScene.IntroCutSceneManager introcutscenemanager;
        private EvolutionState.EvolutionStateManager evolutionmanager;
        private Adverts_Custom.Advert_CustomManager cutomeadvertsmanager;

        #region Update

        /// <summary>
        /// Splash and intro states shut out the shared managers. While either is active, the
        /// premium currency and foreground effects managers are not updated, even though both are
        /// built during SplashSetUp.
        /// </summary>
        private void UpdateSplashIntroAndSharedManagers(float DeltaTime, ref Player[] players, ref ContentManager Content, ref Network.PersistentNetworkManager persistentnetworkmanager)
        {

            if (Game1.gamestate == GameState.SplashScreen || Game1.gamestate == GameState.SplashSetUp)
            {
                UpdateSplash(DeltaTime, ref players, ref Content, ref persistentnetworkmanager);
            }
            else
            {
                if (Game1.gamestate == GameState.IntroCutSceneSetUp || Game1.gamestate == GameState.IntroCutScene)
                {
                    UpdateIntroCutScene(players, DeltaTime);
                }
                else
                {
                    UpdatePremiumCurrencyManager(players, DeltaTime);
                    UpdateForegroundEffectsManager(players, DeltaTime);

                }
            }
        }

        private void UpdateSplash(float DeltaTime, ref Player[] players, ref ContentManager contentmanager, ref Network.PersistentNetworkManager persistentnetworkmanager)
        {
            // Replaces a null array with a one-element array holding Player(0). Because players is
            // passed by ref all the way from UpdateGameStateManager, the new array reaches the
            // caller.
            if (players == null)
            {
                players = new Player[1];
                players[0] = new Player(0);
            }

            // Resets static shortcut and land-battle raid-button state, then builds the splash,
            // premium currency and foreground effects managers. The state is not advanced here, so
            // all three are rebuilt on every frame that the state still reads SplashSetUp.
            if (Game1.gamestate == GameState.SplashSetUp)
            {
                TownMenu.ShortCuts.ShortCutmanager.ResetFlags();
                LandBattles.SiegeTower.SiegeTowerManager.BlockLandBattleRaidButton = false;

                TownMenu.ShortCuts.ShortCutmanager.lastshortcutpressed = TownMenu.ShortCuts.SHORTCUT.None;

                splashmanager = new SplashScreen.SplashManager();
                premiumcurrencymanager = new PremiumCurrency.PremiumCurrencyManager();
                foregroundfxmanager = new ForegroundEffects.ForegroundEffectsManager();

            }

            // Runs in both splash states, including the setup frame, so a splash manager built
            // above is updated in the same call.
            UpdateSplashManager(DeltaTime, ref players, contentmanager, ref persistentnetworkmanager);
        }

        private void UpdateSplashManager(float DeltaTime, ref Player[] players, ContentManager contentmanager, ref Network.PersistentNetworkManager persistentnetworkmanager)
        {
            // players stays by ref, so the splash manager can swap the array and the change flows
            // back through UpdateSplash to the caller.
            splashmanager.UpdateSplashManager(ref players, contentmanager, DeltaTime, ref persistentnetworkmanager);
        }

        private void UpdateIntroCutScene(Player[] players, float DeltaTime)
        {
            // The cut scene manager is bound to players[0]. As with most setups here, it is
            // rebuilt on each frame that the state reads IntroCutSceneSetUp.
            if (Game1.gamestate == GameState.IntroCutSceneSetUp)
            {
                introcutscenemanager = new IntroCutScene.IntroCutSceneManager(players[0]);
                if (FlagSettings.ControllerSupport || FlagSettings.MouseSupport)
                {
                    pcversionmanager = new PCVersion.PCVersionManager();
                }
            }

            // A true result from the cut scene update resets hsdata to a new HSData, which later
            // screens receive by ref.
            bool b = introcutscenemanager.UpdateIntroCutSceneManager(DeltaTime, players[0]);

            if (b)
            {
                hsdata = new HeroInfo.HSData();
            }
        }

        /// <summary>
        /// The null check is needed because this manager exists only after a SplashSetUp frame; the
        /// draw path also creates it lazily.
        /// </summary>
        private void UpdatePremiumCurrencyManager(Player[] players, float DeltaTime)
        {
            if (premiumcurrencymanager != null)
            {
                premiumcurrencymanager.UpdatePremiumCurrencyManager(DeltaTime, players[0]);
            }
        }
        private void UpdateForegroundEffectsManager(Player[] players, float DeltaTime)
        {
            if (foregroundfxmanager != null)
            {
                foregroundfxmanager.Update(DeltaTime);
            }
        }

        /// <summary>
        /// Constructs the menu manager only in MenuSetUp, wired to players[0]'s touch input and the
        /// shared event holder, and never advances the state. Updating is left to UpdateMenu, which
        /// runs right after this in the same frame.
        /// </summary>
        private void SetUpMenu(Player[] players, float DeltaTime, ref Events.CurrentEvent.EventHolder eventholder, ref Network.PersistentNetworkManager persistentnetworkmanager, ref Events.OfflineEvents.OfflineEventScheduler offlineeventscheduler)
        {

            if (Game1.gamestate == GameState.MenuSetUp || Game1.gamestate == GameState.Menu)
            {

                if (Game1.gamestate == GameState.MenuSetUp)
                {
                    menumanager = new TownMenu.MenuManager(players[0].player.touchinput, players[0], eventholder); //still inside the setup state

                    if (players[0].receipts.RecieptsNeedVallidation)
                    {


                    }
                }


            }
        }

        /// <summary>
        /// Runs the menu in the same frame that SetUpMenu built it, if the state has already become
        /// Menu. The null check covers a jump to Menu that skipped MenuSetUp.
        /// </summary>
        private void UpdateMenu(Player[] players, float DeltaTime, ref Events.CurrentEvent.EventHolder eventholder, ref Network.PersistentNetworkManager persistentnetworkmanager, ref Events.OfflineEvents.OfflineEventScheduler offlineeventscheduler)
        {
            if (Game1.gamestate == GameState.Menu)
            {

                if (menumanager == null)
                {
                    menumanager = new TownMenu.MenuManager(players[0].player.touchinput, players[0], eventholder);
                }

                // DeltaTime is a by-value parameter here, so any change made through ref stays
                // inside this call. ref players[0] writes into the caller's array, because the
                // array object itself is shared.
                menumanager.UpdteMenuManager(ref DeltaTime, ref players[0], persistentnetworkmanager, ref eventholder, ref offlineeventscheduler, ref hsdata);


            }
        }

        /// <summary>
        /// Each block tests Game1.gamestate afresh rather than using else-if. If a manager's update
        /// moves the state to one handled further down, that later block also runs in the same
        /// frame. Setups come in two kinds: some set the running state right after building their
        /// manager, so construction happens once and the first update follows immediately; others
        /// leave the state as SetUp, so the manager is rebuilt on every frame the SetUp value
        /// persists.
        /// </summary>
        private void UpdateOtherScreens(Player[] players, float DeltaTime, ref Network.PersistentNetworkManager persistentnetworkmanager, ref Events.CurrentEvent.EventHolder eventholder, ContentManager Content)
        {
            if (Game1.gamestate == GameState.GameSetUp || Game1.gamestate == GameState.Game)
            {
                if (Game1.gamestate == GameState.GameSetUp)
                {
                    // The state is not advanced here. For example, if the state reads GameSetUp
                    // for three frames, three GameManagers are built, each updated once.
                    gamemanager = new Game.GameManager(players[0], ref eventholder, Content);
                }
                gamemanager.UpdateUpdateGameManager(DeltaTime, players[0], ref eventholder);
            }



            if (Game1.gamestate == GameState.LandBatttleSetUp || Game1.gamestate == GameState.LandBattle)
            {
                if (Game1.gamestate == GameState.LandBatttleSetUp)
                {
                    landbattlemanager = new LandBattles.LandBattleManager(players[0]);
                    // Switching to LandBattle at once means the constructor runs a single time,
                    // and the first update follows in the same call.
                    Game1.gamestate = GameState.LandBattle;
                }

                landbattlemanager.UpdateLandBattleManager(DeltaTime, players[0], ref hsdata);
            }

            if (Game1.gamestate == GameState.Battle || Game1.gamestate == GameState.BattleSetUp)
            {
                if (Game1.gamestate == GameState.BattleSetUp)
                {
                    // BattleSetUp is left in place, so construction repeats on each frame it
                    // persists. The RaceMode, Advertising, BoatReveal, Vallhalla_GameOver and
                    // Valhalla_Cheat setups below follow the same pattern.
                    beachbattlemanager = new BeachBattle.BeachBattleManager(players[0]);
                }

                beachbattlemanager.UpdateBeachBattleManager(DeltaTime, players[0]);
            }

            if (Game1.gamestate == GameState.HallOfLootSetUp || Game1.gamestate == GameState.HallOfLoot)
            {
                if (Game1.gamestate == GameState.HallOfLootSetUp)
                {
                    // Construction comes before the state switch here, as it does for PVPRaid,
                    // RelicSmash and MergeResultReveal.
                    halloflootmanager = new HallOfLoot.HallOfLootManager(players[0]);
                    Game1.gamestate = GameState.HallOfLoot;
                }

                halloflootmanager.UpdateHallOfLootManager(DeltaTime);
            }

            if (Game1.gamestate == GameState.PVPRaid || Game1.gamestate == GameState.PVPRaidSetUp)
            {

                if (Game1.gamestate == GameState.PVPRaidSetUp)
                {
                    pvpraidmanager = new PVPRaid.PVPRaidManager(players[0]);
                    Game1.gamestate = GameState.PVPRaid;
                }

                // hsdata goes by ref, so the raid shares the same instance as the menu and land
                // battle, along with the persistent network manager.
                pvpraidmanager.UpdatePVPManager(DeltaTime, players[0], persistentnetworkmanager, ref hsdata);
            }

            if (Game1.gamestate == GameState.RaceMode || Game1.gamestate == GameState.RaceModeSetUp)
            {
                if (Game1.gamestate == GameState.RaceModeSetUp)
                {
                    racemodemanager = new RaceMode.RaceModeManager(players[0], eventholder);
                }
                racemodemanager.UpdateRaceModeManager(DeltaTime, players[0], eventholder);
            }


            if (Game1.gamestate == GameState.AdvertisingSetUp || Game1.gamestate == GameState.Advertising)
            {

                if (Game1.gamestate == GameState.AdvertisingSetUp)
                {
                    tunneloftimemanager = new Adverrtising.TunnelOfTimeManager();
                }
                tunneloftimemanager.UpdateTunnelOfTimeManager(DeltaTime, players[0]);
            }

            if (Game1.gamestate == GameState.BoatRevalSetUp || Game1.gamestate == GameState.BoatReveal)
            {

                if (Game1.gamestate == GameState.BoatRevalSetUp)
                {
                    newboatrevealmanager = new TownMenu.NewBoatReveal.NewBoatRevealManager(players[0]);
                }
                newboatrevealmanager.UpdateNewBoatRevealManager(DeltaTime, players[0]);
            }

            if (Game1.gamestate == GameState.Vallhalla_GameOverSetUp || Game1.gamestate == GameState.Vallhalla_GameOver)
            {

                if (Game1.gamestate == GameState.Vallhalla_GameOverSetUp)
                {
                    vallhalla_gameovermanager = new Vallhalla.VallhallaGameOverManager(players[0]);
                }
                vallhalla_gameovermanager.UpdateVallhallaGameOverManager(DeltaTime, players[0]);
            }


            if (Game1.gamestate == GameState.MergeResultRevealSetUp || Game1.gamestate == GameState.MergeResultReveal)
            {
                if (Game1.gamestate == GameState.MergeResultRevealSetUp)
                {
                    mergeresultreveal = new WeaponMergeReveal.WeaponMergeRevealManager(players[0]);
                    Game1.gamestate = GameState.MergeResultReveal;
                }

                mergeresultreveal.UpdateWeaponMergeManager(players[0], DeltaTime);
            }

            if (Game1.gamestate == GameState.Valhalla_CheatSetUp || Game1.gamestate == GameState.Valhalla_Cheat)
            {
                if (Game1.gamestate == GameState.Valhalla_CheatSetUp)
                {
                    valhallacheatmanager = new Vallhalla.Cheat.ValhallaCheatManager(players[0]);
                }
                valhallacheatmanager.UpdayteValhallaCheatManager(players[0]);
            }

            if (Game1.gamestate == GameState.LevelUpHeroViewSetUp || Game1.gamestate == GameState.LevelUpHeroView)
            {
                if (Game1.gamestate == GameState.LevelUpHeroViewSetUp)
                {

                    // Here the state is set before construction, as in the Evolution,
                    // MessageDisplaySystem and CustomAdverts setups. Either order builds the
                    // manager once and updates it in the same frame.
                    Game1.gamestate = GameState.LevelUpHeroView;
                    levelupviewmanager = new LevelUpView.LevelUpViewManager(players[0]);
                }
                levelupviewmanager.UpdateLevelUpViewManager(players[0], DeltaTime);
            }

            if (Game1.gamestate == GameState.Evolution || Game1.gamestate == GameState.EvolutionSetUp)
            {
                if (Game1.gamestate == GameState.EvolutionSetUp)
                {
                    Game1.gamestate = GameState.Evolution;
                    evolutionmanager = new EvolutionState.EvolutionStateManager();
                }
                evolutionmanager.UpdateEvolutionStateManager(DeltaTime, players[0]);
            }

            if (Game1.gamestate == GameState.MessageDisplaySystemSetUp || Game1.gamestate == GameState.MessageDisplaySystem)
            {
                if (Game1.gamestate == GameState.MessageDisplaySystemSetUp)
                {
                    Game1.gamestate = GameState.MessageDisplaySystem;
                    messagedisplaymanager = new MessageDisplaySystem.MessageDisplayManager();
                }
                messagedisplaymanager.UpdateMessageDisplayManager(DeltaTime, players[0]);
            }

            if (Game1.gamestate == GameState.RelicSmashSetUp || Game1.gamestate == GameState.RelicSmash)
            {


                if (Game1.gamestate == GameState.RelicSmashSetUp)
                {
                    smashfriendmanager = new SmashFriendRelic.SmashFriendRelicManager(players[0]);

                    Game1.gamestate = GameState.RelicSmash;
                }

                smashfriendmanager.UpdateSmashFriendRelicManager(DeltaTime, players[0]);
            }

            if (Game1.gamestate == GameState.BlackHandGachaScreen || Game1.gamestate == GameState.BlackHandGachaScreenSetUp)
            {
                if (Game1.gamestate == GameState.BlackHandGachaScreenSetUp)
                {

                }
            }

            if (Game1.gamestate == GameState.CustomeAdvertsSetUp || Game1.gamestate == GameState.CustomAdverts)
            {
                if (Game1.gamestate == GameState.CustomeAdvertsSetUp)
                {
                    Game1.gamestate = GameState.CustomAdverts;
                    // Unlike the other screen managers, this one receives the ContentManager
                    // handed down from UpdateGameStateManager.
                    cutomeadvertsmanager = new Adverts_Custom.Advert_CustomManager(Content);

                }
                cutomeadvertsmanager.UpdateAdvert_CustomManager(DeltaTime, players[0]);
            }
        }

        public void UpdateGameStateManager(float DeltaTime, ref Player[] players, ContentManager Content, ref Network.PersistentNetworkManager persistentnetworkmanager, ref Events.CurrentEvent.EventHolder eventholder, ref Events.OfflineEvents.OfflineEventScheduler offlineeventscheduler)
        {

            // players[0] is read here first, so players must already be non-null and hold an
            // element when this method is entered.
            Game1.purchaseoverlay.UpdatePurchaseOverlay(players[0], DeltaTime);

            Game1.screenfade.UpdateScreenFade(DeltaTime);

            // This is the transition point. Once the fade to black has finished, the queued
            // nextgamestate becomes current and a new fade is begun with false.
            if (Game1.screenfade.FadeToBlackComplete)
            {

                // Leaving MergeResultReveal or LevelUpHeroView for Menu starts a random menu song.
                // Other transitions leave music untouched here.
                if (Game1.gamestate == GameState.MergeResultReveal)
                {

                    if (Game1.nextgamestate == GameState.Menu)
                    {
                        Audio.MusicManager.playsong(Audio.SongTitle.RandomMenu, ref Game1.MusicMngr, true, true);
                    }
                }

                if (Game1.gamestate == GameState.LevelUpHeroView)
                {
                    if (Game1.nextgamestate == GameState.Menu)
                    {
                        Audio.MusicManager.playsong(Audio.SongTitle.RandomMenu, ref Game1.MusicMngr, true, true);
                    }
                }
                // Despite its name, this records the state being left; it is captured before the
                // overwrite below.
                Game1.Previousnextgamestate = Game1.gamestate;
                // SetScreenView is called only on a real change. For example, gamestate Menu with
                // nextgamestate Menu completes the fade without calling it.
                if (Game1.gamestate != Game1.nextgamestate)
                {
                    Utility.GetScreenStateAsString.SetScreenView();
                }

                Game1.gamestate = Game1.nextgamestate;





                Game1.screenfade.BeginFade(false);
            }

            if (Game1.messagesystem != null)
            {
                Game1.messagesystem.UpdateMessageSystem(players[0]);
            }



            // A pending, instantly important message forces a fade toward
            // MessageDisplaySystemSetUp from any state except SplashScreen, Game, GameSetUp and
            // None. It overwrites whatever nextgamestate was already queued.
            if (Game1.gamestate != GameState.SplashScreen && Game1.gamestate != GameState.Game && Game1.gamestate != GameState.GameSetUp && Game1.gamestate != GameState.None)
            {
                if (MessageDisplaySystem.PendingMessages.WaitingToDisplayInstantlyImportantMessage)
                {
                    // These checks keep the redirect from restarting. Once nextgamestate is
                    // MessageDisplaySystemSetUp, later frames skip it, and no fade is begun while
                    // FadeToBlackComplete still reads true.
                    if ((Game1.nextgamestate != GameState.MessageDisplaySystemSetUp) && (!Game1.screenfade.FadeToBlackComplete))
                    {
                        Game1.screenfade.BeginFade(true);

                        Game1.nextgamestate = GameState.MessageDisplaySystemSetUp;
                    }
                }
            }

            // The state switch above has already happened, so a SetUp state reached this frame has
            // its manager built below in the same frame. Menu setup runs before the menu update,
            // and the other screens come last.
            UpdateSplashIntroAndSharedManagers(DeltaTime, ref players, ref Content, ref persistentnetworkmanager);
            SetUpMenu(players, DeltaTime, ref eventholder, ref persistentnetworkmanager, ref offlineeventscheduler);
            UpdateMenu(players, DeltaTime, ref eventholder, ref persistentnetworkmanager, ref offlineeventscheduler);
            UpdateOtherScreens(players, DeltaTime, ref persistentnetworkmanager, ref eventholder, Content);
        }

        #endregion

        #region Draw

        /// <summary>
        /// Most screens get only pointspritebatch; the bilinear and front-layer batches reach only
        /// the game screen. The chain tests running states, so when the state holds a SetUp value,
        /// no screen draws and only the shared layers further down appear.
        /// </summary>
        public void DrawGameStateManager(SpriteBatch pointspritebatch, SpriteBatch bilinearspritebatch, SpriteBatch frontlayerpointspritebatch, Player player)
        {
            if (Game1.gamestate == GameState.SplashScreen)
            {
                splashmanager.DrawSplashManager(pointspritebatch);


            }
            else if (Game1.gamestate == GameState.IntroCutScene)
            {
                // Only reached once the intro manager exists, which requires an earlier
                // IntroCutSceneSetUp frame.
                introcutscenemanager.DrawIntroCutSceneManager(pointspritebatch);
            }
            else if (Game1.gamestate == GameState.Menu)
            {
                //the main menu, after the user has continued from the splash screen.
                //also contains the premium currency screen and the Boat
                //new state structure slightly messy but...it removes the transitional states for easier navigating of the menu
                menumanager.DrawMenuManager(pointspritebatch, player);
            }
            else if (Game1.gamestate == GameState.Game)
            {
                //the main game mode, you know, the entire reason for this to exist -.-
                gamemanager.DrawGameManager(pointspritebatch, bilinearspritebatch, frontlayerpointspritebatch);
            }
            else if (Game1.gamestate == GameState.LandBattle)
            {
                landbattlemanager.DrawLandBattleManager(pointspritebatch);
            }
            else if (Game1.gamestate == GameState.Battle)
            {
                beachbattlemanager.DrawBeachBattleManager(pointspritebatch);
            }
            else if (Game1.gamestate == GameState.HallOfLoot)
            {
                halloflootmanager.DrawHallOfLootManager(pointspritebatch);
            }
            else if (Game1.gamestate == GameState.PVPRaid)
            {
                pvpraidmanager.DrawPVPManager(pointspritebatch);
            }
            else if (Game1.gamestate == GameState.RaceMode)
            {
                racemodemanager.DrawRaceModeManager(pointspritebatch);
            }
            else if (Game1.gamestate == GameState.Advertising)
            {
                tunneloftimemanager.DrawTunnelOfTimeManager(pointspritebatch);
            }
            else if (Game1.gamestate == GameState.BoatReveal)
            {
                newboatrevealmanager.DrawNewBoatRevealManager(pointspritebatch);

            }
            else if (Game1.gamestate == GameState.Vallhalla_GameOver)
            {
                vallhalla_gameovermanager.DrawVallhallaGameOverManager(pointspritebatch);
            }
            else if (Game1.gamestate == GameState.MergeResultReveal)
            {
                mergeresultreveal.DrawWeaponMergeManager(pointspritebatch);
            }
            else if (Game1.gamestate == GameState.Valhalla_Cheat)
            {
                valhallacheatmanager.DrawValhallaCheatManager(pointspritebatch);
            }
            else if (Game1.gamestate == GameState.LevelUpHeroView)
            {
                levelupviewmanager.DrawLevelUpViewManager(pointspritebatch);

            }
            else if (Game1.gamestate == GameState.Evolution)
            {
                evolutionmanager.DrawEvolutionStateManager(pointspritebatch);
            }
            else if (Game1.gamestate == GameState.MessageDisplaySystem)
            {
                messagedisplaymanager.DrawMessageDisplayManager(pointspritebatch);
            }
            else if (Game1.gamestate == GameState.RelicSmash)
            {
                smashfriendmanager.DrawSmashFriendRelicManager(pointspritebatch);
            }
            else if (Game1.gamestate == GameState.BlackHandGachaScreenSetUp)
            {
            }


            // CustomAdverts is tested outside the chain. Since the chain has no CustomAdverts
            // branch, at most one screen draws either way.
            if (Game1.gamestate == GameState.CustomAdverts)
            {
                cutomeadvertsmanager.DrawAdvert_CustomManager(pointspritebatch);
            }


            // Built lazily if no SplashSetUp frame has created it yet, so premium currency draws
            // on every frame whatever the state.
            if (premiumcurrencymanager == null)
            {
                premiumcurrencymanager = new PremiumCurrency.PremiumCurrencyManager();
            }
            premiumcurrencymanager.DrawPremiumCurrencyManager(pointspritebatch);

            // There is no null guard here. foregroundfxmanager is created only in UpdateSplash
            // during SplashSetUp, so drawing depends on that setup having run first.
            foregroundfxmanager.Draw(pointspritebatch);

            // Uses the player passed to this method rather than an array element; the menu screen
            // above is drawn with the same player.
            player.DrawEveryFrame(pointspritebatch);

            //fade to black
            Game1.screenfade.DrawFade(pointspritebatch, AssetContainer.SpriteSheet);

            //draw premium currency overlay buy screen
            Game1.purchaseoverlay.DrawPurchaseOverlay(pointspritebatch);

            //draw the selected loadouts, over ride the item drag.
            if (pcversionmanager != null)
            {
                // The last call of the frame, made after the fade and purchase overlay, and only
                // when the intro setup created the PC version manager.
                pcversionmanager.DrawPCVersionManager(pointspritebatch, player);
            }
        }

        #endregion
    }
}
