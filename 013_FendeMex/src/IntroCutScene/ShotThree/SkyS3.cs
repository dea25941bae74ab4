/*
 * Sky layer of the third intro shot at scale 2, with its top-right corner anchored to the
 * reference screen's right edge at the cutscene's top; drawing shifts it by the given offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
namespace FendeMex.IntroCutScene.ShotThree
{
	internal class SkyS3 : GameObject
	{
		public SkyS3()
		{
			this.DrawRect = new Rectangle(0, 371, 750, 230);
			this.scale = 2f;
			this.DrawOrigin.X = DrawRect.Width;
			this.vLocation.Y = IntroCutSceneManager.CutSceneTop;
			this.vLocation.X = Sengine.ReferenceScreenRes.X;
		}

		public void UpdateSkyS3()
		{
		}

		public void DrawSkyS3(SpriteBatch pointspritebatch, Vector2 Offset)
		{
			base.Draw(pointspritebatch, AssetContainer.vikingCutscene, Offset);
		}
	}
}
