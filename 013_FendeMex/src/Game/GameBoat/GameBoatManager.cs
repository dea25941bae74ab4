/*
 * Builds a Boat from the player's most recently selected boat data and hands it to a movement
 * controller that owns its position. Stroke stores an acceleration, each update applies it once
 * along with drag, keeps speed at zero or above, advances X and writes the location back to the
 * boat.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Boats;

namespace FendeMex.Game
{
    /// <summary>
    /// Moves the boat of the old swipe mode: each stroke adds to its speed, the water slows it.
    /// </summary>
    class GameBoatMovementController
    {
        const float Drag = 0.5f;

        public Boat BoatObject;
        public Vector2 Location;
        public float Speed;
        public float Acceleration;

        public GameBoatMovementController(Boat boat)
        {
            BoatObject = boat;
            Location = new Vector2(0, GameBoat.inGameBoatPositionController.boatY);
        }

        public void Stroke(float score)
        {
            // Acceleration is cleared by the next update, so each stroke pushes for one frame
            // only; a score of 1 gives 400.
            Acceleration = score * 400f;
        }

        public void UpdateGameBoatMovementController(float DeltaTime)
        {
            // Example: speed 100, acceleration 400 and DeltaTime 0.1 give 100 + (400 - 50) * 0.1 =
            // 135.
            Speed += (Acceleration - Speed * Drag) * DeltaTime;
            Acceleration = 0;
            if (Speed < 0)
                Speed = 0;
            Location.X += Speed * DeltaTime;
            BoatObject.BoatPosition = Location;
        }
    }

    /// <summary>
    /// The player's boat in the old swipe mode.
    /// </summary>
    class GameBoatManager
    {
        public GameBoatMovementController BoatMovementController;
        Boat boat;

        public GameBoatManager(Player player)
        {
            boat = new Boat(player.GetMostRecentlySelectedBoatData());
            BoatMovementController = new GameBoatMovementController(boat);
        }

        public void DrawBoat(SpriteBatch pointspritebatch)
        {
            boat.PreDrawBoat(pointspritebatch);
            boat.DrawBoat(pointspritebatch);
        }
    }
}
