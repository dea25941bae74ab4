/*
 * Owns the beach scene's sky, background layer, beach and optional loot vault, and orders their
 * updates and draws. Drawing is split in two, so the beach draws either straight after the
 * background or, when a barricade is present, in a later, separate call.
 */
using FendeMex.BeachBattle.BeachEnvironment;
using FendeMex.TownMenu.Vault;
namespace FendeMex.BeachBattle
{
    class BeachEnvironmentManager
    {
        public BeachEnvironment.Beach beach;
        public BeachEnvironment.BGLayerOneManager BeachLayerOne;
        public BeachEnvironment.BeachSky beachsky;
        public LootVaultManager lootvaultmanager;
        /// <summary>
        /// Only the layer-one manager is created here, and it starts empty. beach and beachsky must
        /// be assigned from outside before the first update or draw, because those calls use them
        /// without a null check.
        /// </summary>
        public BeachEnvironmentManager()
        {
            BeachLayerOne = new BGLayerOneManager();
        }
        /// <summary>
        /// Until this runs, the loot vault is null and both update and draw skip it.
        /// </summary>
        public void SetUpLoot(PlayerInventory enemyinventory, PlayerStats _playerStats, Player _player)
        {
            lootvaultmanager = new LootVaultManager(enemyinventory, _playerStats, _player);
        }
        public void UpdateBeachEnvironmentManager(float DeltaTime, Player player)
        {
            beachsky.UpdateBeachSky(DeltaTime);
            beach.UpdateBeach(DeltaTime);
            if (lootvaultmanager != null)
            {
                lootvaultmanager.UpdateLootVaultManager(DeltaTime, player);
            }
        }
        public void DrawBeachEnvironmentManager(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch, bool IsWithBarricade)
        {
            beachsky.DrawBeachSky(pointspritebatch);
            BeachLayerOne.DrawBGLayerOneManager(pointspritebatch);
            if (lootvaultmanager != null)
            {
                lootvaultmanager.DrawLootVaultManager(pointspritebatch);
            }

            //if the beach isn't going to have a barricade we need a fake one, so draw the barricade behind the fallen item draws (so we don't have to draw them all odd)
            if (IsWithBarricade == false)
            {
                DrawBeachEnvironmentManagerAfterBarricade(pointspritebatch);
            }
        }
        /// <summary>
        /// When IsWithBarricade is true, the caller must call this itself or the beach is never
        /// drawn.
        /// </summary>
        public void DrawBeachEnvironmentManagerAfterBarricade(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch)
        {
            beach.DrawBeach(pointspritebatch);
        }
    }
}
