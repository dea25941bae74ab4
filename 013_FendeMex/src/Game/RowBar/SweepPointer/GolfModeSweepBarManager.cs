/*
 * Moves the sweep pointer back and forth between 0 and minus the bar length while scrolling.
 * Releasing the button stops it, and after more than 0.5 seconds stopped it resumes moving forward
 * and asks for a new bar. The caller owns the position, direction and scrolling flag and passes
 * them by ref.
 */
using FendeMex.Game.RowBar.Balancing;
using Microsoft.Xna.Framework;
namespace FendeMex.Game.RowBar.SweepPointer
{
    class GolfModeSweepBarManager
    {
        float Timer;
        bool BarIsHasBeenActivatedAtLeastOnce;
        bool WaitingForBarActionToComplete;
        bool WaitingToStart;
        public GolfModeSweepBarManager()
        {
            BarIsHasBeenActivatedAtLeastOnce = false;
            WaitingForBarActionToComplete = false;
            WaitingToStart = true;
        }
        public void UpdateGolfModeSweepBarManager(ref bool ButtonUntouched, ref bool IsScrolling, ref int GolfModeDirection,
            float DeltaTime, ref float CurrentXOffset,float DefaultSpeed,BarGameplayProgressRecord progressrecord,
            Vector2 CurrentOffset, out bool SetUpNewBarNow,bool BarWasTapped_ForGolgSwingMode, out bool PlayerStoppedBar)
        {
            SetUpNewBarNow = false;
            // Scrolling first starts on the frame the vertical offset reaches 0.
            if (CurrentOffset.Y == 0 && WaitingToStart)
            {
                WaitingToStart = false;
                IsScrolling = true;
                SetUpNewBarNow = true;
            }
            if(!IsScrolling && BarIsHasBeenActivatedAtLeastOnce)
            {
                Timer += DeltaTime;
                if(Timer>0.5f)
                {
                    IsScrolling = true;
                    SetUpNewBarNow = true;
                    GolfModeDirection = 1;
                }
            }
            PlayerStoppedBar = false;
            // Checked after the restart, so a release on the same frame stops the bar again.
            if(ButtonUntouched)
            {
                Timer = 0;
                IsScrolling = false;
                BarIsHasBeenActivatedAtLeastOnce = true;
            }
            if(IsScrolling)
            {
                // Each frame moves by DeltaTime times speed times multiplier: at speed 100,
                // multiplier 1.5 and 0.02 seconds that is 3 units, toward negative X when the
                // direction is 1.
                CurrentXOffset -= DeltaTime * (DefaultSpeed * progressrecord.CurrentScrollSpeedMultipler)*GolfModeDirection;
                if(CurrentXOffset < -RowBarData.FullBarLength && GolfModeDirection==1)
                {
                    CurrentXOffset = -RowBarData.FullBarLength;
                    GolfModeDirection = -1;
            
                }
                else if(CurrentXOffset>0 && GolfModeDirection==-1)
                {
                    GolfModeDirection = 1;
                    CurrentXOffset = 0;
                }
            }
        }
    }
}
