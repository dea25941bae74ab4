/*
 * Awards one statue piece when a single-player run has reached a wave beyond the player's recorded
 * best, and reports whether it did. The record rises by exactly one per call rather than jumping
 * to the current wave, so a run that passes the record by several waves earns one piece per call.
 */
using System.Collections.Generic;
using SEngine;
using FendeMex.Network.Messages.MessageTypes;
using FendeMex.TownMenu.RoutePicker;
using FendeMex.TownMenu.World;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.CampFire.CampFireStatue
{
	internal class CampStatueChecker
	{
		internal static bool CheckForNewStatueUpdate(Player player)
		{
			bool gotNewPiece = false;
			// Example: with a record of 4 and current wave 7, the record becomes 5 and piece 5 is
			// built. Later calls while the wave is still 7 raise it to 6, then 7, and after that
			// return false.
			if (RouteSelectionManager.currentlyselectedRoute == Route.SinglePlayerGame && WaveWrapManager.CurrentWave > player.stats.HighestWaveEverReached)
			{
				gotNewPiece = true;
				player.stats.HighestWaveEverReached++;
				player.achievements.BuildStatusPiece(player.stats.HighestWaveEverReached);
				GiftPack pack = new GiftPack();
				pack.lootlist = new List<Vector2Int>();
				pack.lootlist.Add(new Vector2Int(20, 100));
				pack.lootlist.Add(new Vector2Int(-1, 20));
				pack.source = 1;
				pack.CheckCheckSum(true);
				string waveText = string.Format(SEngine.Localization.Localization.GetText(2168), player.stats.HighestWaveEverReached) + SEngine.Localization.Localization.GetText(2169);
				List<string> addsubtext = new List<string> { waveText, SEngine.Localization.Localization.GetText(2170) };
				string captionText = SEngine.Localization.Localization.GetText(2171);
				MessageBase_GiftThings message = new MessageBase_GiftThings(pack, addsubtext, captionText, 0);
				MessageDisplaySystem.PendingMessages.AddNewmessage(message, player);
				// Saves at once so the raised record is stored along with the new piece.
				player.SaveThisPlayer(false, false);
			}
			return gotNewPiece;
		}
	}
}
