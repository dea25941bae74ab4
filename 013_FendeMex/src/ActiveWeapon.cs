/*
 * Holds the state of one weapon type in the inventory: how many copies are in reserve, how many
 * battles the current copy has left, its upgrade level and its merge attempts. A
 * NumberHeldInReserve of -1 marks a weapon that has never been found, and GiveNewWeaponToThisSlot
 * uses it to handle the first pickup differently, updating player stats, achievements and
 * analytics. Remaining battles count down through BattleComplete_WeaponTakesDamage and are
 * refilled from WeaponData when a copy is picked up or assigned. The save and load pairs write and
 * read their fields in matching order.
 */
using System;
using SEngine;
using FendeMex.Annalytics.gpgs;
using System.Collections.Generic;

namespace FendeMex
{
    internal class ActiveWeapon
    {
        /// <summary>
        /// Static and shared by all weapons: once remaining battles drop below this value, the
        /// repair shortcut flag is raised.
        /// </summary>
        internal static int NumberOfBattlesRemainingUntilShowAlert = 3;

        public int BattlesRemainingUntilDestroyed;

        public bool IsCurrentlyInUse;

        public FendeMex.Weapons.Weapon weapon;

        public int NumberHeldInReserve;

        public int CurrentUpgradeLevel;

        public bool IsNew;

        public int MergeAtemptsForThisLevel;

        /// <summary>
        /// Parallel to LevelledUp_CurrentUpgradeLevel: entry i of each list belongs together, and
        /// SaveV33 indexes both lists with the same i.
        /// </summary>
        private List<int> LevelledUpCountInReserve;

        private List<int> LevelledUp_CurrentUpgradeLevel;

        public ActiveWeapon(FendeMex.Weapons.Weapon weapontype)
        {
            this.LevelledUpCountInReserve = new List<int>();
            this.LevelledUp_CurrentUpgradeLevel = new List<int>();
            // A value of -1 means the weapon has never been found, and GiveNewWeaponToThisSlot
            // tests the reserve count for it.
            this.NumberHeldInReserve = -1;
            this.BattlesRemainingUntilDestroyed = -1;
            this.weapon = weapontype;
            this.CurrentUpgradeLevel = 0;
            this.IsNew = false;
            this.MergeAtemptsForThisLevel = 0;
        }

        /// <summary>
        /// On the first pickup the reserve goes from -1 to 0 and the shared increment then makes it
        /// 1, so battles are set in the first branch and again by the check for 1. A later pickup
        /// with a reserve of 2 raises the upgrade shortcut and ends at 3, with battles unchanged.
        /// </summary>
        public void GiveNewWeaponToThisSlot(Player player)
        {
            if (this.NumberHeldInReserve == -1)
            {
                this.BattlesRemainingUntilDestroyed = FendeMex.Weapons.WeaponData.GetNumberOfBattlesThisWeaponSurvivesFor(this.weapon);
                this.NumberHeldInReserve = 0;
                this.IsNew = true;
                FendeMex.TownMenu.ShortCuts.ShortCutmanager.NewWeapon = true;
                player.stats.TotalUniqueWeaponsFound++;
                player.achievements.HasFoundAWeapon(player.stats.TotalUniqueWeaponsFound);
                FendeMex.Annalytics.gpgs.Gpgs_Weapons.FoundANewUniqueWeapon();
            }
            else
            {
                if (this.NumberHeldInReserve > 0)
                {
                    FendeMex.TownMenu.ShortCuts.ShortCutmanager.UpgradeWeapon = true;
                }
            }
            FendeMex.Annalytics.gpgs.Gpgs_Weapons.FoundAWeapon_IncludesDuplicates();
            this.NumberHeldInReserve++;
            // Reaching 1 means the weapon went from none to one in hand, so its battle count is
            // refreshed.
            if (this.NumberHeldInReserve == 1)
            {
                this.BattlesRemainingUntilDestroyed = FendeMex.Weapons.WeaponData.GetNumberOfBattlesThisWeaponSurvivesFor(this.weapon);
            }
        }

        /// <summary>
        /// With the threshold at 3, the battle that drops the count from 3 to 2 is the first to
        /// raise WeaponFix, and every later battle raises it again.
        /// </summary>
        public void BattleComplete_WeaponTakesDamage()
        {
            this.BattlesRemainingUntilDestroyed--;
            if (this.BattlesRemainingUntilDestroyed < ActiveWeapon.NumberOfBattlesRemainingUntilShowAlert)
            {
               FendeMex.TownMenu.ShortCuts.ShortCutmanager.WeaponFix = true;
            }
        }

        /// <summary>
        /// Refills battles only for a spent weapon that still has copies in reserve.
        /// </summary>
        public void AssignThisWeaponToAWeaponSlot()
        {
            if (this.BattlesRemainingUntilDestroyed <= 0 && this.NumberHeldInReserve > 0)
            {
                this.BattlesRemainingUntilDestroyed = FendeMex.Weapons.WeaponData.GetNumberOfBattlesThisWeaponSurvivesFor(this.weapon);
            }
        }

        public void SaveThisWeapon(SEngine.Writer writer)
        {
            // LoadThisWeapon reads these seven values in this same order, and the weapon enum is
            // stored as its int.
            writer.WriteInt("w", this.BattlesRemainingUntilDestroyed);
            writer.WriteBool("w", this.IsCurrentlyInUse);
            writer.WriteInt("w", (int)this.weapon);
            writer.WriteInt("w", this.NumberHeldInReserve);
            writer.WriteInt("w", this.CurrentUpgradeLevel);
            writer.WriteBool("w", this.IsNew);
            writer.WriteInt("w", this.MergeAtemptsForThisLevel);
        }

        public void LoadThisWeapon(SEngine.Reader reader)
        {
            reader.ReadInt("w", ref this.BattlesRemainingUntilDestroyed);
            reader.ReadBool("w", ref this.IsCurrentlyInUse);
            int weaponIndex = 0;
            reader.ReadInt("w", ref weaponIndex);
            this.weapon = (FendeMex.Weapons.Weapon)weaponIndex;
            reader.ReadInt("w", ref this.NumberHeldInReserve);
            reader.ReadInt("w", ref this.CurrentUpgradeLevel);
            reader.ReadBool("w", ref this.IsNew);
            reader.ReadInt("w", ref this.MergeAtemptsForThisLevel);
        }

        public void SaveV33(SEngine.Writer writer)
        {
            writer.WriteInt("w", this.LevelledUpCountInReserve.Count);
            for (int i = 0; i < this.LevelledUpCountInReserve.Count; i++)
            {
                writer.WriteInt("w", this.LevelledUpCountInReserve[i]);
                writer.WriteInt("w", this.LevelledUp_CurrentUpgradeLevel[i]);
            }
        }

        /// <summary>
        /// Replaces both lists instead of appending to them; a count of zero or less leaves both
        /// empty.
        /// </summary>
        public void LoadV33(SEngine.Reader reader)
        {
            int count = -1;
            reader.ReadInt("w", ref count);
            this.LevelledUpCountInReserve = new List<int>();
            this.LevelledUp_CurrentUpgradeLevel = new List<int>();
            int value = 0;
            for (int i = 0; i < count; i++)
            {
                reader.ReadInt("w", ref value);
                this.LevelledUpCountInReserve.Add(value);
                reader.ReadInt("w", ref value);
                this.LevelledUp_CurrentUpgradeLevel.Add(value);
            }
        }
    }
}
