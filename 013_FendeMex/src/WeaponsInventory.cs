/*
 * Tracks which weapons a player owns, how far each is upgraded and which are equipped in four
 * slots. WeaponInventoryStatus holds one ActiveWeapon per Weapon enum value, with its reserve
 * count, upgrade level, in-use flag, merge attempts and battles remaining.
 * CurrelyEquippedWeaponIndexes holds the slots, each with an X weapon index (-1 for empty) and a Y
 * value. Gacha rewards are queued in WeaponsEarned_ButNotTransferred and reach the array only when
 * ConfirmTransferWeaponsFromtempGachaListToPermanent runs. Placement takes two calls:
 * CanWeaponBePlaced classifies a drop into a TryToAssignWeaponResult, and AssignWepon acts on it,
 * moving copies between reserve and slot, with equip changes calling SetUploadArmy on the player's
 * pvp ticket system.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using SEngine;
using FendeMex.Weapons;
using FendeMex.Annalytics.gpgs;
using FendeMex.WeaponMergeReveal;
using FendeMex.TownMenu.ShortCuts;
using FendeMex.Economy;


namespace FendeMex
{
    class WeaponsInventory
    {
        /// <summary>
        /// Indexed by (int)Weapon. NumberHeldInReserve counts copies that are not in a slot, so an
        /// equipped weapon with no spares has 0.
        /// </summary>
        public ActiveWeapon[] WeaponInventoryStatus;
        /// <summary>
        /// Entries are changed in place through the list indexer, which only compiles because
        /// Vector2Int is a reference type. Y is saved only by SaveV33 and read back by LoadV33.
        /// </summary>
        public List<Vector2Int> CurrelyEquippedWeaponIndexes;
        public List<int> WeaponsEarned_ButNotTransferred; // a storage for the weapons the player got in the world, but they dont transfer until the menu closes.

        public WeaponsInventory()
        {
            WeaponInventoryStatus = new ActiveWeapon[(int)Weapon.Count];

            CurrelyEquippedWeaponIndexes = new List<Vector2Int>();
            // Four slots; CanWeaponBePlaced throws for any slot index at or past this count.
            for (int i = 0; i < 4; i++)
            {
                Vector2Int _new = new Vector2Int(-1,-1); // I start the active weapon levels at -1, so the player will use sword when they first start
                CurrelyEquippedWeaponIndexes.Add(_new);
            }

            // MakeNewWeapons allocates the array again and fills every entry with a fresh
            // ActiveWeapon.
            MakeNewWeapons();
        }

        /// <summary>
        /// Reserve is not reduced by a sold count. It is set so that one copy remains in total: the
        /// slot copy for an equipped weapon, or one reserve copy otherwise. Example: 5 spares of an
        /// unequipped weapon leave 1, and 5 spares of an equipped one leave 0. Negative indices and
        /// empty reserves are ignored.
        /// </summary>
        public void SellWeapons(int WeponIndex)
        {
            if (WeponIndex >= 0)
            {
                if (WeaponInventoryStatus[WeponIndex].NumberHeldInReserve > 0)
                {
                    if(WeaponInventoryStatus[WeponIndex].IsCurrentlyInUse)
                    {
                        WeaponInventoryStatus[WeponIndex].NumberHeldInReserve = 0;
                    }
                    else
                    {
                        WeaponInventoryStatus[WeponIndex].NumberHeldInReserve = 1;
                    }
                }
            }
        }
        /// <summary>
        /// Returns true only when the flag was actually cleared; index 0 and negative indices are
        /// never touched.
        /// </summary>
        public bool TryToUnNewThisIcon(int Index)
        {
            if (Index > 0)
            {
                if (WeaponInventoryStatus[Index].IsNew)
                {
                    WeaponInventoryStatus[Index].IsNew = false;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Counts weapon types, not copies, so a type with 3 spares adds 1. With ExcludeEquipped,
        /// types sitting in a slot are skipped even when they have spares.
        /// </summary>
        public int GetNumberOfUniqueWeaponsInReserve(bool ExcludeEquipped)
        {
            int UniqueWeaponCount = 0;
            for (int i = 0; i < WeaponInventoryStatus.Length; i++)
            {
                if (WeaponInventoryStatus[i].NumberHeldInReserve > 0)
                {
                    if (ExcludeEquipped == true && WeaponInventoryStatus[i].IsCurrentlyInUse == true)
                    {
                    }
                    else
                    {
                        UniqueWeaponCount++;
                    }
                }
            }
            return UniqueWeaponCount;
        }
        /// <summary>
        /// Gold is spent first; if SpendGold refuses, nothing changes and false is returned. The
        /// merge roll is given the target level, CurrentUpgradeLevel + 1, and the number of
        /// attempts already made at this level.
        /// </summary>
        public bool PerformMerge(int WeaponIndex, int Percentage, int GoldCost, Player player)
        {
            bool MergeResult = false;

            if (player.inventory.SpendGold(GoldCost, player.pvp_ticketsystem, LocationOfSpend.ForgeWeapon))
            {
                MergeResult = WeaponMerging.TryTomergeweapon(Percentage, WeaponInventoryStatus[WeaponIndex].CurrentUpgradeLevel + 1, player.inventory.weaponsInventory.WeaponInventoryStatus[WeaponIndex].MergeAtemptsForThisLevel,player.stats,player.achievements,player);
                // Both outcomes are stored in static fields of WeaponMergeRevealManager.
                WeaponMergeRevealManager.WeaponIndexForReveal = WeaponIndex;
                WeaponMergeRevealManager.WeaponMergeWasSuccess = MergeResult;

                // One spare copy is used up whether the merge succeeds or fails.
                WeaponInventoryStatus[WeaponIndex].NumberHeldInReserve--;
                
                // A success resets the attempt count for the new level; a failure adds one, so the
                // next try at the same level passes a higher count.
                if (MergeResult == true)
                {
                    WeaponInventoryStatus[WeaponIndex].CurrentUpgradeLevel++;
                    WeaponInventoryStatus[WeaponIndex].MergeAtemptsForThisLevel = 0;
                    Gpgs_Weapons.WeaponForgeSuccess();
                }
                else
                {
                    WeaponInventoryStatus[WeaponIndex].MergeAtemptsForThisLevel++;
                    Gpgs_Weapons.WeaponForgesFailed();
                }

                // The player is saved after the gold, reserve and level changes have all been
                // applied.
                player.SaveThisPlayer(false, false);
            }

            return MergeResult;
        }
        public int GetNumberOfEquippedWeapons()
        {
            int EquippedCount = 0;
            for (int i = 0; i < CurrelyEquippedWeaponIndexes.Count; i++)
            {
                // A slot counts as equipped when its X is any value above -1.
                if (CurrelyEquippedWeaponIndexes[i].X > -1)
                {
                    EquippedCount++;
                }
            }
            return EquippedCount;
        }
        //when the gacha happens, the player doesnt get the weapons if they didnt transfer 
        public void PreGiveWeaponFromGacha(int WeaponIndex)
        {
            // The list is null until the first call, because neither the constructor nor the loads
            // create it.
            if (WeaponsEarned_ButNotTransferred == null)
            {
                WeaponsEarned_ButNotTransferred = new List<int>();
            }

            // Indices outside the weapon array are dropped silently. Duplicates are kept, and each
            // one becomes its own copy on transfer.
            if (WeaponIndex > -1)
            {
                if (WeaponIndex < WeaponInventoryStatus.Count())
                {
                    WeaponsEarned_ButNotTransferred.Add(WeaponIndex);

                }
            }
        }

        public void ConfirmTransferWeaponsFromtempGachaListToPermanent(Player player)
        {
            // Checked before the transfer: if any pending weapon matches an equipped slot's X,
            // ShortCutmanager.UpgradeWeapon is raised; several matches have the same effect as
            // one.
            for (int Equip = 0; Equip < CurrelyEquippedWeaponIndexes.Count; Equip++)
            {
                for(int weap=0; weap < WeaponsEarned_ButNotTransferred.Count; weap++)
                {
                    if(WeaponsEarned_ButNotTransferred[weap] == CurrelyEquippedWeaponIndexes[Equip].X)
                    {
                        ShortCutmanager.UpgradeWeapon = true;
                    }
                }
            }

            // Each pending entry calls GiveNewWeaponToThisSlot separately, so a weapon queued
            // twice is given twice.
            for (int i = 0; i < WeaponsEarned_ButNotTransferred.Count; i++)
            {

                WeaponInventoryStatus[WeaponsEarned_ButNotTransferred[i]].GiveNewWeaponToThisSlot(player);
            }

            // Emptied afterwards, so a second call gives nothing more.
            WeaponsEarned_ButNotTransferred = new List<int>();
        }

        /// <summary>
        /// Gives the weapon at once, without going through the pending list; only the upper bound
        /// of the index is checked.
        /// </summary>
        public void GiveWeaponToPlayerFromPremiumGacha(int WeaponIndex, Player player)
        {
            if (WeaponIndex < WeaponInventoryStatus.Length)
            {
                WeaponInventoryStatus[WeaponIndex].GiveNewWeaponToThisSlot(player);
            }
        }
        public void GiveWeaponToPlayerFromGP(int WeaponIndex, Player player)
        {
            if (WeaponIndex < WeaponInventoryStatus.Length)
            {
                WeaponInventoryStatus[WeaponIndex].GiveNewWeaponToThisSlot(player);
            }
        }
        /// <summary>
        /// Levels at or above MaxNumberOfLevelsForWeaponUpgrades are ignored, leaving the current
        /// level unchanged.
        /// </summary>
        public void SetLVfromGP(int WeaponIndex, int L)
        {
            if (WeaponIndex < WeaponInventoryStatus.Length)
            {
                if (L < WeaponData.MaxNumberOfLevelsForWeaponUpgrades)
                {
                    WeaponInventoryStatus[WeaponIndex].CurrentUpgradeLevel = L;
                }
            }
        }

        /// <summary>
        /// Null and empty both give false.
        /// </summary>
        public bool DoesPlayerHaveWeaponToTranfer()
        {
            bool DoesTheyHaveAny = false;
            if (WeaponsEarned_ButNotTransferred == null)
            {
            }
            else
            {
                if (WeaponsEarned_ButNotTransferred.Count > 0)
                {
                    DoesTheyHaveAny = true;
                }
            }
            return DoesTheyHaveAny;
        }

        /// <summary>
        /// The copy in a slot counts as one and spares add to it. More than one copy in total is
        /// needed, because a merge consumes a spare. Example: an equipped weapon with 1 spare gives
        /// 2 and passes if its level is below MaxNumberOfLevelsForWeaponUpgrades; an equipped
        /// weapon with no spares gives 1 and fails.
        /// </summary>
        public bool CanThisWeaponBeUpgraded(int WeaponIndex)
        {
            int NumberHeld = 0;
            for (int i = 0; i < CurrelyEquippedWeaponIndexes.Count; i++)
            {
                if (CurrelyEquippedWeaponIndexes[i].X == WeaponIndex)
                {
                    NumberHeld = 1;
                }
            }

            // With a negative index, NumberHeld is at most 1 (an empty slot matches -1), so the
            // level check that indexes the array is never reached.
            if (WeaponIndex > -1)
            {
                if (WeaponInventoryStatus[WeaponIndex].NumberHeldInReserve > -1)
                {
                    NumberHeld += WeaponInventoryStatus[WeaponIndex].NumberHeldInReserve;
                }
            }

            bool CanThisWeaponBeUpgraded = false;

            if (NumberHeld > 1)
            {
                if (WeaponInventoryStatus[WeaponIndex].CurrentUpgradeLevel < WeaponData.MaxNumberOfLevelsForWeaponUpgrades)
                {
                    CanThisWeaponBeUpgraded = true;
                }
            }

            return CanThisWeaponBeUpgraded;
        }

        /// <summary>
        /// Unlike CanThisWeaponBeUpgraded, a weapon needs at least one spare here; the equipped
        /// copy alone does not count. The level cap is WeaponData.GetHighestLevelForWeapon(), and
        /// LowestLevelToBeUpgraded stays -1 when nothing qualifies.
        /// </summary>
        public int GetNumberOfWeaponsThatCanBeUpgraded(out int LowestLevelToBeUpgraded, bool ActiveWeaponsOnly = true)
        {
            LowestLevelToBeUpgraded = -1;
            int NumberOfWeaponsTHatCanBeUpgraded = 0;

            if (ActiveWeaponsOnly == true)
            {
                // Example: slots holding weapons at levels 3 and 1, each with a spare, return 2
                // with a lowest level of 1. Empty slots are skipped.
                for (int i = 0; i < CurrelyEquippedWeaponIndexes.Count; i++)
                {
                    if (CurrelyEquippedWeaponIndexes[i].X > -1)
                    {
                        if (WeaponInventoryStatus[CurrelyEquippedWeaponIndexes[i].X].NumberHeldInReserve > 0 && WeaponInventoryStatus[CurrelyEquippedWeaponIndexes[i].X].CurrentUpgradeLevel < WeaponData.GetHighestLevelForWeapon())
                        {
                            NumberOfWeaponsTHatCanBeUpgraded++;

                            if (LowestLevelToBeUpgraded < 0)
                            {
                                LowestLevelToBeUpgraded = WeaponInventoryStatus[CurrelyEquippedWeaponIndexes[i].X].CurrentUpgradeLevel;
                            }
                            else if (WeaponInventoryStatus[CurrelyEquippedWeaponIndexes[i].X].CurrentUpgradeLevel < LowestLevelToBeUpgraded)
                            {
                                LowestLevelToBeUpgraded = WeaponInventoryStatus[CurrelyEquippedWeaponIndexes[i].X].CurrentUpgradeLevel;
                            }

                        }
                    }
                }
            }
            else
            {
                // Every weapon type is checked, whether equipped or not.
                for (int i = 0; i < WeaponInventoryStatus.Length; i++)
                {
                    if (WeaponInventoryStatus[i].NumberHeldInReserve > 0 && WeaponInventoryStatus[i].CurrentUpgradeLevel < WeaponData.GetHighestLevelForWeapon())
                    {
                        NumberOfWeaponsTHatCanBeUpgraded++;

                        if (LowestLevelToBeUpgraded < 0)
                        {
                            LowestLevelToBeUpgraded = WeaponInventoryStatus[i].CurrentUpgradeLevel;
                        }
                        else if (WeaponInventoryStatus[i].CurrentUpgradeLevel < LowestLevelToBeUpgraded)
                        {
                            LowestLevelToBeUpgraded = WeaponInventoryStatus[i].CurrentUpgradeLevel;
                        }

                    }
                }
            }
            return NumberOfWeaponsTHatCanBeUpgraded;
        }
        /// <summary>
        /// Counts equipped slots whose weapon has fewer battles left than
        /// ActiveWeapon.NumberOfBattlesRemainingUntilShowAlert.
        /// </summary>
        public int GetNumberOfNearlyBrokenWeaponsThatAreEquipped()
        {
            int NearlyBrokenCount = 0;
            for (int i = 0; i < CurrelyEquippedWeaponIndexes.Count; i++)
            {
                if (CurrelyEquippedWeaponIndexes[i].X > -1)
                {
                    if (WeaponInventoryStatus[CurrelyEquippedWeaponIndexes[i].X].BattlesRemainingUntilDestroyed < ActiveWeapon.NumberOfBattlesRemainingUntilShowAlert)
                    {
                        NearlyBrokenCount++;
                    }
                }
            }
            return NearlyBrokenCount;
        }
        /// <summary>
        /// Discards all existing weapon state; LoadWeaponsInventory relies on this to start from
        /// defaults.
        /// </summary>
        void MakeNewWeapons()
        {
            WeaponInventoryStatus = new ActiveWeapon[(int)Weapon.Count];
            for (int i = 0; i < (int)Weapon.Count; i++)
            {
                WeaponInventoryStatus[i] = new ActiveWeapon((Weapon)i);
            }
        }

        /// <summary>
        /// A drop outside the slots (-1) only reports WeapinCanBeSwappedWithOneInSlot and changes
        /// nothing.
        /// </summary>
        public TryToAssignWeaponResult TryToSwapThisACtiveWeaponWithAnotherActiveSlot(int SlotWeaponWasPicedUpFrom, int SlotTryingToBeDroppedIn, Player player)// SlotTryingToBeDroppedIn == -1 just means its left the active list
        {
            TryToAssignWeaponResult Result = TryToAssignWeaponResult.CannotBePlaced_UnknownError;

            if (SlotTryingToBeDroppedIn == -1)
            {
                Result = TryToAssignWeaponResult.WeapinCanBeSwappedWithOneInSlot;
                return Result;
            }
            else
            {
                // Swaps by X. The source slot gets a new object copying the destination's X and Y,
                // then the destination's X is set to the source's old weapon. The destination
                // keeps its own Y, so both slots end with the destination's Y.
                int WeaponTypePlacedInTheSlot = CurrelyEquippedWeaponIndexes[SlotWeaponWasPicedUpFrom].X;

                CurrelyEquippedWeaponIndexes[SlotWeaponWasPicedUpFrom] = new Vector2Int(CurrelyEquippedWeaponIndexes[SlotTryingToBeDroppedIn].X, CurrelyEquippedWeaponIndexes[SlotTryingToBeDroppedIn].Y);

                CurrelyEquippedWeaponIndexes[SlotTryingToBeDroppedIn].X = WeaponTypePlacedInTheSlot;

                // The army is flagged for upload only after a real swap.
                player.pvp_ticketsystem.SetUploadArmy();
            }
            return Result;
        }

        /// <summary>
        /// Order matters: the slot is classified first (empty, same type, occupied, or occupied by
        /// a destroyed weapon), and only then is a weapon already in use blocked, except for
        /// merges. Example: dropping a weapon that sits in slot 0 onto an occupied slot 2 gives
        /// CannotBePlacedOrSwapped_AnotherSlotHasSameWeapon.
        /// </summary>
        public TryToAssignWeaponResult CanWeaponBePlaced(int WeaponToBePlacedSlotIndex, Weapon WeaponTypeTryingToBePlaced)
        {
            TryToAssignWeaponResult Result = TryToAssignWeaponResult.CannotBePlaced_UnknownError;

            if (WeaponToBePlacedSlotIndex < CurrelyEquippedWeaponIndexes.Count)
            {
                if (CurrelyEquippedWeaponIndexes[WeaponToBePlacedSlotIndex].X == -1)
                {
                    Result = TryToAssignWeaponResult.WeapponCanBePlacedInThisSlot_AsItIsEmpty;
                }
                else if(CurrelyEquippedWeaponIndexes[WeaponToBePlacedSlotIndex].X == (int)WeaponTypeTryingToBePlaced)
                {
                    Result = TryToAssignWeaponResult.CanBeMerged;
                }
                else
                {
                    //player can swap weapons if the weapon in the slot has zero health and cannot be used
                    if (WeaponInventoryStatus[CurrelyEquippedWeaponIndexes[WeaponToBePlacedSlotIndex].X].BattlesRemainingUntilDestroyed > 0)
                    {
                        Result = TryToAssignWeaponResult.WeapinCanBeSwappedWithOneInSlot;
                    }
                    else
                    {
                        Result = TryToAssignWeaponResult.WeapinCanBeSwappedWithOneInSlot_WeaponInSlotIsDestroyed;
                    }
                }

                if(WeaponInventoryStatus[(int)WeaponTypeTryingToBePlaced].IsCurrentlyInUse == true && Result != TryToAssignWeaponResult.CanBeMerged)//all merges are allowed as these do not involve picking up a new weapon (from otuside the current active slots) Attack weapons are always in currently use at least once, so do not use if MacCurrentlyInInventiry is true
                {
                    Result = TryToAssignWeaponResult.CannotBePlacedOrSwapped_AnotherSlotHasSameWeapon;
                }
            }
            else
            {
                throw new Exception("YOU ARE PLACING IN A SLOT THAT DOESNT EXIST - if your placement slots went up, you need to catch the growth and better assign it");
            }

            return Result;
        }
        /// <summary>
        /// Returns the slot's weapon to reserve, clears its in-use flag, empties the slot and flags
        /// the army upload. An out-of-range or empty slot is left alone.
        /// </summary>
        public void UnnasignWeapon(int CurrelyEquippedWeaponIndexes_WeaponToBePlacedSlotIndex, Player player)
        {
            if (CurrelyEquippedWeaponIndexes_WeaponToBePlacedSlotIndex >= 0 && CurrelyEquippedWeaponIndexes_WeaponToBePlacedSlotIndex < CurrelyEquippedWeaponIndexes.Count)
            {
                if (CurrelyEquippedWeaponIndexes[CurrelyEquippedWeaponIndexes_WeaponToBePlacedSlotIndex].X > -1 && CurrelyEquippedWeaponIndexes[CurrelyEquippedWeaponIndexes_WeaponToBePlacedSlotIndex].X < WeaponInventoryStatus.Length)
                {
                    WeaponInventoryStatus[CurrelyEquippedWeaponIndexes[CurrelyEquippedWeaponIndexes_WeaponToBePlacedSlotIndex].X].NumberHeldInReserve++;
                    WeaponInventoryStatus[CurrelyEquippedWeaponIndexes[CurrelyEquippedWeaponIndexes_WeaponToBePlacedSlotIndex].X].IsCurrentlyInUse = false;
                    CurrelyEquippedWeaponIndexes[CurrelyEquippedWeaponIndexes_WeaponToBePlacedSlotIndex].X = -1;
                    player.pvp_ticketsystem.SetUploadArmy();
                }
            }
        }

        /// <summary>
        /// Only the empty-slot and plain swap results change slots. CanBeMerged, a swap onto a
        /// destroyed weapon and the blocked results do nothing here except the analytics call,
        /// which always runs.
        /// </summary>
        public void AssignWepon(int WeaponToBePlacedSlotIndex, TryToAssignWeaponResult assigntype, Weapon weapontype, Player player)
        {
            if (assigntype == TryToAssignWeaponResult.WeapponCanBePlacedInThisSlot_AsItIsEmpty)
            {
                CurrelyEquippedWeaponIndexes[WeaponToBePlacedSlotIndex].X = (int)weapontype;
                WeaponInventoryStatus[CurrelyEquippedWeaponIndexes[WeaponToBePlacedSlotIndex].X].IsCurrentlyInUse = true;
                WeaponInventoryStatus[CurrelyEquippedWeaponIndexes[WeaponToBePlacedSlotIndex].X].NumberHeldInReserve--;
                player.pvp_ticketsystem.SetUploadArmy();
            }
            else if (assigntype == TryToAssignWeaponResult.WeapinCanBeSwappedWithOneInSlot)
            {
                // The old weapon goes back to reserve first, and that call also flags the army
                // upload, so this branch does not repeat it.
                UnnasignWeapon(WeaponToBePlacedSlotIndex, player);

                CurrelyEquippedWeaponIndexes[WeaponToBePlacedSlotIndex].X = (int)weapontype;
                WeaponInventoryStatus[CurrelyEquippedWeaponIndexes[WeaponToBePlacedSlotIndex].X].IsCurrentlyInUse = true;
                WeaponInventoryStatus[CurrelyEquippedWeaponIndexes[WeaponToBePlacedSlotIndex].X].NumberHeldInReserve--;
            }

            player.annalyicsSaveFlags.WPN_DragWeaponIcon();
        }

        /// <summary>
        /// Writes the weapon count and each weapon, then the slot count and each slot's X; the Y
        /// values are written by SaveV33.
        /// </summary>
        public void SaveWeaponsInvetory(Writer writer)
        {
            writer.WriteInt("a", WeaponInventoryStatus.Length);
            for (int i = 0; i < WeaponInventoryStatus.Length; i++)
            {
                WeaponInventoryStatus[i].SaveThisWeapon(writer);
            }

            writer.WriteInt("a", CurrelyEquippedWeaponIndexes.Count);
            for (int i = 0; i < CurrelyEquippedWeaponIndexes.Count; i++)
            {
                writer.WriteInt("a", CurrelyEquippedWeaponIndexes[i].X);
            }
        }
        public void LoadWeaponsInventory(Reader reader)
        {
            // Resetting first means weapon types missing from an older file keep their defaults;
            // the stored count must not exceed Weapon.Count.
            MakeNewWeapons();

            int Count = 0;
            reader.ReadInt("a", ref Count);
            for (int i = 0; i < Count; i++)
            {
                WeaponInventoryStatus[i].LoadThisWeapon(reader);
            }

            CurrelyEquippedWeaponIndexes = new List<Vector2Int>();
            reader.ReadInt("a", ref Count);
            for (int i = 0; i < Count; i++)
            {
                int wpneq = 0;
                reader.ReadInt("a", ref wpneq);
                // Slots are rebuilt with a Y of 0 until LoadV33 overwrites it.
                CurrelyEquippedWeaponIndexes.Add(new Vector2Int(wpneq,0));
            }
        }
        /// <summary>
        /// Must run after LoadWeaponsInventory, whose slot list decides how many Y values are read,
        /// and must read in the same order that SaveV33 writes.
        /// </summary>
        public void LoadV33(Reader reader)
        {
            for (int i = 0; i < WeaponInventoryStatus.Length; i++)
            {
                WeaponInventoryStatus[i].LoadV33(reader);
            }

            int wpneq = 0;
            for (int i = 0; i < CurrelyEquippedWeaponIndexes.Count; i++)
            {
                reader.ReadInt("a", ref wpneq);
                CurrelyEquippedWeaponIndexes[i].Y = wpneq;
            }
        }
        /// <summary>
        /// Writes every weapon's V33 data, then one Y per slot.
        /// </summary>
        public void SaveV33(Writer writer)
        {
            for (int i = 0; i < WeaponInventoryStatus.Length; i++)
            {
                WeaponInventoryStatus[i].SaveV33(writer);
            }
            for (int i = 0; i < CurrelyEquippedWeaponIndexes.Count; i++)
            {
                writer.WriteInt("a", CurrelyEquippedWeaponIndexes[i].Y);
            }
        }
    }
}
