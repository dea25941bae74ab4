/*
 * Integrates a speed each frame from an acceleration times a direction sign of +1 or -1. The speed
 * is stopped at zero instead of changing sign. FlipDirection and IsHeadingInThisDirection let a
 * caller bounce the value between limits.
 */
using SEngine;

namespace FendeMex.LandBattles.SpecialAttack.AttackRender.PatternController
{
    class PaternComponent_Accelerator
    {

        float Speed;
        public float Acceleration;
        bool AllowBounce;
        public float Direction;

        public PaternComponent_Accelerator(float StartingSpeed, float _Acceleration, float _Direction = 1)
        {
            Acceleration = _Acceleration;
            Speed = StartingSpeed;
            Direction = _Direction;
        }



        public bool IsHeadingInThisDirection(bool IsGoingUpwards)
        {
            bool retbool = false;
            if (IsGoingUpwards)
            {
                // Upwards means acceleration and direction have the same sign, or acceleration is
                // zero with a positive direction. Speed itself is not checked.
                if ((Acceleration > 0 && Direction > 0) || (Acceleration < 0 && Direction < 0)
                    || (Acceleration == 0 && Direction > 0))
                {
                    retbool = true;
                }
            }
            else
            {
                if ((Acceleration < 0 && Direction > 0) || (Acceleration > 0 && Direction < 0)
                    || (Acceleration == 0 && Direction < 0))
                {
                    retbool = true;
                }
            }
            return retbool;
        }

        public void FlipDirection(bool FlipToGoUpwardsIncrementally, bool HardFlip)
        {
            // The flip only acts if Direction is not already that value. An upward flip makes a
            // negative speed positive only on HardFlip, while a downward flip always makes a
            // positive speed negative.
            if (FlipToGoUpwardsIncrementally)
            {
                if (Direction < 1)
                {
                    Direction = 1;
                    if (HardFlip)
                    {
                        if (Speed < 0)
                        {
                            Speed = -Speed;
                        }
                    }
                }
            }
            else
            {
                if (Direction > -1)
                {
                    Direction = -1;
                    if (Speed > 0)
                    {
                        Speed = -Speed;
                    }

                }


            }

        }


        public float UpdatePaternComponent_Accelerator(float DeltaTime)
        {

            // Example: speed 2, acceleration -10 and DeltaTime 0.5 give -3. The sign would cross,
            // so the speed becomes 0. From 0 it counts as positive, so the same push keeps it at
            // 0.
            bool PositiveSpeed = Speed >= 0 ? true : false;

            Speed += DeltaTime * Acceleration * Direction;

            // CHeck Bounce
            if (!AllowBounce)
            {
                if (PositiveSpeed && Speed < 0)
                {
                    Speed = 0;
                }
                else if (!PositiveSpeed && (Speed > 0))
                {
                    Speed = 0;
                }
            }

            return Speed;
        }
    }
}
