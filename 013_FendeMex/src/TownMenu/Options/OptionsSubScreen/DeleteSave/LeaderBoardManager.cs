/*
 * Runs the leaderboard screen. The constructor hides the screen heading, switches the menu camera
 * to its credits setting, builds a Friends table and starts the back button sliding in from -512
 * to 0. Each update advances the table, the mode button and the back button, and cycles the board
 * type when the mode button is clicked. A back press starts a single exit that slides every part
 * out. The update returns true only once the back button has moved past -500, and it then forces
 * the heading back on. Draw relies on lerp values that update has just advanced.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.Network.Leaderboard;
using FendeMex.TownMenu.HeadingsManager;
using FendeMex.TownMenu.Options.OptionsSubScreen.DeleteSave;
using FendeMex.TownMenu.Options.OptionsSubScreen.LeaderboardView.LeaderBoardModeSelection;
using FendeMex.TownMenu.Options.OptionsSubScreen.LeaderboardView.LeaderBoardTableDisplay;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.DeleteSave
{
	internal class LeaderBoardManager
	{
		public LeaderBoardManager(Player player)
		{
			this.leaderbardtypeshowing = LEADERBOARDTYPE.Friends;
			this.modeselectbuttonmanager = new ModeSelectButtonManager();
			ScreenHeadingManager.ForceOffScreen = true;
			MenuCameraManager.SetCameraForCredits(true);
			this.tabledisplay = new TableDisplayHandler(player, this.leaderbardtypeshowing);
			this.BackButton = ButtonGetter.GetBackButton();
			// The back button sits 40 units lower than the default position ButtonGetter gives it.
			this.BackButton.vLocation.Y = this.BackButton.vLocation.Y + 40f;
			this.BackButtonLerper = new LerpHandler_Float();
			this.BackButtonLerper.SetLerp(true, -512f, 0f, 2f, false);
			// With no cached friend entries, both livestats and the table are flagged as waiting,
			// so the table shows its waiting message until entries arrive.
			if (player.livestats.Friendleaderboardentries == null || player.livestats.Friendleaderboardentries.Count == 0)
			{
				player.livestats.WaitingForFriendsLeaderBoards = true;
				this.tabledisplay.WAITING_ForleaderboardsToDownload = true;
			}
		}

		public bool UpdateLeaderBoardManager(Player player, float DeltaTime, out bool StartedExitNow)
		{
			bool result = false;
			StartedExitNow = false;
			// The field is reset every frame, so it is true only on the frame the exit begins.
			this.StartedExit = false;
			this.tabledisplay.UpdateTableDisplayHandler(DeltaTime, this.leaderbardtypeshowing, player);
			this.BackButtonLerper.UpdateLerpHandler(DeltaTime);
			// The click test is offset by the lerper's current X, so the hit area follows the
			// sliding button.
			bool triggerBackButton = this.BackButton.IsClicked(player.player.touchinput, new Microsoft.Xna.Framework.Vector2(this.BackButtonLerper.Value, 0f), 0f, 0f, false);
			// A hardware back tap counts only once the button has fully arrived at 0. While the
			// button is still sliding in, the tap is left unconsumed.
			if (player.inputmap.BackTapped && this.BackButtonLerper.Value == 0f)
			{
				triggerBackButton = true;
				player.inputmap.ConsumBackButton();
			}
			bool SwitchMode = this.modeselectbuttonmanager.UpdateModeSelectButtonManager(DeltaTime, player, this.leaderbardtypeshowing);
			// The board type cycles Friends to AllPlayers to WorldBest and back to Friends. The
			// table is told on the same frame so it can slide out its old rows.
			if (SwitchMode)
			{
				if (this.leaderbardtypeshowing == LEADERBOARDTYPE.Friends)
				{
					this.leaderbardtypeshowing = LEADERBOARDTYPE.AllPlayers;
				}
				else if (this.leaderbardtypeshowing == LEADERBOARDTYPE.AllPlayers)
				{
					this.leaderbardtypeshowing = LEADERBOARDTYPE.WorldBest;
				}
				else if (this.leaderbardtypeshowing == LEADERBOARDTYPE.WorldBest)
				{
					this.leaderbardtypeshowing = LEADERBOARDTYPE.Friends;
				}
				this.tabledisplay.Switch(this.leaderbardtypeshowing, player);
			}
			// The Exiting latch makes the exit sequence run at most once, even if back is pressed
			// again while everything is sliding out.
			if (!this.Exiting & triggerBackButton)
			{
				this.modeselectbuttonmanager.Exit();
				StartedExitNow = true;
				this.StartedExit = true;
				this.tabledisplay.StartExit();
				this.Exiting = true;
				MenuCameraManager.SetCameraForCredits(false);
				this.BackButtonLerper.SetLerp(false, 0f, -512f, 3f, false);
			}
			// The check uses -500 rather than the end value -512, so the screen reports it is
			// finished just before the slide completes.
			if (this.Exiting && this.BackButtonLerper.Value < -500f)
			{
				result = true;
				ScreenHeadingManager.ForceOnScreen = true;
			}
			return result;
		}

		public void DrawLeaderBoardManager(SpriteBatch pointspritebatch)
		{
			this.tabledisplay.DrawTableDisplayHandler(pointspritebatch);
			// The mode selector's SlidingOffset is added here, so the back button slides together
			// with the mode label during a view switch.
			this.BackButton.DrawButton(pointspritebatch, new Microsoft.Xna.Framework.Vector2(this.BackButtonLerper.Value, 0f) + this.modeselectbuttonmanager.SlidingOffset, 1f);
			this.modeselectbuttonmanager.DrawModeSelectButtonManager(pointspritebatch);
		}

		private bool StartedExit;

		private bool Exiting;

		private TableDisplayHandler tabledisplay;

		private UITextButton BackButton;

		private LerpHandler_Float BackButtonLerper;

		private ModeSelectButtonManager modeselectbuttonmanager;

		private LEADERBOARDTYPE leaderbardtypeshowing;
	}
}
