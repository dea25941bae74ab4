/*
 * Applies a confirmed overlay choice to the request type that opened the overlay.
 * PremiumCurrencyManager calls MakePurchase, SpendGold or DoSpecialAction after the overlay closes
 * and passes amounts read from LayoutSharedData. The two spending methods compare the player's
 * balance with the amount first and do nothing when it is short. Some request types only start a
 * fade into another game state.
 */
using FendeMex.LootUsage;
using FendeMex.Iap;
using FendeMex.PremiumCurrency.Layout;

using FendeMex.LevelUpView;


namespace FendeMex.PremiumCurrency
{
    class PremiumCurrencyResult
    {
        /// <summary>
        /// Set when the Mercenaries request goes through MakePurchase; nothing in this class clears
        /// it.
        /// </summary>
        internal static bool PlayerPurchasedMercenaries = false;

        /// <summary>
        /// Does nothing when Gipc(false) returns less than CoinsToSpend. Otherwise the amount goes
        /// to Spc before the switch, so that call happens for every request type, and only
        /// Mercenaries records anything more.
        /// </summary>
        internal static void MakePurchase(IAPType iaptype, int CoinsToSpend, Player player)
        {
            if (player.inventory.Gipc(false) < CoinsToSpend)
            {
            }
            else
            {
                player.inventory.Spc(CoinsToSpend, PcLoc.None);
                switch (iaptype)
                {
                    case IAPType.Mercenaries:
                        PremiumCurrencyResult.PlayerPurchasedMercenaries = true;
                        break;
                    case IAPType.GoldExchange:
                        break;
                    case IAPType.EquipmentInformation:
                        break;
                    default: break;
                }
            }

        }

        /// <summary>
        /// Compares the gold count with GoldToSpend but spends only for HeroLevelUp; every other
        /// type passes the check and does nothing.
        /// </summary>
        internal static void SpendGold(IAPType iaptype, int GoldToSpend, Player player)
        {
            if (player.inventory.GetItemCount(LootType.Gold) < GoldToSpend)
            {
            }
            else
            {

                switch (iaptype)
                {


                    case IAPType.EquipmentInformation:
                        break;


                    case IAPType.HeroLevelUp:
                        player.inventory.SpendGoldToLevelUpHero_ChinnyCallMightNotBeUsed(GoldToSpend);


                        // After spending, it fades to the hero level-up screen and lets hero
                        // selection take input again.
                        Game1.nextgamestate = GameState.LevelUpHeroViewSetUp;
                        Game1.screenfade.BeginFade(true);
                        FendeMex.TownMenu.Recruitment.Heroes.HeroButtons.HeroSelectButtonManager.BlockAllInput = false;

                        break;

                    default: break;
                }
            }

        }


        /// <summary>
        /// EquipmentInformation runs the merge just as EquipmentMerge does; every other type does
        /// nothing.
        /// </summary>
        internal static void DoSpecialAction(IAPType iaptype, Player player)
        {

            switch (iaptype)
            {
                case IAPType.EquipmentMerge:
                    DoMerge(player);
                    break;
                case IAPType.EquipmentBrokenDiscard:
                    break;

                case IAPType.EquipmentInformation:
                    DoMerge(player);
                    break;

                case IAPType.EquipmentSell:
                    break;


                default: break;
            }

        }

        /// <summary>
        /// All merge parameters come from LayoutSharedData, and the weapon reference is cast to int
        /// for PerformMerge. The merge happens before the fade to the merge result screen starts.
        /// </summary>
        static void DoMerge(Player player)
        {
            player.inventory.weaponsInventory.PerformMerge((int)LayoutSharedData.weaponRef,
                LayoutSharedData.weaponMergeSuccessRate,
                LayoutSharedData.goldToSpend,
                player);
            Game1.screenfade.BeginFade(true);
            Game1.nextgamestate = GameState.MergeResultRevealSetUp;
        }


        internal static void resetAll()
        {
        }
    }
}
