/*
 * Computes how wide each land-battle bonus zone on the row bar is, as a fraction of
 * RowBarData.FullBarLength. Each getter starts from its base fraction and widens it after repeated
 * misses. It zeroes the width when TargetZoneManager has that zone disabled. Except for the
 * replenish zone, it then hands the width to CalWidthLandBattle, which shrinks a zone that was
 * also hit last time, more so the longer that chain runs.
 */
using Microsoft.Xna.Framework;
using FendeMex.LandBattles;

namespace FendeMex.Game.RowBar.Balancing.LandBattle
{
	internal class Balancing_Zone
	{
		#region Attack zone
		internal static float GetWidthForAttackZone(BarGameplayProgressRecord progressrecord)
		{
			// With the shown defaults this is 600 * 0.13 = 78.
			float thiswidth = RowBarData.FullBarLength * RowBarData.Land_BaseValue_DamageMultiplier;

			//Applies for any Attack
			if (progressrecord.ConsecutiveMisses>1)
			{
				// Each miss beyond the first adds 10%, capped at +100% from 11 misses on. For
				// example, 3 misses give 78 + 78 * 0.2 = 93.6, while one miss or none adds
				// nothing.
				thiswidth += (RowBarData.FullBarLength * RowBarData.Land_BaseValue_DamageMultiplier) * MathHelper.Min(1,(progressrecord.ConsecutiveMisses - 1) *0.1f);
			}
			// The chain shrink runs after the miss bonus, so it scales the widened value.
			CalWidthLandBattle(ref thiswidth, progressrecord.LastTargetZone_TargetZoneChain, TargetZone.LandBattle_ExtraAttack, progressrecord.LastTargetZoneHit);
			return thiswidth;
		}

		/// <summary>
		/// Only ever shrinks, and only when thistype equals HistoryType; a chain of 0 or less
		/// leaves Width untouched.
		/// </summary>
		internal static void CalWidthLandBattle(ref float Width,int ChainLength,TargetZone thistype, TargetZone HistoryType)
        {
            // When the flag blocks modifier bubbles, the width comes back exactly as passed in.
            if (FlagSettings.BlockNewLandBattleModifierBubbles == false)//default will allow
            {
                if (thistype == HistoryType)
                {
                    if (ChainLength == 1)
                    {
                        Width = (Width * 0.666f);
                    }
                    else if (ChainLength >= 2)
                    {
                        // A chain of 2 keeps 0.45 of the width, and each further link multiplies
                        // by 0.8. For example, 78 at chain 3 gives 78 * 0.45 = 35.1, then 28.08.
                        Width = (Width * 0.45f);

                        for (int i = 0; i < ChainLength - 2; i++)//since at 2 it has already been adjusted to 0.45f main width
                        {
                            Width = (Width * 0.8f);
                        }

                        // Any result under 3 is raised to 4.
                        if(Width<3)
                        {
                            Width = 4;//4 pixels at least
                        }
                    }
                }
            }
                
        }
		#endregion

		#region Critical Zone
		internal static float GetWidthForCriticalZone(BarGameplayProgressRecord progressrecord)
		{
			// Defaults give 600 * 0.10 = 60.
			float thiswidth = RowBarData.FullBarLength * RowBarData.Land_BaseValue_CritMultiplier;

			//Applies for any Attack
			if (progressrecord.ConsecutiveMisses > 1)
			{
				thiswidth += (RowBarData.FullBarLength * RowBarData.Land_BaseValue_CritMultiplier) * MathHelper.Min(1, (progressrecord.ConsecutiveMisses - 1) * 0.1f);

			}

			//Other requirements
			if (TargetZoneManager.LandBattle_ExtraCritical_Enabled == false)
			{
				// Disabling overrides the miss bonus above but is applied before the chain step.
				thiswidth = 0;
			}

			CalWidthLandBattle(ref thiswidth, progressrecord.LastTargetZone_TargetZoneChain, TargetZone.LandBattle_ExtraCritical, progressrecord.LastTargetZoneHit);
			return thiswidth;
		}
		#endregion

		#region Evade Zone
		internal static float GetWidthForEvadeZone(BarGameplayProgressRecord progressrecord)
		{
			float thiswidth = RowBarData.FullBarLength * RowBarData.Land_BaseValue_EvadeMultiplier;

			//Applies for any Attack
			if (progressrecord.ConsecutiveMisses > 1)
			{
				thiswidth += (RowBarData.FullBarLength * RowBarData.Land_BaseValue_EvadeMultiplier) * MathHelper.Min(1, (progressrecord.ConsecutiveMisses - 1) * 0.1f);

			}

			//Other requirements
			if (TargetZoneManager.LandBattle_ExtraEvade_Enabled == false)
			{
				thiswidth = 0;
			}

			CalWidthLandBattle(ref thiswidth, progressrecord.LastTargetZone_TargetZoneChain, TargetZone.LandBattle_ExtraEvade, progressrecord.LastTargetZoneHit);
			return thiswidth;
		}
		#endregion

		#region Speed Up Bar
		internal static float GetWidthForSpeedUp(BarGameplayProgressRecord progressrecord)
		{
			// Defaults give 600 * 0.08 = 48.
			float thiswidth = RowBarData.FullBarLength * RowBarData.Land_BaseValue_SpeedUpMult;

			//Applies for any Attack
			if (progressrecord.ConsecutiveMisses > 1)
			{
				thiswidth += (RowBarData.FullBarLength * RowBarData.Land_BaseValue_SpeedUpMult) * MathHelper.Min(1, (progressrecord.ConsecutiveMisses - 1) * 0.1f);

			}

			//Other requirements
			if (TargetZoneManager.LandBattle_ExtraBarSpeed_Enabled == false)
			{
				thiswidth = 0;
			}

			CalWidthLandBattle(ref thiswidth, progressrecord.LastTargetZone_TargetZoneChain, TargetZone.LandBattle_ExtraBarSpeed, progressrecord.LastTargetZoneHit);
			return thiswidth;
		}
		#endregion

		#region Replenish A Troop Zone
		/// <summary>
		/// Unlike the other zones, no chain shrink is applied here, so a disabled zone returns
		/// exactly 0; defaults give 600 * 0.03 = 18.
		/// </summary>
		internal static float GetWidthForReplenishATroop(BarGameplayProgressRecord progressrecord)
		{
			float thiswidth = RowBarData.FullBarLength * RowBarData.Land_BaseValue_Replenish;

			//Applies for any Attack
			if (progressrecord.ConsecutiveMisses > 1)
			{
				thiswidth += (RowBarData.FullBarLength * RowBarData.Land_BaseValue_Replenish) * MathHelper.Min(1, (progressrecord.ConsecutiveMisses - 1) * 0.1f);

			}

			//Other requirements
			if (TargetZoneManager.LandBattle_ReplenishATroop_Enabled == false)
			{
				thiswidth = 0;
			}

			return thiswidth;
		}
		#endregion

	}
}
