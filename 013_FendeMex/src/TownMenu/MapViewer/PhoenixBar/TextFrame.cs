/*
 * A black rectangle at 70% opacity, made by tinting the white pixel and scaling it to 550 by 60
 * about its centre, with two localized text lines drawn over it in white. Nothing is drawn while
 * bActive is false; PhoenixBarManager toggles that flag.
 */
namespace FendeMex.TownMenu.MapViewer.PhoenixBar;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using Game1 = FendeMex.Game1;

internal class TextFrame : GameObject
{
	private Vector2 Scale;

	public TextFrame()
	{
		this.bActive = false;
		this.Scale = new Vector2(550f, 60f);
		base.SetAllColours(0f, 0f, 0f);
		base.DrawRect = Game1.WHitePixelRect;
		base.SetDrawOriginToCentre();
		this.SetAlpha(0.7f);
	}

	public void UpdateTextFrame()
	{
	}

	public void DrawTextFrame(SpriteBatch pointspruitebatch, Vector2 Offset)
	{
		if (this.bActive)
		{
			this.Scale = new Vector2(550f, 60f);
			this.Draw(pointspruitebatch, AssetContainer.SpriteSheet, Offset, this.Scale);
			// The text lines sit 10 above and 20 below the panel centre.
			TextFunctions.DrawJustifiedText(Localization.GetText(2122), AssetContainer.TextBoxTextSize, Offset + new Vector2(0f, -10f), Color.White, 1f, AssetContainer.RevisedPixelFont, pointspruitebatch, centerhorisonatl: false);
			TextFunctions.DrawJustifiedText(Localization.GetText(2123), AssetContainer.TextBoxTextSize, Offset + new Vector2(0f, 20f), Color.White, 1f, AssetContainer.RevisedPixelFont, pointspruitebatch, centerhorisonatl: false);
		}
	}
}
