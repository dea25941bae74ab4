/*
 * Prepares and draws what sits inside one leaderboard cell. Heading cells show localized column
 * titles centred on the cell. Ordinary cells show rank, score or name as text left-aligned 10
 * pixels inside the cell, or a face image centred on the cell. vLocation here is an offset from
 * the cell centre, because EntryBox passes its own position as Position. Text for the player's row
 * pulses in brightness.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using SEngine.Objects;
using FendeMex.GenericUI;
using FendeMex.Network.Leaderboard;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.LeaderboardView.LeaderBoardTableDisplay
{
	internal class EntryContent : GameObject 
	{
		private bool DrawImage;

		public string Text;

		private float TextScaleModifier;

		public EntryContent(bool IsHeading, EntryBoxType entryboxtype, LeaderBoardEntry leaderboardentry)
		{
			TextScaleModifier = 1f;
			// Text is drawn at scale 4. The face image switches to 2.
			this.scale = 4f;

			if (IsHeading)
			{
                this.SetAllColours(ColourData.GoldTextColour.X, ColourData.GoldTextColour.Y, ColourData.GoldTextColour.Z);

				switch (entryboxtype)
				{
					case EntryBoxType.Face:	Text = Localization.GetText(1709); break;
					case EntryBoxType.Name: Text = Localization.GetText(1710); break;
					case EntryBoxType.Rank: Text = Localization.GetText(1711); break;
					case EntryBoxType.Score: Text = Localization.GetText(352); break;
				}

				// The measured width times the scale, halved, shifts the title left so that it is
				// centred on the cell.
				Vector2 vTotalTextSize = SpringFontUtil.MeasureString(Text, AssetContainer.PixelFont);
				this.vLocation.X -= vTotalTextSize.X * this.scale * 0.5f;
			}
			else
			{
				switch (entryboxtype)
				{
					case EntryBoxType.Face:
						{
							DrawRect = new Rectangle(377, 127, 17, 17);
							base.SetDrawOriginToCentre();
							DrawImage = true;
							this.scale = 2f;
						}
						break;
					case EntryBoxType.Name:
						{
							Text = leaderboardentry.PlayerDisplayName;

							if (Text != null)
							{
								if (Text.Length > 0)
								{
									Vector2 vTotalTextSize = SpringFontUtil.MeasureString(Text, AssetContainer.PixelFont);

									// 120 font units at scale 4 give 480 pixels. A name measuring
									// 240 units gets a modifier of 0.5 and is drawn at scale 2.
									// From the start 240 pixels left of centre, it ends 240 pixels
									// right of centre, inside the 500-wide column. Null or empty
									// names keep a modifier of 1.
									float fWidthAvailable = 120f;
									this.TextScaleModifier = Math.Min(1f, fWidthAvailable / vTotalTextSize.X);
								}
							}
						}
						break;
					case EntryBoxType.Rank: Text = leaderboardentry.GlobalPosition + ""; break;
					case EntryBoxType.Score: Text = leaderboardentry.Score + ""; break;
				}

				if (!DrawImage)
				{
					switch (entryboxtype)
					{
						// Moving left by half the column width and then right by 10 puts the text
						// start 10 pixels inside the cell's left edge.
						case EntryBoxType.Face: this.vLocation.X -= EntryBox.FaceWidth * 0.5f; break;
						case EntryBoxType.Name: this.vLocation.X -= EntryBox.NameWidthWidth * 0.5f; break;
						case EntryBoxType.Rank: this.vLocation.X -= EntryBox.RankWidth * 0.5f; break;
						case EntryBoxType.Score: this.vLocation.X -= EntryBox.ScoreWidth * 0.5f; break;
					}

					this.vLocation.X += 10f;
				}
			}

			if (!DrawImage)
			{
				// Text is raised by 3.5 times the scale, which is 14 pixels at scale 4. The image
				// is not moved.
				this.vLocation.Y -= 3.5f * this.scale;
			}
		}

		public void UpdateEntryContent()
		{
			
		}

		public void DrawwEntryContent(SpriteBatch pointspritebatch, Vector2 Position, bool IsPlayer)
		{
			if (DrawImage)
			{
				Draw(pointspritebatch, AssetContainer.UISheet, Position);
			}
			else
			{
				float fBrightness = 1f;

				if (IsPlayer)
				{
					// Brightness follows the shared flashing alpha. At 0.5 it is 0.2 + 0.4 = 0.6.
					// Face images ignore IsPlayer.
					fBrightness = 0.2f + (FlashingAlpha.Medium.fAlpha * 0.8f);
				}

				TextFunctions.DrawTextWithDropShadow(Text, scale * TextScaleModifier, vLocation + Position, GetColour(), fAlpha * fBrightness, AssetContainer.PixelFont, pointspritebatch, false, false);
			}
		}
	}
}
