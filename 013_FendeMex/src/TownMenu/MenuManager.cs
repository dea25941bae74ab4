/*
 * Runs the town menu. The constructor queues holiday announcements, builds or reuses the shared
 * world, message, tutorial and UI managers, and picks the first menu state from the previous game
 * state. Each frame, UpdteMenuManager drives a state machine held in the static
 * menuStateManager.menustate: every screen has a SetUp state that builds its manager and a running
 * state that updates it, and a screen leaves by writing another screen's SetUp state. GoToGame
 * starts a fade and records the next game state, which leaves the menu for gameplay.
 * DrawMenuManager layers the world, the screens that the current state shows, and the overlays,
 * with the quit panel drawn last.
 */
using Microsoft.Xna.Framework.Graphics;
using SEngine.Input;
using System.Collections.Generic;
using FendeMex.Iap;
using FendeMex.Network;
using FendeMex.PremiumCurrency;
using FendeMex.TownMenu;
using FendeMex.TownMenu.CampFire;
using FendeMex.TownMenu.CampFire.CampFireStatue;
using FendeMex.TownMenu.UIComponents;
using FendeMex.TutorialSystem;
using FendeMex.TutorialSystem.TownMenuTutorial;
using Microsoft.Xna.Framework;
using FendeMex.Events.CurrentEvent;
using FendeMex.TownMenu.Recruitment;
using FendeMex.TownMenu.Pier;
using FendeMex.TownMenu.BoatYard;
using FendeMex.TownMenu.Options;
using FendeMex.TownMenu.Vault;
using FendeMex.VikingCharacters.CharacterManager.ShopKeepers;
using FendeMex.TownMenu.MainMenu;
using FendeMex.TownMenu.MercenaryGacha;
using FendeMex.VikingCharacters;
using FendeMex.TownMenu.TitleScreen;
using FendeMex.TownMenu.World;
using FendeMex.TownMenu.RoutePicker;
using FendeMex.TownMenu.ReturnFromRaid;
using FendeMex.TownMenu.MapViewer;
using FendeMex.TownMenu.MissionDeatils;
using FendeMex.TownMenu.Dailies;
using FendeMex.Events.OfflineEvents;
using FendeMex.Network.Messages.MessageTypes;
using FendeMex.TownMenu.ConfirmQuitPanel;
using FendeMex.TownMenu.MessageDisplay;
using FendeMex.MessageDisplaySystem;
using FendeMex.TownMenu.SeasonalEvents;
using FendeMex.HeroInfo;

namespace FendeMex.TownMenu
{
    /// <summary>
    /// Holds one manager per town screen. Most are built only when their SetUp state is first
    /// handled, so they stay null until then. The static fields outlive a single MenuManager, so
    /// they carry over to the next time the menu is entered.
    /// </summary>
    class MenuManager
    {
        /// <summary>
        /// Filled through a ref argument by PierManager.UpdatePierManager and read by
        /// DrawWorldManager, so the boat is drawn where the pier logic last placed it.
        /// </summary>
        Vector2 BoatPositionInWorldSpace;
        /// <summary>
        /// Built once by the first constructor. Later constructions only call ResetArmy on it, so
        /// world state persists across menu visits.
        /// </summary>
        internal static WorldManager_Menu worldmanager;
        menuStateManager menustatemanager;
        TitleScreenManager titlescreenmanager;
        MainMenuManager mainmenumanager;
        WorldCharacterManager worldcharactermanager;
        PierManager piermanager;
        RecruitmanetManager recruitmentmanager;
        BoatYardManager boatyardmanager;
        TownTutorialManager towntutorialmanager;
        RouteSelectionManager routeselectionmanager;
        MapViewManager mapviewmanager;
        OptionsManager optionsmanager;
        /// <summary>
        /// Built on the first Vault visit and kept. Once it exists, its ghost bank is updated every
        /// frame whatever the menu state.
        /// </summary>
        internal static LootVaultManager lootvaultmanager;
        internal static VillagePeopleManager villagepeoplemanager;
        MercenaryViewManager mercenaryviewmanager;
        TownUIManager townuimanager;
        ReturnFromRaidManager returnfromraidmanager;
        MissionDetailsManager missiondetailsmanager;
        /// <summary>
        /// Checked only inside the route picker block. When set, it rebuilds the route selection
        /// manager and resets the camera even if the state is already RoutePicker, then clears
        /// itself.
        /// </summary>
        internal static bool ForceBackToRouteSelect = false;
        /// <summary>
        /// Read once by the constructor. It skips the return-from-raid sequence for that one menu
        /// entry and is then cleared.
        /// </summary>
        internal static bool BlockReturnFromRaid = false;
        DailiesManager dailiesmanager;
        DuringMenuMessageDisplayManager messagedisplaypopup;
        /// <summary>
        /// Static and built only when null, so a single quit panel is shared by every MenuManager
        /// instance.
        /// </summary>
        static ConfirmQuitPanelManager quitegamemanager;
        /// <summary>
        /// Set by other code and consumed at the start of the next update, which silences townsfolk
        /// speech once.
        /// </summary>
        internal static bool QuickLinkActivated = false;

        /// <summary>
        /// Sets up the menu for one entry into town. Coming from the splash screen or the intro it
        /// starts at the title; from anywhere else it starts at the pier, arms the return-from-raid
        /// sequence and saves the player.
        /// </summary>
        public MenuManager(TouchInput touchinput, Player player, EventHolder eventholder)
        {
            // Runs first, so any holiday announcement sits in PendingMessages before the popup
            // manager exists. The update loop shows it later, once no fade is active.
            CheckCNY(player);
            if (quitegamemanager == null) { quitegamemanager = new ConfirmQuitPanelManager(); }
            Player_SpringCentreManager.DoSignInCheck = true;

            player.checkInSystem.CheckForNewDay(player);

            messagedisplaypopup = new DuringMenuMessageDisplayManager();
            // The popup flag is static, so it is cleared here. Otherwise a popup left open by a
            // previous menu instance would be updated and drawn through this new, inactive
            // manager.
            DuringMenuMessageDisplayManager.MessagePopUpIsActive = false;
            villagepeoplemanager = new VillagePeopleManager();
            towntutorialmanager = new TownTutorialManager();
            MenuCameraManager.SetZoomOriginForMenu();

            player.socialData.CheckHasAccountToRegisterWithServer();
            worldcharactermanager = new WorldCharacterManager(player);

            // The first construction builds the world manager. Later ones only reset its army for
            // the current player.
            if (worldmanager == null) { worldmanager = new WorldManager_Menu(player); }
            else
            {
                worldmanager.ResetArmy(player);
            }

            // The hint flag is assigned on both branches, so a value left from an earlier visit
            // never carries over. The hint shows only when the pet inventory has something and the
            // shop is open.
            if (player.petinventory.HasSomething(player) && player.petinventory.IsShopOpen(player))
            { HintManager.ShowHintAbovePetShop = true; }
            else
            { HintManager.ShowHintAbovePetShop = false; }

            Game1.ClsCLR.SetAllColours(0, 0, 0);

            townuimanager = new TownUIManager(player);

            // Previousnextgamestate picks the entry point. SplashScreen or IntroCutScene leads to
            // the title; any other previous state leads to the pier.
            if (Game1.Previousnextgamestate == GameState.SplashScreen || Game1.Previousnextgamestate == GameState.IntroCutScene)
            {
                menuStateManager.menustate = MenuState.TitleSetUp;
                Audio.MusicManager.playsong(Audio.SongTitle.IntroTrack, ref Game1.MusicMngr, false);
                MenuCameraManager.SetCameraForLogoScreen();
            }
            else
            {
                menuStateManager.menustate = MenuState.PierSetUp;
                MenuCameraManager.SetCameraForVikingsReturningToPier();
                // A Mercenaries route, or a set BlockReturnFromRaid, skips the return sequence;
                // the block flag is one-shot. Otherwise ReturningFromRaid is set, and the pier
                // block turns it into ReturnFromRaidSetUp on the first update.
                if (RouteSelectionManager.currentlyselectedRoute == Route.Mercenaries || BlockReturnFromRaid)
                { BlockReturnFromRaid = false; }
                else
                { PierManager.ReturningFromRaid = true; }

                Audio.MusicManager.playsong(Audio.SongTitle.RandomMenu, ref Game1.MusicMngr, true);
                // The player is saved on every return from gameplay, before any menu update runs.
                player.SaveThisPlayer(false, false);
            }

            HintManager.CheckHints(player);

            // The game state becomes Menu before menuStateManager is constructed, so that
            // constructor already runs in the menu state.
            Game1.gamestate = GameState.Menu;
            menustatemanager = new menuStateManager(touchinput, player);
            
            // The statue rebuild is only flagged here and carried out by the camp fire code.
            if (CampStatueChecker.CheckForNewStatueUpdate(player))
            { CampFireStatueManager.RebuildStatueNow = true; }

            // The IAP manager lives on Game1 and is built lazily, so later menu entries reuse it.
            if (Game1.iapmanager == null)
            { Game1.iapmanager = new Iap.IAPManager(); }
            Game1.iapmanager.TryToGetUncosumedIAP_AndroidOnly();
            
            // worldbossstatus may be null, and then the delete check is skipped.
            if(player.worldbossstatus != null)
            {
                player.worldbossstatus.CheckForDelete();
            }
        }
        /// <summary>
        /// Queues a one-time Songkran announcement while IsSongkran is set. HasShownSongkranMessage
        /// is set before the message is queued, so the flag allows at most one queued copy.
        /// </summary>
        private void CheckSongKran(Player player)
        {
            if (GameFlags.IsSongkran && !GameFlags.HasShownSongkranMessage)
            {
                GameFlags.HasShownSongkranMessage = true;

                List<string> txt = new List<string>();
                txt.Add("IT'S TIME FOR SONGKRAN! THE MOST EPIC FESTIVAL OF THE THAI CALENDAR!");
                txt.Add("CELEBRATE WITH US BY FINDING ALL THE BUCKETS OF WATER IN THE TOWN TO UNLOCK EXTRA REWARDS!");
                txt.Add("THE MOON HAS ALWAYS BEEN IN THE SkY ABOVE OUR TOWN, BUT WITH THE THAI NEW YEAR UPON US, ODIN SAW FIT TO BRING THE SUN FOR THE NEXT TEN DAYS!");
                MessageBase_GeneralAnnouncement message = new MessageBase_GeneralAnnouncement(txt, "SONGKRAN FESTIVAL!");
                MessageDisplaySystem.PendingMessages.AddNewmessage(message, player);
            }
        }
        /// <summary>
        /// The first if stands alone. The second if starts an if/else-if chain, so the Valentines
        /// branch runs only when the IsCNYTwo test fails, and the Easter branch only when both
        /// fail. Trace: with IsCNY set and HasShownCNY clear, the first block sets HasShownCNY. The
        /// IsCNYTwo and Valentines tests then fail, and Easter can still be queued in the same
        /// call.
        /// </summary>
        private void CheckCNY(Player player)
        {
            // Both Chinese New Year messages are held back while IsValentines is set, so
            // Valentines wins when the two overlap.
            if (GameFlags.IsCNY && !GameFlags.HasShownCNY && !GameFlags.IsValentines)
            {
                GameFlags.HasShownCNY = true;
                List<string> txt = new List<string>();
                txt.Add("IT'S CHINESE NEW YEAR!");
                txt.Add("LET'S CELEBRATE THE YEAR OF THE ROOSTER TOGETHER!~~GONG XI FA CAI!");
                txt.Add("TO CELEBRATE, WE ARE RUNNING SALES ON PREMIUM ITEMS!~~CHECK OUT THE STORE TO SEE THE CURRENT PRICES!");
                MessageBase_GeneralAnnouncement message = new MessageBase_GeneralAnnouncement(txt, "CHINESE NEW YEAR!");
                MessageDisplaySystem.PendingMessages.AddNewmessage(message, player);
            }
            if (GameFlags.IsCNYTwo && !GameFlags.HasShownCNY && !GameFlags.IsValentines)
            {
                GameFlags.HasShownCNY = true;
                List<string> txt = new List<string>();
                txt.Add("IT'S CHINESE NEW YEAR!");
                txt.Add("LET'S CELEBRATE THE YEAR OF THE DOG TOGETHER!~~GONG XI FA CAI!");
                txt.Add("TO CELEBRATE, WE ARE RUNNING SALES ON PREMIUM ITEMS!~~CHECK OUT THE STORE TO SEE THE CURRENT PRICES!");
                MessageBase_GeneralAnnouncement message = new MessageBase_GeneralAnnouncement(txt, "CHINESE NEW YEAR!");
                MessageDisplaySystem.PendingMessages.AddNewmessage(message, player);
            }
            else if (!GameFlags.HasShownCNY && GameFlags.IsValentines)
            {
                GameFlags.HasShownCNY = true;
                List<string> txt = new List<string>();
                txt.Add("HAPPY VALENTINES! Us VIKINGS LOVE VALENTINES!");
                txt.Add("HELP US CELEBRATE BY VISITING MARIA AND COLO TO COLLECT TOKENS FOR A NEW EXCLUSIVE PET, OR EXPLORE THE TOWN FOR SWEET SWEET CHOCOLATE! PREPARE TO FIRE ROSES AND HEARTS AT YOUR ENEMIES, AND DISCOVER THE EMOTIONAL SIDE OF THE TOWN'S INHABITANTS!");
                txt.Add("IF YOU WANT TO SEND A PERSONAL MESSAGE OF LOVE TO SOMEONE, EMAIL US THEIR FREIND CODE AND WHAT YOU WANT TO SAY, THEN WE WILL SEND THE MESSAGE TO THEM IN THE GAME ON THE 14TH! CONTACT US AT SUPPORT@GAMESTUDIO.EXAMPLE");
                MessageBase_GeneralAnnouncement message = new MessageBase_GeneralAnnouncement(txt, "Happy Valentines");
                MessageDisplaySystem.PendingMessages.AddNewmessage(message, player);
            }
            else if (!GameFlags.HasShownEaster && GameFlags.IsEaster)
            {
                GameFlags.HasShownEaster = true;
                List<string> txt = new List<string>();
                txt.Add("HAPPY EASTER");
                txt.Add("ITS THAT TIME OF YEAR WHEN WE EAT TO MUCH CHOCOLATE AND GO HUNTING FOR EGGS!");
                txt.Add("TO CELEBRATE THE OCCASION, OUR LAND WARRIORS HAVE BEEN GIVEN ANIMAL COMPANIONS!");
                MessageBase_GeneralAnnouncement message = new MessageBase_GeneralAnnouncement(txt, "Happy Easter");
                MessageDisplaySystem.PendingMessages.AddNewmessage(message, player);
            }
        }

        /// <summary>
        /// Runs once per frame in a fixed order: quit panel, quick link, tutorial check, seasonal
        /// reward, tutorial, message popup, town UI, state manager, world, then one block per
        /// screen, then townsfolk and the back button. Screen blocks are tested in sequence. A
        /// SetUp state written for a later block is handled in the same frame, as when Pier writes
        /// ReturnFromRaidSetUp. One written for an earlier block waits a frame, as when
        /// MissionDetails writes RoutePickerSetUp.
        /// </summary>
        public void UpdteMenuManager(ref float DeltaTime, ref Player player, PersistentNetworkManager persistentnetworkmanager, ref EventHolder eventholder, ref OfflineEventScheduler offlineeventscheduler, ref HSData hsdata)
        {
            // The quit panel is updated every frame in every state, before anything else can react
            // to input.
            quitegamemanager.UpdateConfirmQuitPanelManager(ref DeltaTime, player);
            // Stops speech on every screen manager passed in; piermanager is also stopped directly
            // when it exists.
            if (QuickLinkActivated)
            {
                QuickLinkActivated = false;
                KillSechOnTownFolk.KillSpeech(mainmenumanager, piermanager, recruitmentmanager, boatyardmanager, optionsmanager, lootvaultmanager);
                if (piermanager != null)
                { piermanager.KillSpeech(); }
            }

            // The tutorial checker is asked only on frames where the state differs from
            // lastmenustate. If it starts a tutorial, a fresh TownTutorialManager replaces the
            // current one.
            if (menuStateManager.menustate != menuStateManager.lastmenustate)
            {
                bool startednewtowntutorial = TownMenuTutorialChecker.CheckForTutorial(menuStateManager.menustate, player);
                if (startednewtowntutorial)
                {
                    towntutorialmanager = new TownTutorialManager();
                }
            }
            SeasonalReward.UpdateSeasonalReward(player, DeltaTime);

            // The null check guards the tutorial update, although the constructor always assigns a
            // manager.
            if (towntutorialmanager != null)
            {
                towntutorialmanager.UpdateTownTutorialManager(DeltaTime, player.player.touchinput, player);
            }

            // A normal-priority message opens only when no instantly-important message is waiting,
            // no popup is open, no screen fade is running and town messages are not blocked.
            // Important messages therefore always go first.
            if (MessageDisplaySystem.PendingMessages.WaitingToDisplayNormalPriorityMessage &&
                !MessageDisplaySystem.PendingMessages.WaitingToDisplayInstantlyImportantMessage &&
                !DuringMenuMessageDisplayManager.MessagePopUpIsActive && 
                !Game1.screenfade.FadeActive &&
                !Game1.BlockTownMessages)
            {
                messagedisplaypopup.ActivateMessage(player, persistentnetworkmanager, hsdata);
            }

            if (DuringMenuMessageDisplayManager.MessagePopUpIsActive)
            {
                if (messagedisplaypopup != null)
                {
                    messagedisplaypopup.UpdateMessage(player, DeltaTime);
                }
            }

            townuimanager.UpdateTownUIManager(ref DeltaTime, player);

            // Runs before the screen blocks, so they see the state as this update leaves it.
            menustatemanager.UpdatemenuStateManager(player, DeltaTime);
            // Only the SetUp branches for title, camp fire, boat yard, pier, town hub, options and
            // vault set this flag. Moving to the route picker, mission, dailies, map, mercenaries
            // or return-from-raid screens does not relocate the townsfolk.
            bool changedtonewmenustateinudpate = false;

            worldmanager.UpdateWorldManager(DeltaTime, player);
            // Passes the current hero manager to the world's army on every frame, after the world
            // update.
            worldmanager.UpdateHeroManagerForArmy(worldcharactermanager.heromanager);
            if (menuStateManager.menustate == MenuState.TitleSetUp || menuStateManager.menustate == MenuState.Title)
            {
                // Builds the title screen and moves straight to Title, so this branch runs once
                // per visit.
                if (menuStateManager.menustate == MenuState.TitleSetUp)
                {
                    titlescreenmanager = new TitleScreenManager();
                    changedtonewmenustateinudpate = true;
                    menuStateManager.menustate = MenuState.Title;
                }
                titlescreenmanager.UpdateTitleScreenManager(DeltaTime, player);
            }
            if (menuStateManager.menustate == MenuState.CampfireSetUp || menuStateManager.menustate == MenuState.CampFire)
            {
                // Builds MainMenuManager and reports the camp fire entry to the shortcut manager.
                // This branch does not itself write menuStateManager.menustate.
                if (menuStateManager.menustate == MenuState.CampfireSetUp)
                {
                    mainmenumanager = new MainMenuManager(player);
                    changedtonewmenustateinudpate = true;

                    ShortCuts.ShortCutmanager.EnteredCampFireScreen();
                }
                mainmenumanager.UpdteMainMenuManager(DeltaTime, player, hsdata);
            }
            if (menuStateManager.menustate == MenuState.BoatYardSetUp || menuStateManager.menustate == MenuState.BoatYard)
            {
                // The state moves to BoatYard before the manager is built, so later frames skip
                // this setup.
                if (menuStateManager.menustate == MenuState.BoatYardSetUp)
                {
                    menuStateManager.menustate = MenuState.BoatYard;
                    changedtonewmenustateinudpate = true;

                    boatyardmanager = new BoatYardManager(player);
                }

                boatyardmanager.UpdateBoatYardManager(player.player.touchinput, DeltaTime, player, worldcharactermanager.heromanager,worldcharactermanager);
            }
            if (menuStateManager.menustate == MenuState.Pier || menuStateManager.menustate == MenuState.PierSetUp)
            {
                // Pier setup refreshes stamina and builds a new PierManager. It restarts the
                // tutorial if the merchant introduction is active and lets the army jump into the
                // boat again.
                if (menuStateManager.menustate == MenuState.PierSetUp)
                {
                    menuStateManager.menustate = MenuState.Pier;
                    changedtonewmenustateinudpate = true;

                    player.stam.GetCurrentStamina(false);
                    piermanager = new PierManager(player);

                    if(TownTutorialManager.activetowntutorial == ActiveTownTutorial.ShowMerchantForFirstTime)
                    {
                        towntutorialmanager = new TownTutorialManager();
                    }

                    worldmanager.townarmy.CanJumpIntoBoat = true;
                    // The Count > 0 test keeps RemoveAt(0) from throwing on an empty controller
                    // list. When the hero is on board, it takes them off and drops the first
                    // controller.
                    if (worldmanager.townarmy.aicontrollers.Count > 0 && worldmanager.townarmy.HeroOnBoard)
                    {
                        worldmanager.townarmy.HeroOnBoard = false;
                        worldmanager.townarmy.aicontrollers.RemoveAt(0);
                    }
                }
                bool DecideToGoToMultiplayer = false;
                // Returns whether the player tapped to start a raid and outputs whether to go
                // multiplayer. It also writes BoatPositionInWorldSpace, which the draw pass uses.
                bool PlayerTappedToStartRaid = piermanager.UpdatePierManager(DeltaTime, player.player.touchinput, worldcharactermanager.heromanager, out DecideToGoToMultiplayer, ref BoatPositionInWorldSpace, player);
                // The multiplayer choice only records the raid start for shortcuts and makes the
                // army jump into the boat. The state is not changed here.
                if (DecideToGoToMultiplayer)
                {                    
                    ShortCuts.ShortCutmanager.InitiatedRaid();
                    worldmanager.townarmy.StartLevel_PeopleJumpInToBoats(player,piermanager.boatmanager.boat);
                }

                // When the departure map checker says so, the tap opens the route picker instead.
                // Clearing PlayerTappedToStartRaid stops the next block from starting gameplay
                // directly.
                if (PlayerTappedToStartRaid)
                {
                    if (DepartureMapChecker.CheckForDisplayingDepartureMapChecker())
                    {
                        PlayerTappedToStartRaid = false;
                        menuStateManager.menustate = MenuState.RoutePickerSetUp;
                        player.annalyicsSaveFlags.TappedRaid();
                    }
                }
                if (PlayerTappedToStartRaid)
                {
                    // A tap made during a fade is dropped. GoToGame also ignores calls while a
                    // fade is active.
                    if (!Game1.screenfade.FadeActive) 
                    {
                        GoToGame(player, false);
                    }
                }
                // Set by the constructor after a raid. The return-from-raid block comes after this
                // one, so its setup runs in the same frame that the pier is built.
                if (PierManager.ReturningFromRaid)
                {
                    PierManager.ReturningFromRaid = false;
                    menuStateManager.menustate = MenuState.ReturnFromRaidSetUp;
                }
            }
            if (menuStateManager.menustate == MenuState.ReturnFromRaidSetUp || menuStateManager.menustate == MenuState.ReturnFromRaid)
            {
                if (menuStateManager.menustate == MenuState.ReturnFromRaidSetUp)
                {
                    menuStateManager.menustate = MenuState.ReturnFromRaid;
                    returnfromraidmanager = new ReturnFromRaidManager(player);
                }
                // Returns true once the return-from-raid popup has finished.
                bool ReturningFromRaidPopUpCompleted = returnfromraidmanager.UpdateReturnFromRaidManager(DeltaTime, player, worldcharactermanager, hsdata);

                if (ReturningFromRaidPopUpCompleted)
                {
                    // The state goes back to Pier, not PierSetUp, so the existing PierManager is
                    // kept. The hero is taken off the boat as in pier setup, unless DontCullEric
                    // is set.
                    PierManager.ShowingPierFrechFromRaid = true;
                    player.SaveThisPlayer(false, false);
                    menuStateManager.menustate = MenuState.Pier;
                    worldmanager.townarmy.CanJumpIntoBoat = true;
                    if (worldmanager.townarmy.aicontrollers.Count > 0 && worldmanager.townarmy.HeroOnBoard && !worldmanager.townarmy.DontCullEric)
                    {
                        worldmanager.townarmy.HeroOnBoard = false;
                        worldmanager.townarmy.aicontrollers.RemoveAt(0);
                    }

                    // Any popup tutorial is checked only after the post-raid popup closes, so the
                    // two never overlap.
                    TownMenuTutorialChecker.CheckForPopUpTutorial(player);
                }
            }
            if (menuStateManager.menustate == MenuState.TownHub || menuStateManager.menustate == MenuState.TownHubSetUp)
            {
                // The town hub uses RecruitmanetManager. It is rebuilt on each entry through
                // TownHubSetUp.
                if (menuStateManager.menustate == MenuState.TownHubSetUp)
                {
                    menuStateManager.menustate = MenuState.TownHub;
                    changedtonewmenustateinudpate = true;

                    recruitmentmanager = new RecruitmanetManager(player);
                }
                // This screen gets the world manager and the army as well as the hero manager,
                // unlike the other screens.
                recruitmentmanager.UpdateRecruitmanetManager(player.player.touchinput, DeltaTime, player, worldcharactermanager.heromanager, worldmanager.townarmy, worldcharactermanager,worldmanager,ref hsdata);
            }
            if (menuStateManager.menustate == MenuState.OptionsSetUp || menuStateManager.menustate == MenuState.Options)
            {
                // Reports the entry to the shortcut manager and builds a fresh OptionsManager on
                // each visit.
                if (menuStateManager.menustate == MenuState.OptionsSetUp)
                {
                    ShortCuts.ShortCutmanager.EnterOptions();
                    menuStateManager.menustate = MenuState.Options;
                    changedtonewmenustateinudpate = true;
                    optionsmanager = new OptionsManager(player);
                }
                optionsmanager.UpdateOptionsManager(DeltaTime, ref player, worldcharactermanager.heromanager, worldmanager,persistentnetworkmanager);
            }
            if (menuStateManager.menustate == MenuState.RoutePickerSetUp || menuStateManager.menustate == MenuState.RoutePicker)
            {
                // The forced path relies on piermanager from an earlier pier setup. It resets the
                // zoom origin and pier camera, then zooms out as for the boat leaving.
                if (menuStateManager.menustate == MenuState.RoutePickerSetUp || ForceBackToRouteSelect)
                {
                    if (ForceBackToRouteSelect)
                    {
                        ForceBackToRouteSelect = false;
                        MenuCameraManager.SetZoomOriginForMenu();
                        MenuCameraManager.SetCameraForVikingsReturningToPier();
                        MenuCameraManager.ZoomOutForBoatLeavingForRaid(piermanager.boatmanager.boat);
                    }
                    // Heroes stop talking before the route selection manager is built, so no
                    // speech carries into the picker.
                    worldcharactermanager.heromanager.StopTalking();
                    routeselectionmanager = new RouteSelectionManager(player, ref eventholder);
                    menuStateManager.menustate = MenuState.RoutePicker;
                }
                bool dontcare;
                // The pier keeps updating behind the picker so the scene and boat position stay
                // live. Its outputs are ignored.
                piermanager.UpdatePierManager(DeltaTime, player.player.touchinput, worldcharactermanager.heromanager, out dontcare, ref BoatPositionInWorldSpace, player);

                bool bounceback = false;
                bool TappedMenuWhenDisabled;
                // Returns true when the picker closes. bounceback can force an exit, and
                // TappedMenuWhenDisabled reports a tap on a disabled menu.
                bool ExitingthisState = routeselectionmanager.UpdateRouteSelectionManager(DeltaTime, player.player.touchinput, player, ref bounceback, piermanager.boatmanager, out TappedMenuWhenDisabled, eventholder);

                // A tap on a disabled menu always cancels the exit. With a connected comms session
                // it also sends the player to Options with the override flag, and sets the target
                // world scale Z to 1.
                if (TappedMenuWhenDisabled && Spring.Comms.SpringCommManager.Singleton.IsSessionConnected)
                {
                    ExitingthisState = false;
                    TownShortcut_OverrideManager.ForceToThisMenuState = MenuState.Options;
                    SEngine.Sengine.TargetWorldOriginandScale.Z = 1.0f;
                    TownShortcut_OverrideManager.ForceToFaceBook = true;
                }
                else if (TappedMenuWhenDisabled)
                {
                    ExitingthisState = false;
                }

                // Going back to the pier resets the pier from route selection and returns to Pier,
                // not PierSetUp, so the existing PierManager is reused.
                if (ExitingthisState && routeselectionmanager.ExitingBackToPierView)
                {
                    ExitingthisState = false;

                    piermanager.ResetFromRouteSelection(player, worldcharactermanager.heromanager);
                    menuStateManager.menustate = MenuState.Pier;
                }
                
                // This test runs after the back-to-pier check. A bounceback therefore restores the
                // exit even after that check cleared it, and the exit then passes through the
                // route dispatch below.
                if (bounceback)
                {
                    ExitingthisState = true;
                }
                // Route dispatch: DailyCI opens dailies, Mission02 opens mission details,
                // Mercenaries opens the mercenary view and SinglePlayerGame opens the map. Each
                // match clears the exit, so every other route reaches GoToGame.
                if (ExitingthisState && RouteSelectionManager.currentlyselectedRoute == Route.DailyCI)
                {
                    ExitingthisState = false;
                    menuStateManager.menustate = MenuState.DailiesSetUp;
                }
                if (ExitingthisState && RouteSelectionManager.currentlyselectedRoute == Route.Mission02)
                {
                    ExitingthisState = false;
                    menuStateManager.menustate = MenuState.MissionDetailsViewSetUp;
                }
                if (ExitingthisState && RouteSelectionManager.currentlyselectedRoute == Route.Mercenaries)
                {
                    ExitingthisState = false;
                    menuStateManager.menustate = MenuState.MercenariesSetUp;
                }
                if (ExitingthisState && RouteSelectionManager.currentlyselectedRoute == Route.SinglePlayerGame)
                {
                    ExitingthisState = false;
                    menuStateManager.menustate = MenuState.MapViewSetUp;
                }
                if (ExitingthisState)
                {
                    GoToGame(player, false);
                }
            }
            if (menuStateManager.menustate == MenuState.MissionDetailsViewSetUp || menuStateManager.menustate == MenuState.MissionDetailsView)
            {
                // Mission details start at wave 0 every time they are entered.
                if (menuStateManager.menustate == MenuState.MissionDetailsViewSetUp)
                {
                    WaveWrapManager.SetWave(0);
                    menuStateManager.menustate = MenuState.MissionDetailsView;
                    missiondetailsmanager = new MissionDetailsManager();
                }
                bool NeedToExit = missiondetailsmanager.UpdateMissionDetailsManager(DeltaTime, player);

                // Exiting returns to RoutePickerSetUp. That block comes earlier, so the picker is
                // rebuilt next frame.
                if (NeedToExit)
                {
                    menuStateManager.menustate = MenuState.RoutePickerSetUp;
                }
            }
            if (menuStateManager.menustate == MenuState.DailiesSetUp || menuStateManager.menustate == MenuState.Dailies)
            {
                if (menuStateManager.menustate == MenuState.DailiesSetUp)
                {
                    // Dailies also reset the wave to 0 before building their manager.
                    WaveWrapManager.SetWave(0);
                    dailiesmanager = new DailiesManager(player);
                    menuStateManager.menustate = MenuState.Dailies;
                }
                bool nexit = dailiesmanager.UpdateDailiesManager(DeltaTime, player);
                // On exit it returns to the route picker and tells the shortcut manager. A forced
                // DailyCheckIn submenu is cleared so the dailies are not reopened.
                if (nexit)
                {
                    menuStateManager.menustate = MenuState.RoutePickerSetUp;
                    ShortCuts.ShortCutmanager.ExitDailyCheckIn(player);
                    if(TownShortcut_OverrideManager.ForceOpenThisSubMenu == SHOPTYPE.DailyCheckIn)
                    {TownShortcut_OverrideManager.ForceOpenThisSubMenu = SHOPTYPE.None; }
                }
            }

            if (menuStateManager.menustate == MenuState.MapView || menuStateManager.menustate == MenuState.MapViewSetUp)
            {
                // The map view is built in LeavingTownView mode on each entry.
                if (menuStateManager.menustate == MenuState.MapViewSetUp)
                {
                    mapviewmanager = new MapViewManager(player, MapViewMode.LeavingTownView);
                    menuStateManager.menustate = MenuState.MapView;                    
                }

                bool dontcare;
                // As with the route picker, the pier keeps updating behind the map and its output
                // is ignored.
                piermanager.UpdatePierManager(DeltaTime, player.player.touchinput, worldcharactermanager.heromanager, out dontcare, ref BoatPositionInWorldSpace, player);

                bool exitstate;
                bool BackButtonTapped;
                bool LaunchRaid;
                mapviewmanager.UpdateMapViewManager(DeltaTime, player, out BackButtonTapped, out exitstate, out LaunchRaid,FlagSettings.UseNewMapScreenOverlaySummary,ref hsdata);
                // Both the back button and a raid launch call GoToGame, and LaunchRaid selects the
                // land battle. Trace: back with no launch calls GoToGame(player, false), which
                // leads to GameSetUp unless the route is MultiPlayer or WorldBoss. The exit flag
                // alone returns to the route picker.
                if (BackButtonTapped || LaunchRaid)
                {
                    GoToGame(player, LaunchRaid);
                }
                else if (exitstate)
                {
                    menuStateManager.menustate = MenuState.RoutePickerSetUp;
                }
            }

            // True only in the frame the vault manager is built. That keeps the layout refresh
            // below from running again right after construction.
            bool lootlayoutinitialised = false;
            if (menuStateManager.menustate == MenuState.VaultSetUp || menuStateManager.menustate == MenuState.Vault)
            {
                if (menuStateManager.menustate == MenuState.VaultSetUp)
                {
                    ShortCuts.ShortCutmanager.EnterGhostVault();
                    menuStateManager.menustate = MenuState.Vault;
                    changedtonewmenustateinudpate = true;

                    // The vault manager is built on the first visit. Later visits only refresh its
                    // resources tab, and every visit lerps that tab on.
                    if (lootvaultmanager == null)
                    { lootvaultmanager = new LootVaultManager(player.inventory,player.stats,player);
                        lootlayoutinitialised = true;
                    }
                    else
                    { lootvaultmanager.SetUpResourcesTabInfo(player); }

                    lootvaultmanager.LerpOnResourcesTab();

                    ShortCuts.ShortCutmanager.ReachedLootVault();
                }

                lootvaultmanager.UpdateLootVaultManager(DeltaTime, player);
            }

            // Runs every frame once the vault exists, in any state. A resource change reported by
            // LiveStats rebuilds the loot layout once and clears the flag.
            if (lootvaultmanager != null)
            {
                if (!lootlayoutinitialised && LiveStats.PlayerHasEarnedOrUsedResources)
                {
                    LiveStats.PlayerHasEarnedOrUsedResources = false;
                    lootvaultmanager.InitLootLayoutManager(player.inventory);
                }
                lootvaultmanager.UpdateGhostBank(DeltaTime, player);
            }

            if (menuStateManager.menustate == MenuState.Mercenaries || menuStateManager.menustate == MenuState.MercenariesSetUp)
            {
                // A new mercenary view is built on each entry through MercenariesSetUp.
                if (menuStateManager.menustate == MenuState.MercenariesSetUp)
                {
                    mercenaryviewmanager = new MercenaryViewManager(player);
                    menuStateManager.menustate = MenuState.Mercenaries;
                }
                mercenaryviewmanager.UpdateMercenaryManager(DeltaTime, player);
            }

            // Runs after every screen block, so townsfolk are placed for the state the frame ends
            // in, and all town speech is cut.
            if (changedtonewmenustateinudpate)
            {
                worldcharactermanager.SetNewLocation(menuStateManager.menustate, player);
                KillSechOnTownFolk.KillSpeech(mainmenumanager, piermanager, recruitmentmanager, boatyardmanager, optionsmanager, lootvaultmanager);
            }


            worldcharactermanager.UpdateWorldCharacterManager(DeltaTime, player);

            // Back opens the quit panel unless the premium overlay is showing. The press is
            // consumed and touch input emptied, so it reaches no screen.
            if (player.inputmap.BackTapped && !PremiumCurrencyManager.PremiumOverlayactive)
            {
                player.inputmap.ConsumBackButton();                                   
                ConfirmQuitPanelManager.ActivateQuitManager = true;
                player.player.touchinput.EmptyTouchInput(true);
            }
        }
        /// <summary>
        /// Does nothing while a fade is active, so repeated calls during the fade are ignored.
        /// MultiPlayer goes to PVPRaidSetUp and WorldBoss to RaceModeSetUp. For every other route,
        /// GoToLandBattleNow chooses land battle setup or normal game setup.
        /// </summary>
        void GoToGame(Player player, bool GoToLandBattleNow)
        {
            if (!Game1.screenfade.FadeActive)
            {
                TownUIManager.shortcuts.SetUpShortCutManagerOnStartingGameplay(player);
                Game1.screenfade.BeginFade(true);
                if (RouteSelectionManager.currentlyselectedRoute == Route.MultiPlayer)
                { Game1.nextgamestate = GameState.PVPRaidSetUp; }
                else if (RouteSelectionManager.currentlyselectedRoute == Route.WorldBoss)
                { Game1.nextgamestate = GameState.RaceModeSetUp; }
                else
                {
                    if (GoToLandBattleNow)
                    {
                        // A land battle clears BarricadeJustDestroyed and sets
                        // IsPlayingLandBattle. If the first land battle tutorial is active, it is
                        // ended.
                        Game1.nextgamestate = GameState.LandBatttleSetUp;
                        Game1.IsPlayingLandBattle = true;
                        LiveStats.BarricadeJustDestroyed = false;
                        if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.GoToFirstLandBattle)
                        { TownTutorialManager.DeactivateTutorial(player); }
                    }
                    else
                    {
                        Game1.nextgamestate = GameState.GameSetUp;
                        Game1.IsPlayingLandBattle = false;
                    }
                }
            }
        }

        /// <summary>
        /// Draws from back to front: world, screens, townsfolk, town UI, world post-draw, state
        /// manager, tutorial, full-screen panels, merchant reveal, seasonal reward, message popup
        /// and quit panel. Some managers are drawn in several states so their scenery stays
        /// visible; those are null-checked because they may not be built yet.
        /// </summary>
        public void DrawMenuManager(SpriteBatch pointspritebatch, Player player)
        {
            worldmanager.DrawWorldManager(pointspritebatch, BoatPositionInWorldSpace);

            if (menuStateManager.menustate == MenuState.Title)
            { titlescreenmanager.DrawTitleScreen(pointspritebatch); }

            if (menuStateManager.menustate == MenuState.CampFire || menuStateManager.menustate == MenuState.Recruitment || menuStateManager.menustate == MenuState.BoatYard)
            { if (mainmenumanager != null) { mainmenumanager.DrawMainMenuManager(pointspritebatch); } }

            if (menuStateManager.menustate == MenuState.BoatYard || menuStateManager.menustate == MenuState.CampFire || menuStateManager.menustate == MenuState.Pier)
            { if (boatyardmanager != null) { boatyardmanager.DrawBoatYardManager(pointspritebatch); } }

            if (menuStateManager.menustate == MenuState.Pier || menuStateManager.menustate == MenuState.BoatYard || menuStateManager.menustate == MenuState.Mercenaries
                || menuStateManager.menustate == MenuState.ReturnFromRaid || menuStateManager.menustate == MenuState.MissionDetailsView)
            { if (piermanager != null) { piermanager.DrawPierManager(pointspritebatch); } }

            if (menuStateManager.menustate == MenuState.TownHub || menuStateManager.menustate == MenuState.CampFire || menuStateManager.menustate == MenuState.Options)
            { if (recruitmentmanager != null) { recruitmentmanager.DrawRecruitmanetManager(pointspritebatch, player); } }

            if (menuStateManager.menustate == MenuState.Options || menuStateManager.menustate == MenuState.TownHub || menuStateManager.menustate == MenuState.Vault)
            { if (optionsmanager != null) { optionsmanager.DrawOptionsManager(pointspritebatch); } }

            if (menuStateManager.menustate == MenuState.Vault || menuStateManager.menustate == MenuState.Options)
            { if (lootvaultmanager != null) { lootvaultmanager.DrawLootVaultManager(pointspritebatch); } }

            // Only the running Mercenaries state draws this manager, and that state is reached
            // only through the SetUp branch that builds it, so it is not null-checked.
            if (menuStateManager.menustate == MenuState.Mercenaries)
            { mercenaryviewmanager.DrawMercenaryViewManager(pointspritebatch); }

            if (menuStateManager.menustate == MenuState.ReturnFromRaid)
            { returnfromraidmanager.DrawReturnFromRaidManager(pointspritebatch, player); }

            worldcharactermanager.DrawWorldCharacterManager(pointspritebatch);
           


            townuimanager.DrawTownUIManager(pointspritebatch);

            worldmanager.PostDrawWorld(pointspritebatch);

            menustatemanager.DrawmenuStateManager(pointspritebatch);
            // The constructor always assigns towntutorialmanager and the update only replaces it,
            // so it is drawn without a null check.
            towntutorialmanager.DrawTownTutorialManager(pointspritebatch);
            if (menuStateManager.menustate == MenuState.MissionDetailsView)
            {
                missiondetailsmanager.DrawMissionDetailsManager(pointspritebatch);
            }
            if (menuStateManager.menustate == MenuState.Dailies)
            {
                // For dailies, the route picker and the map, the pier is drawn again after the
                // tutorial layer so those panels sit above it.
                piermanager.DrawPierManager(pointspritebatch);
                dailiesmanager.DrawDailiesManager(pointspritebatch);
            }
            if (menuStateManager.menustate == MenuState.RoutePicker)
            {
                piermanager.DrawPierManager(pointspritebatch);
                routeselectionmanager.DrawRouteSelectionManager(pointspritebatch, player);
            }

            if (menuStateManager.menustate == MenuState.MapView)
            {
                piermanager.DrawPierManager(pointspritebatch);
                mapviewmanager.DrawMapViewManager(pointspritebatch, player,FlagSettings.UseNewMapScreenOverlaySummary);
            }
            // merchantreveal is static on MainMenuManager and is drawn whenever it is set,
            // whatever the state.
            if (MainMenuManager.merchantreveal != null)
            {
                MainMenuManager.merchantreveal.DrawTravellingMerchantRevealManager(pointspritebatch, mainmenumanager);
            }

            SeasonalReward.DrawReward(pointspritebatch);

            if (DuringMenuMessageDisplayManager.MessagePopUpIsActive)
            {
                messagedisplaypopup.DrawMessage(pointspritebatch);
                
            }
         // Drawn last, so the quit confirmation is above everything else.
         quitegamemanager.DrawConfirmQuitPanelManager(pointspritebatch);
        }
        /// <summary>
        /// Has an empty body, so calling it draws nothing.
        /// </summary>
        public void PostDrawMenuManager(SpriteBatch pointspritebatch, Player player)
        {
        }
    }
}
