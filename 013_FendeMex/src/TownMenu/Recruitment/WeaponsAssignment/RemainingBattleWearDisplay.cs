/*
 * Holds a weapon's remaining battle count, read from the inventory, and its default battle
 * lifetime, read from the weapon data, for display. A negative weapon index deactivates the
 * object, and both update and draw then return immediately.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu.Recruitment.CurrentWeapons;
using FendeMex.Weapons;

namespace FendeMex.TownMenu.Recruitment.WeaponsAssignment
{
    internal class RemainingBattleWearDisplay : GameObject
    {
        private int BattlesRemaining;
        private int DefaultBattlesRemaining;


        public RemainingBattleWearDisplay(int WeaponIndex, ViewType viewtype, PlayerInventory playerinventory)
        {
            // Any negative index means there is no weapon in this position; the counts stay zero
            // and the object is switched off.
            if (WeaponIndex > -1)
            {
                BattlesRemaining = playerinventory.weaponsInventory.WeaponInventoryStatus[WeaponIndex].BattlesRemainingUntilDestroyed;
                DefaultBattlesRemaining = WeaponData.GetNumberOfBattlesThisWeaponSurvivesFor((Weapon)WeaponIndex);
            }
            else
            {
                bActive = false;
            }
        }
        public void UpdateRemainingBattleWearDisplay(float DeltaTime)
        {
            if(bActive == false)
            {
                return;
            }
        }
        public void DrawRemainingBattleWearDisplay(SpriteBatch pointspritebatch)
        {
            if (bActive == false)
            {
                return;
            }
        }
    }
}
