/*
 * Sea layer of the third intro shot, anchored at its bottom-right corner on the cutscene's bottom
 * line at X 1324, which is 300 units past 1024; drawing shifts it by the water offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
namespace FendeMex.IntroCutScene.ShotThree
{
	internal class SeaS3 : GameObject
	{
		public SeaS3()
		{
			this.DrawRect = new Rectangle(0, 231, 750, 138);
			base.DrawOrigin.X = DrawRect.Width;
			base.DrawOrigin.Y = DrawRect.Height;
			this.vLocation = new Vector2(1024f, IntroCutSceneManager.CUtSCeneBottom);
			this.scale = 2f;
			this.vLocation.X += 300f;
		}

		public void UpdateSeaS3()
		{
		}

		public void DrawSeaS3(SpriteBatch pointspritebatch, Vector2 WaterOffset)
		{
			base.Draw(pointspritebatch, AssetContainer.vikingCutscene, WaterOffset);
		}
	}
}
