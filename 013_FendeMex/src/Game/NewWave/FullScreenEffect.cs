/*
 * Draws one full-screen overlay: the white-pixel sprite-sheet rect sized to the reference
 * resolution at the origin, with colours advanced each update by the base class.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.Game.NewWave
{
	class FullScreenEffect : SEngine.GameObject
	{
		public FullScreenEffect()
		{
			DrawRect = Game1.WHitePixelRect;
			SetAlpha (false, 0.3f, 1, 0);
		}

		public void UpdateFullScreenEffect(float DeltaTime)
		{
			UpdateColours (DeltaTime);
		}

		public void DrawFullScreenEffect(SpriteBatch pointspritebatch)
		{
			Draw (pointspritebatch, AssetContainer.SpriteSheet, Vector2.Zero, SEngine.Sengine.ReferenceScreenRes);
		}
	}
}
