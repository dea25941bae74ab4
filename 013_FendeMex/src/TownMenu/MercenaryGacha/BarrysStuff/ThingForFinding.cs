/*
 * Wraps a SimpleWeaponOrHero built from either a weapon gacha pair or a hero type, and draws it at
 * Location plus the caller's offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Gashapon;
using FendeMex.Weapons;

namespace FendeMex.TownMenu.MercenaryGacha.BarrysStuff
{
    class ThingForFinding
    {
       /// <summary>
       /// Set by the caller and added to the offset on each draw.
       /// </summary>
       public Vector2 Location;

        Recruitment.Heroes.HeroIcons.HeroIcon heroicon;
        Recruitment.CurrentWeapons.WeaponIconWithStats weaponiconwithstats;
       SimpleWeaponOrHero simpleweaponorhero;
        public ThingForFinding(WeaponGachaPair weapongachapair, Player player)
        {
            simpleweaponorhero = new SimpleWeaponOrHero(weapongachapair.weapontype, player);
        }
        public ThingForFinding(HeroInfo.HEROTYPE hero, Player player)
        {
            simpleweaponorhero = new SimpleWeaponOrHero(hero, player);
        }
        public void DrawThingForFinding(Vector2 Offset)
        {
            if (simpleweaponorhero != null)
            {
                simpleweaponorhero.DrawSimpleWeaponOrHero(Offset+Location);
            }

        }
    }
}
