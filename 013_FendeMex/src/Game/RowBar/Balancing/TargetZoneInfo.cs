/*
 * Supplies per-zone drawing data for the row bar: an RGB colour with each channel scaled from
 * 0–255 down to 0–1, and a source rectangle one pixel wide and 18 tall.
 */
using FendeMex;
using FendeMex.HeroInfo;
using Microsoft.Xna.Framework;

namespace FendeMex.Game.RowBar.Balancing
{
	internal class TargetZoneInfo
	{
		internal static Vector3 GetColourForTargetZone(TargetZone thistargetzone)
		{
			// Only Miss, EasyRow, NormalRow, PerfectRow and Arrows get a colour; every other zone
			// returns black (0, 0, 0).
			Vector3 temp = Vector3.Zero;

			switch (thistargetzone)
			{
				case TargetZone.Miss:
					temp = new Vector3(255f / 255f, 0f / 255f, 0f / 255f);

					break;
				case TargetZone.EasyRow:
					temp = new Vector3(0f / 255f, 255f / 255f, 0f / 255f);
					break;
				case TargetZone.NormalRow:
					// 128 / 255 is about 0.502, a yellow-green between EasyRow's pure green and
					// PerfectRow's yellow.
					temp = new Vector3(128f / 255f, 255f / 255f, 0f);
					break;
				case TargetZone.PerfectRow:
					temp = new Vector3(255f / 255f, 255f / 255f, 0f / 255f);
					break;
				case TargetZone.Arrows:
					temp = new Vector3(124f / 255f, 32f / 255f, 91f / 255f);
					break;
			}

			return temp;
		}


		internal static Rectangle GetRectForTargetZone(TargetZone thistargetzone)
		{
			// The default equals the Miss slice, so any zone without a case draws like Miss.
			Rectangle thisrect = new Rectangle(11, 353, 1, 18);

			switch (thistargetzone)
			{
				case TargetZone.Miss:
					thisrect = new Rectangle(11, 353, 1, 18);

					break;
				case TargetZone.EasyRow:
					thisrect = new Rectangle(19, 353, 1, 18);

					break;
				case TargetZone.NormalRow:
					thisrect = new Rectangle(23, 353, 1, 18);
					break;
				// The upgraded easy zone reuses the NormalRow slice.
				case TargetZone.UpgradedEasyRow_NowMedium:
					thisrect = new Rectangle(23, 353, 1, 18);
					break;
				case TargetZone.PerfectRow:

					// The boost zone switches slices while
					// HeroActiveSpecialsData.DrawBiggerBoostZone is set.
					// UpgradedNormalRow_NowPerfect always takes the unboosted PerfectRow slice.
					if(HeroActiveSpecialsData.DrawBiggerBoostZone)
					{
						thisrect = new Rectangle(22, 372, 1, 18);

					}
					else
					{
						thisrect = new Rectangle(7, 353, 1, 18);
					}
					
					break;
				case TargetZone.UpgradedNormalRow_NowPerfect:
					thisrect = new Rectangle(7, 353, 1, 18);
					break;
				case TargetZone.Arrows:

					if(HeroActiveSpecialsData.DrawAmmoBarWithSkill)//If the skill is engaged, do drawing line.
					{
						thisrect = new Rectangle(18, 372, 1, 18);
					}
					else
					{
						thisrect = new Rectangle(31, 353, 1, 18);
					}



					break;
				case TargetZone.Health:
					thisrect = new Rectangle(3, 353, 1, 18);
					break;
				case TargetZone.Money:
					thisrect = new Rectangle(15, 353, 1, 18);
					break;
				case TargetZone.Shield:
					thisrect = new Rectangle(27, 353, 1, 18);
					break;

				//Hero Special related (In ZoneBar)
				case TargetZone.HeroSpecial_TeleportToNextCity:
					// Health and all three hero-special zones share the slice at x = 3.
					thisrect = new Rectangle(3, 353, 1, 18);
					break;
				case TargetZone.heroSpecial_MerchantSUpport_Daldania__SWEEP:
					thisrect = new Rectangle(3, 353, 1, 18);
					break;
				case TargetZone.Special_ThorLightning:
					thisrect = new Rectangle(3, 353, 1, 18);
					break;

				//Land Battle
				case TargetZone.LandBattle_ExtraAttack:
					// The land-battle slices sit at y = 307, spaced 3 apart in x from 238 to 253.
					thisrect = new Rectangle(238, 307, 1, 18);
					break;
				case TargetZone.LandBattle_ExtraCritical:
					thisrect = new Rectangle(244, 307, 1, 18);
					break;
				case TargetZone.LandBattle_ExtraEvade:
					thisrect = new Rectangle(241, 307, 1, 18);
					break;
				case TargetZone.LandBattle_ExtraBarSpeed:
					thisrect = new Rectangle(247, 307, 1, 18);
					break;
				case TargetZone.LandBattle_ReplenishATroop:
					thisrect = new Rectangle(250, 307, 1, 18);
					break;
				case TargetZone.LandBattle_Special:
					thisrect = new Rectangle(253, 307, 1, 18);
					break;
				default:
					break;

			}

			return thisrect;
		}
	}
}
