/*
 * Flies one character in an arc from a randomised take-off X to a landing point. The constructor
 * rolls the jump height and the take-off X within the given widths and picks a direction. Each
 * update first waits for the character to pass the take-off X, then moves it forward at walk
 * speed. Flight progress is worked out from how far across it is, and that progress sets both the
 * straight-line Y and the arc lift. Once it reaches the landing point, the character is snapped
 * onto it.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.Network;
using FendeMex.Boats;
using PixelCharacter;
using FendeMex.TownMenu.World;


namespace FendeMex.TownMenu.Army
{
    class JumpAction
    {
        public JumpState jumpstate;

        Vector2 StartLocation;
        Vector2 FinalLocation;

        float ForwardSSpeed;
        int IsJumpingRight;
        float TimerForSin;

        float SinDeltaTimeMultiplier;

        float JumpHeight;


        public JumpAction(Character JumpingCharacter, Vector2 _TargetLocation, int WidthOfTakeOfZone, float TakeOffPoint, float _JumpHeight, int JumpHeightRandomWidth)
            {
            // Height is centred on the requested value. With a height of 100 and a width of 20,
            // the result is 90 + Next(0, 20), which is 90..109.
            JumpHeight = _JumpHeight - (JumpHeightRandomWidth * 0.5f);
            JumpHeight += Game1.Rnd.Next(0, JumpHeightRandomWidth);
            ForwardSSpeed = JumpingCharacter.WalkSpeed;
            StartLocation = JumpingCharacter.vLocation;
            FinalLocation = _TargetLocation;

            // The take-off X is spread across the zone. With a point of 200 and a width of 40, the
            // result is 180 + 0..39. For odd widths the integer halving shifts the spread left: 41
            // / 2 is 20.
            int rndOff = Game1.Rnd.Next(0, WidthOfTakeOfZone);
            TakeOffPoint -= (WidthOfTakeOfZone / 2);
            TakeOffPoint += rndOff;


            // If take-off and target X are equal, the direction is -1.
            if (TakeOffPoint < _TargetLocation.X)
                IsJumpingRight = 1;
            else
                IsJumpingRight = -1;

            // The start keeps the character's current Y but uses the randomised take-off X.
            StartLocation.X = TakeOffPoint;

            ///Getting the timer correct
            TimerForSin = 0.5f;
            float fTemp = Math.Abs(TakeOffPoint - FinalLocation.X);
            SinDeltaTimeMultiplier = fTemp / JumpingCharacter.WalkSpeed;//so its a set speed to travel across the screen
            SinDeltaTimeMultiplier *= 0.5f;

            }

        public void UpdateJumpAction(Character JumpingCharacter, float DeltaTime)
            {
            if (jumpstate == JumpState.NotJumping)
                {
                if (IsJumpingRight == 1)
                    {
                    // The jump starts once the character has walked to or past the take-off X in
                    // its jump direction.
                    if (JumpingCharacter.vLocation.X >= StartLocation.X)
                        {
                        jumpstate = JumpState.Jumping;
                        JumpingCharacter.TargetLocation.X = FinalLocation.X;
                        }
                    }
                else
                    {
                    if (JumpingCharacter.vLocation.X <= StartLocation.X)
                        {
                        jumpstate = JumpState.Jumping;
                        JumpingCharacter.TargetLocation.X = FinalLocation.X;
                        }
                    }
                }

            if (jumpstate == JumpState.Jumping)
                {
                JumpingCharacter.IsAnimating = false;


                // The oscillator's output is scaled by -JumpHeight below to give the lift. The
                // timer passed by ref is then overwritten from the character's position.
                float fValue = SinOscillator.OscillateWithSin(ref TimerForSin, 1, 0);

                /// here we try and work out the exact timer for the pixel location of the start and end and after
                ///       we do that we determine the value of the percentage from 0 - 1 (useing the timer as an input)

                float a = JumpingCharacter.vLocation.X - StartLocation.X;
                // Progress is mapped from position into 0.5..1. With a start of 100, a landing of
                // 300 and x at 200, a/b = 0.5 and the timer becomes 0.75.
                float b = FinalLocation.X - StartLocation.X;
                TimerForSin = a / b;
                TimerForSin *= 0.5f;
                TimerForSin += 0.5f;

                // The character moves towards the landing point, whichever side of the takeoff
                // point it lies on.
                JumpingCharacter.vLocation.X += JumpingCharacter.WalkSpeed * DeltaTime * IsJumpingRight;
                float fstartY = StartLocation.Y;
                // Progress is mapped back to 0..1 for the straight-line Y. A timer of 0.75 gives
                // 0.5, which is halfway between the start and final Y.
                fstartY += (FinalLocation.Y - StartLocation.Y) * ((TimerForSin - 0.5f) * 2);
                JumpingCharacter.vLocation.Y = (fstartY) + (fValue * -JumpHeight);

                // Reaching or passing the landing X ends the jump. Location and target are both
                // pinned to the final point, so no walking continues afterwards.
                if (TimerForSin >= 1)
                    {
                    jumpstate = JumpState.HasJumped;
                    JumpingCharacter.TargetLocation = FinalLocation;
                    JumpingCharacter.vLocation = JumpingCharacter.TargetLocation;
                    }
                }
            }
        }
}
