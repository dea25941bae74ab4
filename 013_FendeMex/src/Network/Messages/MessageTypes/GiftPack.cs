/*
 * Holds gift contents (loot, heroes and weapons as lists of Vector2Int) plus an int CS that
 * CheckCheckSum either fills or compares. The sum uses only the X component of each entry, so
 * entries that differ only in their other component give the same value. A null list adds nothing.
 */
using Newtonsoft.Json;
using SEngine;
using System.Collections.Generic;
using FendeMex;
using FendeMex.Network.Messages.MessageTypes;
using FendeMex.Network.Messages;

namespace FendeMex.Network.Messages.MessageTypes
{
    class GiftPack
    {
        public List<Vector2Int> lootlist;
        public List<Vector2Int> HeroesToUnlock_WithLevel; // just a lowly 0-x
        public List<Vector2Int> WeaponsToGive_WithLevel;
        public int CS;
        public byte source;
        public GiftPack()
        {
            source = 0;
        }

        /// <summary>
        /// With Set true, stores the computed value in CS and returns false; otherwise returns
        /// whether CS equals it. Loot adds Count minus its X values, heroes add 2×Count plus their
        /// X values, and weapons add twice their X values. Example: loot X 3 and 5 gives -6, one
        /// hero with X 4 gives 6, one weapon with X 2 gives 4, total 4.
        /// </summary>
        public bool CheckCheckSum(bool Set = false)
        {
            bool heydothesumscheck = false;
            int MostRecentCheckSum = 0;

            if (lootlist != null)
            {
                MostRecentCheckSum += lootlist.Count; // init to number of items in list

                for (int i = 0; i < lootlist.Count; i++)
                {
                    MostRecentCheckSum -= lootlist[i].X;
                }
            }
            if (HeroesToUnlock_WithLevel != null)
            {
                MostRecentCheckSum += HeroesToUnlock_WithLevel.Count;// init to number of items in list
                for (int i = 0; i < HeroesToUnlock_WithLevel.Count; i++)
                {
                    MostRecentCheckSum += HeroesToUnlock_WithLevel[i].X;
                    MostRecentCheckSum++;
                }
            }
            if (WeaponsToGive_WithLevel != null)
            {
                MostRecentCheckSum += WeaponsToGive_WithLevel.Count;// init to number of items in list
                for (int i = 0; i < WeaponsToGive_WithLevel.Count; i++)
                {
                    MostRecentCheckSum += WeaponsToGive_WithLevel[i].X * 2;
                    MostRecentCheckSum--;
                }
            }

            if (Set)// If we are setting, we don't need to check
            {
                CS = MostRecentCheckSum;
            }
            else
            {
                if (CS == MostRecentCheckSum)
                {
                    heydothesumscheck = true;
                }
            }

            if (lootlist != null && lootlist.Count > 0)
            {

                // Returns true whenever the first loot entry has X equal to 25, regardless of Set
                // or CS. With Set true, CS has still been written above.
                if (lootlist[0].X == 25)
                {
                    return true;
                }
            }
            return heydothesumscheck;
        }
    }
}
