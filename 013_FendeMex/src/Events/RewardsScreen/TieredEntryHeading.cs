/*
 * Prepares and draws the three text lines of a reward row: a rank or count line, an item type line
 * and a description line. The lines sit at Y 0, 45 and 80 (the last two scaled by the screen
 * ratio), 200 units left of the row position. All texts are built once in the constructor from the
 * reward's threshold and gacha pair, and drawing only adds the row position. RemoveHeading hides
 * the rank line alone, for rows merged under the row before them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex;
using FendeMex.Game.Tutorial;
using FendeMex.Gashapon.GachaRevealScreen;
using FendeMex.Network;
using FendeMex.Network.Events;
using FendeMex.Gashapon;
using BlackHandGachaGenerator = FendeMex.Gashapon.BlackHandGachaGenerator;
using FendeMex.HeroInfo;
using FendeMex.Pets.InGame;
using FendeMex.Weapons;
using SEngine.Localization;
using FendeMex.GenericUI;

namespace FendeMex.Events.RewardsScreen
{
    class TieredEntryHeading
    {
        GameObject TargetRankTextOBJ;
        string TargetRank;

        GameObject ObjectTypeHeading;
        string ObjectTypeHeadingString;

        GameObject ObjectDescription;
        string ObjectDescriptionString;

        bool BlockHeading;

        public TieredEntryHeading(EventReard_GachaContainer reward, bool IsTeirReard)
        {
            BlockHeading = false;
            float Xpos = -200;
            this.TargetRankTextOBJ = new GameObject();
            TargetRankTextOBJ.vLocation = new Vector2(Xpos, 0);
            TargetRankTextOBJ.scale = AssetContainer.TextScaleFive;
            // For non-tier rewards, the threshold is shown as a number followed by a localized
            // text.
            if (!IsTeirReard)
            {
                TargetRank = reward.Rank_Or_TokenCount.ToString() + Localization.GetText(228);

            }
            else
            {
                // For tier rewards, a threshold of -1 gets its own localized text, and any other
                // threshold is formatted into a different localized string.
                if (reward.Rank_Or_TokenCount == -1)
                {
                    this.TargetRank = Localization.GetText(229);
                }
                else
                {
                    this.TargetRank = string.Format(Localization.GetText(230), reward.Rank_Or_TokenCount);
                }
            }

            this.ObjectTypeHeading = new GameObject();
            this.ObjectTypeHeading.vLocation = new Vector2(Xpos, 45 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            // The type and description lines use the gold text colour; the rank line keeps the
            // object's default colour.
            ObjectTypeHeading.SetAllColours(ColourData.GoldTextColour);
            ObjectTypeHeading.scale = AssetContainer.TextScaleFour;
            
            // The type line comes from the gacha type and loot type. For pet tokens it is replaced
            // by the pet's name, taken from CountOrIndex, plus a localized text.
            this.ObjectTypeHeadingString = BlackHandGachaGenerator.GachaPair.GetGachaTyoeToString(reward.gachapair.GetGachaType(), reward.gachapair.loottype);

            if(reward.gachapair.GetGachaType() == BlackHandGachaGenerator.GACHATYPE.PetToken)
            {
                ObjectTypeHeadingString = Pets.InGame.PetDataStuff.PetData.GetPetNameToString((PETTYPE)reward.gachapair.CountOrIndex) + Localization.GetText(422);
            }

            this.ObjectDescription = new GameObject();
            this.ObjectDescription.vLocation = new Vector2(Xpos, 80 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            ObjectDescription.scale = AssetContainer.TextScaleFour;

            // CountOrIndex is read as an amount for resources, gold and premium currency, and as
            // an enum index for heroes and weapons. Pet tokens show Evolution_OrPetTokenCount
            // instead, and any other type gets a single space.
            if(reward.gachapair.GetGachaType() == BlackHandGachaGenerator.GACHATYPE.Resource || reward.gachapair.GetGachaType() == BlackHandGachaGenerator.GACHATYPE.Gold)
            {
                ObjectDescriptionString = "x " + reward.gachapair.CountOrIndex.ToString();
            }
            else if(reward.gachapair.GetGachaType() == BlackHandGachaGenerator.GACHATYPE.Hero)
            {
                ObjectDescriptionString = HeroNames.GetHeroTypeToString((HEROTYPE)reward.gachapair.CountOrIndex);
            }
            else if(reward.gachapair.GetGachaType() == BlackHandGachaGenerator.GACHATYPE.Weapon || reward.gachapair.GetGachaType() == BlackHandGachaGenerator.GACHATYPE.RareWeapon)
            {
                ObjectDescriptionString = WeaponData.GetWeaponName((Weapon)reward.gachapair.CountOrIndex);
            }
            else if(reward.gachapair.GetGachaType() == BlackHandGachaGenerator.GACHATYPE.PremiumCurrency)
            {
                ObjectDescriptionString = "x " + reward.gachapair.CountOrIndex.ToString();
            }
            else if (reward.gachapair.GetGachaType() == BlackHandGachaGenerator.GACHATYPE.PetToken)
            {
                ObjectDescriptionString = "x " + reward.gachapair.Evolution_OrPetTokenCount.ToString();
            }
            else
            {
                ObjectDescriptionString = " ";
            }
            ObjectDescription.SetAllColours(ColourData.GoldTextColour);
        }

        public void RemoveHeading()
        {
            BlockHeading = true;
        }

        public void UpdateTieredEntryHeading()
        {

        }

        public void DrawTieredEntryHeading(SpriteBatch pointspritebatch, Vector2 Position)
        {
            // Only the rank line is hidden; the type and description lines are always drawn.
            if(BlockHeading)
            {

            }
            else
            {
                TextFunctions.DrawTextWithDropShadow(this.TargetRank, TargetRankTextOBJ.scale, TargetRankTextOBJ.vLocation + Position,
                        TargetRankTextOBJ.GetColour(), TargetRankTextOBJ.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch, false, false);
            }

            TextFunctions.DrawTextWithDropShadow(this.ObjectTypeHeadingString, ObjectTypeHeading.scale, this.ObjectTypeHeading.vLocation
                + Position, this.ObjectTypeHeading.GetColour(), ObjectTypeHeading.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch, false, false);

            TextFunctions.DrawTextWithDropShadow(this.ObjectDescriptionString, ObjectDescription.scale, this.ObjectDescription.vLocation
                + Position, this.ObjectDescription.GetColour(), ObjectDescription.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch, false, false);
        }
    }
}
