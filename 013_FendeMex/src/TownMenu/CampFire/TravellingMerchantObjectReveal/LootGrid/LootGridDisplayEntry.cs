/*
 * One cell of the merchant loot grid. The constructor builds the cell's icon, a HackSilver for the
 * PC category or an ItemGFX built from a GachaPair otherwise, and a MiniFrameTextHandler for its
 * caption. The caption is revealed at once and switched to IAP scale. The owner then sets
 * Location, and it may call ForceToPet to swap the icon for a pet token. Update and Draw forward
 * to whichever icon exists and then to the caption, all positioned at Location plus Offset.
 */
using FendeMex.Gashapon;
using BlackHandGachaGenerator = FendeMex.Gashapon.BlackHandGachaGenerator;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Gashapon.GachaRevealScreen.Chest.ItemGet;
using FendeMex.GenericUI;

using FendeMex.HeroInfo;

namespace FendeMex.TownMenu.CampFire.TravellingMerchantObjectReveal.LootGrid
{
    class LootGridDisplayEntry
    {
        #region Variables
        GashaponMiniFrame minifreame;
        ItemGFX itemgfx;
        HackSilver hacksilver;
        /// <summary>
        /// Set by the owner after construction; it is the cell centre before the draw Offset is
        /// added.
        /// </summary>
        public Vector2 Location;

        MiniFrameTextHandler taxthandler;
        #endregion

        #region Init
        /// <summary>
        /// IsHero or IsWeapon selects the branch and HeroOrWeaponInfo.X supplies the index;
        /// gachaponCategory only matters when both flags are false. For categories other than PC,
        /// LootDrop and Gold no icon is created here, so the caller sets one through ForceToPet, as
        /// LootGridManager does for pets.
        /// </summary>
        public LootGridDisplayEntry(GashaponCategories gachaponCategory, Gashapon.GashaponCalculator.GachaGen gachagen, bool IsWeapon, bool IsHero,
            SEngine.Vector2Int HeroOrWeaponInfo, Player player, FendeMex.HeroInfo.HSData hsdata, bool IsFromIAP)
        {
            if (!IsWeapon && !IsHero)
            {

                if (gachaponCategory == GashaponCategories.PC)
                {
                    // A PC cell shows a HackSilver at scale 4; the amount comes through
                    // gachagen.MoneyCount to the caption below.
                    hacksilver = new HackSilver(4f);
                }
                else if (gachaponCategory == GashaponCategories.LootDrop) //Resource
                {
                    // Resource icon: the loot type from the gachagen picks which resource is
                    // drawn.
                    Gashapon.BlackHandGachaGenerator.GachaPair gachapair = new BlackHandGachaGenerator.GachaPair();
                    gachapair.loottype = gachagen.loottypedrop;
                    gachapair.SetGachaType(BlackHandGachaGenerator.GACHATYPE.Resource, false);

                    itemgfx = new ItemGFX(gachapair);
                }
                else if (gachaponCategory == GashaponCategories.Gold)
                {
                    Gashapon.BlackHandGachaGenerator.GachaPair gachapair_gold = new BlackHandGachaGenerator.GachaPair();
                    gachapair_gold.loottype = LootUsage.LootType.Gold;
                    gachapair_gold.SetGachaType(BlackHandGachaGenerator.GACHATYPE.Gold, false);

                    // Moves the count into MoneyCount before the caption is built so that it reads
                    // the amount as money, e.g. LootCount 50 becomes MoneyCount 50 and LootCount
                    // 0.
                    gachagen.MoneyCount = gachagen.LootCount;
                    gachagen.LootCount = 0;

                    itemgfx = new ItemGFX(gachapair_gold);
                }
                // The caption is revealed immediately because this grid has no reveal animation,
                // and it is switched to the IAP-sized text.
                taxthandler = new MiniFrameTextHandler(gachaponCategory, gachagen);
                taxthandler.RevealActivated();

                taxthandler.SwicthScaleForIAP(true);
            }
            else
            {
                Gashapon.BlackHandGachaGenerator.GachaPair gachapair = new BlackHandGachaGenerator.GachaPair();

                if (IsHero)
                {
                    gachapair.CountOrIndex = HeroOrWeaponInfo.X;

                    // The drop location handed to SetHeroType is HyperPremium for IAP grids and
                    // EventReward otherwise.
                    if (IsFromIAP)
                    {
                        gachapair.SetHeroType(player, hsdata, BlackHandGachaGenerator.DropLocation.HyperPremium);
                    }
                    else
                    {
                        gachapair.SetHeroType(player, hsdata, BlackHandGachaGenerator.DropLocation.EventReward);
                    }
                    gachapair.SetGachaType(BlackHandGachaGenerator.GACHATYPE.Hero, false);

                    
                    itemgfx = new ItemGFX(gachapair);
                }
                else
                {
                    gachapair.SetGachaType(BlackHandGachaGenerator.GACHATYPE.Weapon, false);
                    gachapair.CountOrIndex = HeroOrWeaponInfo.X;
                    itemgfx = new ItemGFX(gachapair);

                    
                }

                // For heroes and weapons the caption is built from the pair rather than from a
                // category and gachagen.
                taxthandler = new MiniFrameTextHandler(gachapair);
                taxthandler.RevealActivated();

                taxthandler.SwicthScaleForIAP(true);
            }

            // itemgfx is null on the PC path, which draws the HackSilver instead.
            if (itemgfx != null)
            {
                itemgfx.TargetScale = 3f;
            }
        }

        /// <summary>
        /// Replaces the icon with a pet-token icon and switches the caption to pet mode. It relies
        /// on taxthandler already existing from the constructor. Weapon_Or_Hero_Or_Pet_Level
        /// carries the pet type as an int, and Evolution_OrPetTokenCount carries the token count.
        /// </summary>
        public void ForceToPet(Pets.InGame.PETTYPE pet, int TokenCount)
        {
            BlackHandGachaGenerator.GachaPair gachapair = new BlackHandGachaGenerator.GachaPair();
            gachapair.SetGachaType(BlackHandGachaGenerator.GACHATYPE.PetToken, false);
            gachapair.Evolution_OrPetTokenCount = TokenCount;
            gachapair.loottype = FendeMex.LootUsage.LootType.Pet;
            gachapair.Weapon_Or_Hero_Or_Pet_Level = (int)pet;

            itemgfx = new ItemGFX(gachapair);
            // Halves the new ItemGFX's own default scale, not the 3f set in the constructor, which
            // applied to the icon being replaced.
            itemgfx.TargetScale *= 0.5F;

            taxthandler.ForceToPet();
        }
        #endregion

        #region Methods
        public void UpdateLootGridDisplayEntry(float DeltaTime)
        {
            // A HackSilver takes precedence; otherwise itemgfx must be set, either by the
            // constructor or by ForceToPet.
            if (hacksilver != null)
            {
                hacksilver.UpdateHackSilver(DeltaTime);
            }
            else
            {
                itemgfx.updateItemGFX(DeltaTime);
            }

            taxthandler.UpdateMiniFrameTextHandler(DeltaTime);

        }

        public void DrawLootGridDisplayEntry(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if (hacksilver != null)
            {
                hacksilver.DrawHackSilver(pointspritebatch, Offset + Location);

            }
            else
            {
                itemgfx.DrawItemGFX(pointspritebatch, Location + Offset);
            }

            // The caption is drawn after the icon at the same position, so it layers on top.
            taxthandler.DrawMiniFrameTextHandler(pointspritebatch, Offset + Location, 1f);
        }
        #endregion
    }
}
