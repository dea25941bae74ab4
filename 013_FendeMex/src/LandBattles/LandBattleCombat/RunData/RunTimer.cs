/*
 * Times one run between fights. After a short delay it switches the battle bar on, then counts
 * down 8 seconds and reports the end once. StartRun must be called before updating, and each call
 * fully restarts the timer.
 */
using FendeMex.LandBattles.LandBattleTutorials;

namespace FendeMex.LandBattles.LandBattleCombat.RunData
{
	class RunTimer
	{
		public float ThisRunTimeERemaining;
		public float ExpectedTotalRunTime;

		public bool BarIsActive;
		float ExtraTimer;

		public RunTimer()
		{
			BarIsActive = false;
		}
		public void StartRun(bool IsResume)
		{
			BarIsActive = false;
			// The bar delay is 0.5 s, or 0.1 s when resuming.
			ExtraTimer = 0.5f;
			if (IsResume)
			{
				ExtraTimer = 0.1f;
			}
			ExpectedTotalRunTime = 8f;
			ThisRunTimeERemaining = ExpectedTotalRunTime;
		}
		public bool UpdateRunTimer(float DeltaTime, out bool BringOnBarNow)
		{
			bool EndTimeReached = false;
			BringOnBarNow = false;
			if (!BarIsActive)
			{
				// After the delay fires, ExtraTimer stays at or below 0, so the bar cannot be
				// brought on again until StartRun is called.
				if (ExtraTimer > 0f)
				{
					ExtraTimer -= DeltaTime;
					if (ExtraTimer <= 0f)
					{
						BringOnBarNow = true;
						BarIsActive = true;
					}
				}
			}

			if (BarIsActive)
			{
				// The tutorial flag freezes the countdown while the bar stays active.
				if (!landBattkleTutorialManager.BlockRunTimer_ForEndlessnessForTutorial)
				{
					ThisRunTimeERemaining -= DeltaTime;
					if (ThisRunTimeERemaining <= 0f)
					{
						// True is returned only on the frame the countdown crosses 0, because the
						// bar is switched off here. For example, with a 0.1 s delay, this happens
						// about 8.1 s after the start.
						BarIsActive = false;
						
						EndTimeReached = true;
					}
				}
			}
			return EndTimeReached;
		}
	}
}
