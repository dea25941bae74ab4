/*
 * Declares analytics enums for a send category and for three location lists: premium spend,
 * purchases and free premium grants.
 */
namespace FendeMex.Annalytics
{
	enum SendType
	{
		CommonData,
		PurchaseData
	}

	enum LOCATION_PREMIUMSPEND
	{
		/// <summary>
		/// None is 0 in all three location enums, so an unset field of any of them reads as None.
		/// </summary>
		None,
		BLACKHAND_SELECTEDFROM_PIER,
		BLACKHAND_SELECTEDFROM_BOATSHOPFORSEAT,
		BLACKHAND_SELECTEDFROM_BOATSHOPFORBOAT,
		BLACKHAND_SELECTEDFROM_BOATWEAPONSSHOP,
		BLACKHAND_SELECTEDFROM_TAVERN_NECTAR
	}


	enum PURCHASELOCATION
	{
		None,
		BLACKHAND_PIER,
		BLACKHAND_WEAPONSHOP,
		BLACKHAND_WEAPONMERGE,
		BLACKHAND_HEROUPGRADE,
		POTIONSHOP
	}


	enum FreePremiumLocation
	{
		None,
		GACHA_AT_END_OF_BATTLE,
		LEVEL_UP_HERO,
		DELIVERED_BY_SERVER_AS_LEADERBOARDREWARD,
		DELIVERED_BY_CUSTOMERSUPPORT
	}

}
