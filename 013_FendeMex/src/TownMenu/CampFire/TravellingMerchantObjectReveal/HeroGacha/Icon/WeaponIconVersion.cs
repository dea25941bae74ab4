using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;
using FendeMex.HeroInfo;
using FendeMex.Weapons;
using FendeMex.Power;
using SEngine;
using SEngine.Localization;
using SEngine.PanelSpace;
using SEngine.Maths;
using FendeMex;
using SEngine.Powers;
using SEngine.Text;
using SEngine.ControlsAndAssets;
using FendeMex.TownMenu.Recruitment.Heroes.HeroIcons;

namespace FendeMex.TownMenu.CampFire.TravellingMerchantObjectReveal.HeroGacha.Icon
{
    /// <summary>
    /// Weapon counterpart to HeroVersion; holds fields but sets nothing up.
    /// </summary>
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
