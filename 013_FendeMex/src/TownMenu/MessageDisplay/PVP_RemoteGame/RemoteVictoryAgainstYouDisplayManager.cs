/*
 * Shows what was lost when another player won a remote battle against this one. A text manager
 * presents the loot counts and the player and ally names, and an icon manager shows the loot type.
 * Update advances the icons, then returns the text manager's result for the caller to act on. Draw
 * renders the icons 50 pixels below the offset first, then the text at the plain offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Game.World.Data;

namespace FendeMex.TownMenu.MessageDisplay.PVP_RemoteGame
{
    class RemoteVictoryAgainstYouDisplayManager
    {
        LootIconManager looticonmanager;
        LootTextManager loottextmanager;
        bool WasNemesis;


        public RemoteVictoryAgainstYouDisplayManager(LootUsage.LootType loottype, int LootCountTaken, int NewCount, int OldCount, string PlayerName, string AllyName, bool _WasNemesis)
        {
            WasNemesis = _WasNemesis;
            loottextmanager = new LootTextManager(loottype, LootCountTaken, NewCount, OldCount, PlayerName, AllyName, WasNemesis);
            looticonmanager = new LootIconManager(loottype);
        }

        public bool UpdateRemoteVictoryAgainstYouDisplayManager(float DeltaTime, Player player)
        {
            looticonmanager.UpdateLootIconManager(DeltaTime);

            // The return value comes straight from the text manager; the icon update has no effect
            // on it.
            return loottextmanager.UpdateLootTextManager(DeltaTime, player);


        }

        public void DrawRemoteVictoryAgainstYouDisplayManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            looticonmanager.DrawLootIconManager(pointspritebatch, Offset + new Vector2(0, 50));
            loottextmanager.DrawLootTextManager(pointspritebatch, Offset);
        }
    }
}
