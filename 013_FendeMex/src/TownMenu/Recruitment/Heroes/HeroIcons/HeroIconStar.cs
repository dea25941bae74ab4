/*
 * Places and draws one small star below a hero or weapon tile, golden when earned and faded black
 * otherwise. Its position is derived from the shared HeroIconFrame.FrameSize and
 * HeroIconStarContainer.MaxStars, so the stars spread evenly across the frame width.
 */
namespace FendeMex.TownMenu.Recruitment.Heroes.HeroIcons
{
	internal class HeroIconStar : SEngine.GameObject
	{
		public HeroIconStar(bool HasBeenEarned, int Index, bool StarIsGolden, bool IsForWeapons = false)
		{
			this.DrawRect = new Microsoft.Xna.Framework.Rectangle(912, 679, 5, 4);
			this.scale = 3f;
			base.SetDrawOriginToCentre();
			// If no frame has set FrameSize yet, it still holds its initial 50; it is then set to
			// 102 for this star and every later reader.
			if (HeroIconFrame.FrameSize == 50f)
			{
				HeroIconFrame.FrameSize = 102f;
			}
			float halfFrame = HeroIconFrame.FrameSize * 0.5f;
			// With FrameSize 102 and 5 stars, the half frame is 51 and the spacing is 17. Star 0
			// therefore sits at x = -34 and star 4 at x = 34, centred on the tile, and Y works out
			// to (51 - 3 - 15) = 33 times the screen ratio.
			float starSpacing = HeroIconFrame.FrameSize / (HeroIconStarContainer.MaxStars + 1);
			this.vLocation = new Microsoft.Xna.Framework.Vector2(-halfFrame + starSpacing + Index * starSpacing, (halfFrame - this.scale) * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y);
			this.vLocation.Y = this.vLocation.Y - 15f * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;
			// Weapon stars use a fixed spacing of 11 and a vertical offset that also depends on
			// the ultra-wide multiplier.
			if (IsForWeapons)
			{
				starSpacing = 11f;
				this.vLocation = new Microsoft.Xna.Framework.Vector2(-halfFrame + starSpacing + Index * starSpacing, (halfFrame - this.scale) * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y);
				this.vLocation.Y = this.vLocation.Y - 5f * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;
				this.vLocation.Y = this.vLocation.Y - 30f * SEngine.Sengine.UltraWideSreenUpwardsMultiplier;
				this.vLocation.Y = this.vLocation.Y + 30f;
			}
			// Unearned stars are drawn black at 0.6 alpha.
			if (!StarIsGolden)
			{
				base.SetAllColours(0f, 0f, 0f);
				this.fAlpha = 0.6f;
			}
		}

		public void UpdateHeroStar()
		{
		}

		public void DrawHeroStar(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Vector2 Offset)
		{
			this.Draw(pointspritebatch, AssetContainer.UISheet, Offset);
		}
	}
}
