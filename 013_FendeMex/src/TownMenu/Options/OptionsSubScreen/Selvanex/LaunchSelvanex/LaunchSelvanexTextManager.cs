/*
 * Wraps a TextDisplay built from the launch string. It forwards per-frame updates, drawing at a
 * given offset and paragraph auto-completion to that TextDisplay, which SelvanexLaunchManager
 * drives.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;


namespace FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.LaunchSelvanex
{
	internal class LaunchSelvanexTextManager
	{
		TextDisplay textdisplay;

		public LaunchSelvanexTextManager()
		{
			this.textdisplay = new TextDisplay(SelvanexTextData.GetLaunchString());
		}
		public void TryToCompleteParagraph()
		{
			this.textdisplay.AutoCompleteParagraph();
		}
		public void UpdateLaunchSelvanexTextManager(float DeltaTime)
		{
			this.textdisplay.UpdateTextDisplay(DeltaTime);
		}
		public void DrawLaunchSelvanexTextManager(SpriteBatch pointspritebatch, Vector2 Offset)
		{
			this.textdisplay.DrawTextDisplay(pointspritebatch, Offset);
		}
	}
}
