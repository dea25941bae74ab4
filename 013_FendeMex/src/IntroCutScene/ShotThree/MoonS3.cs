/*
 * Moon layer of the third intro shot, anchored by its right edge at the reference screen's right
 * side and the cutscene's top. Its origin Y is lowered by 10, which draws the sprite that much
 * further down.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
namespace FendeMex.IntroCutScene.ShotThree
{
	internal class MoonS3 : GameObject
	{
		public MoonS3()
		{
			this.DrawRect = new Rectangle(840, 110, 184, 214);
			this.scale = 2f;
			base.DrawOrigin.X = DrawRect.Width;
			this.DrawOrigin.Y -= 10f;
			this.vLocation.Y = IntroCutSceneManager.CutSceneTop;
			this.vLocation.X = Sengine.ReferenceScreenRes.X;
		}

		public void UpdateMoonS3()
		{
		}

		public void DRawMoonS3(SpriteBatch pointspritebatch, Vector2 Offset)
		{
			base.Draw(pointspritebatch, AssetContainer.vikingCutscene, Offset);
		}
	}
}
