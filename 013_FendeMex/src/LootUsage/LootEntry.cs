/*
 * Holds one loot type and its piece count, with the count optionally mirrored in an obf object
 * when UsingC is set. Reads come from obf when UsingC is true and from NumberOfPieces otherwise,
 * and each setter updates both. Saving writes UsingC, then the obf data if present, then the type
 * and the count, and loading reads them back in the same order.
 */
using SEngine;
using SEngine.Objects;

namespace FendeMex.LootUsage
{
	class LootEntry
	{
		public LootType loottype;
		int NumberOfPieces;
		bool UsingC;
		NumberObfiscatorV1 obf;

		public LootEntry(LootType _loottype, int _NumberOfEntries, bool UseC)
		{
			UsingC = UseC;
			loottype = _loottype;
			NumberOfPieces = _NumberOfEntries;
			UsingC = UseC;
			if (UsingC)
			{
				obf = new NumberObfiscatorV1(Game1.Rnd);
				obf.AddOrRemoveValue(NumberOfPieces);
			}
		}

		public int GetPieceCount()
		{
			if (UsingC)
			{
				// When UsingC is true the count comes only from obf, and NumberOfPieces is not
				// consulted.
				return obf.GetUnvallidatedValue();
			}
			else
			{
				return NumberOfPieces;
			}
		}

		public void AddPieceCount(int NumberToAdd)
		{
			NumberOfPieces += NumberToAdd;
			if (UsingC)
			{
				// If obf rejects the change it is reset to 0, so the value returned by
				// GetPieceCount then differs from NumberOfPieces.
				bool addsuccess = obf.AddOrRemoveValue(NumberToAdd);
				if (!addsuccess)
					obf.ForceSetNewValue(Game1.Rnd, 0);
			}
		}

		public void HSP(int CNT)
		{
			NumberOfPieces = CNT;
			if (UsingC)
			{
				obf.ForceSetNewValue(Game1.Rnd, CNT);
			}
		}

		public void SetPieceCountToZero()
		{
			NumberOfPieces = 0;
			if (UsingC)
			{
				obf.ForceSetNewValue(Game1.Rnd, 0);
			}
		}

		/// <summary>
		/// Leaves every field at its default value; LoadThisLootEntry fills them in.
		/// </summary>
		public LootEntry()
		{
		}

		public void SaveThisLootEntry(Writer writer)
		{
			writer.WriteBool("b", UsingC);
			if (UsingC)
			{
				obf.SaveObfiscator(writer);
			}
			writer.WriteInt("b", (int)loottype);
			writer.WriteInt("b", NumberOfPieces);
		}

		public void LoadThisLootEntry(Reader reader)
		{
			reader.ReadBool("b", ref UsingC);
			if (UsingC)
			{
				obf = new NumberObfiscatorV1(Game1.Rnd);
				obf.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
			}

			// NumberOfPieces briefly holds the type value read from the file, before the second
			// read overwrites it with the count.
			reader.ReadInt("b", ref NumberOfPieces);
			loottype = (LootType)NumberOfPieces;
			reader.ReadInt("b", ref NumberOfPieces);
		}
	}
}
