/*
 * Gives hero level caps and XP targets from a level within the current ascension tier and the
 * ascension level. GetNextAssensionValue supplies the cap for a tier, and HeroIsAtAssencionCap
 * compares the level to it. GetXPTarget_ForNextLevel combines both checks before using the
 * 100*(level+1)*(ascension+1) formula.
 */
using SEngine.Localization;

namespace FendeMex.HeroInfo
{
	internal class HeroXPData
	{
		internal static bool HeroIsAtAssencionCap(int CurrentLevel, int CurrentAssensionLevel, out bool IsBelowTopAscension)
		{
			bool result = false;
			int nextAssensionValue = GetNextAssensionValue(CurrentLevel, CurrentAssensionLevel);
			if (CurrentLevel >= nextAssensionValue)
			{
				result = true;
			}
			if (CurrentAssensionLevel < HeroData.MaximumHeroLevel_StartsAtZero)
			{
				IsBelowTopAscension = true;
			}
			else
			{
				IsBelowTopAscension = false;
			}
			return result;
		}

		internal static int GetXPTargetForSubAssensionLevelUp(int CurrentLevel, int CurrentAssensionLevel)
		{
			// Example: level 3 at ascension 1 needs 100*4*2 = 800 XP.
			return 100 * (CurrentLevel + 1) * (CurrentAssensionLevel + 1);
		}

		internal static int GetNextAssensionValue(int CurrentLevel, int CurrentAssensionLevel)
		{
			int result = 100;
			// Caps are 9, 24, 49, 74 and 99 for ascensions 0 to 4; any other value gets 100.
			switch (CurrentAssensionLevel)
			{
			case 0:
				result = 9;
				break;
			case 1:
				result = 24;
				break;
			case 2:
				result = 49;
				break;
			case 3:
				result = 74;
				break;
			case 4:
				result = 99;
				break;
			}
			return result;
		}

		internal static int GetXPTarget_ForNextLevel(int SubAssencion_XPLevel, int CurrentAssensionLevel, out bool CurrentlyAtTopeLevel)
		{
			bool IsBelowTopAscension;
			CurrentlyAtTopeLevel = HeroIsAtAssencionCap(SubAssencion_XPLevel, CurrentAssensionLevel, out IsBelowTopAscension);
			// 9999999 is returned when the hero is at its cap or at the top ascension.
			int result = 9999999;
			if (!CurrentlyAtTopeLevel && IsBelowTopAscension)
			{
				result = GetXPTargetForSubAssensionLevelUp(CurrentAssensionLevel, SubAssencion_XPLevel);
			}
			return result;
		}

		internal static int GetEXPTarget(int GetXPTargetForThisLevel, int CurrentSubAssencion_XPLevel, int CurrentAssensionLevel, out bool IsReadyToAsscend)
		{
			int result = 100000000;
			IsReadyToAsscend = false;
			result = GetXPTargetForSubAssensionLevelUp(CurrentSubAssencion_XPLevel, CurrentAssensionLevel);
			return result;
		}
	}
}
