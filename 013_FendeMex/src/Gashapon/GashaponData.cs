/*
 * Maps each drop or loot kind to a fixed draw rectangle for its icon, with one static lookup each
 * for money drops, PVP drops, recruit drops and general loot. Each lookup starts from a
 * 0,0,1000,1000 rectangle and replaces it in a switch, so an enum value with no case returns that
 * large rectangle instead of failing. The PVP lookup holds no coordinates of its own and defers to
 * the loot and money lookups. The loot lookup defers to the money lookup for gold, so editing one
 * rectangle changes every lookup that reuses it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.LootUsage;

namespace FendeMex.Gashapon
{
    class GashaponData
    {
        /// <summary>
        /// Returns the rectangle for one money-drop tier; any tier without a case keeps the
        /// 0,0,1000,1000 default set first.
        /// </summary>
        internal static Rectangle GetDrawRectForGoldDrop(MoneyDrop moneytype)
        {
            Rectangle rect = new Rectangle(0, 0, 1000, 1000);
            switch (moneytype)
            {

                case MoneyDrop.MoneyNone:
                    rect = new Rectangle(297, 0, 12, 12);
                    break;
                case MoneyDrop.MoneyLess:
                    rect = new Rectangle(310, 0, 17, 14);
                    break;
                case MoneyDrop.MoneyMore:
                    rect = new Rectangle(287, 0, 9, 14);
                    break;
                case MoneyDrop.MoneyPlenty:
                    rect = new Rectangle(271, 0, 12, 12);
                    break;

            }

            return rect;

        }


        /// <summary>
        /// Reuses the loot and money lookups rather than holding its own coordinates, so a changed
        /// loot icon also changes the PVP icon. For example, PVPDrop.Wood calls
        /// GetDrawRectForGashapon(LootType.Wood) and gets 234,52,20,10.
        /// </summary>
        internal static Rectangle GetDrawRectForPVPDrop(PVPDrop pvpdroptype)
        {
            Rectangle rect = new Rectangle(0, 0, 1000, 1000);
            switch (pvpdroptype)
            {
                case PVPDrop.Cloth:
                    rect = GetDrawRectForGashapon(LootType.Cloth);
                    break;
                case PVPDrop.Nails:
                    rect = GetDrawRectForGashapon(LootType.Nails);
                    break;
                case PVPDrop.Rope:
                    rect = GetDrawRectForGashapon(LootType.Rope);
                    break;
                case PVPDrop.Wood:
                    rect = GetDrawRectForGashapon(LootType.Wood);
                    break;
                case PVPDrop.Gold:
                    // PVP gold uses the MoneyPlenty rectangle 271,0,12,12, while LootType.Gold in
                    // the loot lookup uses MoneyMore, 287,0,9,14, so the two gold icons differ.
                    rect = GetDrawRectForGoldDrop(MoneyDrop.MoneyPlenty);
                    break;

            }

            return rect;
        }

        /// <summary>
        /// Recruit tiers map to fixed rectangles in the same way; unmatched values keep the
        /// default.
        /// </summary>
        internal static Rectangle GetDrawRectForRecruit(RecruitDrop recruittype)
        {
            Rectangle rect = new Rectangle(0, 0, 1000, 1000);
            switch (recruittype)
            {
                case RecruitDrop.VikingNone:
                    rect = new Rectangle(317, 24, 17, 14);
                    break;
                case RecruitDrop.VikingLess:
                    rect = new Rectangle(216, 65, 11, 12);
                    break;
                case RecruitDrop.VikingMore:
                    rect = new Rectangle(228, 65, 11, 11);
                    break;
                case RecruitDrop.VikingPlenty:
                    rect = new Rectangle(240, 65, 14, 13);
                    break;

            }

            return rect;
        }

        /// <summary>
        /// General loot lookup, also used by the PVP lookup; the cases are independent, so their
        /// order does not matter, and only gold reaches into another lookup.
        /// </summary>
        internal static Rectangle GetDrawRectForGashapon(LootType gacha)
        {

            Rectangle Rect = new Rectangle(0,0,1000,1000);

            switch(gacha)
            {
                case LootType.Wood:
                    Rect =  new Rectangle(234, 52, 20, 10);
                    break;
                case LootType.Nails:
                    Rect = new Rectangle(200,51,12,12);
                    break;
                case LootType.Cloth:
                    Rect = new Rectangle(213, 52, 20,12);
                    break;
                case LootType.Rope:
                    Rect = new Rectangle(197,66,15,13);
                    break;
                case LootType.BoatPlans:
                    Rect = new Rectangle(184, 65, 15, 14);
                    break;
                case LootType.WeaponPlans:
                    Rect = new Rectangle(200, 65, 15, 14);
                    break;
                case LootType.Iron:
                    Rect = new Rectangle(15, 92, 16, 14);
                    break;
                case LootType.Steel:
                    Rect = new Rectangle(32, 92, 16, 14);
                    break;
                case LootType.Copper:
                    Rect = new Rectangle(49, 92, 16, 14);
                    break;
                case LootType.Tin:
                    Rect = new Rectangle(66, 92, 16, 14);
                    break;
                case LootType.Mithryil:
                    Rect = new Rectangle(84, 92, 19, 15);
                    break;
                case LootType.Flint:
                    Rect = new Rectangle(104, 92, 14, 11);
                    break;
                case LootType.Stone:
                    Rect = new Rectangle(119, 92, 15, 12);
                    break;
                case LootType.Leather:
                    Rect = new Rectangle(135, 92, 15, 13);
                    break;
                case LootType.Wool_HackSilverInIdleGame:
                    Rect = new Rectangle(151, 92, 15, 11);
                    break;
                case LootType.WeaponsBox:
                    Rect = new Rectangle(0, 92, 14, 14);
                    break;
                case LootType.Nothing:
                    Rect = new Rectangle(167, 92, 11, 11);
                    break;
                case LootType.Gold:
                    Rect = GetDrawRectForGoldDrop(MoneyDrop.MoneyMore);
                    break;
                case LootType.heroSoul:
                    Rect = new Rectangle(396, 129, 16, 16);
                    break;

            }

            return Rect;

        }

    }
}
