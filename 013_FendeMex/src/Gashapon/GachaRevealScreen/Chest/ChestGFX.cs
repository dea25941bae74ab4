/*
 * Animates a reward chest that pops into view, waits, then flashes white. UpdateChestGFX sets the
 * chest's scale to the pop lerper's value times 6. Once the pop has completed and 0.7 seconds have
 * passed, a white copy of the chest fades in over it. When that copy's alpha reaches 1, the chest
 * is hidden and the copy gets a new fade while growing by 60 scale units per second. The update
 * returns true only on that frame, because the same step clears bActive.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using FendeMex.Gashapon.BlackHandGachaGenerator;
using FendeMex;
using SEngine;
using SEngine.Lerp;
namespace FendeMex.Gashapon.GachaRevealScreen.Chest
{
	internal class ChestGFX : GameObject
	{
		private PopLerper plerper;
		private float FullScale;
		private GameObject WhiteTop;
		private float Timer;
		private bool SaclingWhite;
		public ChestGFX(GachaPair gachapair)
		{
			base.DrawRect = ChestData.GetChectRectangle(gachapair, false, false, false);
			this.plerper = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0f, null);
			this.FullScale = 6f;
			this.SetDrawOriginToCentre();
			this.bActive = true;
			this.WhiteTop = new GameObject();
			this.WhiteTop.DrawRect = ChestData.GetChectRectangle(gachapair, true, false, false);
			this.WhiteTop.SetAlpha(0f);
			this.WhiteTop.scale = this.FullScale;
			// The white copy shares the chest's origin and full scale so it lines up exactly over
			// it.
			this.WhiteTop.DrawOrigin = this.DrawOrigin;
			this.SaclingWhite = false;
		}
		public bool UpdateChestGFX(float DeltaTime)
		{
			bool result = false;
			SEngine.Lerp.POPLERPER_STATUS status = this.plerper.OnUpdate(DeltaTime);
			this.scale = this.plerper.CurrentValue * this.FullScale;
			// The timer only advances until the white copy has been activated.
			if (status == SEngine.Lerp.POPLERPER_STATUS.COMPLETED && !this.WhiteTop.bActive)
			{
				this.Timer += DeltaTime;
				if (this.Timer > 0.7f)
				{
					this.WhiteTop.bActive = true;
					this.WhiteTop.SetAlpha(false, 0.2f, 0f, 1f);
				}
			}
			if (this.WhiteTop.bActive)
			{
				this.WhiteTop.UpdateColours(DeltaTime);
				if (this.WhiteTop.fAlpha == 1f && this.bActive)
				{
					result = true;
					this.SaclingWhite = true;
					this.bActive = false;
					this.WhiteTop.SetAlpha(true, 0.5f, 0f, 0f);
					this.SaclingWhite = true;
				}
			}
			if (this.SaclingWhite)
			{
				this.WhiteTop.scale += 60f * DeltaTime;
			}
			return result;
		}
		public void DrawChestGFX(SpriteBatch pointspritebatch, Vector2 Possition)
		{
			if (this.bActive)
			{
				this.Draw(pointspritebatch, AssetContainer.SpriteSheet, Possition);
			}
			if (this.WhiteTop.bActive)
			{
				this.WhiteTop.Draw(pointspritebatch, AssetContainer.SpriteSheet, Possition);
			}
		}
	}
}
