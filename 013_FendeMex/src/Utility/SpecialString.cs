/*
 * Turns a marked-up string into a row of text and icon tokens and draws them left to right. The
 * constructor parses once: "[COLOR]" splits the string into segments, a leading "0x" plus six hex
 * digits sets the colour for that segment and those after it, and each "[ICON]" inserts the next
 * sprite from the icons argument. Token widths add up to totalWidth, which DrawString uses for
 * centring. Height is the tallest token, and Alpha sets the alpha of every token.
 */
using System;
using System.Collections.Generic;
using FendeMex.Icons;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using FendeMex.PremiumCurrency.Layout;

namespace FendeMex.Utility
{
	class SpecialString : GameObject
	{
		List<SpecialStringToken> tokens;
		Color defaultColor;
		String alignment = "left";
		float totalWidth = 0.0f;
		
		public SpecialString(String formattedString, String _alignment, Color _defaultColor, params IconData.SPRITE[] icons)
			: base()
		{
			scale = AssetContainer.TextBoxTextSize;
			alignment = _alignment;
			defaultColor = _defaultColor;
			tokens = new List<SpecialStringToken>();
			
			if (!String.IsNullOrEmpty(formattedString))
				ParseFormattedString(formattedString, icons);
		}
		
		public float Alpha
		{
			set
			{
				foreach (SpecialStringToken token in tokens)
				{
					token.alpha = value;
				}
			}
		}
		
		public float Height
		{
			get
			{
				float ret = 0.0f;
				foreach (SpecialStringToken token in tokens)
				{
					// Returns the largest token height, or 0 when there are no tokens.
					ret = (ret < token.height ? token.height : ret);
				}
				return ret;
			}
		}
		
		public SpecialStringToken GetTokenByIndex (int index)
		{
			// Text and icon tokens share one list in parse order, so for "A[ICON]B" index 1 is the
			// icon.
			return tokens [index];
		}
		
		void ParseFormattedString(String formattedString, params IconData.SPRITE[] icons)
		{
			
			// Empty segments are dropped, so "[COLOR][COLOR]" adds no tokens. A segment without a
			// colour prefix keeps the colour of the previous segment.
			String[] tokenArray = formattedString.Split(new String[] { "[COLOR]" }, StringSplitOptions.RemoveEmptyEntries);
			
			int counter = 0;
			Color currColor = defaultColor;
			foreach (String token in tokenArray)
			{	
				String msg = token;
				if (token.StartsWith("0x"))
				{
					// Only the six characters after "0x" are parsed, and the text starts at index
					// 8. For "0xFF8000Gold", the number is 0xFF8000 and the text is "Gold".
					uint number = uint.Parse(token.Substring(2, 6), System.Globalization.NumberStyles.HexNumber);
					try 
					{
						// If the conversion throws, currColor keeps its earlier value.
						currColor = UtilityFunction.ConvertFromRGB(number);
					}
					catch (Exception)
					{
						
					}
					
					msg = token.Substring(8);
				}
				
				// The scaled width of an "X" glyph serves as the line height for icons. Each icon
				// is centred vertically at half this value.
				float height = SpringFontUtil.MeasureString("X", CommonData.FrameTextFont).X * scale;
				
				// Icons are counted before splitting; empty pieces are kept so a leading or doubled
				// "[ICON]" still gets a piece for each icon to follow.
				int numIcons = UtilityFunction.CountStringOccurrences(msg, "[ICON]");
				
				String[] msgArray = msg.Split(
                    new String[] { "[ICON]" }, StringSplitOptions.None);
				
				foreach (String msg2 in msgArray)
				{
					SpecialStringToken tok = new SpecialStringToken();
					tok.color = currColor;
					tok.stringObj = msg2;
					SpringFont font = CommonData.FrameTextFont;
					Vector2 measurement = SpringFontUtil.MeasureString(tok.stringObj, font);
					tok.width = measurement.X * scale;
					tok.height = measurement.Y * scale;
					tokens.Add(tok);
					
					totalWidth += tok.width;
					
					// counter runs across all colour segments, so icons must hold one entry per
					// "[ICON]" in the whole string, in order. A segment with n markers splits into
					// n + 1 pieces, and only the first n pieces are followed by an icon token.
					if (numIcons > 0)
					{
						SpecialStringToken iconToken = new SpecialStringToken();
						iconToken.icon = new GameObject();
						iconToken.icon.scale = scale;
						iconToken.icon.DrawRect = IconData.GetRectange(icons[counter]);
						iconToken.iconType = icons[counter];
						iconToken.icon.DrawOrigin.Y = iconToken.icon.DrawRect.Height / 2;
						iconToken.icon.DrawOrigin.X = 0;
						iconToken.icon.vLocation.Y = height / 2;
						iconToken.width = iconToken.icon.DrawRect.Width * scale;
						iconToken.height = iconToken.icon.DrawRect.Height * scale;
						tokens.Add(iconToken);
						--numIcons;
						++counter;
						totalWidth += iconToken.width;
					}
				}
			}
		}
		
		public void DrawString(SpriteBatch pointspritebatch, Vector2 offset)
		{
			Vector2 alignmentOffset = new Vector2(0, 0);
			
			if (alignment == "center")
			{
				// Only "center" shifts the row left by half its width; any other alignment value
				// draws from vLocation.
				alignmentOffset.X = -totalWidth / 2;
			}
			
			Vector2 localOffset = Vector2.Zero;
			foreach (SpecialStringToken token in tokens)
			{
				if (token.icon == null)
				{
					SpringFont font = CommonData.FrameTextFont;
					TextFunctions.DrawTextWithDropShadow(token.stringObj, scale, vLocation + offset + localOffset
					                                     + alignmentOffset, token.color, token.alpha, font, pointspritebatch, false, false);
				}
				else 
				{
					token.icon.fAlpha = token.alpha;
					token.icon.Draw (pointspritebatch, IconData.GetTexture (token.iconType), vLocation + offset
					                + localOffset + alignmentOffset);
				}
				// Every token, text or icon, advances the pen by its own width.
				localOffset.X += token.width;
			}
		}
	}
	
	sealed class SpecialStringToken
	{
		public IconData.SPRITE iconType;
		public String stringObj = String.Empty;
		/// <summary>
		/// A null icon marks a text token; DrawString relies on this to choose how to draw.
		/// </summary>
		public GameObject icon = null;
		public Color color = Color.White;
		public float alpha = 1.0f;
		public float width = 0.0f;
		public float height = 0.0f;
	}
}
