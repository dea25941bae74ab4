/*
 * Gates the siege tower manage view behind its button manager. While the buttons show, their
 * update reports back clicks and, after an upgrade click has slid them off, a request to open the
 * view; a new ManageSiegeTowerViewManager is built each time that happens. While the view is open
 * it is updated instead of the buttons reading clicks. When its update returns true, the view
 * closes, the shared raid-button block is cleared and the buttons slide back in.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using FendeMex.GenericUI;
using FendeMex.HeroInfo;
using FendeMex.LandBattles.SiegeTower.SiegeTowerObject;
using FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView;

namespace FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower
{
    class UpgradeSiegeTowerManager
    {

        public bool ShowingUpgradeView;
        SiregeTowerButtonManager buttonmanager;
        
        ManageSiegeTowerViewManager managesiegetowermanager;
        bool DisableManageButton;

        public UpgradeSiegeTowerManager(Player player)
        {
            ShowingUpgradeView = false;

            // Before the first land battle win, unless the tutorial is skipped, the whole manager
            // is inert: it does no update and no draw, and ClickedBack stays false.
            if (player.stats.LandBattlesWon == 0&& !FlagSettings.SkipTutorial )
            {
                DisableManageButton = true;
            }

            buttonmanager = new SiregeTowerButtonManager(player);

        }

        public void StartRaid()
        {
            buttonmanager.StartRaid();

            // The view exists only after it has first been opened, so the call is forwarded only
            // while it is showing.
            if (ShowingUpgradeView)
            {
                managesiegetowermanager.StartRaid();
            }
        }

        public void UpdateUpgradeSiegeTowerManager(float DeltaTime, Player player, out bool ClickedBack, ref HSData hsdata)
        {
            ClickedBack = false;

            if (!DisableManageButton)
            {
                if (buttonmanager.UpdateSiregeTowerButtonManager(DeltaTime,player, ShowingUpgradeView, out ClickedBack))
                {
                    if (!ShowingUpgradeView)
                    {
                        ShowingUpgradeView = true;
                        managesiegetowermanager = new ManageSiegeTowerViewManager(player);
                    }
                }

                if (ShowingUpgradeView)
                {
                    bool SwitchUpgradeVIewFalse = managesiegetowermanager.UpdateManageSiegeTowerViewManager(DeltaTime, player, ref hsdata);
                    
                    if (SwitchUpgradeVIewFalse)
                    {
                        ShowingUpgradeView = false;
                        SiegeTowerManager.BlockLandBattleRaidButton = false;
                        buttonmanager.ResetAfterViewingSUbPage();
                    }
                }
            }
          
        }

        public void DrawUpgradeSiegeTowerManager(SpriteBatch pointspritebatch)
        {
            if (!DisableManageButton)
            {
                buttonmanager.DrawSiregeTowerButtonManager(pointspritebatch);

                if (ShowingUpgradeView)
                {
                    managesiegetowermanager.DrawManageSiegeTowerViewManager(pointspritebatch);
                }
            }

        }


  




    }
}
