/*
 * Stars layer of the third intro shot, a 98-texel-tall strip at scale 2 anchored like the sky
 * layer: top-right corner at the screen's right edge and the cutscene's top, shifted by the given
 * offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
namespace FendeMex.IntroCutScene.ShotThree
{
	internal class StarsS3 : GameObject
	{
		public StarsS3()
		{
			this.DrawRect = new Rectangle(0, 602, 750, 98);
			this.scale = 2f;
			this.DrawOrigin.X = DrawRect.Width;
			this.vLocation.Y = IntroCutSceneManager.CutSceneTop;
			this.vLocation.X = Sengine.ReferenceScreenRes.X;
		}

		public void UpdateStarsS3()
		{
		}

		public void DrawStarsS3(SpriteBatch pointspritebatch, Vector2 Offset)
		{
			base.Draw(pointspritebatch, AssetContainer.vikingCutscene, Offset);
		}
	}
}
