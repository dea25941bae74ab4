/*
 * Decides which weapon a stage drops, using a fixed table with one weighted entry per weapon id.
 * Each entry names the towns where the weapon appears and the range of waves in which it can drop.
 * The table is built on the first call to either public method, and each weapon id is then filed
 * under every town it lists, so lookups scan only that town's list. Both public methods apply the
 * same wave test. GetWeaponForThisStage then makes a weighted random pick among the eligible
 * entries, or a random pick from three basic weapons when none is eligible.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.Weapons
{
    class WeaponDropData
    {
        /// <summary>
        /// Indexed by weapon id. The index is cast straight back to Weapon when a drop is chosen,
        /// so an entry must sit at its weapon's enum value.
        /// </summary>
        WeaponDropDataEntry[] weapondropdataentries;
        /// <summary>
        /// One slot per town index, each holding the weapon ids that list that town. Slots for
        /// towns that no entry lists stay null.
        /// </summary>
        WeaponsByLevel[] weaponsbylevel;
        

        /// <summary>
        /// Leaves both tables null; makeweapondropdataentries fills them on the first lookup.
        /// </summary>
        public WeaponDropData()
        {
            
            
        }

        void makeweapondropdataentries()
        {
            // The sorting loop below reads TownsFoundIn from each of these 50 slots, so every slot
            // needs an entry before that loop runs.
            weapondropdataentries = new WeaponDropDataEntry[50];

            //weight, {town ids in which it appears}, starting wave, ending wave (or -1 for no ending wave)

            weapondropdataentries[0] = new WeaponDropDataEntry(30, new int[]{19,21,24}, 1, -1);
            // Read as weight 70, dropped only in towns 1, 2, 4, 6, 7 and 11, and only on waves 0
            // through 2 inclusive.
            weapondropdataentries[1] = new WeaponDropDataEntry(70, new int[] { 1,2,4,6,7,11}, 0, 2);//IRON SWORD
            weapondropdataentries[2] = new WeaponDropDataEntry(65, new int[] { 3,7,8,13,15 }, 0, 2);
            // C# allows the trailing comma in the town list and it adds no element, so this entry
            // lists five towns.
            weapondropdataentries[3] = new WeaponDropDataEntry(80, new int[] {0,1,2,5,9,}, 0, 2);

            weapondropdataentries[4] = new WeaponDropDataEntry(40, new int[] { 15,16,19,22}, 0, 4);
            weapondropdataentries[5] = new WeaponDropDataEntry(55,  new int[] { 4,6,7,17,20,23}, 0, 2);
            weapondropdataentries[6] = new WeaponDropDataEntry(55, new int[] { 0,1,3,6,10,20}, 1, -1);
            weapondropdataentries[7] = new WeaponDropDataEntry(20,new int[] { 7,12,17,18}, 1, -1);
            weapondropdataentries[8] = new WeaponDropDataEntry(10,new int[] { 8,9,13,21}, 4, -1);//SCIMATARI
            weapondropdataentries[9] = new WeaponDropDataEntry(60, new int[] { 8,10,14,21}, 0, 4);
            weapondropdataentries[10] = new WeaponDropDataEntry(40,  new int[] { 1,2,3,9,13,23}, 1, -1);
            weapondropdataentries[11] = new WeaponDropDataEntry(80, new int[] { 0,1,3,7,14}, 0, 2);
            weapondropdataentries[12] = new WeaponDropDataEntry(30, new int[] { 5,12,14,20,23}, 2, -1);
            // A weight of 3, set against others of 30 to 80, makes this an uncommon pick, and it
            // can drop only from wave 6 onward.
            weapondropdataentries[13] = new WeaponDropDataEntry(3, new int[] { 7,13,2}, 6, -1);
            weapondropdataentries[14] = new WeaponDropDataEntry(40,  new int[] { 2,5,8,11,14,16}, 1, -1);
            weapondropdataentries[15] = new WeaponDropDataEntry(30, new int[] { 9,14,18,24}, 3, -1);
            weapondropdataentries[16] = new WeaponDropDataEntry(3, new int[] { 9,19}, 7, -1);
            weapondropdataentries[17] = new WeaponDropDataEntry(50, new int[] { 12,17,20,24}, 0,4);
            weapondropdataentries[18] = new WeaponDropDataEntry(65, new int[] { 5,8,10,12,18}, 0, 2);
            weapondropdataentries[19] = new WeaponDropDataEntry(15, new int[] { 10,19,24}, 2, -1);
            weapondropdataentries[20] = new WeaponDropDataEntry(10, new int[] { 17,23,24}, 5, -1);
            weapondropdataentries[21] = new WeaponDropDataEntry(15, new int[] { 16,17,19}, 4, -1);
            weapondropdataentries[22] = new WeaponDropDataEntry(60, new int[] { 7,9,11,21}, 0, 4);
            weapondropdataentries[23] = new WeaponDropDataEntry(5, new int[] { 4,14,24}, 7, -1);
            weapondropdataentries[24] = new WeaponDropDataEntry(10, new int[] { 3,4,19,22,24}, 3, -1);
            weapondropdataentries[25] = new WeaponDropDataEntry(65, new int[] { 13,16,18,22}, 0, 4);
            weapondropdataentries[26] = new WeaponDropDataEntry(25, new int[] { 4,9,13,21}, 1, -1);
            weapondropdataentries[27] = new WeaponDropDataEntry(5, new int[] { 6,11,14,23}, 5, -1);
            weapondropdataentries[28] = new WeaponDropDataEntry(20, new int[] { 4,6,8,15,22}, 1, -1);
            weapondropdataentries[29] = new WeaponDropDataEntry(3, new int[] { 7,10,15}, 4, -1);
            weapondropdataentries[30] = new WeaponDropDataEntry(10, new int[] { 11,15,16,22}, 2, -1);
            weapondropdataentries[31] = new WeaponDropDataEntry(5, new int[] { 8,18,24}, 5, -1);
            weapondropdataentries[32] = new WeaponDropDataEntry(25, new int[] { 19,23,24}, 0, 4);

            //--------gacha weapons------

            weapondropdataentries[(int)Weapon.EV_CrystalIceBlade] = new WeaponDropDataEntry(0, new int[] { }, 0, 0);
            weapondropdataentries[(int)Weapon.EV_RainbowSpear] = new WeaponDropDataEntry(0, new int[] { }, 0, 0);
            weapondropdataentries[(int)Weapon.EV_RubyShield] = new WeaponDropDataEntry(0, new int[] { }, 0, 0);
            weapondropdataentries[(int)Weapon.EV_BlueSpear] = new WeaponDropDataEntry(0, new int[] { }, 0, 0);
            weapondropdataentries[(int)Weapon.EV_DarkHammer] = new WeaponDropDataEntry(0, new int[] { }, 0, 0);
            weapondropdataentries[(int)Weapon.EV_ForkSpear] = new WeaponDropDataEntry(0, new int[] { }, 0, 0);
            weapondropdataentries[(int)Weapon.EV_GreenHammer] = new WeaponDropDataEntry(0, new int[] { }, 0, 0);
            weapondropdataentries[(int)Weapon.EV_DinoAxe] = new WeaponDropDataEntry(0, new int[] { }, 0, 0);
            weapondropdataentries[(int)Weapon.Gacha_GoldenLance] = new WeaponDropDataEntry(0, new int[] { }, 0, 0);
            weapondropdataentries[(int)Weapon.Gacha_AmethystBlade] = new WeaponDropDataEntry(0, new int[] { }, 0, 0);
            weapondropdataentries[(int)Weapon.Gacha_ObsidianReaver] = new WeaponDropDataEntry(0, new int[] { }, 0, 0);
            weapondropdataentries[(int)Weapon.Gacha_SunstoneHammer] = new WeaponDropDataEntry(0, new int[] { }, 0, 0);
            // Pincer is the one weapon in this group that drops from stages: weight 40 in towns 6,
            // 8 and 9, on waves 0 to 3.
            weapondropdataentries[(int)Weapon.Pincer] = new WeaponDropDataEntry(40, new int[] { 6,8,9}, 0, 3);
            weapondropdataentries[(int)Weapon.EV_VirgosAxe] = new WeaponDropDataEntry(0, new int[] { }, 0, 0);
            weapondropdataentries[(int)Weapon.Gacha_WindRazor] = new WeaponDropDataEntry(0, new int[] { }, 0, 0);
            weapondropdataentries[(int)Weapon.Gacha_LegionGreatShield] = new WeaponDropDataEntry(0, new int[] { }, 0, 0);
            weapondropdataentries[(int)Weapon.Gacha_Thorns] = new WeaponDropDataEntry(0, new int[] { }, 0, 0);

            // There are 25 town slots, so every town id in the table must be 0 to 24; a larger id
            // would throw when it is filed below.
            weaponsbylevel = new WeaponsByLevel[25];

            // Each weapon id is appended once per town it lists, with ids taken in ascending
            // order. Each town's list is therefore ordered by weapon id, and that order decides
            // which entry a random value lands on when picking.
            for (int w = 0; w < weapondropdataentries.Length; w++)
            {//sort each weapon into the towns it can be found in
                for (int t = 0; t < weapondropdataentries[w].TownsFoundIn.Length; t++)
                {
                    if (weaponsbylevel[weapondropdataentries[w].TownsFoundIn[t]] == null)
                    {
                        weaponsbylevel[weapondropdataentries[w].TownsFoundIn[t]] = new WeaponsByLevel();
                    }
                    weaponsbylevel[weapondropdataentries[w].TownsFoundIn[t]].weaponsInThisLevel.Add(w);
                }
            }
        }

        /// <summary>
        /// Returns the weapon ids that can drop in town TwonIndex at wave Wave, in ascending id
        /// order. It uses the same wave test as GetWeaponForThisStage but ignores the weights.
        /// </summary>
        public List<int> GetAllWeaponsThatCanBeFoundInThisSTage(int TwonIndex, int Wave)
        {
            if (weapondropdataentries == null)
            {
                makeweapondropdataentries();
            }
            List<int> weapons = new List<int>();

            // TwonIndex indexes weaponsbylevel directly, so it must be a town that at least one
            // entry lists.
            for (int i = 0; i < weaponsbylevel[TwonIndex].weaponsInThisLevel.Count; i++)
            {
                // An entry is eligible when Wave lies within its start and end waves inclusive,
                // and -1 at either end leaves that side open. For example, entry 4 (waves 0 to 4)
                // qualifies on wave 4 but not on wave 5.
                if (Wave >= weapondropdataentries[weaponsbylevel[TwonIndex].weaponsInThisLevel[i]].StartingWave || weapondropdataentries[weaponsbylevel[TwonIndex].weaponsInThisLevel[i]].StartingWave == -1)
                {
                    if (Wave <= weapondropdataentries[weaponsbylevel[TwonIndex].weaponsInThisLevel[i]].EndingWave_UseSameAsPreviousIfOneWaveOnly || weapondropdataentries[weaponsbylevel[TwonIndex].weaponsInThisLevel[i]].EndingWave_UseSameAsPreviousIfOneWaveOnly == -1)
                    {
                        weapons.Add( weaponsbylevel[TwonIndex].weaponsInThisLevel[i]);
                    }
                }
            }


            return weapons;
        }

        /// <summary>
        /// Picks one weapon in two passes over the town's list. The first pass sums the weights of
        /// the eligible entries. The second walks the same entries with a running total until the
        /// random value falls within it.
        /// </summary>
        public Weapon GetWeaponForThisStage(int TwonIndex, int Wave)
        {
            Weapon returnweapon = Weapon.None;
            
            if (weapondropdataentries == null)
            {
                makeweapondropdataentries();
            }
            int totalweight = 0;
            for (int i = 0; i < weaponsbylevel[TwonIndex].weaponsInThisLevel.Count; i++)
            {
                if (Wave >= weapondropdataentries[weaponsbylevel[TwonIndex].weaponsInThisLevel[i]].StartingWave || weapondropdataentries[weaponsbylevel[TwonIndex].weaponsInThisLevel[i]].StartingWave == -1)
                {
                    if (Wave <= weapondropdataentries[weaponsbylevel[TwonIndex].weaponsInThisLevel[i]].EndingWave_UseSameAsPreviousIfOneWaveOnly || weapondropdataentries[weaponsbylevel[TwonIndex].weaponsInThisLevel[i]].EndingWave_UseSameAsPreviousIfOneWaveOnly == -1)
                    {
                        totalweight += weapondropdataentries[weaponsbylevel[TwonIndex].weaponsInThisLevel[i]].DropWeight_RarityPercent;
                    }
                }
            }

            // val is drawn below the summed weight. When no entry is eligible, the second pass
            // finds nothing and the fallback below is used.
            int val =  Game1.Rnd.Next(0, totalweight);
             // Reset so the second pass can reuse totalweight as its running sum.
             totalweight = 0;

             int foundweapon = -1;

            for (int i = 0; i < weaponsbylevel[TwonIndex].weaponsInThisLevel.Count; i++)
            {
                if (Wave >= weapondropdataentries[weaponsbylevel[TwonIndex].weaponsInThisLevel[i]].StartingWave || weapondropdataentries[weaponsbylevel[TwonIndex].weaponsInThisLevel[i]].StartingWave == -1)
                {
                    if (Wave <= weapondropdataentries[weaponsbylevel[TwonIndex].weaponsInThisLevel[i]].EndingWave_UseSameAsPreviousIfOneWaveOnly || weapondropdataentries[weaponsbylevel[TwonIndex].weaponsInThisLevel[i]].EndingWave_UseSameAsPreviousIfOneWaveOnly == -1)
                    {
                        // Once a weapon is found the running total stops growing, so later
                        // eligible entries cannot replace it.
                        if (foundweapon == -1)
                        {
                            totalweight += weapondropdataentries[weaponsbylevel[TwonIndex].weaponsInThisLevel[i]].DropWeight_RarityPercent;
                            // Example: two eligible entries weighted 80 then 60 give a totalweight
                            // of 140. Because the test is <=, val 0 to 80 stops at the first entry
                            // (81 values) and val 81 to 139 at the second (59 values).
                            if (val <= totalweight)
                            {
                                foundweapon = weaponsbylevel[TwonIndex].weaponsInThisLevel[i];
                            }
                        }
                    }
                }
            }

            // Reached only when no entry in the town passed the wave test; one of three weapons is
            // then chosen with equal chance.
            if (foundweapon == -1)
            {
                int r = Game1.Rnd.Next(0, 3);

                 switch (r)
                 {
                     case 0:
                         returnweapon = Weapon.IronSword;
                         break;
                     case 1:
                         returnweapon = Weapon.Dagger;
                         break;
                     case 2:
                         returnweapon = Weapon.ShortBow;
                         break;
                 }
            }
            else
            {
                // The table index is the weapon's enum value, so it converts back directly.
                returnweapon = (Weapon)(foundweapon);
            }

            return returnweapon;
            
        }
    }


    /// <summary>
    /// Holds the weapon ids filed under one town. The constructor creates the list, so adds never
    /// meet a null list.
    /// </summary>
    class WeaponsByLevel
    {
        public List<int> weaponsInThisLevel;

        public WeaponsByLevel()
        {
            weaponsInThisLevel = new List<int>();
        }
    }
}
