/*
 * Runs the town's on-screen UI. Quick links and shortcuts are updated and drawn on every call. The
 * loot display exists only for players who have attempted at least one raid, and only in that case
 * does Active turn on. A float lerper holds the display's vertical offset: 0 keeps it in place and
 * 512 pushes it down off screen. Each update picks a new target from the current menu state and
 * from IsOffScreen, which records whether the display was sent away.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.PremiumCurrency;
using FendeMex.TownMenu.QuickLinkMenu;
using FendeMex.TownMenu.ShortCuts;

namespace FendeMex.TownMenu.UIComponents
{
    class TownUIManager
    {
        bool Active = false;
        SEngine.LerpHandler_Float lerper;
        HacksilverAndLootBarDisplay lootdisplay;
        bool IsOffScreen;
        float Timer;

        /// <summary>
        /// Static, so every TownUIManager shares one shortcut manager. It is created by the first
        /// constructor and kept by later ones.
        /// </summary>
        internal static ShortCutmanager shortcuts;
        QuickLinkManager quicklinkmanager;
        public TownUIManager(Player player)
        {
            Active = false;
            lerper = new SEngine.LerpHandler_Float();
            lerper.SetLerp(true, 512, 0, 1);
            if (player.stats.TotalRaidsAttempted > 0)
            {
                Active = true;
                lootdisplay = new HacksilverAndLootBarDisplay(player);
                // When the player is not coming back from a raid, the display starts parked at 512
                // and is flagged off screen so a later state can slide it in.
                if (!Pier.PierManager.ReturningFromRaid)
                {
                    lerper.SetLerp(true, 512, 512, 1);
                    IsOffScreen = true;
                }
            }
            if (shortcuts == null)
            {
                shortcuts = new ShortCutmanager();
            }
            quicklinkmanager = new QuickLinkManager();
        }
        public void UpdateTownUIManager(ref float DeltaTime, Player player)
        {
            quicklinkmanager.UpdateQuickLinkManager(ref DeltaTime, player);
            shortcuts.UpdateShortCutmanager(player, DeltaTime, Vector2.Zero);
            if (Active)
            {
                Timer += DeltaTime;
                // Pier, vault, options submenus, campfire and mercenaries push the display off
                // screen. The TargetValue check stops SetLerp from restarting the slide on every
                // frame.
                if ((menuStateManager.menustate == MenuState.Pier && !Pier.PierManager.ShowingPierFrechFromRaid)|| menuStateManager.menustate == MenuState.Vault || Options.OptionsManager.IsInSubMenu || menuStateManager.menustate == MenuState.CampFire || menuStateManager.menustate == MenuState.Mercenaries)
                {
                    if (lerper.TargetValue != 512)
                    {
                        lerper.SetLerp(false, 512, 512, 1);
                        IsOffScreen = true;
                    }    
                }
                else if (IsOffScreen)
                {
                   
                    // Only these states bring the display back. A state listed in neither branch
                    // leaves it wherever it is.
                    if (menuStateManager.menustate == MenuState.BoatYard || menuStateManager.menustate == MenuState.Options || menuStateManager.menustate == MenuState.TownHub || (menuStateManager.menustate == MenuState.Pier && Pier.PierManager.ShowingPierFrechFromRaid))
                    {
                        lerper.SetLerp(false, 512, 0, 1);
                        IsOffScreen = false;
                    }
                }
                // On the title screen both the slide and the loot display's own update are frozen.
                if (menuStateManager.menustate != MenuState.Title)
                {
                    lerper.UpdateLerpHandler(DeltaTime);
                    lootdisplay.UpdateHacksilverAndLootDisplay(player);
                }
            }
        }
        public void DrawTownUIManager(SpriteBatch pointspritebatch)
        {
            quicklinkmanager.DrawQuickLinkManager(pointspritebatch);
            if (Active)
            {
                // Example: with the lerper at 512 the display is drawn at y 1239, which is 512
                // below its resting y of 727.
                lootdisplay.DrawHacksilverAndLootDisplay(pointspritebatch, new Vector2(10, 727 + lerper.Value));
            }
            shortcuts.DrawShortCutmanager(pointspritebatch, Vector2.Zero);
        }
    }
}
