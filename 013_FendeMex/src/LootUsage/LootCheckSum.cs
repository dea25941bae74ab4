/*
 * Builds a weighted table of boat materials and picks a loot type for a normal drop. CheckLoot
 * merges the seat and boat cost lists for boat types 0 to 13 into masterlootlist and takes Gold
 * out. It then turns each remaining type's share of all pieces into a whole-number percentage
 * weight, and sums those weights. GetLootTypeForNormalDrop builds these tables on first use. With
 * UseOverride set true, the result comes from the player's override or from a fixed roll, and the
 * choice is reported back to the player's stats.
 */
using FendeMex.Economy;

namespace FendeMex.LootUsage
{
	class LootCheckSum
	{
		/// <summary>
		/// Sum of every seat and boat cost by loot type, built by CheckLoot.
		/// </summary>
		internal static LootList masterlootlist;
		/// <summary>
		/// One entry per material whose count is that material's whole-number percentage of all
		/// pieces in masterlootlist.
		/// </summary>
		internal static LootList PercentagesMaterLootList;
		/// <summary>
		/// Sum of the percentage weights; the weighted pick rolls from 0 up to this value
		/// inclusive.
		/// </summary>
		static int AllPercentagesAddedTogether;
		internal static void CheckLoot()
		{
			masterlootlist = new LootList(false);

			// Boat types are cast from the integers 0 to 13, and MergeList adds equal loot types
			// together.
			for (int i = 0; i < 14; i++)
			{
				AddToMasterList(ref masterlootlist, BoatCosts.GetCostForSeat((Boats.BoatType)i).GetAsLootList());
			}

			for (int i = 0; i < 14; i++)
			{
				AddToMasterList(ref masterlootlist, BoatCosts.GetBoatCostByBoat((Boats.BoatType)i).GetAsLootList());
			}

			// Gold entries are zeroed and removed so that only materials feed the percentage
			// weights.
			for (int i = 0; i < masterlootlist.lootentries.Count; i++)
			{
				if (masterlootlist.lootentries[i].loottype == LootType.Gold)
				{
					masterlootlist.lootentries[i].SetPieceCountToZero();
					masterlootlist.lootentries.RemoveAt(i); //remove gold
				}
			}
			//remove the gold from this loot list

			PercentagesMaterLootList = new LootList(false);
			// Decimal keeps the fraction in the division below, so small shares are not lost
			// before truncation.
			decimal AllNumberOfPieces = 0;
			for (int i = 0; i < masterlootlist.lootentries.Count; i++)
			{
				AllNumberOfPieces += masterlootlist.lootentries[i].GetPieceCount();
			}
			for (int i = 0; i < masterlootlist.lootentries.Count; i++)
			{
				// Example: 120 of 400 pieces gives 30. 3 of 400 gives 0.75, which the int cast
				// truncates to 0 and the check below raises to 1.
				int percenatage = (int)(masterlootlist.lootentries[i].GetPieceCount() / AllNumberOfPieces * 100);

				if (masterlootlist.lootentries[i].GetPieceCount() > 0 && percenatage == 0)
				{
					percenatage = 1;
				}

				PercentagesMaterLootList.AddLootEntry(masterlootlist.lootentries[i].loottype, percenatage);
			}

			AllPercentagesAddedTogether = 0;
			for (int i = 0; i < PercentagesMaterLootList.lootentries.Count; i++)
			{
				AllPercentagesAddedTogether += PercentagesMaterLootList.lootentries[i].GetPieceCount();
			}


		}

		internal static LootType GetLootTypeForNormalDrop(Player player)
		{
			if (masterlootlist == null || PercentagesMaterLootList == null)
			{
				CheckLoot();
			}

			LootType lootype = LootType.None;
			// Next has an exclusive upper bound, so the roll lies between 0 and
			// AllPercentagesAddedTogether inclusive.
			int RaidNumberToUse = Game1.Rnd.Next(0, AllPercentagesAddedTogether + 1);

			bool UseOverride = Game1.Rnd.Next(0, 2) == 0;
			UseOverride = true;
			if (UseOverride)
			{
				lootype = player.stats.GetOverrideForNormalGachaDrop();
				if (lootype == LootType.None)
				{
					// Roll over 0 to 109: 0 to 29 gives Wood (30 values), 30 to 53 gives Rope
					// (24), 54 to 73 gives Cloth (20), and 74 to 109 gives Nails (36).
					int i2rnd = Game1.Rnd.Next(0, 110);
					if (i2rnd < 30)
					{
						lootype = LootType.Wood;
					}
					else if (i2rnd < 54)
					{
						lootype = LootType.Rope;
					}
					else if (i2rnd < 74)
					{
						lootype = LootType.Cloth;
					}
					else
					{
						lootype = LootType.Nails;
					}
				}

				// Reports the chosen type, whether it came from the override or from the roll.
				player.stats.PlayerGotGachaFromRaid(lootype);
			}
			else
			{
				// Walks the running total down by each weight until it reaches zero. Example: with
				// weights 30 and 25, a roll of 40 becomes 10 and then -15, so the second type is
				// picked.
				for (int i = 0; i < PercentagesMaterLootList.lootentries.Count; i++)
				{
					if (lootype == LootType.None)
					{
						RaidNumberToUse -= PercentagesMaterLootList.lootentries[i].GetPieceCount();
						if (RaidNumberToUse <= 0)
						{
							lootype = PercentagesMaterLootList.lootentries[i].loottype;
						}
					}
				}
			}

			return lootype;
		}

		/// <summary>
		/// Adds each entry of SmallList into masterlist, summing counts for types that are already
		/// present.
		/// </summary>
		internal static void AddToMasterList(ref LootList masterlist, LootList SmallList)
		{
			masterlist.MergeList(SmallList);
		}

	}
}
