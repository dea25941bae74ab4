/*
 * Holds the row bar's shared sizing values and maps each target zone to the source rectangle of
 * its icon.
 */
using FendeMex;
using FendeMex.HeroInfo;
using Microsoft.Xna.Framework;

namespace FendeMex.Game.RowBar.Balancing
{
	//This class will deal with the Bar related data that is not tied to an INDIVIDUAL (Zone)
	internal class RowBarData
	{
		//Base Values
		internal static float EntireBarHeight = 54f;
		/// <summary>
		/// Every land-battle zone width in Balancing_Zone multiplies this length by one of the
		/// Land_ fractions below.
		/// </summary>
		internal static float FullBarLength = 600f;
		internal static float BaseValueForEasy = 0.18f;
		internal static float BaseValueForPerfect = 0.05f;
		internal static float BaseValueForArrows = 0.05f;
		internal static float BaseValueForBigArrows = 0.1f;
		internal static float BaseValueForNormal = 0.1f;

		//Land Battle
		internal static float Land_BaseValue_DamageMultiplier = 0.13f;
		/// <summary>
		/// Crit and evade share 0.10, so both start at 60 with the default bar length; speed-up at
		/// 0.08 gives 48 and replenish at 0.03 gives 18.
		/// </summary>
		internal static float Land_BaseValue_CritMultiplier = 0.10f;
		internal static float Land_BaseValue_EvadeMultiplier = 0.10f;
		internal static float Land_BaseValue_SpeedUpMult = 0.08f;
		internal static float Land_BaseValue_Special = 0.03f;
		internal static float Land_BaseValue_Replenish = 0.03f;




		/// <summary>
		/// Starts from a zero-size rectangle, so Miss and any zone without a case return (0, 0, 0,
		/// 0).
		/// </summary>
		internal static Rectangle GetTargetZoneIconRect(TargetZone targetzone)
		{
			Rectangle thismaskoffset = new Rectangle(0, 0, 0, 0);

			switch (targetzone)
			{
				case TargetZone.Arrows:
					// The ammo zone switches to a larger 21 by 22 icon while
					// HeroActiveSpecialsData.DrawAmmoPointerWithSkill is set; otherwise it uses
					// the 17 by 18 size shared by the basic zones.
					if (HeroActiveSpecialsData.DrawAmmoPointerWithSkill)
					{
						thismaskoffset = new Rectangle(0, 444, 21, 22);
					}
					else
					{
						thismaskoffset = new Rectangle(144, 288, 17, 18);
					}
					break;
				case TargetZone.EasyRow:
					thismaskoffset = new Rectangle(198, 288, 17, 18);
					break;
				// Upgraded and special zones use the 21 by 22 icon size.
				case TargetZone.UpgradedEasyRow_NowMedium:
					thismaskoffset = new Rectangle(0, 490, 21, 22);
					break;
				case TargetZone.NormalRow:
					thismaskoffset = new Rectangle(180, 288, 17, 18);
					break;
				case TargetZone.PerfectRow:
					thismaskoffset = new Rectangle(162, 288, 17, 18);
					break;
				case TargetZone.UpgradedNormalRow_NowPerfect:
					thismaskoffset = new Rectangle(0, 421, 21, 22);
					break;
				case TargetZone.Shield:
					thismaskoffset = new Rectangle(126, 288, 17, 18);
					break;
				case TargetZone.Money:
					thismaskoffset = new Rectangle(108, 288, 17, 18);
					break;
				case TargetZone.Health:
					thismaskoffset = new Rectangle(252, 288, 17, 18);
					break;
				case TargetZone.Miss:
					break;
				case TargetZone.HeroSpecial_TeleportToNextCity:
					thismaskoffset = new Rectangle(0, 467, 21, 22);
					break;
				case TargetZone.heroSpecial_MerchantSUpport_Daldania__SWEEP:
					thismaskoffset = new Rectangle(0, 513, 21, 22);
					break;
				case TargetZone.Special_ThorLightning:
					thismaskoffset = new Rectangle(60, 991, 21, 22);
					break;

				//Land Battle
				case TargetZone.LandBattle_ExtraAttack:
					// The five land-battle bonus icons sit in one row at y = 260, spaced 18 apart
					// in x from 251 to 323, each 17 by 18.
					thismaskoffset = new Rectangle(251, 260, 17, 18);
					break;
				case TargetZone.LandBattle_ExtraCritical:
					thismaskoffset = new Rectangle(287, 260, 17, 18);
					break;
				case TargetZone.LandBattle_ExtraEvade:
					thismaskoffset = new Rectangle(269, 260, 17, 18);
					break;
				case TargetZone.LandBattle_ExtraBarSpeed:
					thismaskoffset = new Rectangle(323, 260, 17, 18);
					break;
				case TargetZone.LandBattle_ReplenishATroop:
					thismaskoffset = new Rectangle(305, 260, 17, 18);
					break;
				case TargetZone.LandBattle_Special:
					thismaskoffset = new Rectangle(237, 282, 21, 22);
					break;
				default:
					break;

			}

			return thismaskoffset;
		}
	}
}
