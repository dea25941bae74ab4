/*
 * A text heading for a resource item frame. It shows either a loot type's name above the item or
 * the localized buy label just below it. Affordability, set later, turns the buy heading green or
 * red, and while affordable it pulses.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Localization;
using SEngine.Objects;
using FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower;
using FendeMex.LootUsage;
namespace FendeMex.GenericUI.ResourcePurchase
{
    class ItemHeading :GameObject
    {

        private string Text;
        bool IsBuyAndCanAfford;
        public ItemHeading(LootType loottype, float _Scale, int Cost, int CurrentResource)
        {
            scale = AssetContainer.TextScaleFour;
            SetAllColours(ColourData.GoldTextColour);
            // LootType.None marks the buy slot. Its label sits _Scale pixels lower, scaled by the
            // screen ratio.
            if (loottype == LootType.None)
            {
                Text = Localization.GetText(430);
                vLocation.Y += _Scale * 1f * Sengine.ScreenRatioUpwardsMultiplier.Y;
            }
            else
            {
                // Loot names are raised by ten times _Scale, for example 30 pixels at scale 3
                // before the screen-ratio factor.
                vLocation.Y -= _Scale * 10f * Sengine.ScreenRatioUpwardsMultiplier.Y;
                Text = LootTypes.GetLootTypeToString(loottype);
            }
        }

        public void SetUpAffordability(bool CanAfford)
        {
            if (CanAfford)
            {
                SetAllColours(ColourData.MainGreen);
                IsBuyAndCanAfford = true;
            }
            else
            {

                SetAllColours(ColourData.MainRed);
                IsBuyAndCanAfford = false;
            }
        }

        public void UpdateItemHeading(float DeltaTime)
        {
            // Alpha becomes 0.7 plus 30% of the shared fast flashing alpha, for example 0.7 when
            // that alpha is 0 and 1.0 when it is 1. Unaffordable headings keep their alpha.
            if (IsBuyAndCanAfford)
                fAlpha = 0.7f + (0.3f * SEngine.Objects.FlashingAlpha.Fast.fAlpha);
        }

        public void DrawItemHeading(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            TextFunctions.DrawJustifiedText(Text, scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.PixelFont, pointspritebatch, false, false);
        }
    }
}
