/*
 * A small panel that draws a fixed 34x34 UI sheet rectangle with a weapon image centred inside it.
 * SetWeapon can be called again to swap the weapon or its icon status; each call builds a new
 * WeaponImage. UpdateWeaponPanel advances that image each frame, and DrawWeaponPanel draws the
 * panel first and the image on top.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu;
using FendeMex.TownMenu.Recruitment.CurrentWeapons;
using FendeMex.TownMenu.Recruitment.WeaponsAssignment;
using FendeMex.Weapons;

namespace FendeMex.PremiumCurrency.Layout.equipment;

internal class MiniWeaponPanel : GameObject
{
    private WeaponImage weaponImage;

    private string weaponName;

    private Rectangle PANEL_RECTANGLE = new Rectangle(112, 505, 34, 34);

    public MiniWeaponPanel(Weapon weaponIndex)
    {
        scale = SceneData.PixelScale;
        DrawRect = PANEL_RECTANGLE;
        SetWeapon(weaponIndex, WeaponIconStatus.Normal);
    }

    public void SetWeapon(Weapon weaponIndex, WeaponIconStatus iconStatus)
    {
        weaponName = WeaponData.GetWeaponName(weaponIndex);
        weaponImage = new WeaponImage((int)weaponIndex, iconStatus);
        // Enlarges the weapon image to 1.2 times its own scale inside the panel.
        weaponImage.scale *= 1.2f;
        // Centres the image in the panel: 34*scale/2, so scale 3 gives 51 horizontally, and 51
        // times the ratio vertically.
        weaponImage.vLocation.X = PANEL_RECTANGLE.Width * scale / 2f;
        weaponImage.vLocation.Y = PANEL_RECTANGLE.Height * scale / 2f * Sengine.ScreenRatioUpwardsMultiplier.Y;
    }

    public void UpdateWeaponPanel(float DeltaTime)
    {
        weaponImage.UpodateWeaponImage(DeltaTime);
    }

    public void DrawWeaponPanel(SpriteBatch pointspritebatch, Vector2 offset)
    {
        Draw(pointspritebatch, AssetContainer.UISheet, offset);
        // The panel is drawn at offset, while the image is drawn at vLocation+offset, with its own
        // location giving the centre point inside the panel.
        weaponImage.DrawWeaponImage(pointspritebatch, vLocation + offset);
    }
}
