/*
 * Sprite for one layer of the third intro shot, taken from the vikingCutscene texture at scale 2
 * and anchored by its bottom edge to the cutscene's bottom line; drawing shifts it by the offset
 * passed in.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
namespace FendeMex.IntroCutScene.ShotThree
{
	internal class Erikkk : GameObject
	{
		public Erikkk()
		{
			this.DrawRect = new Rectangle(513, 0, 481, 108);
			this.scale = 2f;
			this.DrawOrigin.Y = DrawRect.Height;
			this.vLocation.Y = IntroCutSceneManager.CUtSCeneBottom;
		}

		public void UpdateErikkk()
		{
		}

		public void DrawErikkk(SpriteBatch pointspritebatch, Vector2 ErikOffset)
		{
			base.Draw(pointspritebatch, AssetContainer.vikingCutscene, ErikOffset);
		}
	}
}
