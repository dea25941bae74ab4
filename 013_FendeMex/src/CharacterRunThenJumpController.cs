/*
 * Drives a PixelCharacter through a run-and-jump sequence in one of two orders: run to a take-off
 * point and jump to a landing point, or jump from where the character stands and then run on
 * toward a target X. DoRunThenJump or DoJumpThenRun stores the points, applies optional random
 * variance and sets the starting state. UpdateRunAndJumpController must then be called every
 * frame; it updates the character first and then either starts the next phase or advances the
 * jump. While airborne, the controller writes the character's Y from a parabola, and the
 * character's own update moves it toward TargetLocation. Each sequence invokes its callback once
 * and then clears it.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using System;
using System.Linq;

namespace FendeMex
{
    class CharacterRunThenJumpController
    {                                
        internal delegate void OnReachedEndTarget();

        enum RunAndJumpState
        {
            RUNNING, JUMPING, NONE
        };
        /// <summary>
        /// Landing tests read only by UpdateJumpAfterRun: yCheck lets the character land by
        /// reaching the landing Y, and xCheck lets it land by passing the landing X. DoRunThenJump
        /// turns both on.
        /// </summary>
        bool yCheck = true;
        // How the js work:
        // 1. Call Run or jump
        // 2. run then jump:
        //      Walk to target, Calculate and set new JumppointZero
        //      Start new walk to new target
        //      return true when at targetpoint

        // 3. jump then run:                
        //      Start new walk to new target - calculate new targetlanding opint and determine sequence of jump
        //      Jump to new target
        //      land
        //      Start new walk to new target
        //      return true when at targetpoint

        bool xCheck = true;

        bool _doRunBeforeJump = true;

        Random _rndRef;
        public PixelCharacter.Character _charcter_ref;

        float _runSpeed;
        /// <summary>
        /// WalkSpeed used while airborne. SetRunSpeed overwrites it with the run speed, so
        /// SetHorizontalSpeedWhileJumping must be called after SetRunSpeed to keep a different
        /// value.
        /// </summary>
        float _horizontalSpeedWhileInAir;

        bool _isTargetToRight = false;
        bool _isTargetToLeft = false;

        float _maxJumpHeightRelativeToCharacter;
        float _xJumpTakeOffPointVariance;
        float _jumpHeightVariance;

        Vector2 _landPoint;
        Vector2 _takeOffPoint;
        Vector2 _targetRunPoint;

        RunAndJumpState _state;

        float _takeOffToLandingDistance;
        float _curveMidPoint;

        /// <summary>
        /// _hasLanded is the value UpdateRunAndJumpController returns, and _hasReachedTarget keeps
        /// the jump-then-run callback from repeating. _hasHitPeak gates both landing tests, so a
        /// jump whose landing Y is at or above the take-off line does not end on its first airborne
        /// frame.
        /// </summary>
        bool _hasLanded;
        bool _hasReachedTarget;
        bool _hasHitPeak;

        OnReachedEndTarget _OnRunThenJumpCompleteCallback;
        OnReachedEndTarget _OnJumpThenRunCompleteCallback;

        Texture2D DrawTexture;

        /// <summary>
        /// A null texture falls back to AssetContainer.PeopleSheet, and both the run and air speeds
        /// start from the character's current WalkSpeed.
        /// </summary>
        public CharacterRunThenJumpController (PixelCharacter.Character character, Texture2D texturetodrawwith)
        {


            DrawTexture = texturetodrawwith;

            if (DrawTexture == null)
            {
                DrawTexture = AssetContainer.PeopleSheet;
            }

            _charcter_ref = character;
            _runSpeed = _charcter_ref.WalkSpeed;
            _horizontalSpeedWhileInAir = _charcter_ref.WalkSpeed;
            _state = RunAndJumpState.NONE;

            _hasReachedTarget = false;
        }

        public Vector2 characterLocation
        {
            get
            {
                return _charcter_ref.vLocation;
            }

            set
            {
                _charcter_ref.vLocation = value;
            }
        }

        public Vector2 characterTargetLocation
        {
            get
            {
                return _charcter_ref.TargetLocation;
            }

            set
            {
                _charcter_ref.TargetLocation = value;
            }
        }

        public void SetRunSpeed(float runSpeed)
        {
            _runSpeed = runSpeed;
            _horizontalSpeedWhileInAir = _runSpeed;
        }

        public void SetHorizontalSpeedWhileJumping(float horizontalSpeed)
        {
            _horizontalSpeedWhileInAir = horizontalSpeed;
        }

        /// <summary>
        /// Downward parabola with its vertex at (0, yMax) and roots at plus and minus xStartPoint,
        /// in coordinates relative to the jump midpoint. For take-off X 100, landing X 300 and yMax
        /// 50, the midpoint is 200, xStartPoint is -100 and a is -0.005, so a character at X 150 (x
        /// = -50) gets a height of 37.5. When take-off and landing X are equal, xStartPoint is 0
        /// and the float division gives a non-finite result.
        /// </summary>
        float GetYPointOnParabolicCurve(float currentXPosition, float xStartPoint, float yMax)
        {
            float a = -yMax / (xStartPoint * xStartPoint);
            return a * currentXPosition * currentXPosition + yMax;
        }

        // Runs to the take off point then jumps from the take off point, runs to the targetpoint
        public void DoRunThenJump(Vector2 targetLandingPoint, Vector2 jumpTakeOffPoint,
            float xJumpTakeOffPointVariance, float maxJumpHeightRelativeToCharacter, float jumpHeightVariance,
            Random rnd, OnReachedEndTarget onReachedJumpTargetCallback)
        {
            _doRunBeforeJump = true;

            _landPoint = targetLandingPoint;
            _takeOffPoint = jumpTakeOffPoint;
            _xJumpTakeOffPointVariance = xJumpTakeOffPointVariance;
            _jumpHeightVariance = jumpHeightVariance;
            _maxJumpHeightRelativeToCharacter = maxJumpHeightRelativeToCharacter;

            _rndRef = rnd;
            _OnRunThenJumpCompleteCallback = onReachedJumpTargetCallback;

            // The variance helpers read _rndRef and the fields just stored, so they must stay
            // after those assignments. A variance of 0 skips them and keeps the point or height
            // exact.
            if (_xJumpTakeOffPointVariance != 0)
                CalculateTakeOffPoint();

            if (jumpHeightVariance != 0)
                CalculateActualJumpHeight();
            // Direction is decided from the take-off point against the landing point. Equal X
            // counts as left.
            _isTargetToLeft = _isTargetToRight = false;
            if (_landPoint.X > _takeOffPoint.X)

                _isTargetToRight = true;
            else
                _isTargetToLeft = true;

            xCheck = yCheck = true;
            _state = RunAndJumpState.RUNNING;
            DoRun();
        }

        // Jumps from the current character position to close to the jumplanding point, then runs to the targetpoint
        public void DoJumpThenRun(Vector2 jumpLandingPoint, Vector2 targetRunPoint, float xJumpLandingPointVariance, float maxJumpHeightRelativeToCharacter, float jumpHeightVariance,
            Random rnd, OnReachedEndTarget onReachedEndTargetCallback)
        {
            _rndRef = rnd;
            _doRunBeforeJump = false;
            _landPoint = jumpLandingPoint;

            if (xJumpLandingPointVariance != 0)
                CalculateLandingPoint(xJumpLandingPointVariance);

            // The take-off point is the character's current position, so the parabola starts
            // wherever this call finds the character.
            _takeOffPoint = _charcter_ref.vLocation;

            _maxJumpHeightRelativeToCharacter = maxJumpHeightRelativeToCharacter;
            _jumpHeightVariance = jumpHeightVariance;

            if (jumpHeightVariance != 0)
                CalculateActualJumpHeight();
            _isTargetToRight = _isTargetToLeft = false;
            if (_landPoint.X > _charcter_ref.vLocation.X)

                _isTargetToRight = true;
            else
                _isTargetToLeft = true;

            _OnJumpThenRunCompleteCallback = onReachedEndTargetCallback;
            _hasReachedTarget = false;
            xCheck = false;
            _state = RunAndJumpState.JUMPING;
            _targetRunPoint = targetRunPoint;

            // The landing point becomes the horizontal target here because DoJumpBeforeRun, unlike
            // DoJump, does not set TargetLocation.
            _charcter_ref.TargetLocation = _landPoint;
            DoJumpBeforeRun();
        }
        // Call this to add variance to landing point (same jumpheight)
        private void CalculateLandingPoint(float xJumpLandingPointVariance)
        {
            // Random.Next has an exclusive upper bound and the casts truncate, so a variance of
            // 10.7 shifts X by a whole number from -10 to 9. A variance strictly between -1 and 1
            // gives Next(0, 0), which returns 0. A negative variance puts the lower bound above
            // the upper, which makes Next throw ArgumentOutOfRangeException; the other two
            // variance helpers follow the same rule.
            int randomXHeight = _rndRef.Next(-(int)xJumpLandingPointVariance, (int)xJumpLandingPointVariance);
            _landPoint.X += randomXHeight;

        }

        // Call this to add variance to take off point (same jumpheight)
        private void CalculateTakeOffPoint()
        {
            int randomXHeight = _rndRef.Next(-(int)_xJumpTakeOffPointVariance, (int)_xJumpTakeOffPointVariance);
            _takeOffPoint.X += randomXHeight;
        }
        // Add random variance to the jump height
        private void CalculateActualJumpHeight()
        {

            float randomJumpHeight = _rndRef.Next(-(int)_jumpHeightVariance, (int)_jumpHeightVariance);
            _maxJumpHeightRelativeToCharacter += randomJumpHeight;
        }

        private void DoRun()
        {
            _state = RunAndJumpState.RUNNING;

            _charcter_ref.WalkSpeed = _runSpeed;
            _charcter_ref.TargetLocation = _takeOffPoint;
        }

        /// <summary>
        /// Starts the air phase of run-then-jump and fixes the parabola's midpoint. Take-off X 100
        /// and landing X 300 give a distance of 200 and a midpoint of 200, and a leftward jump from
        /// 300 to 100 gives -200 and the same midpoint.
        /// </summary>
        private void DoJump()
        {
            _state = RunAndJumpState.JUMPING;

            _charcter_ref.TargetLocation = _landPoint;
            _charcter_ref.WalkSpeed = _horizontalSpeedWhileInAir;
            _hasLanded = false;
            _hasHitPeak = false;
            _takeOffToLandingDistance = _landPoint.X - _takeOffPoint.X;
            _curveMidPoint = _takeOffPoint.X + ((_takeOffToLandingDistance) * 0.5f);
        }

        private void DoJumpBeforeRun()
        {
            _state = RunAndJumpState.JUMPING;
            _charcter_ref.WalkSpeed = _horizontalSpeedWhileInAir;
            _hasLanded = false;
            _takeOffToLandingDistance = _landPoint.X - _takeOffPoint.X;
            _curveMidPoint = _takeOffPoint.X + ((_takeOffToLandingDistance) * 0.5f);
        }

        /// <summary>
        /// Moves only the landing X used by the landing tests. TargetLocation, the midpoint and the
        /// parabola width keep the values set when the jump started.
        /// </summary>
        public void UpdateWithNewLandingXPosition(float newXPosition)
        {
            _landPoint.X = newXPosition;
        }





        void UpdateJumpTrajectory(float deltaTime)
        {
            // X is measured from the midpoint, and the half-width is the take-off X measured from
            // the midpoint, so the height is 0 at take-off and at the landing X fixed when the
            // jump began. The peak counts as reached within 2 of the maximum height, or once X is
            // at or past the midpoint in the travel direction.
            float xLocationAgainstCurve = _charcter_ref.vLocation.X - _curveMidPoint;
            float yPositionAgainstCurve = GetYPointOnParabolicCurve(xLocationAgainstCurve, _takeOffPoint.X - _curveMidPoint, _maxJumpHeightRelativeToCharacter);

            // Fixes the issue with the character hitting the peak of the jump and not being able to land because it moves on
            if (yPositionAgainstCurve >= _maxJumpHeightRelativeToCharacter - 2 || (_isTargetToRight && xLocationAgainstCurve >= 0) || (_isTargetToLeft && xLocationAgainstCurve <= 0))
                _hasHitPeak = true;

            // Height is subtracted from the take-off Y, so a positive height places the character
            // above its take-off line. The target Y gets the same value, so position and target
            // differ only in X.
            _charcter_ref.vLocation.Y = _charcter_ref.TargetLocation.Y = _takeOffPoint.Y - yPositionAgainstCurve;


            if (_doRunBeforeJump)
                UpdateJumpAfterRun();
            else
                UpdateJumpBeforeRun();
        }

        /// <summary>
        /// Lands once the peak is passed and the character either reaches the landing Y or passes
        /// the landing X in its travel direction. On landing, Y snaps to the landing Y,
        /// TargetLocation.X becomes the run target's X and the run speed is restored. The following
        /// frames then run along the landing height until the update loop sees the target reached.
        /// </summary>
        void UpdateJumpBeforeRun()
        {
            // Check if landed once hits peak (current position = target position)
            if (_hasHitPeak && (_charcter_ref.vLocation.Y >= _landPoint.Y || (_isTargetToRight && _charcter_ref.vLocation.X >= _landPoint.X) || (_isTargetToLeft && _charcter_ref.vLocation.X <= _landPoint.X)))
            {
                _charcter_ref.vLocation.Y = _charcter_ref.TargetLocation.Y = _landPoint.Y;
                _charcter_ref.TargetLocation.X = _targetRunPoint.X;
                _charcter_ref.WalkSpeed = _runSpeed;
                _state = RunAndJumpState.RUNNING;
                _hasHitPeak = false;
                _hasLanded = true;
            }
        }

        /// <summary>
        /// Same landing test as UpdateJumpBeforeRun, except that each half can be switched off
        /// through yCheck and xCheck. On landing, the target X is set to the current X so the
        /// character stops where it landed, and the state goes to NONE. The callback is then
        /// invoked once and cleared.
        /// </summary>
        void UpdateJumpAfterRun()
        {
            // Check if landed once hits peak (current position = target position)
            if (_hasHitPeak && (((yCheck && _charcter_ref.vLocation.Y >= _landPoint.Y) ||
                (xCheck && ((_isTargetToRight && _charcter_ref.vLocation.X >= _landPoint.X) || (_isTargetToLeft && _charcter_ref.vLocation.X <= _landPoint.X))))))
            {
                _charcter_ref.vLocation.Y = _charcter_ref.TargetLocation.Y = _landPoint.Y;
                _charcter_ref.TargetLocation.X = _charcter_ref.vLocation.X;


                _state = RunAndJumpState.NONE;
                _hasHitPeak = false;
                _hasLanded = true;

                if (_OnRunThenJumpCompleteCallback != null)
                    _OnRunThenJumpCompleteCallback();

                _OnRunThenJumpCompleteCallback = null;
            }
        }


        /// <summary>
        /// Call once per frame. The character is updated first so the phase checks below see this
        /// frame's position, and arrival is tested by exact Vector2 equality with TargetLocation.
        /// The returned _hasLanded is cleared when a jump starts and set by the landing tests, so
        /// it stays true after landing until the next jump begins.
        /// </summary>
        public bool UpdateRunAndJumpController(float deltaTime)
        {
            _charcter_ref.UpdateCharacter(deltaTime);

            if (_doRunBeforeJump)
            {

                if (_state == RunAndJumpState.JUMPING)
                    UpdateJumpTrajectory(deltaTime);
                else if (_state == RunAndJumpState.RUNNING)
                {
                    if (_charcter_ref.vLocation == _charcter_ref.TargetLocation) // when character land, the RunAndJumpState resets to NONE
                    {
                        DoJump();
                    }
                }
            }
            else
            {
                // _hasReachedTarget is reset by DoJumpThenRun, so the jump-then-run callback fires
                // once per sequence.
                if (!_hasReachedTarget && _state == RunAndJumpState.RUNNING && _charcter_ref.vLocation == _charcter_ref.TargetLocation)
                {
                    _hasReachedTarget = true;

                    if (_OnJumpThenRunCompleteCallback != null)
                        _OnJumpThenRunCompleteCallback();


                    _OnJumpThenRunCompleteCallback = null;
                }
                else if (_state == RunAndJumpState.JUMPING)
                {
                    UpdateJumpTrajectory(deltaTime);
                }
            }

            return _hasLanded;
        }
        public void DrawRunAndJumpController(SpriteBatch pointspritebatch)
        {
            _charcter_ref.DrawCharacter(pointspritebatch, DrawTexture, Vector2.Zero, true, true, false, true);
        }
    }
}
