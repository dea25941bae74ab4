/*
 * Draws a success-rate block: two small panels of the same weapon, a localized caption and the
 * current percentage in large text. successRate is public so the owner can change it between
 * draws.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using FendeMex.TownMenu;
using FendeMex.Weapons;

namespace FendeMex.PremiumCurrency.Layout.equipment
{
	internal class SuccessRateDisplay : GameObject
	{
		private MiniWeaponPanel[] weaponPanel;

		private Vector2 PERCENTAGE_OFFSET = new Vector2(145f, 25f);

		public int successRate;

		public SuccessRateDisplay(Weapon weapon, int initialSuccessRate = 20)
		{
			scale = SceneData.PixelScale;
			// Only the Y of the percentage offset is scaled by the screen ratio, and only once,
			// when the object is built.
			PERCENTAGE_OFFSET.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
			successRate = initialSuccessRate;
			weaponPanel = new MiniWeaponPanel[2]
			{
				new MiniWeaponPanel(weapon),
				new MiniWeaponPanel(weapon)
			};
			// The two panels get different left shifts, and the first is also moved down, so they
			// sit slightly apart.
			weaponPanel[0].vLocation.X -= 115f;
			weaponPanel[0].vLocation.Y += 7f * Sengine.ScreenRatioUpwardsMultiplier.Y;
			weaponPanel[1].vLocation.X -= 145f;
		}

		public void DrawSuccessRateDisplay(SpriteBatch pointspritebatch, Vector2 offset)
		{
			// Drawing runs from the last panel to the first, so panel 0 lands on top of panel 1.
			for (int i = weaponPanel.Length - 1; i >= 0; i--)
			{
				weaponPanel[i].DrawWeaponPanel(pointspritebatch, vLocation + offset);
			}
			TextFunctions.DrawTextWithDropShadow(Localization.GetText(1398), SceneData.PixelScale, vLocation + offset, CommonData.FrameTextOrangeColor, 1f, CommonData.FrameTextFont, pointspritebatch, false, false);
			// The percentage uses four times the caption's scale and sits at PERCENTAGE_OFFSET
			// from it.
			TextFunctions.DrawTextWithDropShadow(successRate + "%", SceneData.PixelScale * 4f, vLocation + offset + PERCENTAGE_OFFSET, Color.White, 1f, CommonData.FrameTextFont, pointspritebatch, false, true);
		}
	}
}
