/*
 * A pulsing green "NEW" label: each update cycles its alpha and advances its colours, and draw
 * places the text at its location plus the caller's offset.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.GenericUI;

namespace FendeMex.Events.PreBattleDisplay.MainPage
{
	class HeadingButtonNew:GameObject
	{
		public HeadingButtonNew()
		{
			SetAllColours(ColourData.DarkGreen);
		}
		public void UpdateHeadingButtonNew(float DeltaTime)
		{
			AlphaCycle(0.4f, 1, 0.5f);
			UpdateColours(DeltaTime);
		}
		public void DrawHeadingButtonNew(SpriteBatch pointspritebatch, Vector2 Offset)
		{
			TextFunctions.DrawJustifiedText("NEW", AssetContainer.TextScaleFour, vLocation + Offset, GetColour(), fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
		}
	}
}
