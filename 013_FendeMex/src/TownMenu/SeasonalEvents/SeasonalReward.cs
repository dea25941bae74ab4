/*
 * Runs one gacha reveal for an event reward, using static state. DoReward builds a reveal manager
 * for the given gacha pair and marks it active. Each update advances the reveal and clears the
 * active flag once it reports done. Every active frame, including the last, empties the player's
 * touch input. Drawing happens only while the reveal is active.
 */
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Gashapon;
using BlackHandGachaGenerator = FendeMex.Gashapon.BlackHandGachaGenerator;
using FendeMex.Gashapon.GachaRevealScreen;
using FendeMex.TownMenu.MainMenu;

namespace FendeMex.TownMenu.SeasonalEvents
{
    class SeasonalReward
    {
        static GachaRevealManager gacharevealmanager;
        static bool IsActive;

        public SeasonalReward()
        {

        }

        static internal void DoReward(BlackHandGachaGenerator.GachaPair gacha, Player player)
        {
            IsActive = true;
            // A second call replaces any reveal already in progress, because the manager is a
            // single static field.
            gacharevealmanager = new GachaRevealManager(gacha, player, false, 0f, GachaLocation.EventReward);
        }

        static internal void UpdateSeasonalReward(Player player, float DeltaTime)
        {
            if (IsActive)
            {
                // UpdateGachaRevealManager returns true when the reveal has finished.
                bool Done = gacharevealmanager.UpdateGachaRevealManager(DeltaTime, player);

                if (Done)
                {
                    IsActive = false;
                }
                player.player.touchinput.EmptyTouchInput(true);
            }
        }

        static internal void DrawReward(SpriteBatch pointspritebatch)
        {
            if (IsActive)
            {
                gacharevealmanager.DrawGachaRevealManager(pointspritebatch);
            }
        }
    }
}
