/*
 * One piece of the spinner ring. It stays hidden until its spawn delay runs out; then its alpha
 * cycles and its scale eases toward a target.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex;
using SEngine;
namespace FendeMex.Gashapon.GachaRevealScreen.Spinner
{
	internal class SpinnerPiece : GameObject
	{
		private float SpawnTimer;
		private float TargetScale;
		private float ScaleLerpSpeed;
		public SpinnerPiece(float _SpawnTimer, float _Scale, float _TargetScale, bool IsThin = true, float _ScaleLerpSpeed_NonLinear_JustMessWithIIt = 0.1f)
		{
			if (IsThin)
			{
				base.DrawRect = new Rectangle(920, 0, 80, 540);
				this.SetDrawOriginToCentre();
				// The origin is set near the bottom of the sprite, so the piece rotates around a
				// point near its base rather than its middle.
				this.DrawOrigin.Y = 500f;
			}
			else
			{
				base.DrawRect = new Rectangle(720, 0, 200, 360);
				this.SetDrawOriginToCentre();
				this.DrawOrigin.Y = 260f;
			}
			this.bActive = false;
			this.SpawnTimer = _SpawnTimer;
			this.TargetScale = _TargetScale;
			this.scale = _Scale;
			this.ScaleLerpSpeed = _ScaleLerpSpeed_NonLinear_JustMessWithIIt;
			this.SetAlpha(0.7f);
		}
		public void UpdateSpinnerPiece(float DeltaTime)
		{
			if (!this.bActive)
			{
				this.SpawnTimer -= DeltaTime;
				if (this.SpawnTimer < 0f)
				{
					this.bActive = true;
				}
			}
			else
			{
				base.AlphaCycle(1f, 0.7f, 0.4f);
				this.UpdateColours(DeltaTime);
				if (this.scale != this.TargetScale)
				{
					// Each frame moves the scale by a fraction of the remaining gap, so the change
					// slows as it nears the target. For example, scale 0.2, target 0.8 and speed
					// 1.5 at 1/60 s give a step of 0.6 × 0.025 = 0.015. Growth per frame is capped
					// at 1, and the value snaps to the target once within 0.01.
					float scaleStep = Math.Min((this.TargetScale - this.scale) * (DeltaTime * this.ScaleLerpSpeed), 1f);
					this.scale += scaleStep;
					if (Math.Abs(this.TargetScale - this.scale) < 0.01f)
					{
						this.scale = this.TargetScale;
					}
				}
			}
		}
		public void DrawSpinnerPiece(SpriteBatch pointspritebatch, Vector2 Offset)
		{
			if (this.bActive)
			{
				this.Draw(pointspritebatch, AssetContainer.UISheetThree, Offset);
			}
		}
	}
}
