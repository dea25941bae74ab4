/*
 * Maps each achievement to the reward a claim pays out, returned as a GachaPair that the
 * achievement page hands to the gacha reveal. Resource and Gold rewards set the loot type and put
 * the amount in CountOrIndex. PremiumCurrency rewards set an UltraRare drop type, with the amount
 * in CountOrIndex. Weapon rewards draw a random weapon from the premium gacha list and store its
 * enum value in CountOrIndex, with a drop type fixed per case. A type with no case returns the
 * pair as the GachaPair constructor leaves it, without any SetGachaType call.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.AchievementDisplay.AchievementsSubSCreen
{
    class AchievmentRewards
    {
       /// <summary>
       /// Builds a new pair on every call, so weapon rewards are rolled afresh each time; the
       /// achievement page calls it once per claim.
       /// </summary>
       public Gashapon.BlackHandGachaGenerator.GachaPair getGachaReward(ACHIEVEMENT_TYPE achievementtype)
        {
            // weapontopush starts at None, so each weapon case's retry loop runs at least once.
            // rarity_droptype is used only as the ref slot for the weapon lookup.
            Weapons.Weapon weapontopush = Weapons.Weapon.None;
            Gashapon.BlackHandGachaGenerator.RarityDropType rarity_droptype = Gashapon.BlackHandGachaGenerator.RarityDropType.Normal;

            // The pair is filled field by field, and the fields each case sets depend on the type
            // passed to SetGachaType.
            Gashapon.BlackHandGachaGenerator.GachaPair Pair = new Gashapon.BlackHandGachaGenerator.GachaPair();
            switch (achievementtype)
            {
                // Boat tiers pay 5 Nails, then 10 Cloth, then 20 Nails, and switch to 500 Gold for
                // the tenth boat.
                case ACHIEVEMENT_TYPE.hasBuiltTheSecondBoat:
                    // For resource rewards, loottype names the material and CountOrIndex is how
                    // many units are given.
                    Pair.SetGachaType(Gashapon.BlackHandGachaGenerator.GACHATYPE.Resource);
                    Pair.loottype = LootUsage.LootType.Nails;
                    Pair.CountOrIndex = 5;

                    break;
                case ACHIEVEMENT_TYPE.hasBuiltTheThirdBoat:
                    Pair.SetGachaType(Gashapon.BlackHandGachaGenerator.GACHATYPE.Resource);
                    Pair.loottype = LootUsage.LootType.Cloth;
                    Pair.CountOrIndex = 10;

                    break;
                case ACHIEVEMENT_TYPE.hasBuiltTheFifthBoat:
                    Pair.SetGachaType(Gashapon.BlackHandGachaGenerator.GACHATYPE.Resource);
                    Pair.loottype = LootUsage.LootType.Nails;
                    Pair.CountOrIndex = 20;

                    break;
                case ACHIEVEMENT_TYPE.hasBuiltTheTenthBoat:
                    // Gold rewards set GACHATYPE.Gold and LootType.Gold together, with the gold
                    // amount in CountOrIndex.
                    Pair.SetGachaType(Gashapon.BlackHandGachaGenerator.GACHATYPE.Gold);
                    Pair.loottype = LootUsage.LootType.Gold;
                    Pair.CountOrIndex = 500;

                    break;
                // Meeting Maria once pays 150 Gold; meeting her fifty times pays 1000.
                case ACHIEVEMENT_TYPE.HasMetMaria:
                    Pair.SetGachaType(Gashapon.BlackHandGachaGenerator.GACHATYPE.Gold);
                    Pair.loottype = LootUsage.LootType.Gold;
                    Pair.CountOrIndex = 150;

                    break;
                case ACHIEVEMENT_TYPE.HasMetMariaFiftyTimes:
                    Pair.SetGachaType(Gashapon.BlackHandGachaGenerator.GACHATYPE.Gold);
                    Pair.loottype = LootUsage.LootType.Gold;
                    Pair.CountOrIndex = 1000;

                    break;
                // Check-in tiers pay premium currency equal to their day count: 10, 25, 50 and
                // 100. loottype is not set here, so it keeps the pair's default.
                case ACHIEVEMENT_TYPE.HasCheckedInOn10DifferentDays:
                    Pair.SetGachaType(Gashapon.BlackHandGachaGenerator.GACHATYPE.PremiumCurrency);
                    Pair.rarity_droptype = Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
                    Pair.CountOrIndex = 10;

                    break;
                case ACHIEVEMENT_TYPE.HasCheckedInOn25DifferentDays:
                    Pair.SetGachaType(Gashapon.BlackHandGachaGenerator.GACHATYPE.PremiumCurrency);
                    Pair.rarity_droptype = Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
                    Pair.CountOrIndex = 25;

                    break;
                case ACHIEVEMENT_TYPE.hasCheckedInOn50DifferentDays:
                    Pair.SetGachaType(Gashapon.BlackHandGachaGenerator.GACHATYPE.PremiumCurrency);
                    Pair.rarity_droptype = Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
                    Pair.CountOrIndex = 50;

                    break;
                case ACHIEVEMENT_TYPE.hasCheckedInOn100DifferentDays:
                    Pair.SetGachaType(Gashapon.BlackHandGachaGenerator.GACHATYPE.PremiumCurrency);
                    Pair.rarity_droptype = Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
                    Pair.CountOrIndex = 100;

                    break;
                // Wave and journey milestones pay resources: 5 Wood, 5 Cloth, 15 Nails and 25
                // Rope, in that order.
                case ACHIEVEMENT_TYPE.hasBeatenWave5:
                    Pair.SetGachaType(Gashapon.BlackHandGachaGenerator.GACHATYPE.Resource);
                    Pair.loottype = LootUsage.LootType.Wood;
                    Pair.CountOrIndex = 5;
                    break;
                case ACHIEVEMENT_TYPE.hasBeatenWave15:
                    Pair.SetGachaType(Gashapon.BlackHandGachaGenerator.GACHATYPE.Resource);
                    Pair.loottype = LootUsage.LootType.Cloth;
                    Pair.CountOrIndex = 5;
                    break;
                case ACHIEVEMENT_TYPE.HasReachedTheSecondJourney:
                    Pair.SetGachaType(Gashapon.BlackHandGachaGenerator.GACHATYPE.Resource);
                    Pair.loottype = LootUsage.LootType.Nails;
                    Pair.CountOrIndex = 15;
                    break;
                case ACHIEVEMENT_TYPE.HasReachedTheThrirdJourney:
                    Pair.SetGachaType(Gashapon.BlackHandGachaGenerator.GACHATYPE.Resource);
                    Pair.loottype = LootUsage.LootType.Rope;
                    Pair.CountOrIndex = 25;
                    break;
                // The statue pays 5000 Gold, the largest gold amount in this table.
                case ACHIEVEMENT_TYPE.HasReachedBuiltTheTownStatue:
                    Pair.SetGachaType(Gashapon.BlackHandGachaGenerator.GACHATYPE.Gold);
                    Pair.loottype = LootUsage.LootType.Gold;
                    Pair.CountOrIndex = 5000;

                    break;
                // Hero unlocks work out to 100 Gold per hero: 10 heroes give 1000, 40 give 4000.
                case ACHIEVEMENT_TYPE.HasUnlocked10Heroes:
                    Pair.SetGachaType(Gashapon.BlackHandGachaGenerator.GACHATYPE.Gold);
                    Pair.loottype = LootUsage.LootType.Gold;
                    Pair.CountOrIndex = 1000;

                    break;
                case ACHIEVEMENT_TYPE.HasUnlocked40Heroes:
                    Pair.SetGachaType(Gashapon.BlackHandGachaGenerator.GACHATYPE.Gold);
                    Pair.loottype = LootUsage.LootType.Gold;
                    Pair.CountOrIndex = 4000;

                    break;
                // Levelling pays 200 Gold for the first level-up and 500 for reaching level 5.
                case ACHIEVEMENT_TYPE.HasLevelledUpAHero:
                    Pair.SetGachaType(Gashapon.BlackHandGachaGenerator.GACHATYPE.Gold);
                    Pair.loottype = LootUsage.LootType.Gold;
                    Pair.CountOrIndex = 200;

                    break;
                case ACHIEVEMENT_TYPE.HasLevelledUpAHeroToLevel5:
                    Pair.SetGachaType(Gashapon.BlackHandGachaGenerator.GACHATYPE.Gold);
                    Pair.loottype = LootUsage.LootType.Gold;
                    Pair.CountOrIndex = 500;

                    break;
                // In every weapon case the lookup is retried until it returns something other than
                // Weapon.None. The drop type written back through ref is not copied into the pair;
                // each case sets Pair.rarity_droptype itself.
                case ACHIEVEMENT_TYPE.hasCollected10UniqueWeapons:
                    Pair.SetGachaType(Gashapon.BlackHandGachaGenerator.GACHATYPE.Weapon);

                    while (weapontopush == Weapons.Weapon.None)
                    {
                       // This tier asks the Rare pool, while the pair below is tagged UltraRare;
                       // in the other weapon cases the requested and stored rarities are the same.
                       weapontopush= Weapons.WeaponGachaListt.getWeaponForPremiumGacha(Gashapon.BlackHandGachaGenerator.RarityDropType.Rare, ref rarity_droptype,true);
                        }
                    // CountOrIndex holds the weapon's underlying enum value here, not a count.
                    Pair.CountOrIndex = (int)weapontopush;
                    Pair.rarity_droptype = Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
                    break;
                // Fifty unique weapons rolls from the UltraRare pool, like the hundred and
                // thousand forging tiers.
                case ACHIEVEMENT_TYPE.hasCollected50UniqueWeapons:
                    Pair.SetGachaType(Gashapon.BlackHandGachaGenerator.GACHATYPE.Weapon);

                    while (weapontopush == Weapons.Weapon.None)
                    {
                        weapontopush=Weapons.WeaponGachaListt.getWeaponForPremiumGacha(Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare, ref rarity_droptype,true);
                        }
                    Pair.CountOrIndex = (int)weapontopush;
                    Pair.rarity_droptype = Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
                    break;
                // Forging rewards rise from Normal for the first forge, to VeryRare for maximum
                // level, Rare for ten forged, and UltraRare for one hundred and one thousand.
                case ACHIEVEMENT_TYPE.HasForgedAWeapon:
                    Pair.SetGachaType(Gashapon.BlackHandGachaGenerator.GACHATYPE.Weapon);

                    while (weapontopush == Weapons.Weapon.None)
                    {
                        weapontopush= Weapons.WeaponGachaListt.getWeaponForPremiumGacha(Gashapon.BlackHandGachaGenerator.RarityDropType.Normal, ref rarity_droptype,true);
                        }
                    Pair.CountOrIndex = (int)weapontopush;
                    Pair.rarity_droptype = Gashapon.BlackHandGachaGenerator.RarityDropType.Normal;
                    break;
                case ACHIEVEMENT_TYPE.HasForgedAweaponToMaximimLevel:
                    Pair.SetGachaType(Gashapon.BlackHandGachaGenerator.GACHATYPE.Weapon);

                    while (weapontopush == Weapons.Weapon.None)
                    {
                        weapontopush=Weapons.WeaponGachaListt.getWeaponForPremiumGacha(Gashapon.BlackHandGachaGenerator.RarityDropType.VeryRare, ref rarity_droptype,true);
                        }
                    Pair.CountOrIndex = (int)weapontopush;
                    Pair.rarity_droptype = Gashapon.BlackHandGachaGenerator.RarityDropType.VeryRare;
                    break;
                case ACHIEVEMENT_TYPE.HasForgedTenWeapons:
                    Pair.SetGachaType(Gashapon.BlackHandGachaGenerator.GACHATYPE.Weapon);

                    while (weapontopush == Weapons.Weapon.None)
                    {
                        weapontopush= Weapons.WeaponGachaListt.getWeaponForPremiumGacha(Gashapon.BlackHandGachaGenerator.RarityDropType.Rare, ref rarity_droptype,true);
                        }
                    Pair.CountOrIndex = (int)weapontopush;
                    Pair.rarity_droptype = Gashapon.BlackHandGachaGenerator.RarityDropType.Rare;
                    break;
                case ACHIEVEMENT_TYPE.HasForgedOneHundredWeapons:
                    Pair.SetGachaType(Gashapon.BlackHandGachaGenerator.GACHATYPE.Weapon);

                    while (weapontopush == Weapons.Weapon.None)
                    {
                        weapontopush=Weapons.WeaponGachaListt.getWeaponForPremiumGacha(Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare, ref rarity_droptype,true);
                        }
                    Pair.CountOrIndex = (int)weapontopush;
                    Pair.rarity_droptype = Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
                    break;
                case ACHIEVEMENT_TYPE.HasForgedOneThousandWeapons:
                    Pair.SetGachaType(Gashapon.BlackHandGachaGenerator.GACHATYPE.Weapon);

                    while (weapontopush == Weapons.Weapon.None)
                    {
                        weapontopush=Weapons.WeaponGachaListt.getWeaponForPremiumGacha(Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare, ref rarity_droptype,true);
                        }
                    Pair.CountOrIndex = (int)weapontopush;
                    Pair.rarity_droptype = Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
                    break;
                // Relic and secret rewards are premium currency: 5 for one relic, 15 for ten, and
                // 5 for the secret achievement.
                case ACHIEVEMENT_TYPE.HasDestroyedafriendsrelic:
                    Pair.SetGachaType(Gashapon.BlackHandGachaGenerator.GACHATYPE.PremiumCurrency);
                    Pair.rarity_droptype = Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
                    Pair.CountOrIndex = 5;

                    break;
                case ACHIEVEMENT_TYPE.HasDestroyedTenfriendsrelics:
                    Pair.SetGachaType(Gashapon.BlackHandGachaGenerator.GACHATYPE.PremiumCurrency);
                    Pair.rarity_droptype = Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
                    Pair.CountOrIndex = 15;

                    break;
                case ACHIEVEMENT_TYPE.Secret_HasShownMercy:
                    Pair.SetGachaType(Gashapon.BlackHandGachaGenerator.GACHATYPE.PremiumCurrency);
                    Pair.rarity_droptype = Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
                    Pair.CountOrIndex = 5;

                    break;
            }
            // Types without a case reach here with the pair left as constructed.
            return Pair;
        }
    }
}
