/*
 * Layers two spinners at the same centre. One uses thin pieces and turns at 2 radians per second;
 * the other uses wide pieces and turns the opposite way at 0.5. Each grows its pieces over a
 * different scale range, and both are updated and drawn together in this order.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using FendeMex;
namespace FendeMex.Gashapon.GachaRevealScreen.Spinner
{
	internal class MultiSpinnerHolder
	{
		private SpinnerManager spinnermanager;
		private SpinnerManager spinnermanagerTwo;
		public MultiSpinnerHolder()
		{
			this.spinnermanager = new SpinnerManager(Vector2.Zero, true, 2f, 1.5f, 0.2f, 0.8f);
			this.spinnermanagerTwo = new SpinnerManager(Vector2.Zero, false, -0.5f, 3f, 0.3f, 1.2f);
		}
		public void UpdateMultiSpinnerHolder(float DeltaTime)
		{
			this.spinnermanager.UpdateSpeiinerManager(DeltaTime);
			this.spinnermanagerTwo.UpdateSpeiinerManager(DeltaTime);
		}
		public void DrawMultiSpinnerHolder(SpriteBatch pointspritebatch, Vector2 Position)
		{
			this.spinnermanager.DrawSpeiinerManager(pointspritebatch, Position);
			this.spinnermanagerTwo.DrawSpeiinerManager(pointspritebatch, Position);
		}
	}
}
