/*
 * Counts, once at construction, the heroes whose collected status is non-zero and the weapon slots
 * whose reserve is zero or more. It then draws both totals as stacked lines.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.CloudSave.SaveComparison.PlayerInfoPieces
{
    class TotalHeroes : GameObject
    {
        string TextZero;
        string TextTwo;

        public TotalHeroes(Player player)
        {
            int GottenHero = 0;
            for (int i = 0; i < player.herostatusinfo.herostatuses.Length; i++)
            {
                if (player.herostatusinfo.herostatuses[i].Getherocollectedstatus() != 0)
                {
                    GottenHero++;
                }
            }
            TextZero = SEngine.Localization.Localization.GetText(1735) + GottenHero.ToString();
            int GottenWeapon = 0;
            for (int i = 0; i < player.inventory.weaponsInventory.WeaponInventoryStatus.Length; i++)
            {
                // A reserve of 0 still counts, so only negative reserve values leave a weapon out
                // of the total.
                if (player.inventory.weaponsInventory.WeaponInventoryStatus[i].NumberHeldInReserve >= 0)
                {
                    GottenWeapon++;
                }
            }

            TextTwo = SEngine.Localization.Localization.GetText(1736) + GottenWeapon.ToString();

            vLocation.X = 45f;
            scale = AssetContainer.TextBoxTextSize;
            SetAllColours(ColourData.GoldTextColour);
        }

        /// <summary>
        /// Starts where earlier pieces left Offset and moves Y 30 per line, so 400 becomes 460.
        /// </summary>
        public void DrawTotalHeroes(ref Vector2 Offset, SpriteBatch pointspritebatch)
        {
            float YScroll = 30f;
            TextFunctions.DrawTextWithDropShadow(TextZero, scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
            Offset.Y += YScroll;
            TextFunctions.DrawTextWithDropShadow(TextTwo, scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
            Offset.Y += YScroll;
        }
    }
}
