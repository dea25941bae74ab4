/*
 * Wraps one reveal animation for a newly obtained weapon. AddWeapon creates it on the first call,
 * and any later calls keep that first one. The update and draw methods forward to it, so they need
 * AddWeapon to have run first.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.TownMenu.Recruitment.CurrentWeapons
{
    class NewWeaponRevealComponent
    {
        MapViewer.Icons.NewRelicReveal newrelicreveal;

        public NewWeaponRevealComponent()
        {

        }

        public void AddWeapon(WeaponsAssignment.WeaponImage weaponimage)
        {
            if (newrelicreveal == null)
            {
                newrelicreveal = new MapViewer.Icons.NewRelicReveal(weaponimage, false);
            }
        }

        public bool UpdateNewWeaponRevealComponent(float DeltaTime)
        {
            return newrelicreveal.UpdateNewRelicReveal(DeltaTime);
        }

        public void DrawNewWeaponRevealComponent(SpriteBatch pointspritebatch, WeaponsAssignment.WeaponImage weaponimage, Vector2 Offset, Texture2D texture, bool IsGreen)
        {
            newrelicreveal.DrawNewRelicReveal(pointspritebatch, Offset - WeaponsAssignment.WeaponIconFrame.ExtraWidthOffset, texture, IsGreen);
        }
    }
}
