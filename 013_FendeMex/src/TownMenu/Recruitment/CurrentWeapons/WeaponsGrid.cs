/*
 * Declares a weapons grid whose constructor takes a weapon filter, a player inventory and a view
 * type.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Input;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.TownMenu.Recruitment.CurrentWeapons
{
    class WeaponsGrid
    {
        private bool IsWeaponsRack;
        public WeaponsGrid(WeaponGridFilter weaponsgridfilter, PlayerInventory playerinventory, ViewType viewtype)
        {
        }
    }
}
