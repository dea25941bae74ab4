/*
 * Draws a framed weapon or hero icon, dimmed when the player does not have it. Each constructor
 * fills exactly one of weaponimage or hero, and DrawSimpleWeaponOrHero draws the frame and then
 * whichever one was set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Gashapon;
using FendeMex.Weapons;

namespace FendeMex.TownMenu.MercenaryGacha.BarrysStuff
{
   class SimpleWeaponOrHero : GameObject
    {

        TownMenu.Recruitment.WeaponsAssignment.WeaponImage weaponimage;
        TownMenu.Recruitment.Heroes.HeroIcons.HeroPortrait hero;
        public SimpleWeaponOrHero(Weapons.Weapon weapon,Player player)
        {
            DrawRect = new Rectangle(112, 505, 34, 34);
            SetDrawOriginToCentre();
            scale = 3;
            // A reserve count of 0 or more draws the weapon normally. A negative count uses the
            // previously-discovered status, with the frame at half alpha and the image at 0.3.
            if (player.inventory.weaponsInventory.WeaponInventoryStatus[(int)weapon].NumberHeldInReserve >= 0)
            {
                 weaponimage = new Recruitment.WeaponsAssignment.WeaponImage((int)weapon,Recruitment.CurrentWeapons.WeaponIconStatus.Normal);
                fAlpha = 1;
            }
            else
            {
                fAlpha = 0.5f;
                weaponimage = new Recruitment.WeaponsAssignment.WeaponImage((int)weapon, Recruitment.CurrentWeapons.WeaponIconStatus.PreviouslyDiscovered_HoldingNone);
                weaponimage.fAlpha = 0.3f;

            }
        }
        public SimpleWeaponOrHero(HeroInfo.HEROTYPE herotypr, Player player)
        {
            DrawRect = new Rectangle(112, 505, 34, 34);
            SetDrawOriginToCentre();
            scale = 3;
            // Any collected state other than NeverBeenFound shows the portrait at full strength;
            // otherwise the same portrait is dimmed to 0.3 and the frame to 0.5.
            if (player.herostatusinfo.herostatuses[(int)herotypr].Getherocollectedstatus() != HeroCollectedState.NeverBeenFound)
            {
                hero = new Recruitment.Heroes.HeroIcons.HeroPortrait(herotypr, Recruitment.Heroes.HeroIcons.EVOLUTIONTYPE.None);
                fAlpha = 1;
            }
            else
            {
                hero = new Recruitment.Heroes.HeroIcons.HeroPortrait(herotypr, Recruitment.Heroes.HeroIcons.EVOLUTIONTYPE.None);
                hero.fAlpha = 0.3f;
                fAlpha = 0.5f;
            }
        }
        public void UpdateSimpleWeaponOrHero()
        {
        

        }
        public void DrawSimpleWeaponOrHero(Vector2 Offset)
        {
            // The frame is drawn with its own alpha before the icon, so the icon sits on top.
            Draw(AssetContainer.pointspritebatch, AssetContainer.UISheet, Offset,fAlpha);
            if(weaponimage!=null)
            {
                weaponimage.DrawWeaponImage(AssetContainer.pointspritebatch, Offset);
            }
            else
            {
                hero.DrawHeroPortrait(AssetContainer.pointspritebatch, Offset);
            }
        }


    }
}
