/*
 * Single full-frame image of the third intro shot, centred on the reference screen. Unlike the
 * layers, it takes no offset and draws at its scale times the ultra-wide multiplier, using its own
 * alpha.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
namespace FendeMex.IntroCutScene.ShotThree
{
	internal class SingleShot : GameObject
	{
		public SingleShot()
		{
			this.DrawRect = new Rectangle(0, 701, 512, 230);
			base.SetDrawOriginToCentre();
			this.vLocation = Sengine.ReferenceScreenRes * 0.5f;
			this.scale = 2f;
		}

		public void DrawSingleShot(SpriteBatch pointspritebatch)
		{
			base.Draw(pointspritebatch, AssetContainer.vikingCutscene, Vector2.Zero, this.scale * Sengine.UltraWideSreenDownardsMultiplier, this.fAlpha);
		}
	}
}
