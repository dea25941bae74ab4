/*
 * Shows a daily reward's icon: either a sprite chosen from the loot type or, for premium currency,
 * an animated HackSilver shared by every icon.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using FendeMex.Gashapon;
using BlackHandGachaGenerator = FendeMex.Gashapon.BlackHandGachaGenerator;
using FendeMex.GenericUI;
using FendeMex.LootUsage;

namespace FendeMex.TownMenu.Dailies.Calendar
{
    class CalendarIcon : GameObject
    {
        private bool UsingPC;
        /// <summary>
        /// Static, so all calendar icons share one animation. Updated lets only the first
        /// UpdateIcons call advance it, until a premium icon's draw clears the flag again.
        /// </summary>
        private static HackSilver hacksilver;
        static bool Updated;
        public CalendarIcon(LootType loottype, BlackHandGachaGenerator.GACHATYPE type)
        {
            if (hacksilver == null)
            {
                hacksilver = new HackSilver(3f);
            }
            UsingPC = false;

            if (type == BlackHandGachaGenerator.GACHATYPE.PremiumCurrency)
            {
                UsingPC = true;
            }
            else
            {
                // Non-premium rewards take their sprite rectangle from the loot type; premium ones
                // never set DrawRect.
                DrawRect = LootTypes.GetLootTypeToRectangle(loottype);
            }


            scale = 3;
            SetDrawOriginToCentre();
        }

        public void UpdateIcons(float DeltaTime)
        {
            if (Updated == false)
            {
                Updated = true;
                hacksilver.UpdateHackSilver(DeltaTime); 
            }
        }

        public void DrawCalendarIcon(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if (UsingPC == true)
            {
                Updated = false;
                hacksilver.DrawHackSilver(pointspritebatch, Offset);
            }
            else
            {
                Draw(pointspritebatch, AssetContainer.UISheet, Offset);
            }
        }
    }
}
