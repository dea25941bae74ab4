/*
 * Declares town statuses and the possible outcomes of trying to assign a weapon to a slot.
 */
namespace FendeMex
{
	enum TOWNSTATUS
	{
		NeverTaken,
		Held,
		DestroyedInPVPRace,
		DestroyedBySinkingShip,
		JustTaken_WaitingToShowInRewardsScreen
	}

	enum TryToAssignWeaponResult
	{
		WeapponCanBePlacedInThisSlot_AsItIsEmpty,
		WeapinCanBeSwappedWithOneInSlot,
		WeapinCanBeSwappedWithOneInSlot_WeaponInSlotIsDestroyed,
		CannotBePlacedOrSwapped_AnotherSlotHasSameWeapon,
		CanBeMerged,
		CanUnnassignWeapon,
		UnnasiginWeapon_WeaponIsBroken,
		CannotBePlaced_UnknownError,
		BringUpWeaponInfo,
		SellWeapon,
		WeaponIsAtMaxLevel,
		/// <summary>
		/// None is last, at 11, so default(TryToAssignWeaponResult) is the empty-slot outcome, not
		/// None.
		/// </summary>
		None
	}
}
