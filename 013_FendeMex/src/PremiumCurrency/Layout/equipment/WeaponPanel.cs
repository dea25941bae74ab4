/*
 * Draws a 64 by 64 panel with one weapon's icon and name, plus a flashing red hammer over the icon
 * when the weapon is broken. SetWeapon must run before SetToLocked, UpdateWeaponPanel or
 * DrawWeaponPanel, because weaponImage is only created there. Locking blacks out the icon and
 * replaces the name with question marks.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using FendeMex.TownMenu;
using FendeMex.TownMenu.Recruitment.CurrentWeapons;
using FendeMex.TownMenu.Recruitment.WeaponsAssignment;
using FendeMex.Weapons;

namespace FendeMex.PremiumCurrency.Layout.equipment
{
	internal class WeaponPanel : GameObject
	{
		private WeaponImage weaponImage;

		private Rectangle PANEL_RECTANGLE = new Rectangle(78, 650, 64, 64);

		private string weaponName;

		private bool isBroken;

		private bool isLocked;

		private GameObject redHammer;

		private Rectangle RED_HAMMER_RECTANGLE = new Rectangle(984, 47, 17, 15);

		public WeaponPanel()
		{
			scale = SceneData.PixelScale;
			DrawRect = PANEL_RECTANGLE;
			redHammer = new GameObject();
			redHammer.DrawRect = RED_HAMMER_RECTANGLE;
			redHammer.scale = scale * 2f;
			redHammer.SetDrawOriginToCentre();
		}

		public void SetWeapon(Weapon weaponIndex, WeaponIconStatus iconStatus)
		{
			weaponName = WeaponData.GetWeaponName(weaponIndex);
			weaponImage = new WeaponImage((int)weaponIndex, iconStatus);
			weaponImage.scale *= 0.833f * scale;
			// Centres the icon in the panel, moved down by 5 scaled pixels. With a scale of 3 it
			// sits at x 96 and y 111 before the screen ratio multiplier is applied.
			weaponImage.vLocation.X = PANEL_RECTANGLE.Width * scale / 2f;
			weaponImage.vLocation.Y = (PANEL_RECTANGLE.Height * scale / 2f + 5f * scale) * Sengine.ScreenRatioUpwardsMultiplier.Y;
			// Vector2 is a struct, so the hammer gets a copy of the icon centre as it is at this
			// moment.
			redHammer.vLocation = weaponImage.vLocation;
			isBroken = iconStatus == WeaponIconStatus.Broken;
		}

		public void SetToLocked()
		{
			isLocked = true;
			weaponImage.SetAllColours(0f, 0f, 0f);
		}

		public void UpdateWeaponPanel(float DeltaTime)
		{
			weaponImage.UpodateWeaponImage(DeltaTime);
		}

		public void DrawWeaponPanel(SpriteBatch pointspritebatch, Vector2 offset)
		{
			Draw(pointspritebatch, AssetContainer.UISheet, offset);
			weaponImage.DrawWeaponImage(pointspritebatch, vLocation + offset);
			Vector2 pos = vLocation + offset;
			pos.X += PANEL_RECTANGLE.Width * scale / 2f;
			// The name is drawn at the panel's horizontal middle, a little below its top edge.
			pos.Y += 8.33f * scale * Sengine.ScreenRatioUpwardsMultiplier.Y;
			TextFunctions.DrawJustifiedText(isLocked ? "???" : weaponName, scale, pos, CommonData.FrameTextColor, 1f, CommonData.FrameTextFont, pointspritebatch, false, false);
			if (isBroken)
			{
				// Maps the shared flash alpha into the upper half of the range, so 0 gives 0.5 and
				// 1 gives 1, and the hammer never fades out completely.
				redHammer.fAlpha = FlashingAlpha.Medium.fAlpha * 0.5f + 0.5f;
				redHammer.Draw(pointspritebatch, AssetContainer.SpriteSheet2, vLocation + offset);
			}
		}
	}
}
