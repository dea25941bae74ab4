/*
 * Shows a ">>" button and a label naming the current board. Both slide in from 1024 to 0 on
 * creation, and Exit slides them back out. A click is accepted only while both lerpers rest at 0.
 * The click returns true for that frame and slides the button and label left towards -1024. Once
 * they pass -1000, the label is rewritten from the type the caller passes in, and the slide comes
 * back from 1024 to 0. SlidingOffset is public so the caller can move its back button along.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.Network.Leaderboard;
using FendeMex.TownMenu.Options.OptionsSubScreen.DeleteSave;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.LeaderboardView.LeaderBoardModeSelection
{
	internal class ModeSelectButtonManager
	{
		public ModeSelectButtonManager()
		{
			this.SwitchViewLerper = new LerpHandler_Float();
			this.NextButton = new UITextButton(">>", 1f);
			this.NextButton.vLocation = new Microsoft.Xna.Framework.Vector2(874f, 715f);
			this.TextToDraw = "Friends";
			this.TextOb = new GameObject();
			this.TextOb.SetAllColours(ColourData.GoldTextColour);
			this.TextOb.vLocation = new Microsoft.Xna.Framework.Vector2(774f, 690f);
			// X is overwritten to 512, which centres the label. Only the Y value of 690 from the
			// line above is kept.
			this.TextOb.vLocation.X = 512f;
			this.TextOb.scale = AssetContainer.TextScaleSix;
			this.lerper = new LerpHandler_Float();
			this.lerper.SetLerp(true, 1024f, 0f, 3f, false);
			this.SideOffset = new Microsoft.Xna.Framework.Vector2(this.lerper.Value, 0f);
		}

		public bool UpdateModeSelectButtonManager(float DeltaTime, Player player, LEADERBOARDTYPE leaderboardtype)
		{
			bool result = false;
			this.lerper.UpdateLerpHandler(DeltaTime);
			this.SwitchViewLerper.UpdateLerpHandler(DeltaTime);
			if (this.lerper.Value == 0f && this.SwitchViewLerper.Value == 0f)
			{
				result = this.NextButton.IsClicked(player.player.touchinput, this.Offset, 0f, 0f, false);
				if (result)
				{
					this.SwitchingView = true;
					this.SwitchViewLerper.SetLerp(false, 0f, -1024f, 3f, false);
				}
			}
			this.SideOffset = new Microsoft.Xna.Framework.Vector2(this.lerper.Value, 0f);
			this.SwitchViewLerper.UpdateLerpHandler(DeltaTime);
			// The label text comes from the type passed in on this frame, not on the click frame.
			// The caller cycles its type on the click frame, so the label shows the new board.
			// Example: a click on Friends leads the caller to pass AllPlayers, and the label
			// becomes "All".
			if (this.SwitchingView && this.SwitchViewLerper.Value < -1000f)
			{
				if (leaderboardtype == LEADERBOARDTYPE.Friends)
				{
					this.TextToDraw = "Friends";
				}
				else if (leaderboardtype == LEADERBOARDTYPE.AllPlayers)
				{
					this.TextToDraw = "All";
				}
				else
				{
					this.TextToDraw = "Best";
				}
				this.SwitchViewLerper.SetLerp(true, 1024f, 0f, 3f, false);
			}
			this.SlidingOffset = new Microsoft.Xna.Framework.Vector2(this.SwitchViewLerper.Value, 0f);
			return result;
		}

		public void Exit()
		{
			// This sends the main lerper from 0 to 1024, so the button and label slide off to the
			// right.
			this.lerper.SetLerp(true, 0f, 1024f, 3f, false);
		}

		public void DrawModeSelectButtonManager(SpriteBatch pointspritebatch)
		{
			this.NextButton.DrawButton(pointspritebatch, this.Offset + this.SideOffset + this.SlidingOffset, 1f);
			SEngine.TextFunctions.DrawTextWithDropShadow(this.TextToDraw, this.TextOb.scale, this.TextOb.vLocation + this.SideOffset + this.SlidingOffset, this.TextOb.GetColour(), this.TextOb.fAlpha, AssetContainer.PixelFont, pointspritebatch, false, true);
		}

		private UITextButton NextButton;

		private string TextToDraw;

		private GameObject TextOb;

		private Microsoft.Xna.Framework.Vector2 Offset;

		private LerpHandler_Float lerper;

		private Microsoft.Xna.Framework.Vector2 SideOffset;

		private LerpHandler_Float SwitchViewLerper;

		private bool SwitchingView;

		public Microsoft.Xna.Framework.Vector2 SlidingOffset;
	}
}
