/*
 * Maps hero types to a rarity tier and turns that tier into two amounts: the HS drop a hero yields
 * and the SS cost of its evolution. GetHeroRarity is the one tier table, and both other methods
 * call it first, so moving a hero to another tier changes its drop amounts and its evolution base
 * together. GetHSDropforHero takes an amount from the tier and then lets the drop location replace
 * it. GetSSForEvolution starts from a tier base and then lets a per-hero table replace it. The
 * class has no fields, so its methods can be called in any order on any instance.
 */
namespace FendeMex.HeroInfo
{
	/// <summary>
	/// Holds no state of its own; every result is computed from the arguments and the fixed tables
	/// in the method bodies.
	/// </summary>
	internal class HSData
	{
		/// <summary>
		/// Gets the HS amount in two stages: first a tier amount from GetHeroRarity, then an
		/// override when the drop location is HyperPremium or Daldania. The level and evolution
		/// level arguments do not enter the calculation, so two copies of the same hero at
		/// different levels return the same amount.
		/// </summary>
		public int GetHSDropforHero(HEROTYPE herotoconvert, int LevelOfThatHero, int EvolutionLevelOfThatHero, FendeMex.Gashapon.BlackHandGachaGenerator.DropLocation droploc)
		{
			// Starting value, kept only if the tier matches none of the four cases below;
			// GetHeroRarity as written returns only those four tiers.
			int result = 10;
			// Looked up once and reused by both location checks below, so the tier table is read a
			// single time per call.
			FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType heroRarity = GetHeroRarity(herotoconvert);
			// Tier amounts rise with rarity: Normal 25, Rare 50, VeryRare 75, UltraRare 150. For
			// EricBloodaxe (Normal) at any other location the result stays 25.
			switch (heroRarity)
			{
			case FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.Normal:
				result = 25;
				break;
			case FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.Rare:
				result = 50;
				break;
			case FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.VeryRare:
				result = 75;
				break;
			case FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare:
				result = 150;
				break;
			}
			// HyperPremium discards the tier amount entirely rather than adding to it. Normal and
			// Rare both get 900, VeryRare gets 1100 and UltraRare gets 1400.
			if (droploc == FendeMex.Gashapon.BlackHandGachaGenerator.DropLocation.HyperPremium)
			{
				// Base HyperPremium amount, left in place for Normal and Rare heroes.
				result = 900;
				// Worked case: BjornIronside is VeryRare, so the switch gives 75, this block
				// resets it to 900, and this branch raises it to 1100.
				if (heroRarity == FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.VeryRare)
				{
					result = 1100;
				}
				else if (heroRarity == FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare)
				{
					result = 1400;
				}
			}
			// A Daldania drop also discards the rarity amount: 300 for every tier except UltraRare,
			// which gets 600. The location can only match one of the two checks, so their order
			// does not change the result. A new location with no check of its own falls back to
			// the rarity amount.
			if (droploc == FendeMex.Gashapon.BlackHandGachaGenerator.DropLocation.Daldania)
			{
				// Worked case: ThorOfLightning is UltraRare, so the switch gives 150, this line
				// sets 300, and the check below raises it to 600.
				result = 300;
				if (heroRarity == FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare)
				{
					result = 600;
				}
			}
			// Result ranges from 25 to 1400 for the tiers and locations handled above.
			return result;
		}

		/// <summary>
		/// Fixed table from hero type to rarity tier. Both GetHSDropforHero and GetSSForEvolution
		/// depend on it, so a change here moves a hero's drop amounts and its evolution base at the
		/// same time.
		/// </summary>
		public FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType GetHeroRarity(HEROTYPE herotype)
		{
			// Default tier for any hero type that has no case below, so an unlisted hero is
			// treated as Normal rather than failing.
			FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.Normal;
			// Each case only assigns and breaks, so case order has no effect; a hero type can
			// appear in only one case, since C# rejects duplicate case labels.
			switch (herotype)
			{
			// Several Normal heroes have explicit cases that repeat the default; removing one
			// would not change its result, but keeps the table complete when read.
			case HEROTYPE.EricBloodaxe:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.Normal;
				break;
			case HEROTYPE.SweynForkbeard:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.Normal;
				break;
			case HEROTYPE.TrogdoorTheBold:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.Rare;
				break;
			case HEROTYPE.RagnarTheVulgar:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.Normal;
				break;
			case HEROTYPE.BorisOfBeard:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.Rare;
				break;
			case HEROTYPE.ThorOfLightning:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.Poseidon:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.CharlotteBraids:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.Normal;
				break;
			case HEROTYPE.OldorTwinSwords:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.Rare;
				break;
			case HEROTYPE.ColinTheAcurate:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.Rare;
				break;
			case HEROTYPE.BjornIronside:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.VeryRare;
				break;
			case HEROTYPE.BobelixTheLarge:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.Rare;
				break;
			case HEROTYPE.TheodorTheFriendly:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.LaelTheMighty:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.Rare;
				break;
			case HEROTYPE.HackettTheUgly:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.Normal;
				break;
			case HEROTYPE.EdgarLongSpear:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.Normal;
				break;
			case HEROTYPE.UkritTheSupreme:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.VioletWaiola:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.ZikmundTheVictorious:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.Rare;
				break;
			case HEROTYPE.FafnirOfGreed:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.VeryRare;
				break;
			case HEROTYPE.IcarusOfPeace:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.Normal;
				break;
			case HEROTYPE.GalinaOfSerenity:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.VeryRare;
				break;
			case HEROTYPE.PrincessValda:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.VeryRare;
				break;
			case HEROTYPE.SharpArrowYaegar:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.KacperTreasureHunter:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.EgilOverlord:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.Rare;
				break;
			case HEROTYPE.MaarkuGodOfWar:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.DivineProtectorAsmundr:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.HelmetHjalmar:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.VeryRare;
				break;
			case HEROTYPE.BrunhildOfArmor:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.VeryRare;
				break;
			case HEROTYPE.PiperKokopelli:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.VeryRare;
				break;
			// From here the table includes many EV_ and PR_ prefixed heroes, most of them
			// UltraRare, which puts them in the highest drop and evolution tiers.
			case HEROTYPE.EV_WestWindZephyrus:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.EV_PrincessVolva:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.ShakaMulu:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.VeryRare;
				break;
			case HEROTYPE.Gacha_Hercules:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.VeryRare;
				break;
			case HEROTYPE.EV_Virgo:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.HorusNebra:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.VeryRare;
				break;
			case HEROTYPE.EV_HaconGrizzlebeard:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.Mustachio:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.Rare;
				break;
			case HEROTYPE.EV_SagittariusChiron:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.EV_SurtrBringerOfRagnarok:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.Gacha_JotunnFrostKnight:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.Rare;
				break;
			case HEROTYPE.HeydarTheLion:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.VeryRare;
				break;
			case HEROTYPE.Gacha_BoreasNorthWind:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.Rare;
				break;
			case HEROTYPE.EV_ThemisLibra:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.EV_Pisces:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.EV_Scorpio:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.EV_GeminiPollux:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.EV_GeminiCastor:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.EV_Aries:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.EV_Taurus:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.EV_Capricorn:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.EV_Cancer:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.EV_Aquarius:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.EV_Medusa:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.SpikeBallOlek:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.Rare;
				break;
			case HEROTYPE.VanceOfTheMoors:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.Rare;
				break;
			case HEROTYPE.BorghildThePoisoner:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.VeryRare;
				break;
			case HEROTYPE.BlacksmithRegin:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.ShieldMaidenLagertha:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.VeryRare;
				break;
			case HEROTYPE.PR_DaveRodden:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.PR_QueenThornbjorg:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.PR_CurlyHornKari:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.PR_Vermundr:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.PR_SinfjotliWolfHide:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.PR_HakiSeaKing:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.PR_HagbardSeaKing:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.PR_HalfdanRagnarsson:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.PR_BerserkirHaraldr:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.PR_AlfhildrLightElf:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			// EV_SantosClaws is one of the few EV_ heroes placed at VeryRare instead of UltraRare,
			// so it gets 75 on an ordinary drop rather than 150.
			case HEROTYPE.EV_SantosClaws:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.VeryRare;
				break;
			case HEROTYPE.PR_FasTheDruid:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.PR_ErikTheRed:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.PR_Eddie:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.PR_VidarFighterInWoods:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.PR_FlygjurGuardianSpirit:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.PR_KingVikarr:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.PR_JotunStarkadder:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.EV_SongTheCultivar:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.EV_PoyMalusDomestica:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.EV_SiebjornWulfmangler:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.PR_Kelso:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.PR_CharlesBarkley:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.PR_Lemon:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.EV_Coco:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.PR_Klo:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.PR_Heimdallr:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			case HEROTYPE.PR_Skaukatts:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare;
				break;
			// EV_ChickenLicken and EV_DogHero are also VeryRare, matching the 1500 VeryRare base
			// used in GetSSForEvolution.
			case HEROTYPE.EV_ChickenLicken:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.VeryRare;
				break;
			case HEROTYPE.EV_DogHero:
				result = FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.VeryRare;
				break;
			}
			// Always one of Normal, Rare, VeryRare or UltraRare, since the default and every case
			// assign one of these four.
			return result;
		}

		/// <summary>
		/// Gets the SS evolution cost in two stages: a tier base from GetHeroRarity, then a
		/// per-hero amount that replaces it when the hero has its own case. A hero with no case in
		/// the second switch keeps its tier base.
		/// </summary>
		public int GetSSForEvolution(HEROTYPE herotype)
		{
			// Starting value, replaced by the tier switch for any of the four tiers GetHeroRarity
			// returns.
			int result = 1000000;
			// The tier decides the fallback base: Normal 500, Rare 1000, VeryRare 1500, UltraRare
			// 2000. A new UltraRare hero added only to GetHeroRarity would cost 2000 here.
			FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType heroRarity = GetHeroRarity(herotype);
			switch (heroRarity)
			{
			case FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.Normal:
				result = 500;
				break;
			case FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.Rare:
				result = 1000;
				break;
			case FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.VeryRare:
				result = 1500;
				break;
			case FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.UltraRare:
				result = 2000;
				break;
			}
			// Per-hero amounts overwrite the tier base instead of adjusting it, and they do not
			// follow tier order. BjornIronside is VeryRare but costs 990, below the 1000 Rare
			// base, while SweynForkbeard is Normal and costs 1045.
			switch (herotype)
			{
			// EricBloodaxe's 500 is the same as the Normal base, so the result matches whether or
			// not this case is present.
			case HEROTYPE.EricBloodaxe:
				result = 500;
				break;
			case HEROTYPE.SweynForkbeard:
				result = 1045;
				break;
			case HEROTYPE.TrogdoorTheBold:
				result = 1130;
				break;
			case HEROTYPE.RagnarTheVulgar:
				result = 1415;
				break;
			case HEROTYPE.BorisOfBeard:
				result = 2050;
				break;
			case HEROTYPE.ThorOfLightning:
				result = 2200;
				break;
			case HEROTYPE.Poseidon:
				result = 2200;
				break;
			case HEROTYPE.CharlotteBraids:
				result = 825;
				break;
			case HEROTYPE.OldorTwinSwords:
				result = 1210;
				break;
			case HEROTYPE.ColinTheAcurate:
				result = 1155;
				break;
			// Worked case: BjornIronside first gets 1500 from its VeryRare tier, then this case
			// replaces it with 990.
			case HEROTYPE.BjornIronside:
				result = 990;
				break;
			case HEROTYPE.BobelixTheLarge:
				result = 1540;
				break;
			case HEROTYPE.TheodorTheFriendly:
				result = 2365;
				break;
			case HEROTYPE.LaelTheMighty:
				result = 825;
				break;
			case HEROTYPE.HackettTheUgly:
				result = 770;
				break;
			case HEROTYPE.EdgarLongSpear:
				result = 1385;
				break;
			case HEROTYPE.UkritTheSupreme:
				result = 3055;
				break;
			case HEROTYPE.VioletWaiola:
				result = 2530;
				break;
			case HEROTYPE.ZikmundTheVictorious:
				result = 1155;
				break;
			case HEROTYPE.FafnirOfGreed:
				result = 1540;
				break;
			case HEROTYPE.IcarusOfPeace:
				result = 715;
				break;
			case HEROTYPE.GalinaOfSerenity:
				result = 2750;
				break;
			case HEROTYPE.PrincessValda:
				result = 1760;
				break;
			case HEROTYPE.SharpArrowYaegar:
				// SharpArrowYaegar at 5060 is the highest amount in this table, higher than any
				// tier base.
				result = 5060;
				break;
			case HEROTYPE.KacperTreasureHunter:
				result = 2695;
				break;
			case HEROTYPE.EgilOverlord:
				result = 815;
				break;
			case HEROTYPE.MaarkuGodOfWar:
				result = 3080;
				break;
			case HEROTYPE.DivineProtectorAsmundr:
				result = 2750;
				break;
			case HEROTYPE.HelmetHjalmar:
				result = 880;
				break;
			case HEROTYPE.BrunhildOfArmor:
				result = 1600;
				break;
			case HEROTYPE.PiperKokopelli:
				result = 2180;
				break;
			case HEROTYPE.EV_WestWindZephyrus:
				result = 2380;
				break;
			case HEROTYPE.EV_PrincessVolva:
				result = 2300;
				break;
			case HEROTYPE.ShakaMulu:
				result = 1700;
				break;
			case HEROTYPE.Gacha_Hercules:
				result = 2750;
				break;
			case HEROTYPE.EV_Virgo:
				result = 3025;
				break;
			case HEROTYPE.HorusNebra:
				result = 4015;
				break;
			case HEROTYPE.EV_HaconGrizzlebeard:
				result = 2695;
				break;
			case HEROTYPE.Mustachio:
				result = 1925;
				break;
			case HEROTYPE.EV_SagittariusChiron:
				result = 2950;
				break;
			case HEROTYPE.EV_SurtrBringerOfRagnarok:
				result = 4400;
				break;
			case HEROTYPE.Gacha_JotunnFrostKnight:
				result = 2200;
				break;
			case HEROTYPE.HeydarTheLion:
				result = 2070;
				break;
			case HEROTYPE.Gacha_BoreasNorthWind:
				result = 2280;
				break;
			// The zodiac EV_ heroes from EV_ThemisLibra to EV_Aquarius all share 4400; EV_Medusa
			// below is 4500.
			case HEROTYPE.EV_ThemisLibra:
				result = 4400;
				break;
			case HEROTYPE.EV_Pisces:
				result = 4400;
				break;
			case HEROTYPE.EV_Scorpio:
				result = 4400;
				break;
			case HEROTYPE.EV_GeminiPollux:
				result = 4400;
				break;
			case HEROTYPE.EV_GeminiCastor:
				result = 4400;
				break;
			case HEROTYPE.EV_Aries:
				result = 4400;
				break;
			case HEROTYPE.EV_Taurus:
				result = 4400;
				break;
			case HEROTYPE.EV_Capricorn:
				result = 4400;
				break;
			case HEROTYPE.EV_Cancer:
				result = 4400;
				break;
			case HEROTYPE.EV_Aquarius:
				result = 4400;
				break;
			case HEROTYPE.EV_Medusa:
				result = 4500;
				break;
			case HEROTYPE.SpikeBallOlek:
				result = 1210;
				break;
			case HEROTYPE.VanceOfTheMoors:
				result = 1870;
				break;
			case HEROTYPE.BorghildThePoisoner:
				result = 2035;
				break;
			case HEROTYPE.BlacksmithRegin:
				result = 2300;
				break;
			case HEROTYPE.ShieldMaidenLagertha:
				result = 1375;
				break;
			case HEROTYPE.PR_DaveRodden:
				result = 2800;
				break;
			case HEROTYPE.PR_QueenThornbjorg:
				result = 3575;
				break;
			case HEROTYPE.PR_CurlyHornKari:
				result = 3300;
				break;
			case HEROTYPE.PR_Vermundr:
				result = 2915;
				break;
			case HEROTYPE.PR_SinfjotliWolfHide:
				result = 2915;
				break;
			case HEROTYPE.PR_HakiSeaKing:
				result = 3200;
				break;
			case HEROTYPE.PR_HagbardSeaKing:
				result = 3280;
				break;
			case HEROTYPE.PR_HalfdanRagnarsson:
				result = 2915;
				break;
			case HEROTYPE.PR_BerserkirHaraldr:
				result = 1815;
				break;
			case HEROTYPE.PR_AlfhildrLightElf:
				result = 2915;
				break;
			// Set to 1500, the same as the VeryRare base, so EV_SantosClaws costs the same with or
			// without this case.
			case HEROTYPE.EV_SantosClaws:
				result = 1500;
				break;
			case HEROTYPE.PR_FasTheDruid:
				result = 3250;
				break;
			case HEROTYPE.PR_ErikTheRed:
				result = 3000;
				break;
			case HEROTYPE.PR_Eddie:
				result = 3000;
				break;
			case HEROTYPE.PR_VidarFighterInWoods:
				result = 2800;
				break;
			case HEROTYPE.PR_FlygjurGuardianSpirit:
				result = 3800;
				break;
			case HEROTYPE.PR_KingVikarr:
				result = 3800;
				break;
			case HEROTYPE.PR_JotunStarkadder:
				result = 2650;
				break;
			case HEROTYPE.EV_SongTheCultivar:
				result = 2700;
				break;
			case HEROTYPE.EV_PoyMalusDomestica:
				result = 2700;
				break;
			case HEROTYPE.EV_SiebjornWulfmangler:
				result = 2700;
				break;
			case HEROTYPE.PR_Kelso:
				result = 2800;
				break;
			case HEROTYPE.PR_CharlesBarkley:
				result = 2800;
				break;
			case HEROTYPE.PR_Lemon:
				result = 2800;
				break;
			case HEROTYPE.EV_Coco:
				result = 2800;
				break;
			case HEROTYPE.PR_Klo:
				result = 2800;
				break;
			case HEROTYPE.PR_Heimdallr:
				result = 2800;
				break;
			case HEROTYPE.PR_Skaukatts:
				result = 2800;
				break;
			// EV_ChickenLicken and EV_DogHero also get 1500, their VeryRare base.
			case HEROTYPE.EV_ChickenLicken:
				result = 1500;
				break;
			case HEROTYPE.EV_DogHero:
				result = 1500;
				break;
			}
			// Returns the per-hero amount when one matched, otherwise the tier base; with the
			// tiers shown the result is never the starting value.
			return result;
		}
	}
}
