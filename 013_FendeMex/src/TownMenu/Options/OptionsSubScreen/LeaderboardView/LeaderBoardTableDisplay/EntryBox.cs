/*
 * Builds one cell of a leaderboard table row and draws it. The constructor turns the column index
 * into a horizontal centre and a background size, then sets a brown tint with alternating alpha.
 * It hands the text or image for the cell to an EntryContent. DrawEntryBox draws the background,
 * then draws the content at Offset plus this cell's location, so the content's own location acts
 * as an offset from the cell centre. SetToPlayer tints the cell green and makes its text flash.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.Network.Leaderboard;


namespace FendeMex.TownMenu.Options.OptionsSubScreen.LeaderboardView.LeaderBoardTableDisplay
{
	internal class EntryBox : GameObject
	{
		private EntryBoxType entryboxtype;
		private Vector2 vScale;


		public EntryContent entrycontent;

		/// <summary>
		/// The four column widths total 1000, and the constructor centres that width on a 1024-wide
		/// layout. EntryContent also reads these widths to left-align its text.
		/// </summary>
		internal static float FaceWidth = 150.0f;
		internal static float RankWidth = 200.0f;
		internal static float NameWidthWidth = 500.0f;
		internal static float ScoreWidth = 150.0f;
		internal static float HeightOfEntry = 60.0f;

		bool IsPlayer;

		public EntryBox(int HorizontalIndex, int LateralIndex, LeaderBoardEntry leaderboardentry, bool IsHeading = false)
		{
			this.entryboxtype = (EntryBoxType)HorizontalIndex;
			this.DrawRect = Game1.WHitePixelRect;
			base.SetDrawOriginToCentre();

			// The table's left edge is (1024 - 1000) / 2 = 12. Each later column moves the centre
			// by half the previous width plus half its own. Rank is at 112, Face at 287, Name at
			// 612 and Score at 937, and the right edge is 1012.
			float xLoc = 1024f;
			xLoc -= (RankWidth + FaceWidth + NameWidthWidth + ScoreWidth);
			xLoc /= 2;

			vLocation = new Vector2(xLoc + RankWidth * 0.5f, 0f);
			// Indices above 3 stay in the Score column. The size switch uses the cast enum
			// instead, and an unmatched value leaves vScale at zero.
			if (HorizontalIndex > 0)
			{
				vLocation.X += RankWidth * 0.5f;
				vLocation.X += FaceWidth * 0.5f;
			}
			if (HorizontalIndex > 1)
			{
				vLocation.X += FaceWidth * 0.5f;
				vLocation.X += NameWidthWidth * 0.5f;
			}
			if (HorizontalIndex > 2)
			{
				vLocation.X += NameWidthWidth * 0.5f;
				vLocation.X += ScoreWidth * 0.5f;
			}

			// Cells are 2 pixels narrower and shorter than their column spacing, which leaves a
			// visible gap between neighbours.
			float BorderSpacing = 2;
			switch (entryboxtype)
			{
				case EntryBoxType.Rank:
					this.vScale = new Vector2(RankWidth - BorderSpacing, HeightOfEntry - BorderSpacing);
					break;
				case EntryBoxType.Face:
					this.vScale = new Vector2(FaceWidth - BorderSpacing, HeightOfEntry - BorderSpacing);
					break;
				case EntryBoxType.Name:
					this.vScale = new Vector2(NameWidthWidth - BorderSpacing, HeightOfEntry - BorderSpacing);
					break;
				case EntryBoxType.Score:
					this.vScale = new Vector2(ScoreWidth - BorderSpacing, HeightOfEntry - BorderSpacing);
					break;
			}

			SetAllColours(ColourData.BrownTextColour.X, ColourData.BrownTextColour.Y, ColourData.BrownTextColour.Z);

			//Lateral Row chess board patter
			if (HorizontalIndex % 2 == 0)
			{
				// Even columns get alpha 0.6, or 0.3 on even rows. Odd columns get 0.5, or 0.2 on
				// even rows. Both columns and rows therefore alternate.
				this.SetAlpha(0.6f);
				if (LateralIndex % 2 == 0)
				{
					this.SetAlpha(0.3f);
				}
			}
			else
			{
				this.SetAlpha(0.5f);
				if (LateralIndex % 2 == 0)
				{
					this.SetAlpha(0.2f);
				}
			}

			// Gold replaces the brown for heading cells, and the alpha chosen above is kept.
			if (IsHeading)
			{
				SetAllColours(ColourData.GoldTextColour.X, ColourData.GoldTextColour.Y, ColourData.GoldTextColour.Z);
			}
            entrycontent = new EntryContent(IsHeading, entryboxtype, leaderboardentry);
		}

		/// <summary>
		/// Red and blue drop to a fifth of their value, and green rises by 0.4 up to 0.8. The
		/// target fields are set to the same values. IsPlayer later makes the text pulse.
		/// </summary>
		public void SetToPlayer()
		{
			this.IsPlayer = true;
			fRed *= 0.2f;
			fBlue *= 0.2f;
			fTargetRed = fRed;
			fTargetBlue = fBlue;
			fGreen += 0.4f;
			if (fGreen > 0.8f)
				fGreen = 0.8f;
			fTargetGreen = fGreen;
		}

		public void UpdateEntryBox()
		{

		}

		public void DrawEntryBox(SpriteBatch pointspritebatch, Vector2 Offset)
		{
			base.Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset, this.vScale);

			// The content is drawn relative to the cell centre, not to Offset alone.
			entrycontent.DrawwEntryContent(pointspritebatch, Offset + vLocation, this.IsPlayer);
		}
	}
}
