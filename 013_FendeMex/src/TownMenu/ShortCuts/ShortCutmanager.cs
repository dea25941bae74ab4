/*
 * Manages a bar of shortcut icons in the town menu that point the player toward things to do.
 * Static flags record which shortcuts apply. SetUpShortCutManagerOnStartingGameplay records what
 * the player could afford before a raid. SetUpShortCutManagerAfterRewards compares against that
 * record, raises boat, seat and hero-upgrade flags only for newly reachable items, and then asks
 * the next update to build icons. Other screens call the static Enter, Exit, Reached and WentTo
 * hooks, which clear flags, release lastshortcutpressed, or request a rebuild.
 * UpdateShortCutmanager slides the bar with two lerpers. It forwards taps to
 * TownShortcut_OverrideManager only while the bar rests at x 0 outside the shop, tutorial, options
 * and vault.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.TownMenu.UIComponents;
using FendeMex.TutorialSystem.TownMenuTutorial;
using FendeMex.TownMenu.MainMenu;
using FendeMex.TownMenu.CampFire;
using FendeMex.VikingCharacters.VillagePeople.TravellingMerchent;
using System.Collections.Generic;

namespace FendeMex.TownMenu.ShortCuts
{
    class ShortCutmanager
    {
        /// <summary>
        /// The main horizontal offset of the bar: -1024 keeps it off screen and 0 shows it fully.
        /// It is static, so every instance shares it.
        /// </summary>
        static LerpHandler_Float lerper;
        
        /// <summary>
        /// Set after rewards. The next update builds the icons unless the menu state is
        /// ReturnFromRaid, in which case the flag stays set and is tried again on later frames.
        /// </summary>
        internal static bool TryToActivateShortcuts;
        /// <summary>
        /// A second offset added to the bar's x, which slides the bar out while the options screen
        /// is open.
        /// </summary>
        static LerpHandler_Float ExtraLerperForOptions = new LerpHandler_Float();


        /// <summary>
        /// True while the bar has icons to update and draw. A rebuild that produces no icons clears
        /// it.
        /// </summary>
        internal static bool ShortCutsActive;
        List<ShorCutIcon> shortcuticons;
        Vector2 BarOffset;

        /// <summary>
        /// Each set flag adds one icon in SetUpNewShortcutIcons, in the fixed order used there.
        /// </summary>
        internal static bool BuySeat;
        internal static bool BuyBoat;
        internal static bool NewWeapon;
        internal static bool UpgradeWeapon;
        internal static bool WeaponFix;
        internal static bool NewHero;
        internal static bool UpgradeHero;      
        internal static bool IAP_Sale;
        internal static bool TunnelOfTime;

        /// <summary>
        /// Set by CheckForIAP from the travelling merchant's state. A gift is checked before the
        /// monster box, so at most one of the two is set per check.
        /// </summary>
        internal static bool Nomad_HasBuyerPack;
        internal static bool Nomad_HasGift;
        internal static bool Nomad_HasMonsterBox;
        internal static bool DailyCheckIn;
        internal static bool NeedToBuyRecruits;

        /// <summary>
        /// Whether the merchant could reveal something at the last CheckForIAP. While it is false,
        /// each update polls again so nomad icons can appear mid-session.
        /// </summary>
        internal static bool LastIAPCheckStatus = false;

        /// <summary>
        /// The shortcut whose tap is still being acted on. While it is not None, further taps are
        /// ignored until the matching destination hook resets it.
        /// </summary>
        internal static SHORTCUT lastshortcutpressed = SHORTCUT.None;

        /// <summary>
        /// Requests an icon rebuild on the next update. It is set when the nomad and daily check-in
        /// screens close.
        /// </summary>
        internal static bool RegenerateButtons = false;

        /// <summary>
        /// Recorded at the start of gameplay so that only things which became possible since then
        /// are flagged after rewards.
        /// </summary>
        internal static bool LastGame_CouldBuySeat;
        internal static bool LastGame_CouldBuyBoat;
        internal static int LastGame_CouldUpgradeThisManyHeroes;



        /// <summary>
        /// Screen states that hide the bar and block taps. IsInRaidScreen is set and cleared
        /// together with IsInShop.
        /// </summary>
        internal static bool IsInShop;
        internal static bool IsInRaidScreen;
        internal static bool IsInTutorial;
        /// <summary>
        /// Set on leaving the shop so the icons are rebuilt the next time the bar is active.
        /// </summary>
        static bool ResetIcons;
        internal static bool IsInOptions;

        /// <summary>
        /// Clears every shortcut flag, the pending tap, and the tutorial and vault states, and
        /// parks the bar off screen. IsInShop, IsInRaidScreen, IsInOptions, TryToActivateShortcuts
        /// and RegenerateButtons keep their values.
        /// </summary>
        internal static void ResetFlags()
        {
            Game1.BlockTownMessages = false;
            BuySeat = false;
            BuyBoat = false;
            NewWeapon = false;
            UpgradeWeapon = false;
            NewHero = false;
            UpgradeHero = false;
            WeaponFix = false;

            IAP_Sale = false;
            TunnelOfTime = false;
            NeedToBuyRecruits = false;
            ResetIcons = false;

            lastshortcutpressed = SHORTCUT.None;

            ShortCutsActive = false;
            IsInTutorial = false;
            IsInGhostVault = false;

            Nomad_HasBuyerPack = false;
            Nomad_HasGift = false;
            Nomad_HasMonsterBox = false;
            DailyCheckIn = false;

            SetLerper();

            ExtraLerperForOptions = new LerpHandler_Float();
        }

        static void SetLerper()
        {
            // The lerper is created lazily because both the constructor and ResetFlags call this
            // method.
            if (lerper==null)
            {
                lerper = new LerpHandler_Float();
            }

            // Start and target are both -1024, which parks the bar off screen with no visible
            // motion.
            lerper.SetLerp(true, -(1024f), -1024f, 3f, false);
        }

        public ShortCutmanager()
        {
            SetLerper();
            shortcuticons = new List<ShorCutIcon>();
        }

        /// <summary>
        /// Called as gameplay starts. It resets the flags, refreshes the merchant and daily flags,
        /// and records affordability and upgradable heroes for comparison after rewards.
        /// </summary>
        public void SetUpShortCutManagerOnStartingGameplay(Player player)
        {
            ResetFlags();
            CheckForIAP(player);
            CheckForDaily(player);

            // The after-rewards setup uses pricecheck without this null check, so it relies on
            // this method having run first.
            if (Economy.EconomyData.pricecheck==null)
            {
                Economy.EconomyData.pricecheck = new Economy.PriceCheck();
            }

            Economy.EconomyData.pricecheck.CanPlayerAffordNextBoatSeat_AndIsThereOneToBuy(player, out LastGame_CouldBuyBoat, out LastGame_CouldBuySeat);

            LastGame_CouldUpgradeThisManyHeroes = 0;
            // Counts heroes that are found and alive and report ready to level up.
            for (int i = 0; i < player.herostatusinfo.herostatuses.Length; i++)
            {
                if (player.herostatusinfo.herostatuses[i].Getherocollectedstatus() == HeroCollectedState.Found_And_Alive)
                {
                    if (player.herostatusinfo.herostatuses[i].CheckIsreadyToLevelUp(i))
                    {
                        LastGame_CouldUpgradeThisManyHeroes++;
                    }
                }
            }

        }

        /// <summary>
        /// Recomputes the nomad flags from scratch. Nothing is set unless the merchant reveal
        /// manager can reveal something and the merchant's textbox handler exists.
        /// </summary>
        private void CheckForIAP(Player player)
        {


            Nomad_HasMonsterBox = false;
            Nomad_HasBuyerPack = false;
            Nomad_HasGift = false;
            LastIAPCheckStatus = false;
            if (TravellingMerchantRevealManager.CanRevealSomething)
            {
                LastIAPCheckStatus = true;


                if (TravellingMerchantGuy.travellingmerchanttextboxhandler != null)
                {


                    // The free gift wins. The monster box is checked only when no free gift is
                    // available.
                    if (MainMenuManager.merchantreveal.merchantshop != null &&
                        MainMenuManager.merchantreveal.merchantshop.freestuff.IsFreeStuffAvailable)
                    {
                        Nomad_HasGift = true;

                    }
                    else if (TravellingMerchantGuy.scheduler.mbox != null && TravellingMerchantGuy
                                 .scheduler.mbox.MboxIsAvailable)
                    {
                        Nomad_HasMonsterBox = true;
                    }

                }
            }
        }




        /// <summary>
        /// The daily shortcut appears only when today's reward is unclaimed and the daily tutorial
        /// has already been shown.
        /// </summary>
        private static void CheckForDaily(Player player)
        {
            DailyCheckIn = false;

            if (!player.checkInSystem.HasClaimedDailyToday)
            {
                if (player.stats.NEWTUTORIALS_Shown[(int)NEWTUTORIALS.Shown_Daily])
                {
                    DailyCheckIn = true;
                }
            }
        }

        /// <summary>
        /// Called after rewards are given. It raises flags only for things that became possible
        /// since gameplay started, then defers the icon build to the next update.
        /// </summary>
        public void SetUpShortCutManagerAfterRewards(Player player)
        {

            CheckForIAP(player);
            CheckForDaily(player);


            IsInShop = false;


            int CheckHeroesToUpgrade = 0;

            for (int i = 0; i < player.herostatusinfo.herostatuses.Length; i++)
            {
                if (player.herostatusinfo.herostatuses[i].Getherocollectedstatus() == HeroCollectedState.Found_And_Alive)
                {
                    if (player.herostatusinfo.herostatuses[i].CheckIsreadyToLevelUp(i))
                    {
                        // Heroes already at the maximum ascension level are not counted.
                        if (player.herostatusinfo.herostatuses[i].GetAsscensionLevel() < HeroInfo.HeroData.MaximumHeroLevel_StartsAtZero)
                        {
                            CheckHeroesToUpgrade++;

                        }
                    }
                }
            }

            // Only an increase counts. For example, 1 upgradable hero before the raid and 2 now
            // sets UpgradeHero, while 2 and 2 does not.
            if (CheckHeroesToUpgrade > LastGame_CouldUpgradeThisManyHeroes)
            {
                UpgradeHero = true;
            }

            bool BoatNow;
            bool SeatNow;
            Economy.EconomyData.pricecheck.CanPlayerAffordNextBoatSeat_AndIsThereOneToBuy(player, out BoatNow, out SeatNow);

            // The boat takes precedence: if both a boat and a seat became affordable, only BuyBoat
            // is set.
            if (!LastGame_CouldBuyBoat && BoatNow)
            {
                BuyBoat = true;
            }
            else if (!LastGame_CouldBuySeat && SeatNow)
            {
                BuySeat = true;
            }

            TryToActivateShortcuts = true;
        }

        internal static void EnterShop()
        {
            IsInShop = true;
        }

        internal static void ExitShop()
        {
            IsInShop = false;
            ResetIcons = true;
        }

        /// <summary>
        /// A raid screen is treated as the shop, so the bar slides away and taps are blocked until
        /// CancelledRaid.
        /// </summary>
        internal static void InitiatedRaid()
        {
            IsInShop = true;
            IsInRaidScreen = true;
        }

        internal static void CancelledRaid()
        {
            IsInShop = false;
            IsInRaidScreen = false;
        }

        internal static void StartedTutorial()
        {
            IsInTutorial = true;
        }

        internal static void EndedTutorial()
        {
            IsInTutorial = false;
        }

        internal static void EnterOptions()
        {
            // Slides the extra offset from 0 to -1024. UpdateShortCutmanager retargets it once the
            // options screen closes.
            IsInOptions = true;
            ExtraLerperForOptions.SetLerp(false, 0f, -1024f, 1f, false);
        }

        internal static void EnterGhostVault()
        {
            IsInGhostVault = true;
        }


        /// <summary>
        /// Each arrival hook clears lastshortcutpressed only when it matches that destination, so
        /// arriving somewhere else leaves a pending shortcut in place.
        /// </summary>
        internal static void EnteredTunnelOfTime()
        {
            if (lastshortcutpressed == SHORTCUT.TunnelOfTime)
            {
                lastshortcutpressed = SHORTCUT.None;
            }
        }

        internal static void EnteredMercenaryView()
        {
            if (lastshortcutpressed == SHORTCUT.DaldaniaGhostShipGacha)
            {
                lastshortcutpressed = SHORTCUT.None;
            }
        }

        internal static void EnteredCampFireScreen()
        {
            if (lastshortcutpressed == SHORTCUT.Merchant)
            {
                lastshortcutpressed = SHORTCUT.None;
            }
        }

        internal static void ReachedPier()
        {
            if (lastshortcutpressed == SHORTCUT.Pier)
            {
                lastshortcutpressed = SHORTCUT.None;
            }
        }

        internal static void ReachedLootVault()
        {
            if (lastshortcutpressed == SHORTCUT.LootVault)
            {
                lastshortcutpressed = SHORTCUT.None;
            }
        }

        internal static void WentToWeaponsView()
        {
            if (lastshortcutpressed == SHORTCUT.NewWeapon ||
                lastshortcutpressed == SHORTCUT.UpgradeWeapon)
            {
                lastshortcutpressed = SHORTCUT.None;
            }

            // Clearing the weapon flags removes their icons at the next rebuild, not immediately.
            NewWeapon = false;
            WeaponFix = false;
            UpgradeWeapon = false;
        }

        internal static void EnterBoatShop()
        {
            if (lastshortcutpressed == SHORTCUT.BuyBoat ||
                lastshortcutpressed == SHORTCUT.BuySeat)
            {
                lastshortcutpressed = SHORTCUT.None;
            }

            // Clearing these flags removes the boat and seat icons at the next rebuild.
            BuySeat = false;
            BuyBoat = false;

        }

        internal static void ExitNomad(Player player)
        {
            if (lastshortcutpressed == SHORTCUT.Nomad_MonsterBox ||
                lastshortcutpressed == SHORTCUT.Nomad_IAP ||
                lastshortcutpressed == SHORTCUT.Nomad_Gift)
            {
                lastshortcutpressed = SHORTCUT.None;
            }

            // Goes through the TownUIManager instance because CheckForIAP is an instance method,
            // then requests a rebuild with the refreshed nomad flags.
            TownUIManager.shortcuts.CheckForIAP(player);

            RegenerateButtons = true;
        }

        internal static void ExitDailyCheckIn(Player player)
        {
            if (lastshortcutpressed == SHORTCUT.DailyCheckIn)
            {
                lastshortcutpressed = SHORTCUT.None;
            }

            // Refreshes both the daily and merchant flags before the rebuild, so a claimed daily
            // reward drops its icon.
            CheckForDaily(player);

            TownUIManager.shortcuts.CheckForIAP(player);

            RegenerateButtons = true;
        }

        internal static void WentToHeroView()
        {
            if (lastshortcutpressed == SHORTCUT.NewHero ||
                lastshortcutpressed == SHORTCUT.UpgradeHero)
            {
                lastshortcutpressed = SHORTCUT.None;
            }

            // Clearing the hero flags removes their icons at the next rebuild.
            NewHero = false;
            UpgradeHero = false;

        }

        public void UpdateShortCutmanager(Player player, float DeltaTime, Vector2 Offset)
        {

            // Vault state ends as soon as the menu state is no longer Vault.
            if (IsInGhostVault)
            {
                if (menuStateManager.menustate != MenuState.Vault)
                {
                    IsInGhostVault = false;
                }
                
            }

            if (IsInOptions)
            {
                if (menuStateManager.menustate != MenuState.Options)
                {
                    IsInOptions = false;

                    // On leaving options, the extra offset is retargeted to 0 unless the menu went
                    // straight to the vault.
                    if (menuStateManager.menustate != MenuState.Vault)
                        {
                        ExtraLerperForOptions.SetLerp(false, 0f, 0f, 1.55f, true);
                        }
                }

            }

            // The rebuild requested by the nomad and daily exit hooks happens here, once per
            // request.
            if (RegenerateButtons)
            {
                RegenerateButtons = false;
                SetUpNewShortcutIcons();
            }

            // The options offset advances every frame, even while the bar is inactive, so it is
            // current when the bar shows again.
            ExtraLerperForOptions.UpdateLerpHandler(DeltaTime);

            if (TryToActivateShortcuts)
            {
                if (menuStateManager.menustate == MenuState.ReturnFromRaid)
                {

                }
                else
                {
                    SetUpNewShortcutIcons();
                }

            }

            // While the last check found nothing, this polls the merchant each frame. Once it can
            // reveal something, nomad icons are appended to the current list, with slot indices
            // continuing from Added.
            if (!LastIAPCheckStatus)
            {
                if (TravellingMerchantRevealManager.CanRevealSomething)
                {
                    CheckForIAP(player);


                    if (LastIAPCheckStatus)
                    {
                        ShortCutsActive = true;
                        DoNomadStuff(ref Added);


                        // If the list is still empty after the append, the bar stays hidden.
                        if (shortcuticons.Count == 0)
                        {
                            ShortCutsActive = false;
                        }
                    }

                }
            }

                if (ShortCutsActive)
            {
                // In the shop, a tutorial or the vault, the bar slides off to -1024, and otherwise
                // back to 0. The TargetValue checks stop the lerp from restarting every frame.
                if (IsInShop || IsInTutorial || IsInGhostVault)
                {
                    if (lerper.TargetValue != -(1024f))
                        lerper.SetLerp(false, 0f, -1024f, 3f, false);

                }
                else if (lerper.TargetValue!=0)
                {

                    lerper.SetLerp(false, -1024f, 0f, 3f, false);
                }

                if (ResetIcons)
                {
                    ResetIcons = false;
                    SetUpNewShortcutIcons();
                }

                lerper.UpdateLerpHandler(DeltaTime);

                // The bar's x is the sum of both offsets. For example, the main lerper at 0 and
                // the options lerper at -1024 keep the bar off screen.
                BarOffset = new Vector2(lerper.Value + ExtraLerperForOptions.Value, 0);

                if (!IsInShop)
                {
                    if (!IsInTutorial)
                    {
                        if (!IsInOptions)
                        {
                            if (!IsInGhostVault)
                            {

                                // Taps are accepted only when the bar rests exactly at 0.
                                if (BarOffset.X == 0)
                                {
                                    for (int i = 0; i < shortcuticons.Count; i++)
                                    {
                                        bool HasTapped = shortcuticons[i].UpdateShorCutIcon(DeltaTime, BarOffset + Offset, player);

                                        if (HasTapped)
                                        {
                                            // Only the first tap is acted on. Later taps are
                                            // ignored until a destination hook resets
                                            // lastshortcutpressed.
                                            if (lastshortcutpressed == SHORTCUT.None)
                                            {
                                                lastshortcutpressed = shortcuticons[i].shortcuttype;
                                                TownShortcut_OverrideManager.ShortCutWasTapped(shortcuticons[i].shortcuttype, player);

                                                player.annalyicsSaveFlags.TappedShortCut(player, shortcuticons[i].shortcuttype);

                                            }
                                        }

                                    }

                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Draws while the bar slides as well, using the BarOffset computed in the last update.
        /// </summary>
        public void DrawShortCutmanager(SpriteBatch pointspritebatch, Vector2 Offset)
        {

            if (ShortCutsActive)
            {
                for (int i = 0; i < shortcuticons.Count; i++)
                {
                    shortcuticons[i].DrawShorCutIcon(pointspritebatch, BarOffset + Offset);
                }

            }
        }

        internal static bool IsInGhostVault;
        /// <summary>
        /// The number of slots filled in the current list, used as each new icon's slot index.
        /// </summary>
        int Added;
        internal static bool TappedPetSHop = false;

        /// <summary>
        /// Appends nomad icons in slot order, and only when no town tutorial is active. A buyer
        /// pack takes a slot index without adding an icon.
        /// </summary>
        void DoNomadStuff(ref int Added)
        {
            if (Nomad_HasBuyerPack)
            {

                if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.None)
                {
                    Added++;
                }
            }

            if (Nomad_HasGift)
            {
                if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.None)
                {
                    ShorCutIcon newshortcuticon = new ShorCutIcon(SHORTCUT.Nomad_Gift, Added);
                    shortcuticons.Add(newshortcuticon);
                    Added++;
                }
            }

            if (Nomad_HasMonsterBox)
            {
                if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.None)
                {
                    ShorCutIcon newshortcuticon = new ShorCutIcon(SHORTCUT.Nomad_MonsterBox, Added);
                    shortcuticons.Add(newshortcuticon);
                    Added++;
                }
            }

        }
        /// <summary>
        /// Rebuilds the list from the current flags in a fixed order, each icon taking the next
        /// slot index. For example, with BuyBoat and UpgradeHero set, BuyBoat gets slot 0 and
        /// UpgradeHero gets slot 1. It also restarts the slide-in from -1024 and clears
        /// TryToActivateShortcuts.
        /// </summary>
        private void SetUpNewShortcutIcons()
        {
            ShortCutsActive = true;
            lerper.SetLerp(false, -1024f, 0f, 3f, false);

            shortcuticons = new List<ShorCutIcon>();
            Added = 0;

            TryToActivateShortcuts = false;

            if (BuySeat)
            {
                ShorCutIcon newshortcuticon = new ShorCutIcon(SHORTCUT.BuySeat, Added);
                shortcuticons.Add(newshortcuticon);
                Added++;
            }

            if (BuyBoat)
            {
                ShorCutIcon newshortcuticon = new ShorCutIcon(SHORTCUT.BuyBoat, Added);
                shortcuticons.Add(newshortcuticon);
                Added++;
            }

            if (NewWeapon)
            {
                ShorCutIcon newshortcuticon = new ShorCutIcon(SHORTCUT.NewWeapon, Added);
                shortcuticons.Add(newshortcuticon);
                Added++;
            }

            if (UpgradeWeapon)
            {
                ShorCutIcon newshortcuticon = new ShorCutIcon(SHORTCUT.UpgradeWeapon, Added);
                shortcuticons.Add(newshortcuticon);
                Added++;
            }

            if (NewHero)
            {
                ShorCutIcon newshortcuticon = new ShorCutIcon(SHORTCUT.NewHero, Added);
                shortcuticons.Add(newshortcuticon);
                Added++;
            }

            if (UpgradeHero)
            {
                ShorCutIcon newshortcuticon = new ShorCutIcon(SHORTCUT.UpgradeHero, Added);
                shortcuticons.Add(newshortcuticon);
                Added++;
            }

            if (WeaponFix)
            {
                ShorCutIcon newshortcuticon = new ShorCutIcon(SHORTCUT.WeaponFix, Added);
                shortcuticons.Add(newshortcuticon);
                Added++;
            }

            if (IAP_Sale)
            {
                ShorCutIcon newshortcuticon = new ShorCutIcon(SHORTCUT.IAP_Sale, Added);
                shortcuticons.Add(newshortcuticon);
                Added++;
            }


            if (TunnelOfTime)
            {
                ShorCutIcon newshortcuticon = new ShorCutIcon(SHORTCUT.TunnelOfTime, Added);
                shortcuticons.Add(newshortcuticon);
                Added++;
            }

            DoNomadStuff(ref Added);

            // The daily check-in is placed after the nomad icons and is also held back during a
            // town tutorial.
            if (DailyCheckIn)
            {

                if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.None)
                {
                    ShorCutIcon newshortcuticon = new ShorCutIcon(SHORTCUT.DailyCheckIn, Added);
                    shortcuticons.Add(newshortcuticon);
                    Added++;
                }
            }

            

            // An empty result hides the bar until something adds icons.
            if (shortcuticons.Count == 0)
            {
                ShortCutsActive = false;
            }


        }







    }
}
