/*
 * Maps hero level to return hours: level 0 gives 2, levels 1 and 2 give 6, 3 gives 12, 4 gives 24,
 * and 5 or more give 48.
 */
namespace FendeMex.HeroInfo
{
	internal class Hero_ReturnFromOdinTimes
	{
		internal static int getNumberOfHoursBeforeReturn(int HeroIndex, int HeroLevel)
		{
			int hours = (HeroLevel + 1) * 2;
			if (HeroLevel == 0)
			{
				hours = 2;
			}
			if (HeroLevel == 1)
			{
				hours = 6;
			}
			if (HeroLevel > 2)
			{
				hours = 12;
			}
			if (HeroLevel > 3)
			{
				hours = 24;
			}
			if (HeroLevel > 4)
			{
				hours = 48;
			}
			return hours;
		}
	}
}
