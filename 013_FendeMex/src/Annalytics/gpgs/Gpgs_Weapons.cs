/*
 * Reports weapon and cannon-shot moments as GPGS events. Each static method with a body passes one
 * fixed event ID string and an increment of 1 to GpgsMain.SubmitGPGS_Event. Callers only call the
 * method that matches what happened.
 */
namespace FendeMex.Annalytics.gpgs
{
	class Gpgs_Weapons
	{
		internal static void PlayerFiredShot(bool HadAmmo)
		{
			// A fired shot counts toward exactly one of two events, chosen by whether ammo was
			// available when it was fired.
			if (HadAmmo)
			{
				GpgsMain.SubmitGPGS_Event("YOUR_GPGS_EVENT_ID_PLAYER_FIRED_CANNON_SHOT", 1);
			}
			else
			{
				GpgsMain.SubmitGPGS_Event("YOUR_GPGS_EVENT_ID_PLAYER_FIRED_CANNON_SHOT_NO_AMMO", 1);
			}
		}

		internal static void FoundANewUniqueWeapon()
		{
			GpgsMain.SubmitGPGS_Event("YOUR_GPGS_EVENT_ID_FOUND_NEW_UNIQUE_WEAPON", 1);
		}

		internal static void FoundAWeapon_IncludesDuplicates()
		{
			GpgsMain.SubmitGPGS_Event("YOUR_GPGS_EVENT_ID_FOUND_A_WEAPON", 1);
		}

		internal static void AssignedAWeapon()
		{
			GpgsMain.SubmitGPGS_Event("YOUR_GPGS_EVENT_ID_ASSIGNED_A_WEAPON", 1);
		}

		internal static void WeaponForgeSuccess()
		{
			GpgsMain.SubmitGPGS_Event("YOUR_GPGS_EVENT_ID_WEAPON_FORGE_SUCCESS", 1);
		}

		internal static void WeaponForgesFailed()
		{
			GpgsMain.SubmitGPGS_Event("YOUR_GPGS_EVENT_ID_WEAPON_FORGE_FAILED", 1);
		}

		internal static void PlayerFoundWeaponFromLootDrop()
		{

		}

		internal static void PlayerGotWeaponFromPremiumGachaIncludingDuplicates()
		{

		}

		internal static void PlayerFoundDuplicateWeaponInPremiumGacha()
		{

		}
	}
}
