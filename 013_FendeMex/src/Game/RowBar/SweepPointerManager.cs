/*
 * Moves the sweep pointer along the row bar and draws it. CurrentXOffset runs from 0 at the bar's
 * right end down to -RowBarData.FullBarLength at its left end. At sea, the pointer starts on a new
 * touch and bounces between the two ends at the boat's default speed scaled by the progress
 * record. It freezes on release so the stroke can be scored at that offset. In land battles, a
 * golf-mode manager drives the offset, direction and scrolling through ref arguments, and can
 * signal a new bar or force a release.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Particles;
using FendeMex.Boats;
using FendeMex.Game.RowBar.Balancing;
using FendeMex.Game.RowBar.SweepPointer;

namespace FendeMex.Game.RowBar
{
    class SweepPointerManager
    {
        /// <summary>
        /// Only created for land battles; the sea path never touches it.
        /// </summary>
        GolfModeSweepBarManager sweepbargolfmodemanager;
        float StartPosition;
        public SweepPointerMarker Sweeppointermarker;
       public float CurrentXOffset;
        bool IsScrolling;
        float DefaultSpeed, MaxSpeed, SpeedIncrement, CurrentSpeed;
        /// <summary>
        /// 1 moves the pointer left (offset decreasing); -1 moves it right.
        /// </summary>
        int GolfModeDirection;

        public SweepPointerManager(float XStartPosition, float YPos, BoatType boatype, bool IsForLandBattle, Player player)
        {
            if(IsForLandBattle)
            {

                sweepbargolfmodemanager = new GolfModeSweepBarManager();

            }
            StartPosition = XStartPosition;
            Sweeppointermarker = new SweepPointerMarker(YPos);
            MarkerScrollSpeedData.GetScrollSpeed(boatype, ref DefaultSpeed, ref MaxSpeed, ref SpeedIncrement);
            CurrentSpeed = DefaultSpeed;
            
            if(IsForLandBattle)
            {
                // The siege-tower value is treated as a percentage: 100 gives speed 250 and cap
                // 700, and 120 gives 300 and 840.
                float BarOfChanceSpeedMultiplier = 0.01f * Economy.SiegeTowerCosts.getCurrentBarOfChanceSpeedMultiplier(player, false);
                CurrentSpeed = 250f * BarOfChanceSpeedMultiplier;
                DefaultSpeed = CurrentSpeed;
                MaxSpeed = 700f * BarOfChanceSpeedMultiplier;
                
            }

            GolfModeDirection = 1;

        }

        /// <summary>
        /// Restarts a sweep: the marker fades in, and the pointer returns to the right end heading
        /// left, with scrolling on.
        /// </summary>
        public void StartNewBar()
        {
            Sweeppointermarker.SetUpNewBar();
            CurrentXOffset = 0.0f;
            GolfModeDirection = 1;
            IsScrolling = true;
        }

        public void UpdateSweepPointerManager(float DeltaTime, bool NewButtonTouch,
            ref bool ButtonUntouched, bool ResetBar, BarGameplayProgressRecord progressrecord
            ,Vector2 ParentBarHeightAndOffset, bool BarWasTapped_ForGolgSwingMode, bool IsForLandBattle)
        {
            float rowbarspeedmultiplier = 1.0f;

            if(IsForLandBattle)
            {
                rowbarspeedmultiplier = FendeMex.LandBattles.BattleBar.BattleBarIcons.CurrentBattleIconStatus.BarSpeedMult;
            }

            // ResetBar carries the background's miss signal. The marker fades out, and the speed
            // drops back to default after a miss streak or otherwise rises by SpeedIncrement,
            // capped at MaxSpeed.
            if (ResetBar)
            {
                Sweeppointermarker.Resetbar();
                if (progressrecord.ConsecutiveMisses > 0)
                {
                    CurrentSpeed = DefaultSpeed;
                }
                else
                {
                    CurrentSpeed += SpeedIncrement;
                    if (CurrentSpeed > MaxSpeed)
                    {
                        CurrentSpeed = MaxSpeed;
                    }
                }
            }

            if(IsForLandBattle == false)
            {
                // At sea the speed is reset every frame, so the ramp above never carries over
                // outside land battles.
                CurrentSpeed = DefaultSpeed;
            }

            if(IsForLandBattle)
            {
                bool ShouldStartNewBar;
                bool Hitzero;
                // Here the golf-mode manager owns the offset, direction and scrolling and writes
                // them back through ref; the land bar speed multiplier scales the default speed.
                sweepbargolfmodemanager.UpdateGolfModeSweepBarManager(ref ButtonUntouched, ref IsScrolling, ref GolfModeDirection,
               DeltaTime, ref CurrentXOffset, DefaultSpeed*rowbarspeedmultiplier, progressrecord, ParentBarHeightAndOffset, out ShouldStartNewBar, BarWasTapped_ForGolgSwingMode
               , out Hitzero);

                if(ShouldStartNewBar)
                {
                    StartNewBar();
                }

                if(Hitzero)
                {
                    // Forcing the release flag makes RowBarManager score a stroke on this frame.
                    ButtonUntouched = true;
                }
            }
            else
            {
                if (NewButtonTouch)
                {

                    // The tutorial can refuse, in which case the previous sweep state is kept.
                    bool CanStart = Game.Tutorial.HoldTheButtonTutorial.CheckPlayerCanStartNewBar();
                    
                    

                    if(CanStart)
                        StartNewBar();
                }
                if (ButtonUntouched)
                {
                    // Stopping here freezes CurrentXOffset for CompleteRow.
                    IsScrolling = false;
                }

                if (IsScrolling)
                {
                    // Example: speed 300, multiplier 1 and a 0.016 s frame move the pointer 4.8
                    // pixels left while the direction is 1.
                    CurrentXOffset -= (GolfModeDirection * (DeltaTime * (DefaultSpeed * progressrecord.CurrentScrollSpeedMultipler)));

                    // Hitting either end clamps the offset and flips the direction, so the pointer
                    // ping-pongs until it is released.
                    if (CurrentXOffset < -RowBarData.FullBarLength)
                    {
                        CurrentXOffset = -RowBarData.FullBarLength;
                        GolfModeDirection = -1;
                    }
                    else if (CurrentXOffset > 0.0f)
                    {
                        CurrentXOffset = 0.0f;
                        GolfModeDirection = 1;
                    }
                }
            }
        

            Sweeppointermarker.UpdateColours(DeltaTime);
            Sweeppointermarker.UpdateSweepPointerMarker(DeltaTime);
        }

        public void DawSweepPointerManager(SpriteBatch pointspritebatch, Vector2 ParentBarHeightAndOffset)
        {
            // StartPosition plus CurrentXOffset puts the pointer at the bar's right end when the
            // offset is 0, and at the background's left offset when it equals -FullBarLength.
            Sweeppointermarker.DrawSweepPointer(pointspritebatch, ParentBarHeightAndOffset +
                new Vector2(StartPosition + CurrentXOffset, 0f), CurrentXOffset, GolfModeDirection);
        }

       
    }
}
