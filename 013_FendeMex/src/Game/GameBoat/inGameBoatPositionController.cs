using Microsoft.Xna.Framework;
using FendeMex.Boats;
using FendeMex.Game.RowBar.Balancing;

namespace FendeMex.Game.GameBoat
{
    /// <summary>
    /// Moves the raid boat along the sea: each row the player lands pushes the boat forward by
    /// the strength of its target zone, and the water slows it down again.
    /// CurrentBoatPosition is the boat's X for the world, the waves and the live stats.
    /// </summary>
    class inGameBoatPositionController
    {
        internal static float CurrentBoatPosition;
        internal static float boatY = 40;

        const float Drag = 0.6f;
        const float MaxVelocity = 900f;

        public Boat boat;
        public float velocity;

        public inGameBoatPositionController(Boat _boat)
        {
            boat = _boat;
            velocity = 0;
            boat.BoatPosition = new Vector2(CurrentBoatPosition, boatY);
        }

        internal static float GetRowStrength(TargetZone targetzone)
        {
            switch (targetzone)
            {
                case TargetZone.EasyRow:
                    return 120f;
                case TargetZone.NormalRow:
                case TargetZone.UpgradedEasyRow_NowMedium:
                    return 220f;
                case TargetZone.PerfectRow:
                case TargetZone.UpgradedNormalRow_NowPerfect:
                    return 360f;
                default:
                    return 0f;
            }
        }

        public void Row(TargetZone targetzone, bool FireOffCombo)
        {
            float strength = GetRowStrength(targetzone);
            if (FireOffCombo)
            {
                strength *= 1.5f;
            }
            velocity += strength;
            if (velocity > MaxVelocity)
            {
                velocity = MaxVelocity;
            }
        }

        public void UpdateinGameBoatPositionController(float DeltaTime)
        {
            velocity -= velocity * Drag * DeltaTime;
            if (velocity < 1f)
            {
                velocity = 0;
            }
            CurrentBoatPosition += velocity * DeltaTime;
            boat.BoatPosition = new Vector2(CurrentBoatPosition, boatY);
        }

        /// <summary>
        /// The world is shifted back by WorldOffset at a new wave; the boat keeps its place on
        /// screen.
        /// </summary>
        public void DoNewWaveNow(float WorldOffset)
        {
            boat.BoatPosition.X -= WorldOffset;
        }
    }
}
