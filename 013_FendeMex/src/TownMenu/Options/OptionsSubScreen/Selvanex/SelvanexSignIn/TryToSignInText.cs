/*
 * Wraps a TextDisplay built from the sign-in string and forwards updating, drawing and paragraph
 * auto-completion to it for SelvanexTryToSignInManager, which calls these methods every frame.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;


namespace FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.SelvanexSignIn
{
	internal class TryToSignInText
	{
		TextDisplay textdisplay;

		public TryToSignInText()
		{
			this.textdisplay = new TextDisplay(SelvanexTextData.GetSignInString());
		}
		public void TryToCompleteParagraph()
		{
			this.textdisplay.AutoCompleteParagraph();
		}
		public void UpdateTryToSignInText(float DeltaTime)
		{
			this.textdisplay.UpdateTextDisplay(DeltaTime);
		}
		public void DrawTryToSignInText(SpriteBatch pointspritebatch, Vector2 Offset)
		{
			this.textdisplay.DrawTextDisplay(pointspritebatch, Offset);
		}
	}
}
