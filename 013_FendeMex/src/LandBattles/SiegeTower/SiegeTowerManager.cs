/*
 * Owns one siege tower object and one upgrade manager built from the player, and forwards raid
 * start, per-frame update and two draw passes to them. Update runs the upgrade manager first,
 * which fills ClickedBack, then the tower object. The draw pass paints the tower, and the
 * post-draw pass paints the upgrade buttons and view after it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.HeroInfo;
using FendeMex.LandBattles.SiegeTower.SiegeTowerObject;
using FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower;

namespace FendeMex.LandBattles.SiegeTower
{
    class SiegeTowerManager
    {
        /// <summary>
        /// Shared static flag, which UpgradeSiegeTowerManager clears when the manage view closes.
        /// </summary>
        internal static bool BlockLandBattleRaidButton = false;
        SiegeTower_O siegetowerobject;
        UpgradeSiegeTowerManager upgrademanager;

        public SiegeTowerManager(Player player)
        {
            upgrademanager = new UpgradeSiegeTowerManager(player);
            siegetowerobject = new SiegeTower_O();
        }

        public void StartRaid()
        {
            upgrademanager.StartRaid();
        }

        public void UpdateSiegeTowerManager(float DeltaTime, Player player, out bool ClickedBack, ref HSData hsdata)
        {
            upgrademanager.UpdateUpgradeSiegeTowerManager(DeltaTime, player, out ClickedBack, ref hsdata);
            siegetowerobject.UpdateSiegeTower_O();
        }

        public void DrawSiegeTowerManager(SpriteBatch pointspritebatch)
        {
            siegetowerobject.DrawSiegeTower_O(pointspritebatch);
        }

        public void PostDrawSiegeTowerManager(SpriteBatch pointspritebatch)
        {
            upgrademanager.DrawUpgradeSiegeTowerManager(pointspritebatch);
        }
    }
}
