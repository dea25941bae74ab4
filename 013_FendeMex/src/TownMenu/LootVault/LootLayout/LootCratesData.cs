/*
 * Maps a loot type to the sprite-sheet source rectangle of its crate icon; None gets a 1×1 cell at
 * the origin.
 */
using Microsoft.Xna.Framework;
using FendeMex.LootUsage;

namespace FendeMex.TownMenu.LootVault.LootLayout
{
  internal class LootCratesData
  {
    internal static Rectangle GetLootCratesType(LootType pvplootcrate)
    {
      // Default cell, returned unchanged for any LootType value the switch does not list.
      Rectangle rectangle = new Rectangle(959, 258, 16, 16);
      switch (pvplootcrate)
      {
        case LootType.Gold:
          rectangle = new Rectangle(959, 258, 16, 16);
          break;
        case LootType.Wood:
          rectangle = new Rectangle(959, 258, 16, 16);
          break;
        case LootType.Nails:
          rectangle = new Rectangle(959, 258, 16, 16);
          break;
        case LootType.Cloth:
          rectangle = new Rectangle(959, 258, 16, 16);
          break;
        case LootType.Rope:
          rectangle = new Rectangle(959, 258, 16, 16);
          break;
        case LootType.None:
          rectangle = new Rectangle(0, 0, 1, 1);
          break;
      }
      return rectangle;
    }
  }
}
