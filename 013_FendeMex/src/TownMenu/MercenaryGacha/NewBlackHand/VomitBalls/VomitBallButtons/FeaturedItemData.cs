/*
 * Picks the icon shown as a chest button's featured item. It returns the icon's source rectangle
 * and, through ref parameters, the texture to draw it from and whether the icon should keep
 * changing. Gold and potion types give one fixed bag icon. Hero and weapon types randomly give a
 * rare hero portrait or a premium weapon. The resource type picks one of four materials.
 * LastChoice carries the previous pick between calls so the same icon is not shown twice in a row.
 * VomitButtonFeaturedItem calls this at construction and again after each fade-out.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Gashapon;
using FendeMex.Gashapon.BlackHandGachaGenerator;
using FendeMex.Gashapon.GachaRevealScreen.Chest.ItemGet;
using FendeMex.HeroInfo;
using FendeMex.LootUsage;
using FendeMex.Weapons;

namespace FendeMex.TownMenu.MercenaryGacha.NewBlackHand.VomitBalls.VomitBallButtons
{
    class FeaturedItemData
    {
        internal static Rectangle GetItemsRectangle(GachaPair gachapair,ref bool WillCycle,Player player,ref int LastChoice,ref Texture2D texturetodraw)
        {

            GACHATYPE type = gachapair.GetGachaType();

            // Returned unchanged for any type not listed, and in that case the texture reference
            // is left as it was.
            Rectangle FallBack = new Rectangle(0, 0, 100, 100);
            switch (type)
            {
                case GACHATYPE.Gold:
                case GACHATYPE.PotionAmbrosia:
                case GACHATYPE.PotionMajor:
                case GACHATYPE.PotionMinor:
                case GACHATYPE.PotionSuperior:
                    // Clears cycling so the caller stops asking for new icons after this first
                    // call. The other cases leave WillCycle as the caller had it.
                    WillCycle = false;
                    FallBack = ItemGFX.BagOfoldRectangle;
                    texturetodraw = AssetContainer.UISheet;
                    break;
                case GACHATYPE.Hero:
                case GACHATYPE.Weapon:
                case GACHATYPE.RareWeapon:
                case GACHATYPE.WeaponOrHero: // Will hardly ever draw all gacha at once
                    // Next(0, 3) yields 0, 1 or 2, so a hero portrait is chosen one time in three
                    // and a weapon two times in three.
                    int rnd = Game1.Rnd.Next(0,3);
                    if(rnd == 0)
                    {
                        int testnumber = LastChoice;
                        bool yes = true;
                        int frg = 0;
                        while(yes)
                        {
                            RarityDropType tp = RarityDropType.Normal;
                            testnumber = (int)HeroGachaList.getHeroFromRareGachaList(RarityDropType.Rare, ref tp);
                            // Redraws until the pick differs from the last one. The check runs
                            // before frg is incremented, so on the 27th attempt (frg = 26) any
                            // pick is accepted, which bounds the loop.
                            if (testnumber != LastChoice || frg > 25)
                            {
                                Texture2D ttp = AssetContainer.PeopleSheet;
                                // Passes the texture by ref, so the portrait lookup can swap in a
                                // different sheet before it is stored in texturetodraw.
                                FallBack = HeroData.GetHeroPortraitRectangle((HEROTYPE)testnumber, ref ttp, false);
                                LastChoice = testnumber;
                                texturetodraw = ttp;
                                yes = false;
                            }
                            frg++;
                        }
                        
                    }
                    else
                    {
                        int testnumber = LastChoice;
                        bool yes = true;
                        int frg = 0;
                        while (yes)
                        {
                            RarityDropType tp = RarityDropType.Normal;
                            // Uses the same bounded retry as the hero branch. Weapon icons are
                            // always drawn from SpriteSheet2.
                            testnumber = (int)WeaponGachaListt.getWeaponForPremiumGacha(RarityDropType.Rare, ref tp, false);
                            if (testnumber != LastChoice || frg > 25)
                            {
                                FallBack = WeaponData.GetWeaponRect((Weapon)testnumber, false);
                                LastChoice = testnumber;
                                texturetodraw = AssetContainer.SpriteSheet2;
                                yes = false;
                            }
                            frg++;
                        }
                    }
                    break;
                case GACHATYPE.Resource:
                    int lastresourcenumber = LastChoice;
                    bool resourceyes = true;
                    int resourceyesloop = 0;
                    while (resourceyes)
                    {
                        // Next(0, 4) gives 0 to 3, mapped in order to Wood, Nails, Rope and Cloth.
                        // A repeat of the last pick is redrawn, at most until the 27th attempt.
                        lastresourcenumber = Game1.Rnd.Next(0, 4);
                        if(lastresourcenumber != LastChoice || resourceyesloop > 25)
                        {
                            switch(lastresourcenumber)
                            {
                                case 0:
                                    FallBack = GashaponData.GetDrawRectForGashapon(LootType.Wood);
                                    resourceyes = false;
                                    break;
                                case 1:
                                    FallBack = GashaponData.GetDrawRectForGashapon(LootType.Nails);
                                    resourceyes = false;
                                    break;
                                case 2:
                                    FallBack = GashaponData.GetDrawRectForGashapon(LootType.Rope);
                                    resourceyes = false;
                                    break;
                                case 3:
                                    FallBack = GashaponData.GetDrawRectForGashapon(LootType.Cloth);
                                    resourceyes = false;
                                    break;
                            }
                            // Stored only on an accepted pick, so the next call avoids this
                            // material.
                            LastChoice = lastresourcenumber;
                            texturetodraw = AssetContainer.UISheet;
                        }
                        resourceyesloop++;
                    }
                    break;
                default:
                    break;
            }
            return FallBack;
        }
    }
}
