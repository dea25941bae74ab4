/*
 * One table row made of four EntryBox cells. It is either a data row built from a LeaderBoardEntry
 * or the header row. Rows slide horizontally from -1024 to 0 over 1.5, and Exit reverses the
 * slide. Data rows with even indices use a multiplier of -1, so neighbouring rows enter from
 * opposite sides. The vertical position comes from the row index.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using FendeMex.GenericUI;
using FendeMex.Network.Leaderboard;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.LeaderboardView.LeaderBoardTableDisplay
{
	internal class TableEntry
	{
		public TableEntry(LeaderBoardEntry leaderboardentry, int HeightIndex)
		{
			this.entries = new FendeMex.TownMenu.Options.OptionsSubScreen.LeaderboardView.LeaderBoardTableDisplay.EntryBox[4];
			for (int i = 0; i < this.entries.Length; i++)
			{
				this.entries[i] = new FendeMex.TownMenu.Options.OptionsSubScreen.LeaderboardView.LeaderBoardTableDisplay.EntryBox(i, HeightIndex, leaderboardentry, false);
			}
			this.SetLerp();
			this.LerpMultiplier = 1f;
			// Example: row 0 is even, so its drawn X starts at -1024 × -1 = +1024 and it enters
			// from the right. Row 1 enters from the left.
			if (HeightIndex % 2 == 0)
			{
				this.LerpMultiplier = -1f;
			}
			// Rows sit one entry height below the header. Example: the header is at 0.5H and
			// HeightIndex 2 gives 3H + 0.5H = 3.5H.
			this.VerticalBaseOffset.Y = (HeightIndex + 1) * FendeMex.TownMenu.Options.OptionsSubScreen.LeaderboardView.LeaderBoardTableDisplay.EntryBox.HeightOfEntry;
			this.VerticalBaseOffset.Y = this.VerticalBaseOffset.Y + FendeMex.TownMenu.Options.OptionsSubScreen.LeaderboardView.LeaderBoardTableDisplay.EntryBox.HeightOfEntry * 0.5f;
		}

		public void SetToPlayer()
		{
			this.IsPlayer = true;
			for (int i = 0; i < this.entries.Length; i++)
			{
				this.entries[i].SetToPlayer();
			}
		}

		public TableEntry(bool ThisIsTheHeading)
		{
			this.entries = new FendeMex.TownMenu.Options.OptionsSubScreen.LeaderboardView.LeaderBoardTableDisplay.EntryBox[4];
			// The header always uses multiplier 1, so it enters from the left.
			this.LerpMultiplier = 1f;
			for (int i = 0; i < this.entries.Length; i++)
			{
				this.entries[i] = new FendeMex.TownMenu.Options.OptionsSubScreen.LeaderboardView.LeaderBoardTableDisplay.EntryBox(i, 0, null, true);
			}
			this.VerticalBaseOffset.Y = FendeMex.TownMenu.Options.OptionsSubScreen.LeaderboardView.LeaderBoardTableDisplay.EntryBox.HeightOfEntry * 0.5f;
			this.SetLerp();
		}

		private void SetLerp()
		{
			this.lerper = new LerpHandler_Float();
			this.lerper.SetLerp(true, -1024f, 0f, 1.5f, false);
		}

		public void Exit()
		{
			this.lerper.SetLerp(false, 0f, -1024f, 1.5f, false);
		}

		public void UpdateTableEntry(float DeltaTime)
		{
			this.lerper.UpdateLerpHandler(DeltaTime);
			for (int i = 0; i < this.entries.Length; i++)
			{
				this.entries[i].UpdateEntryBox();
			}
		}

		public void DrawTableEntry(SpriteBatch pointspritebatch)
		{
			for (int i = 0; i < this.entries.Length; i++)
			{
				// Every cell gets the same row offset, and each EntryBox places itself by the
				// column index it was built with.
				this.entries[i].DrawEntryBox(pointspritebatch, this.VerticalBaseOffset + new Microsoft.Xna.Framework.Vector2(this.lerper.Value * this.LerpMultiplier, 0f));
			}
		}

		public FendeMex.TownMenu.Options.OptionsSubScreen.LeaderboardView.LeaderBoardTableDisplay.EntryBox[] entries;

		private Microsoft.Xna.Framework.Vector2 VerticalBaseOffset;

		private LerpHandler_Float lerper;

		private float LerpMultiplier;

		private bool IsPlayer;
	}
}
