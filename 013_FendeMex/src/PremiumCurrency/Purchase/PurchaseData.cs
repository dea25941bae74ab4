/*
 * Holds the hacksilver price points and turns them into shop buttons. PurchaseObject stores a base
 * amount and a price string, and returns larger amounts from a fixed table while either CNY game
 * flag is on. GetPurchaseOptions builds one button per hacksilver option using store prices from
 * Game1.iaprealcostholder, and writes those prices back into the static array. It can instead
 * build fixed gold-for-hacksilver buttons.
 */
using System.Collections.Generic;
using SEngine;
using FendeMex.Icons;
using FendeMex.GenericUI;
using FendeMex.Utility;
using FendeMex.Iap;
using FendeMex.PremiumCurrency.Layout;

namespace FendeMex.PremiumCurrency.Purchase
{
    class PurchaseObject
    {
        public IconData.SPRITE icon;
        int hacksilverAmt;
        public string cost;

        public PurchaseObject(IconData.SPRITE _icon, int _hacksilverAmt, string _cost)
        {
            this.icon = _icon;
            this.hacksilverAmt = _hacksilverAmt;
            this.cost = _cost;
        }

        /// <summary>
        /// Only the five listed base amounts get a sale value. Any other amount, or any amount
        /// while both flags are off, returns the base with BonusPercentForSale 0. NonSaleAmmount
        /// always receives the base, so callers get both figures.
        /// </summary>
        public int GetHacksilverAmt(out int NonSaleAmmount, out int BonusPercentForSale)
        {
            NonSaleAmmount = this.hacksilverAmt;
            BonusPercentForSale = 0;
            if (GameFlags.IsCNY || GameFlags.IsCNYTwo)
            {
                // Special sale rules for CNY
                if (this.hacksilverAmt == 495)
                {
                    BonusPercentForSale = 40;
                    // The values come from this table, not from the percentage: 495 with a 40
                    // bonus would be 693, but 695 is returned.
                    return 695;
                }
                if (this.hacksilverAmt == 1040)
                {
                    BonusPercentForSale = 45;
                    return 1495;
                }
                if (this.hacksilverAmt == 2215)
                {
                    BonusPercentForSale = 50;
                    return 3315;
                }
                if (this.hacksilverAmt == 5925)
                {
                    BonusPercentForSale = 55;
                    return 9185;
                }
                if (this.hacksilverAmt == 12750)
                {
                    BonusPercentForSale = 60;
                    return 20400;
                }
            }
            return this.hacksilverAmt; // Normal rules
        }
    }

    class PurchaseData
    {
        /// <summary>
        /// Selects which list GetPurchaseOptions builds; HACKSILVER_PURCHASE is the default.
        /// </summary>
        public enum PURCHASE_OPTIONS
        {
            HACKSILVER_PURCHASE,
            GOLD_PURCHASE
        }

        /// <summary>
        /// Order matters: GetPurchaseOptions reads entries 0 to 4 by index and pairs each with the
        /// same index in the store cost list. The price strings here are replaced on the first
        /// hacksilver call.
        /// </summary>
        public static PurchaseObject[] HACKSIVER_PURCHASE_OPTIONS = {
                                                         new PurchaseObject(IconData.SPRITE.HACKSILVER, 495, "$4.99"),
                                                         new PurchaseObject(IconData.SPRITE.HACKSILVER_NUMEROUS, 1040, "$9.99"),
                                                         new PurchaseObject(IconData.SPRITE.HACKSILVER_NUMEROUS, 2215, "$19.99"),
                                                         new PurchaseObject(IconData.SPRITE.HACKSILVER_BIG_BAG, 5925, "$49.99"),
                                                         new PurchaseObject(IconData.SPRITE.HACKSILVER_BIG_BAG, 12750, "$99.99"),
                                                     };

        public static List<UIPanelIconAndLabelButton> GetPurchaseOptions(PURCHASE_OPTIONS type = PURCHASE_OPTIONS.HACKSILVER_PURCHASE)
        {
            List<UIPanelIconAndLabelButton> list = new List<UIPanelIconAndLabelButton>();
            switch (type)
            {
                case PURCHASE_OPTIONS.HACKSILVER_PURCHASE:
                    int nonsaleamt, bonuspercent;
                    int amt = HACKSIVER_PURCHASE_OPTIONS[0].GetHacksilverAmt(out nonsaleamt, out bonuspercent);
                    // Costs must have at least five entries. Each button shows the store price
                    // rather than the string in the array, and the array entry is then updated to
                    // match, so later readers of cost see the same price.
                    list.Add(MakeButtonForHacksilverPurchase(IconData.SPRITE.HACKSILVER, amt, Game1.iaprealcostholder.Costs[0], VikingsPType.Pile_Of_HackSilver));
                    HACKSIVER_PURCHASE_OPTIONS[0].cost = Game1.iaprealcostholder.Costs[0];
                    amt = HACKSIVER_PURCHASE_OPTIONS[1].GetHacksilverAmt(out nonsaleamt, out bonuspercent);
                    list.Add(MakeButtonForHacksilverPurchase(IconData.SPRITE.HACKSILVER_NUMEROUS, amt, Game1.iaprealcostholder.Costs[1], VikingsPType.Sack_Of_Hack));
                    HACKSIVER_PURCHASE_OPTIONS[1].cost = Game1.iaprealcostholder.Costs[1];
                    amt = HACKSIVER_PURCHASE_OPTIONS[2].GetHacksilverAmt(out nonsaleamt, out bonuspercent);
                    list.Add(MakeButtonForHacksilverPurchase(IconData.SPRITE.HACKSILVER_NUMEROUS, amt, Game1.iaprealcostholder.Costs[2], VikingsPType.Stash_Of_Hacksilver));
                    HACKSIVER_PURCHASE_OPTIONS[2].cost = Game1.iaprealcostholder.Costs[2];
                    amt = HACKSIVER_PURCHASE_OPTIONS[3].GetHacksilverAmt(out nonsaleamt, out bonuspercent);
                    list.Add(MakeButtonForHacksilverPurchase(IconData.SPRITE.HACKSILVER_BIG_BAG, amt, Game1.iaprealcostholder.Costs[3], VikingsPType.Chest_Of_HackSilver));
                    HACKSIVER_PURCHASE_OPTIONS[3].cost = Game1.iaprealcostholder.Costs[3];
                    amt = HACKSIVER_PURCHASE_OPTIONS[4].GetHacksilverAmt(out nonsaleamt, out bonuspercent);
                    list.Add(MakeButtonForHacksilverPurchase(IconData.SPRITE.HACKSILVER_BIG_BAG, amt, Game1.iaprealcostholder.Costs[4], VikingsPType.GoldChest_ofHackSilver));
                    HACKSIVER_PURCHASE_OPTIONS[4].cost = Game1.iaprealcostholder.Costs[4];
                    break;
                case PURCHASE_OPTIONS.GOLD_PURCHASE:
                    // Gold options are priced in hacksilver: the cost string is the hacksilver
                    // count, shown with a small hacksilver icon, and these buttons use
                    // VikingsPType.None.
                    list.Add(MakeButtonForGoldPurchase(IconData.SPRITE.ONE_GOLD, 3500, "1", VikingsPType.None));
                    list.Add(MakeButtonForGoldPurchase(IconData.SPRITE.MORE_COINS, 20000, "10", VikingsPType.None));
                    list.Add(MakeButtonForGoldPurchase(IconData.SPRITE.GOLD_SACK, 100000, "50", VikingsPType.None));
                    break;
            }
            return list;
        }

        /// <summary>
        /// The purchase type is passed to the button as its int value. The top label joins a
        /// localized prefix with the count, and purchasedAmount keeps the count as text.
        /// </summary>
        internal static UIPanelIconAndLabelButton MakeButtonForHacksilverPurchase(IconData.SPRITE iconType, int hacksilverCount, string cost, VikingsPType vikingiaptype)
        {
            UIPanelIconAndLabelButton b = new UIPanelIconAndLabelButton(iconType, (int)vikingiaptype);
            b.topLabel = SEngine.Localization.Localization.GetText(430) + hacksilverCount.ToString();
            b.topLabel2 = SEngine.Localization.Localization.GetText(414);
            // The bottom label shows the price centred in the orange frame text colour.
            b.bottomLabel = new SpecialString(cost, "center", CommonData.FrameTextOrangeColor);
            b.cost = cost;
            b.purchasedAmount = hacksilverCount.ToString();
            return b;
        }

        /// <summary>
        /// Built the same way as the hacksilver button, but with a different second label. The
        /// price string ends with an [ICON] marker, and the small hacksilver sprite is passed
        /// alongside it.
        /// </summary>
        private static UIPanelIconAndLabelButton MakeButtonForGoldPurchase(IconData.SPRITE iconType, int goldCount, string cost, VikingsPType vikingpurchasetype)
        {
            UIPanelIconAndLabelButton b = new UIPanelIconAndLabelButton(iconType, (int)vikingpurchasetype);
            b.topLabel = SEngine.Localization.Localization.GetText(430) + goldCount.ToString();
            b.topLabel2 = SEngine.Localization.Localization.GetText(1209);
            b.bottomLabel = new SpecialString(cost + " [ICON]", "center", CommonData.FrameTextOrangeColor, IconData.SPRITE.HACKSILVER_SMALL);
            b.cost = cost;
            b.purchasedAmount = goldCount.ToString();
            return b;
        }
    }
}
