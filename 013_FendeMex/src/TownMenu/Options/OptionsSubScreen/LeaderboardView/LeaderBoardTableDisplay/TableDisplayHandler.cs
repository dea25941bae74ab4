/*
 * Builds and animates leaderboard table rows from the lists cached on player.livestats. SetUp
 * makes a header row and one row per cached entry, and highlights the row whose UserID matches the
 * player's own UID. If the AllPlayers or WorldBest list is null, it raises waiting flags instead.
 * Switch slides the current rows out. For Friends it rebuilds at once; for the other boards it
 * only raises flags. The update then polls every frame until data appears and rebuilds. While
 * waiting, draw flashes a waiting or no-internet message above the rows.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using Spring.Comms;
using FendeMex.GenericUI;
using FendeMex.Network;
using FendeMex.Network.Leaderboard;
using FendeMex.Processors;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.LeaderboardView.LeaderBoardTableDisplay
{
	internal class TableDisplayHandler
	{
		public TableDisplayHandler(Player player, LEADERBOARDTYPE leaderboardtype)
		{
			SetUp(leaderboardtype, player);
		}

		/// <summary>
		/// Both the header and the row list are replaced, so any rows still sliding out are dropped
		/// and the new rows start their own slide-in.
		/// </summary>
		private void SetUp(LEADERBOARDTYPE leaderboardtype, Player player)
		{
			this.HeaderEntry = new TableEntry(true);
			this.tableentries = new System.Collections.Generic.List<FendeMex.TownMenu.Options.OptionsSubScreen.LeaderboardView.LeaderBoardTableDisplay.TableEntry>();
			if (leaderboardtype == LEADERBOARDTYPE.Friends)
			{
				// A null friend list is replaced with an empty one, so this loop and the Count
				// check in the update never dereference null.
				if (player.livestats.Friendleaderboardentries == null)
				{
					player.livestats.Friendleaderboardentries = new System.Collections.Generic.List<LeaderBoardEntry>();
				}
				bool hasUid;
				string mainUID = player.socialData.GetThisUID(SocialType.Playfab, out hasUid);
				int rowIndex = 0;
				// Friends are read from last to first while rowIndex counts up. Example: with 3
				// entries, entry 2 becomes row 0 and entry 0 becomes row 2.
				for (int i = player.livestats.Friendleaderboardentries.Count - 1; i >= 0; i--)
				{
					FendeMex.TownMenu.Options.OptionsSubScreen.LeaderboardView.LeaderBoardTableDisplay.TableEntry tableEntry = new FendeMex.TownMenu.Options.OptionsSubScreen.LeaderboardView.LeaderBoardTableDisplay.TableEntry(player.livestats.Friendleaderboardentries[i], rowIndex);
					if (hasUid && mainUID == player.livestats.Friendleaderboardentries[i].UserID)
					{
						// Column 2 of the player's own row shows the main display name instead of
						// the entry's text. This happens only when a UID was found.
						tableEntry.entries[2].entrycontent.Text = player.socialData.GetMainDisplayName();
						tableEntry.SetToPlayer();
					}
					this.tableentries.Add(tableEntry);
					rowIndex++;
				}
				return;
			}
			if (leaderboardtype == LEADERBOARDTYPE.AllPlayers)
			{
				if (player.livestats.GloballeaderboardentriesAroundMe == null)
				{
					// With no list yet, no rows are added, but the header built above is still
					// shown.
					this.WAITING_ForleaderboardsToDownload = true;
					player.livestats.WaitingForGlobalLeaderBoards = true;
					return;
				}
				bool hasUid;
				string mainUID = player.socialData.GetThisUID(SocialType.Playfab, out hasUid);
				for (int j = 0; j < player.livestats.GloballeaderboardentriesAroundMe.Count; j++)
				{
					FendeMex.TownMenu.Options.OptionsSubScreen.LeaderboardView.LeaderBoardTableDisplay.TableEntry tableEntry = new FendeMex.TownMenu.Options.OptionsSubScreen.LeaderboardView.LeaderBoardTableDisplay.TableEntry(player.livestats.GloballeaderboardentriesAroundMe[j], j);
					if (hasUid && mainUID == player.livestats.GloballeaderboardentriesAroundMe[j].UserID)
					{
						tableEntry.entries[2].entrycontent.Text = player.socialData.GetMainDisplayName();
						tableEntry.SetToPlayer();
					}
					this.tableentries.Add(tableEntry);
				}
				return;
			}
			if (leaderboardtype == LEADERBOARDTYPE.WorldBest)
			{
				if (player.livestats.WorldBestLeaderboards == null)
				{
					this.WAITING_ForleaderboardsToDownload = true;
					player.livestats.WaitingForWorldBestLeaderBoards = true;
					return;
				}
				bool hasUid;
				string mainUID = player.socialData.GetThisUID(SocialType.Playfab, out hasUid);
				for (int k = 0; k < player.livestats.WorldBestLeaderboards.Count; k++)
				{
					FendeMex.TownMenu.Options.OptionsSubScreen.LeaderboardView.LeaderBoardTableDisplay.TableEntry tableEntry = new FendeMex.TownMenu.Options.OptionsSubScreen.LeaderboardView.LeaderBoardTableDisplay.TableEntry(player.livestats.WorldBestLeaderboards[k], k);
					if (hasUid && mainUID == player.livestats.WorldBestLeaderboards[k].UserID)
					{
						tableEntry.entries[2].entrycontent.Text = player.socialData.GetMainDisplayName();
						tableEntry.SetToPlayer();
					}
					this.tableentries.Add(tableEntry);
				}
			}
		}

		/// <summary>
		/// Friends is rebuilt straight from the cache. For the other two boards, only flags are
		/// set, and the update rebuilds once the AllPlayers list is non-null or the WorldBest list
		/// is non-empty. That can be the very next update if data is already cached.
		/// </summary>
		public void Switch(LEADERBOARDTYPE nextleaderboardtoshow, Player player)
		{
			this.StartExit();
			if (nextleaderboardtoshow == LEADERBOARDTYPE.AllPlayers)
			{
				this.WAITING_ForleaderboardsToDownload = true;
				player.livestats.WaitingForGlobalLeaderBoards = true;
				return;
			}
			if (nextleaderboardtoshow == LEADERBOARDTYPE.Friends)
			{
				this.SetUp(nextleaderboardtoshow, player);
				return;
			}
			if (nextleaderboardtoshow == LEADERBOARDTYPE.WorldBest)
			{
				this.WAITING_ForleaderboardsToDownload = true;
				player.livestats.WaitingForWorldBestLeaderBoards = true;
			}
		}

		public void StartExit()
		{
			this.HeaderEntry.Exit();
			for (int i = 0; i < this.tableentries.Count; i++)
			{
				this.tableentries[i].Exit();
			}
		}

		public void UpdateTableDisplayHandler(float DeltaTime, LEADERBOARDTYPE leaderboardtype, Player player)
		{
			this.HeaderEntry.UpdateTableEntry(DeltaTime);
			for (int i = 0; i < this.tableentries.Count; i++)
			{
				this.tableentries[i].UpdateTableEntry(DeltaTime);
			}
			if (this.WAITING_ForleaderboardsToDownload)
			{
				// On a disconnection notice, the request times on livestats are set to now and the
				// no-internet message is shown. The static flag is then cleared so the notice is
				// handled once.
				if (LeaderBoardEvents.ResetAllTimes_InternetWasDisconnected)
				{
					player.livestats.NextAllowedLeaderBoardRequestForGlobal = DateTime.UtcNow;
					player.livestats.NextAllowedLeaderBoardRequestForGlobal = DateTime.UtcNow;
					player.livestats.NextAllowedWorldBest = DateTime.UtcNow;
					this.NoInternetError = true;
					LeaderBoardEvents.ResetAllTimes_InternetWasDisconnected = false;
				}
				if (leaderboardtype == LEADERBOARDTYPE.AllPlayers)
				{
					if (player.livestats.GloballeaderboardentriesAroundMe != null)
					{
						this.NoInternetError = false;
						this.WAITING_ForleaderboardsToDownload = false;
						this.SetUp(leaderboardtype, player);
						return;
					}
				}
				else if (leaderboardtype == LEADERBOARDTYPE.Friends)
				{
					// Friends data is accepted if entries exist or a retrieval has finished, even
					// with an empty result. The retrieval flag is cleared so a later wait needs a
					// fresh retrieval, and the entries are sorted before the rebuild.
					if (player.livestats.Friendleaderboardentries.Count > 0 || player.livestats.HasRetrievedFriendsLeaderBoard)
					{
						player.livestats.HasRetrievedFriendsLeaderBoard = false;
						LeaderBoardSorter.SortLeaderboardEntriesToFindPlayer_ServerFresh(player, player.livestats.Friendleaderboardentries, LEADERBOARDTYPE.Friends);
						this.NoInternetError = false;
						this.WAITING_ForleaderboardsToDownload = false;
						this.SetUp(leaderboardtype, player);
						return;
					}
				}
				else if (leaderboardtype == LEADERBOARDTYPE.WorldBest && player.livestats.WorldBestLeaderboards != null && player.livestats.WorldBestLeaderboards.Count > 0)
				{
					this.NoInternetError = false;
					this.WAITING_ForleaderboardsToDownload = false;
					this.SetUp(leaderboardtype, player);
				}
			}
		}

		public void DrawTableDisplayHandler(SpriteBatch pointspritebatch)
		{
			if (this.WAITING_ForleaderboardsToDownload)
			{
				string teext = SEngine.Localization.Localization.GetText(1707);
				if (this.NoInternetError)
				{
					teext = SEngine.Localization.Localization.GetText(1708);
				}
				// Alpha is 0.2 + 0.6 × the flashing value. For a flashing value between 0 and 1,
				// that gives 0.2 to 0.8, so the text never fully disappears.
				SEngine.TextFunctions.DrawJustifiedText(teext, AssetContainer.TextScaleFour, new Microsoft.Xna.Framework.Vector2(512f, 300f), Microsoft.Xna.Framework.Color.White, 0.2f + 0.6f * FlashingAlpha.Medium.fAlpha, AssetContainer.PixelFont, pointspritebatch, false, false);
			}
			this.HeaderEntry.DrawTableEntry(pointspritebatch);
			for (int i = 0; i < this.tableentries.Count; i++)
			{
				this.tableentries[i].DrawTableEntry(pointspritebatch);
			}
		}

		private System.Collections.Generic.List<FendeMex.TownMenu.Options.OptionsSubScreen.LeaderboardView.LeaderBoardTableDisplay.TableEntry> tableentries;

		private FendeMex.TownMenu.Options.OptionsSubScreen.LeaderboardView.LeaderBoardTableDisplay.TableEntry HeaderEntry;

		private bool NoInternetError;

		/// <summary>
		/// This field is public so LeaderBoardManager can raise it when no friend entries were
		/// cached at construction.
		/// </summary>
		public bool WAITING_ForleaderboardsToDownload;
	}
}
