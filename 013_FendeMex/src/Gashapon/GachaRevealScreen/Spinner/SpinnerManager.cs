/*
 * Builds a ring of 16 spinner pieces spaced 22.5 degrees apart, which makes a full circle, and
 * turns them all together around one point.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using FendeMex;
namespace FendeMex.Gashapon.GachaRevealScreen.Spinner
{
	internal class SpinnerManager
	{
		private List<SpinnerPiece> spinnerpieces;
		private float Speed;
		private Vector2 vLocation;
		public SpinnerManager(Vector2 Centre, bool Thin = true, float _Speed = 1.1f, float _ScaleLerpSpeed = 1.1f, float StartScale = 0.2f, float EndScale = 0.7f)
		{
			this.spinnerpieces = new List<SpinnerPiece>();
			this.vLocation = Centre;
			for (int i = 0; i < 16; i++)
			{
				// Each piece appears 0.03 seconds after the previous one, so the ring fills in
				// over 0.45 seconds, when piece 15 appears.
				SpinnerPiece spinnerPiece = new SpinnerPiece(0.03f * i, StartScale, EndScale, Thin, _ScaleLerpSpeed);
				spinnerPiece.Rotation = SEngine.MathStuff.GetDegreesToRadians(22.5f * i);
				this.spinnerpieces.Add(spinnerPiece);
			}
			this.Speed = _Speed;
		}
		public void UpdateSpeiinerManager(float DeltaTIme)
		{
			// Rotation advances by Speed times DeltaTime for every piece, including pieces not yet
			// visible, so all pieces keep their 22.5-degree spacing.
			float rotationStep = this.Speed * DeltaTIme;
			for (int i = 0; i < this.spinnerpieces.Count; i++)
			{
				this.spinnerpieces[i].UpdateSpinnerPiece(DeltaTIme);
				this.spinnerpieces[i].Rotation += rotationStep;
			}
		}
		public void DrawSpeiinerManager(SpriteBatch pointspritebatch, Vector2 Offset)
		{
			for (int i = 0; i < this.spinnerpieces.Count; i++)
			{
				this.spinnerpieces[i].DrawSpinnerPiece(pointspritebatch, Offset + this.vLocation);
			}
		}
	}
}
