/*
 * Keeps a list of LootEntry counts keyed by LootType and provides add, subtract, merge,
 * affordability and save/load operations on it. AddLootEntry adds to an existing entry of the same
 * type or appends a new entry built with UsingCon, and it ignores Nothing. Subtraction comes in a
 * clamped form that takes what is there and an all-or-nothing form that checks every entry before
 * changing any. VallidateInvisibleCurrency trims a player's InvisibleLootlist for each of the five
 * materials against ghost caps and the real inventory.
 */
using System;
using System.Collections.Generic;
using SEngine;

namespace FendeMex.LootUsage
{
	class LootList
	{
		public List<LootEntry> lootentries;
		/// <summary>
		/// Passed to every LootEntry this list creates.
		/// </summary>
		bool UsingCon;

		public LootList(bool UseCon)
		{
			UsingCon = UseCon;
			lootentries = new List<LootEntry>();
		}

		public void AddLootEntry(LootType loottype, int NumberOfEntries)
		{
			if (loottype == LootType.Nothing)
				return;

			bool AddedItemsAlready = false;
			foreach (LootEntry item in lootentries)
			{
				if (item.loottype == loottype)
				{
					AddedItemsAlready = true;
					item.AddPieceCount(NumberOfEntries);
				}
			}


			if (!AddedItemsAlready)
			{
				LootEntry entry = new LootEntry(loottype, NumberOfEntries, UsingCon);
				lootentries.Add(entry);
			}
		}

		internal static void VallidateInvisibleCurrency(Player player)
		{
			DoThin(LootType.Gold, player);
			DoThin(LootType.Wood, player);
			DoThin(LootType.Rope, player);
			DoThin(LootType.Cloth, player);
			DoThin(LootType.Nails, player);
		}

		private static void DoThin(LootType loottype, Player player)
		{
			// Example: with a ghost amount of 5, an invisible amount of 10 and an inventory of 12,
			// the sum 15 exceeds 12, so the invisible amount becomes 7. With a ghost amount of 20,
			// Math.Max clamps it to 0.
			int ghostedamount = player.inventory.CurrentGhostBankCaps.GetCount(loottype, true);
			int ActualInventoryAmount = player.inventory.GetItemCount(loottype);
			int HowMuchIsCurrenltyinInvisible = player.inventory.InvisibleLootlist.GetItemCount(loottype);



			if (ghostedamount + HowMuchIsCurrenltyinInvisible > ActualInventoryAmount)
			{
				player.inventory.InvisibleLootlist.ForceSetItemCount(loottype, Math.Max(0 , ActualInventoryAmount - ghostedamount));
			}
		}

		/// <summary>
		/// Returns the amount actually removed, capped at the current count. Example: with a count
		/// of 4 and a request of 10, 4 is removed and 4 is returned. A missing type returns 0.
		/// </summary>
		public int SubtractAsMuchAsPoissible(LootType loottype, int NumberOfEntriesToSubtract)
		{
			bool found = false;
			foreach (LootEntry item in lootentries)
			{
				if (item.loottype == loottype)
				{
					int result = item.GetPieceCount();
					
					if (NumberOfEntriesToSubtract > result)
					{
						NumberOfEntriesToSubtract = result;
					}
					item.AddPieceCount(-NumberOfEntriesToSubtract);

					found = true;
				}
			}

			if (found)
			{
				return NumberOfEntriesToSubtract;
			}

			return 0;
		}
		/// <summary>
		/// In check mode the first matching entry answers whether it holds enough, and nothing
		/// changes. Otherwise the amount is subtracted and a negative result is clamped to zero,
		/// and the method returns true only if the count stayed at zero or above. A missing type
		/// returns false.
		/// </summary>
		public bool SubtractLootEntry(LootType loottype, int NumberOfEntriesToSubtract, bool CheckSubtractOnly = false)
		{
			bool found = false;
			foreach (LootEntry item in lootentries)
			{
				if (item.loottype == loottype)
				{
					if (CheckSubtractOnly)
					{
						if (item.GetPieceCount() >= NumberOfEntriesToSubtract)
						{
							return true;
						}
						return false;
					}
					else
					{
						item.AddPieceCount(-NumberOfEntriesToSubtract);
						if (item.GetPieceCount() < 0)
						{
							item.SetPieceCountToZero();
						}
						else
						{
							found = true;
						}
					}
				}
			}

			return found;
		}

		public void ForceSetItemCount(LootType loottype, int Value)
		{
			int result = 0;
			foreach (LootEntry item in lootentries)
			{
				if (item.loottype == loottype)
				{
					item.HSP(Value);
				}
			}
		}
		/// <summary>
		/// Returns 0 for a missing type; if there are duplicate entries, the last match wins.
		/// </summary>
		public int GetItemCount(LootType loottype)
		{
			int result = 0;
			foreach (LootEntry item in lootentries)
			{
				if (item.loottype == loottype)
				{
					result = item.GetPieceCount();
				}
			}

			return result;
		}

		public void MergeList(LootList listtomerge)
		{
			foreach (LootEntry item in listtomerge.lootentries)
			{
				AddLootEntry(item.loottype, item.GetPieceCount());
			}

		}

		/// <summary>
		/// After each clamped subtraction, the entry in lootlisttosubtract is rewritten to the
		/// amount actually removed, so the caller can see what was taken. The method always returns
		/// true.
		/// </summary>
		public bool SubtractAsMuchOfThisLootListAsPossible(LootList lootlisttosubtract)
		{
			foreach (LootEntry item in lootlisttosubtract.lootentries)
			{
				int removed = SubtractAsMuchAsPoissible(item.loottype, item.GetPieceCount());
				if (item.GetPieceCount() != removed)
				{
					item.HSP(removed);
				}
			}

			return true;
		}
		/// <summary>
		/// The first pass only checks and the second subtracts, so a shortfall leaves this list
		/// untouched. Example: a cost of Wood 5 and Rope 2 against a list holding Wood 5 and Rope 1
		/// fails, and nothing is removed.
		/// </summary>
		public bool SubtractThisLootList(LootList lootlisttosubtract)
		{
			bool Success = true;
			foreach (LootEntry item in lootlisttosubtract.lootentries)
			{
				bool CheckResult = SubtractLootEntry(item.loottype, item.GetPieceCount(), true);

				if (!CheckResult)
				{
					Success = false;
				}
			}

			if (Success)
			{
				foreach (LootEntry item in lootlisttosubtract.lootentries)
				{
					bool CheckResult = SubtractLootEntry(item.loottype, item.GetPieceCount(), false);

					if (!CheckResult)
					{
						Success = false;
					}
				}
			}

			return Success;
		}

		/// <summary>
		/// A cost type absent from Inventory counts as 0, so any positive cost of that type makes
		/// the list unaffordable.
		/// </summary>
		internal static bool CanThisLootListBeAfforded(LootList Cost, LootList Inventory)
		{
			bool result = true;
			foreach (LootEntry item in Cost.lootentries)
			{
				if (item.GetPieceCount() > Inventory.GetItemCount(item.loottype))
				{
					result = false;
				}
			}

			return result;
		}

		/// <summary>
		/// Writes the entry count first; LoadThisLootList reads that count back to know how many
		/// entries follow.
		/// </summary>
		public void SaveThisLootList(Writer writer)
		{
			writer.WriteInt("b", lootentries.Count);
			foreach (LootEntry item in lootentries)
			{
				item.SaveThisLootEntry(writer);
			}
		}

		public void LoadThisLootList(Reader reader)
		{
			int cnt = 0;
			// Replaces any existing entries; UsingCon keeps its current value.
			lootentries = new List<LootEntry>();
			reader.ReadInt("b", ref cnt);
			for (int i = 0; i < cnt; i++)
			{
				LootEntry entry = new LootEntry();
				entry.LoadThisLootEntry(reader);
				lootentries.Add(entry);
			}
		}
	}
}
