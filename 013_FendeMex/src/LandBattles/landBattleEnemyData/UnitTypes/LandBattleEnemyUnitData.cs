/*
 * Maps each land battle enemy unit type to the weapon it attacks with, through one static lookup.
 * The lookup is a switch over the enemy unit enumeration that assigns one weapon per case. Any
 * unit without a case keeps the None weapon set before the switch. The class holds no state, so
 * calls can come in any order and the same unit always gives the same weapon.
 */
using FendeMex;
using FendeMex.Weapons;

namespace FendeMex.LandBattles.landBattleEnemyData.UnitTypes
{
	/// <summary>
	/// Has no fields and is never instantiated here; it only groups the static lookup. With no
	/// access modifier, this top-level class is internal to its assembly.
	/// </summary>
	class LandBattleEnemyUnitData
	{

		/// <summary>
		/// This gets the default weapon for that enemy type.
		/// For adding in new weapons(needs that weapon added here too)
		/// </summary>
		internal static FendeMex.Weapons.Weapon GetThisEnemiesWeapon(LandBattleEnemyUnit unittype)
		{
			// Starts at None so that a unit with no case below comes back as None instead of
			// failing. That includes a value cast from an integer outside the enumeration. The
			// switch has no default branch, so this line is the only fallback.
			var returnType = FendeMex.Weapons.Weapon.None;//default weapon



			// Each case assigns returnType once and then breaks, so no case runs into the next and
			// the order of cases does not change the result. A new unit type that is not given a
			// case here gets None without any error or warning.
			switch (unittype)
			{
				case LandBattleEnemyUnit.ForestDwellers:
					returnType = Weapon.WoodenBow;
					break;
				// TreeMonster, DarkTreeMonster and WheatTreeMonster all map to LB_TreeBranch. Many
				// units share one weapon value like this, so changing how a weapon behaves
				// elsewhere changes every unit listed with it.
				case LandBattleEnemyUnit.TreeMonster:
					returnType = Weapon.LB_TreeBranch;
					break;
				case LandBattleEnemyUnit.DarkTreeMonster:
					returnType = Weapon.LB_TreeBranch;
					break;
				case LandBattleEnemyUnit.CastleKnights01:
					returnType = Weapon.IronSword;
					break;
				// BasicCanon and AdvancedCannon both return LB_CannonBall. So do
				// GrassSiegeMachine, both giant siege towers and StationaryCannon, which makes six
				// units on the same weapon.
				case LandBattleEnemyUnit.BasicCanon:
					returnType = Weapon.LB_CannonBall;
					break;
				case LandBattleEnemyUnit.AdvancedCannon:
					returnType = Weapon.LB_CannonBall;
					break;

				// SimpleTownVillagers, its 2 and 3 variants, the zero-health test villagers,
				// FirstTownVillageBoss and Odysseus all share LB_FarmTools.
				case LandBattleEnemyUnit.SimpleTownVillagers:
					returnType = Weapon.LB_FarmTools;
					break;
				// The test unit gets the same weapon as SimpleTownVillagers. Whatever makes it
				// differ is decided outside this lookup.
				case LandBattleEnemyUnit.TestVillagers_ZeroHealth:
					returnType = Weapon.LB_FarmTools;
					break;

				case LandBattleEnemyUnit.BasicTrojanHorse:
					returnType = Weapon.WoodenBow;
					break;

				case LandBattleEnemyUnit.StoneMonster:
					returnType = Weapon.LB_Stone;
					break;

				case LandBattleEnemyUnit.FireTrojanHorse:
					returnType = Weapon.LB_FireArrow;
					break;

				// ValkyrieTribe and ValkyrieLeader use Gacha_GoldenLance, while HorusWithHorses
				// uses LB_GoldenLance. These are separate enum members, so editing one does not
				// affect the other.
				case LandBattleEnemyUnit.ValkyrieTribe:
					returnType = Weapon.Gacha_GoldenLance;

					break;

				case LandBattleEnemyUnit.WheatTreeMonster:
					returnType = Weapon.LB_TreeBranch;
					break;

				case LandBattleEnemyUnit.DesertDwellers:
					returnType = Weapon.Scimitar;
					break;
				case LandBattleEnemyUnit.SandWorm:
					returnType = Weapon.LB_SandWormSpit;
					break;
				case LandBattleEnemyUnit.DesertCastleGuards:
					returnType = Weapon.Scimitar;
					break;
				case LandBattleEnemyUnit.HorusWithHorses:
					returnType = Weapon.LB_GoldenLance;
					break;

				case LandBattleEnemyUnit.FlowerVillagers:
					returnType = Weapon.LongBow;
					break;

				case LandBattleEnemyUnit.MadBull:
					returnType = Weapon.LB_Horn;
					break;

				case LandBattleEnemyUnit.Sasquash:
					returnType = Weapon.LB_Mud;
					break;

				case LandBattleEnemyUnit.GiantCannonMonsmeg:
					returnType = Weapon.LB_BombCannon;
					break;

				case LandBattleEnemyUnit.GrassSiegeMachine:
					returnType = Weapon.LB_CannonBall;
					break;

				case LandBattleEnemyUnit.NeolithicTownHero:
					returnType = Weapon.LB_PurpleFlame;
					break;

				case LandBattleEnemyUnit.GiantBlueCastleSiegeTower:
					returnType = Weapon.LB_CannonBall;
					break;

				case LandBattleEnemyUnit.GiantRedCastleSiegeTower:
					returnType = Weapon.LB_CannonBall;
					break;


				case LandBattleEnemyUnit.NeolithicVillagers:
					returnType = Weapon.LB_SpearKnife;
					break;

				// NeolithicVillagers and NeolithicVillagers2 differ here: the first gets
				// LB_SpearKnife and the second IronSword. So variant units are not guaranteed to
				// share their base unit's weapon.
				case LandBattleEnemyUnit.NeolithicVillagers2:
					returnType = Weapon.IronSword;
					break;


				case LandBattleEnemyUnit.SimpleTownVillagers2:
					returnType = Weapon.LB_FarmTools;
					break;

				case LandBattleEnemyUnit.GoldenCastleKnights:
					returnType = Weapon.LB_GoldenArrow;
					break;

				case LandBattleEnemyUnit.CastleKnights02:
					returnType = Weapon.SteelSword;
					break;


				case LandBattleEnemyUnit.BlueCastleKnights:
					returnType = Weapon.LB_BlueKnightWeapons;
					break;


				case LandBattleEnemyUnit.RedCastleKnights:
					returnType = Weapon.LB_RedKnightWeapons;
					break;

				case LandBattleEnemyUnit.SkyVillagers:
					returnType = Weapon.SilverBow;
					break;

				case LandBattleEnemyUnit.AntHillVillagers:
					returnType = Weapon.LB_Skull;
					break;

				case LandBattleEnemyUnit.ShrineVillagers:
					returnType = Weapon.LB_ShrineWeapons;
					break;

				// Yeti's weapon comes from the EV_ group of the Weapon enumeration, unlike most
				// entries, which use LB_ or plain weapon names.
				case LandBattleEnemyUnit.Yeti:
					returnType = Weapon.EV_CrystalIceBlade;
					break;

				case LandBattleEnemyUnit.CastleKnights03:
					returnType = Weapon.SteelSword;
					break;

				case LandBattleEnemyUnit.CowWhisperer:
					returnType = Weapon.LB_Horn;
					break;

				case LandBattleEnemyUnit.SimpleTownVillagers3:
					returnType = Weapon.LB_FarmTools;
					break;

				case LandBattleEnemyUnit.ForestDwellers2:
					returnType = Weapon.WoodenBow;
					break;

				case LandBattleEnemyUnit.ForestTribalLeader:
					returnType = Weapon.LeafSpear;
					break;

				case LandBattleEnemyUnit.GiantQueenBee:
					returnType = Weapon.LB_Sting;
					break;

				case LandBattleEnemyUnit.EskimoVillagers:
					returnType = Weapon.LB_EskimoHarpoons;
					break;
				case LandBattleEnemyUnit.BlackHornVillagers:
					returnType = Weapon.Dagger;
					break;
				case LandBattleEnemyUnit.BlackHornLeaderWithHoggly:
					returnType = Weapon.Gacha_ObsidianReaver;
					break;
				case LandBattleEnemyUnit.BabyHoggly:
					returnType = Weapon.LB_Mud;
					break;

				case LandBattleEnemyUnit.FlyingWolf:
					returnType = Weapon.LB_Feather;
					break;
				case LandBattleEnemyUnit.NeolithicTownHero2:
					returnType = Weapon.SilverBow;
					break;

				case LandBattleEnemyUnit.WinterTroll:
					returnType = Weapon.LB_Club;
					break;
				case LandBattleEnemyUnit.Troll:
					returnType = Weapon.LB_Club;
					break;


				case LandBattleEnemyUnit.TeepeeVillagers:
					returnType = Weapon.LB_SpearKnife;
					break;

				case LandBattleEnemyUnit.WarDog:
					returnType = Weapon.LB_Mud;
					break;
				case LandBattleEnemyUnit.WarDogWithArmor:
					returnType = Weapon.LB_Mud;
					break;
				case LandBattleEnemyUnit.MadBullWithArmor:
					returnType = Weapon.LB_Horn;
					break;
				case LandBattleEnemyUnit.SilverGoldCastleKnights:
					returnType = Weapon.SquareHiltSword;
					break;
				case LandBattleEnemyUnit.StationaryCannon:
					returnType = Weapon.LB_CannonBall;
					break;
				case LandBattleEnemyUnit.StationaryDragonCannon:
					returnType = Weapon.LB_GoldCannonBall;
					break;
				case LandBattleEnemyUnit.WhiteDragon:
					returnType = Weapon.LB_BlueFireBall;
					break;
				case LandBattleEnemyUnit.BlueSkyDragon:
					returnType = Weapon.LB_FireBall;
					break;
				case LandBattleEnemyUnit.BabySkyDragon:
					// BabySkyDragon and FlamingMonkeys both return PET_Fireball, while
					// BlueSkyDragon uses LB_FireBall and WhiteDragon LB_BlueFireBall. These are
					// distinct values despite the similar names.
					returnType = Weapon.PET_Fireball;
					break;
				case LandBattleEnemyUnit.GoldenCastleCommander:
					returnType = Weapon.LB_GoldenCommanderWeapon;
					break;
				case LandBattleEnemyUnit.DwarfKnightBoss:
					returnType = Weapon.LB_DwarfHammer;
					break;
				case LandBattleEnemyUnit.AntHillBoss:
					returnType = Weapon.LB_Skull;
					break;
				case LandBattleEnemyUnit.FirstTownVillageBoss:
					returnType = Weapon.LB_FarmTools;
					break;

				case LandBattleEnemyUnit.CaptainToad:
					returnType = Weapon.LB_Mushroom;
					break;
				case LandBattleEnemyUnit.Odysseus:
					returnType = Weapon.LB_FarmTools;
					break;
				case LandBattleEnemyUnit.RedSiegeTowerCommander:
					returnType = Weapon.LB_RedKnightWeapons;
					break;
				case LandBattleEnemyUnit.ValkyrieLeader:
					returnType = Weapon.Gacha_GoldenLance;
					break;
				case LandBattleEnemyUnit.SecondTownForestBoss:
					returnType = Weapon.WoodenBow;
					break;
				// SummonedSpiritHugin and NatAndHrimFaxi share PET_PurpleBatAttack.
				// SummonedSpiritMunin instead shares LB_PurpleFlame with NeolithicTownHero.
				case LandBattleEnemyUnit.SummonedSpiritHugin:
					returnType = Weapon.PET_PurpleBatAttack;
					break;
				case LandBattleEnemyUnit.SummonedSpiritMunin:
					returnType = Weapon.LB_PurpleFlame;
					break;
				// GhostVillagers and Ben both return PET_UmbraAttack, so a change to that weapon
				// reaches both.
				case LandBattleEnemyUnit.GhostVillagers:
					returnType = Weapon.PET_UmbraAttack;
					break;
				case LandBattleEnemyUnit.DesertImp:
					returnType = Weapon.LB_Sting;
					break;
				case LandBattleEnemyUnit.AngryDesertImp:
					returnType = Weapon.LB_Sting;
					break;

				case LandBattleEnemyUnit.Ben:
					returnType = Weapon.PET_UmbraAttack;
					break;

				case LandBattleEnemyUnit.GhostBoss:
					returnType = Weapon.LB_BlueFireBall;
					break;
				case LandBattleEnemyUnit.NatAndHrimFaxi:
					returnType = Weapon.PET_PurpleBatAttack;
					break;
				// SnowVillagers, MooseBoss and EskimoVillagers all return LB_EskimoHarpoons.
				case LandBattleEnemyUnit.SnowVillagers:
					returnType = Weapon.LB_EskimoHarpoons;
					break;
				case LandBattleEnemyUnit.MooseBoss:
					returnType = Weapon.LB_EskimoHarpoons;
					break;
				// Buzzo, Cacodemon, OtakuHunter, Triclops, BocBoc and Destruktor map to the same
				// PET_ResidentEyeAttack. That gives these six units one shared attack.
				case LandBattleEnemyUnit.Buzzo:
					returnType = Weapon.PET_ResidentEyeAttack;
					break;
				case LandBattleEnemyUnit.Cacodemon:
					returnType = Weapon.PET_ResidentEyeAttack;
					break;
				case LandBattleEnemyUnit.OtakuHunter:
					returnType = Weapon.PET_ResidentEyeAttack;
					break;
				case LandBattleEnemyUnit.Triclops:
					returnType = Weapon.PET_ResidentEyeAttack;
					break;
				case LandBattleEnemyUnit.BocBoc:
					returnType = Weapon.PET_ResidentEyeAttack;
					break;
				case LandBattleEnemyUnit.Destruktor:
					returnType = Weapon.PET_ResidentEyeAttack;
					break;
				case LandBattleEnemyUnit.MonsterBreeder:
					returnType = Weapon.PET_GreenFireball;
					break;
				case LandBattleEnemyUnit.TinyDiceAdventurer:
					returnType = Weapon.Dagger;
					break;

				case LandBattleEnemyUnit.FlamingMonkeys:
					returnType = Weapon.PET_Fireball;
					break;
				case LandBattleEnemyUnit.PoopMonkeys:
					returnType = Weapon.LB_PoopMud;
					break;
				// This is the last case; any unit added after it in the enumeration needs its own
				// case here or it falls back to None.
				case LandBattleEnemyUnit.PlantationOwner:
					returnType = Weapon.TornadoAxe;
					break;

			}
















			// Returns the weapon chosen by the matching case, or None when no case matched. For
			// example, passing SandWorm gives LB_SandWormSpit, and passing a unit absent from the
			// switch gives None.
			return returnType;


		}


	}//cla
}//ns
