/*
 * Runs one flying ammo pickup at a time. AddNewAmmo places the icon at the row bar's arrow
 * collectable and lerps an offset toward the button. Update pays 5 rounds once, when the icon's
 * alpha first drops below 1, and goes inactive at alpha 0. A new pickup restarts the animation, so
 * a pickup that has not yet paid is replaced without paying.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.Game.RowBar;
using FendeMex.TownMenu;
using FendeMex.Game.RowBar.Balancing;

namespace FendeMex.Game.AttackButton
{
    class NewAmmoCollection
    {
        private NewAmmoIcon AmmoIcon;
        private LerpHandler_Vector2 lerper;
        private bool IsActive;
        private bool HasReturnedAmmo;

        public NewAmmoCollection()
        {
            AmmoIcon = new NewAmmoIcon();
            lerper = new LerpHandler_Vector2();
            IsActive = false;
        }
        public void AddNewAmmo(RowBar.Balancing.TargetZone targetzonebarlandedon, RowBarManager rowbarmanager)
        {
            AmmoIcon.SetUpNewAmmoIcon(rowbarmanager.barbackground.PositionOfArrowCollectable);
            // The end offset is the gap from the icon to the button. For example, an icon at (400,
            // 300) gives (−300, 250).
            lerper.SetLerp(true, Vector2.Zero, AttackButton.FireButtonPosition - AmmoIcon.vLocation, 3f,false);
            HasReturnedAmmo = false;
            IsActive = true;
        }
        public int UpdateNewAmmoCollection(float DeltaTime)
        {
            int ToReturn = 0;
            if (IsActive)
            {
                lerper.UpdateLerpHandler(DeltaTime);
                AmmoIcon.UpdateNewAmmoIcon(DeltaTime);
                if ((AmmoIcon.fAlpha < 1) && (!HasReturnedAmmo))
                {
                    HasReturnedAmmo = true;
                    ToReturn = 5;
                }
                if (AmmoIcon.fAlpha == 0)
                {
                    IsActive = false;
                }
            }
            return ToReturn;
        }
        public void DrawNewAmmoCollection(SpriteBatch pointspritebatch, Vector2 ExtraOffset)
        {
            if (IsActive)
            {
                AmmoIcon.DrawNewAmmoIcon(pointspritebatch, lerper.Value + ExtraOffset);
            }
        }
    }
}
