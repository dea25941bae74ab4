/*
 * Holds a frame, a star container and a weapon reference. The constructor assigns none of them, so
 * all three stay null after construction.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;
using FendeMex.HeroInfo;
using FendeMex.Weapons;
using SEngine;
using SEngine.Localization;
using FendeMex;
using SEngine.Text;
using FendeMex.TownMenu.Recruitment.Heroes.HeroIcons;

namespace FendeMex.TownMenu.CampFire.TravellingMerchantObjectReveal.HeroGacha.Icon
{
    class WeaponIconVersion
    {
        public HeroIconFrame iconframe;
        HeroIconStarContainer herostarcontainer;
        Weapon weapontype;
        public WeaponIconVersion()
        {

        }
    }
}
