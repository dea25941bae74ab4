/*
 * Shows an OK button on the award screen and reports when the player confirms it with the back
 * button or a touch tap. The button is drawn shifted sideways by a float lerp. A press is accepted
 * only once that shift is below 5, so input that arrives while the button is still further out is
 * ignored.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;
using FendeMex;
using SEngine;
namespace FendeMex.Gashapon.GachaRevealScreen.AwardHUD
{
	internal class Award_OKButton
	{
		private UITextButton btn;
		public bool Active;
		private LerpHandler_Float lerper;
		public Award_OKButton()
		{
			this.btn = ButtonGetter.GetOKButton();
			this.lerper = new LerpHandler_Float();
			this.lerper.SetLerp(true, 400f, 0f, 2f, false);
			this.Active = false;
		}
		public bool UpdateAward_OKButton(float DeltaTime, Player player, bool UseReleaseTap = false)
		{
			bool result = false;
			if (this.Active)
			{
				if (UseReleaseTap)
				{
					// A touch counts when the first entry's X is non-negative. The back button is
					// consumed so the same press is not handled again this frame.
					if ((player.inputmap.BackTapped || player.player.touchinput.ReleaseTapArray[0].X >= 0f) && this.lerper.Value < 5f)
					{
						player.inputmap.ConsumBackButton();
						result = true;
					}
				}
				else
				{
					if ((player.inputmap.BackTapped || player.player.touchinput.MultiTouchTapArray[0].X >= 0f) && this.lerper.Value < 5f)
					{
						player.inputmap.ConsumBackButton();
						result = true;
					}
				}
				this.lerper.UpdateLerpHandler(DeltaTime);
			}
			return result;
		}
		public void DrawAward_OKButton(SpriteBatch pointspritebatch, Vector2 Offset)
		{
			if (this.Active)
			{
				this.btn.DrawButton(pointspritebatch, Offset + new Vector2(this.lerper.Value, 0f), 1f);
			}
		}
	}
}
