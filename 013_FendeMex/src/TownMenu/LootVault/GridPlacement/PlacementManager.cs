/*
 * Hands out grid cells for stacking items in columns of limited height, keeping one fill count per
 * column so each call returns the cell on top of some column. A call first tries random columns,
 * then falls back to the leftmost column with room. Each returned cell bumps that column's count,
 * so the method must be called exactly once per item placed.
 */
using SEngine;
using FendeMex.TownMenu.LootVault.LootLayout;
namespace FendeMex.TownMenu.LootVault.GridPlacement
{
    class PlacementManager
    {
        /// <summary>
        /// Number of cells already filled in each column; the value is also the row the next item
        /// in that column receives.
        /// </summary>
        int[] Heights;
        int MaxHeight;
        public PlacementManager(int Width, int _MaxHeight )
        {
            Heights = new int[Width];
            MaxHeight = _MaxHeight;
        }
        public Vector2Int getNewPlacementPosition()
        {
            Vector2Int New = new Vector2Int(0,0);
            bool ArlyPlaced = false;
            int NumFail = 0;
            bool Unable = false;

            while (!ArlyPlaced)
            {
                int Pos = Game1.Rnd.Next(0, Heights.Length);
                /// Check if Height Is Good
                if (Heights[Pos] < MaxHeight)
                {
                    // Example: Width 3, MaxHeight 2, Heights {2,1,0}; picking column 2 returns
                    // (2,0) and leaves Heights {2,1,1}.
                    New = new Vector2Int(Pos, Heights[Pos]);
                    Heights[Pos]++;
                    Unable = true;
                    ArlyPlaced = true;
                }
                else
                {
                    NumFail++;
                    // The random phase gives up after Width + 1 picks hit full columns, and the
                    // same column may be picked repeatedly.
                    if (NumFail > Heights.Length)
                    {
                        ArlyPlaced = true;
                    }
                }
            }

            int LowestHeight = -1;
            int LowestHeightNum = 0;
            // Unable becomes true once a cell is taken; here the scan takes the first column from
            // the left that still has room, and the set flag makes later columns be skipped.
            if (!Unable)
            {
                for (int i = 0; i < Heights.Length; i++)
                {
                    if (!Unable)
                    {
                        if (Heights[i] < MaxHeight)
                        {
                            if (LowestHeight == -1)
                            {
                                LowestHeight = Heights[i];
                                LowestHeightNum = 0;
                            }
                            if (Heights[i] < LowestHeight)
                            {
                                LowestHeight = Heights[i];
                                LowestHeightNum = 0;
                            }
                            if (Heights[i] == LowestHeight)
                            {LowestHeightNum++;}
                           
                            New = new Vector2Int(i, Heights[i]);
                            Heights[i] = Heights[i] + 1;
                            Unable = true;
                        }
                    }
                }
            }
            // Reached only when every column is full; no column then matches, so the method
            // returns (0,0) and changes no count.
            if (!Unable)
            {
                int Chosen = Game1.Rnd.Next(0, LowestHeightNum);
                for (int i = 0; i < Heights.Length; i++)
                {
                    if (!Unable)
                    {
                        if (Heights[i] == LowestHeight)
                        {
                            if (Chosen == 0)
                            {
                                New = new Vector2Int(i, Heights[i]);
                                Heights[i]++;
                                Unable = true;
                            }
                        }
                    }
                }
            }
            return New;
        }
    }
}
