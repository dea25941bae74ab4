/*
 * Draws the square frame behind a hero tile and gives it a pop animation while selected. The
 * constructor picks the frame art from the evolution state and fixes BaseScale. It also writes the
 * frame's on-screen width into the static FrameSize, which the stars use for their layout. Select
 * starts a pop that DrawHeroIconFrame applies as a multiplier on BaseScale until Deselect restores
 * it.
 */
using SEngine;
using Objects = SEngine.Objects;
using SEngine.Lerp;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.TownMenu.Recruitment.Heroes.HeroIcons
{
	internal class HeroIconFrame : GameObject
	{
		public HeroIconFrame(EVOLUTIONTYPE status = EVOLUTIONTYPE.None, bool ScaleDownForUltraWide = false)
		{
			this.SetEvolution(status);
			this.scale = SceneData.PixelScale;
			base.SetDrawOriginToCentre();
			if (ScaleDownForUltraWide)
			{
				this.scale *= SEngine.Sengine.UltraWideSreenDownardsMultiplier;
			}
			this.BaseScale = this.scale;
			// FrameSize is static, so the last frame built sets it for every star built
			// afterwards.
			HeroIconFrame.FrameSize = DrawRect.Width * this.scale;
		}

		public void SetUpForPower()
		{
			this.DrawRect = new Rectangle(120, 925, 34, 34);
		}

		/// <summary>
		/// A frame that can evolve uses different art, while a level-one frame keeps the default
		/// art tinted yellow.
		/// </summary>
		public void SetEvolution(EVOLUTIONTYPE status)
		{
			this.DrawRect = new Rectangle(112, 505, 34, 34);
			if (status == EVOLUTIONTYPE.CanEvolveToLevelone)
			{
				this.DrawRect = new Rectangle(346, 381, 34, 34);
				return;
			}
			if (status == EVOLUTIONTYPE.IsLevelOne)
			{
				base.SetAllColours(1f, 1f, 0f);
			}
		}

		public void Select()
		{
			this.Selected = true;
			this.poplerper = new PopLerper(1f, 1.3f, 1.1f, 0.4f, 0.2f, 0f, null);
		}

		public void Deselect()
		{
			this.scale = this.BaseScale;
			this.Selected = false;
		}

		public void UpdateHeroIconFrame(float DeltaTime)
		{
			if (this.Selected)
			{
				this.poplerper.OnUpdate(DeltaTime);
			}
		}

		public void DrawHeroIconFrame(SpriteBatch pointspritebatch, Vector2 Offset)
		{
			if (this.Selected)
			{
				this.scale = this.BaseScale * this.poplerper.CurrentValue;
			}
			this.Draw(pointspritebatch, AssetContainer.UISheet, Offset);
			if (this.Selected)
			{
				// While the frame is selected, a white square the size of FrameSize flashes over
				// it at a tenth of the shared fast flashing alpha.
				base.Draw(pointspritebatch, AssetContainer.SpriteSheet, base.vLocation + Offset, HeroIconFrame.FrameSize, 0f, true, Game1.WHitePixelRect, Objects.FlashingAlpha.Fast.fAlpha * 0.1f, Microsoft.Xna.Framework.Color.White, new Vector2(0.5f, 0.5f));
			}
		}

		internal static float FrameSize = 50f;

		public bool Selected;

		private PopLerper poplerper;

		private float BaseScale;
	}
}
