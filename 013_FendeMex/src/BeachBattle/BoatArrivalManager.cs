using Microsoft.Xna.Framework.Graphics;
using System;
using System.Linq;
using FendeMex.Boats;
using FendeMex.TownMenu.RoutePicker;
namespace FendeMex.BeachBattle
{
    /// <summary>
    /// Moves the player's boat in from the left until it reaches the beach, and later sails it back
    /// out to the left when departing.
    /// </summary>
    class BoatArrivalManager
    {
        Boat boat;
        float Speed;
        float TargetSpeed;
        bool Departing;
        bool BoatHasToldEveryoneItHasArrived;
        bool BoatWaitingInOceanForCameraStartMovingDuringPVP;
        bool IsPVPBattle;

        public BoatArrivalManager(Player player)
        {
            IsPVPBattle = false;
            BoatHasToldEveryoneItHasArrived = false;
            boat = new Boat(player.GetMostRecentlySelectedBoatData());
            boat.BoatPosition.X = -700;
            boat.BoatPosition.Y = 40;
            Speed = 200f;
            Departing = false;

            BoatWaitingInOceanForCameraStartMovingDuringPVP = false;

            // In multiplayer the boat starts slow and keeps its speed until StartPVPBattle sets a
            // new target. Other routes start at 500 and use 15 as the target, but that target is
            // only read in PVP, so Speed stays 500.
            if (RouteSelectionManager.currentlyselectedRoute == Route.MultiPlayer)
            {
                //Right, boat is in the ocean, the camera is panning in , we then tell the boat to arrive, the camera sits and waits for the boat to get close before panning back out onto the beach
                BoatWaitingInOceanForCameraStartMovingDuringPVP = true;
                boat.BoatPosition.X = -700;
                Speed = 10f;
                TargetSpeed = 10f;
                IsPVPBattle = true;
            }
            else
            {
                Speed = 500f;
                TargetSpeed = 15f;
            }
        }
        /// <summary>
        /// A nemesis battle stops the boat dead with both speeds at zero, so it never reaches the
        /// arrival point. A normal PVP battle lets the speed build up towards 200.
        /// </summary>
        public void StartPVPBattle(bool IsNemesis)
        {
            BoatWaitingInOceanForCameraStartMovingDuringPVP = false;
            if (IsNemesis == false)
            {
                TargetSpeed = 200f;
            }
            else
            {
                TargetSpeed = 0f;
                Speed = 0f;
            }
        }
        public void StartExiting()
        {
            Departing = true;
        }
        public Boat GetBoatFromArrival()
        {
            return boat;
        }
        public void UpdateBoatArrival_NemesisBattle(float DeltaTIme)
        {

        }
        /// <summary>
        /// Returns true on exactly one frame, the first one where the boat passes X = -3. Every
        /// later call returns false, even if the boat keeps moving.
        /// </summary>
        public bool UpdateBoatArrivalManager(float DeltaTime)
        {
            bool TellEveryoneBoatIsHere = false;

            //Update boat
            boat.UpdateBoat(DeltaTime);

            // Once departing, the boat eases out near the shore and then holds a flat 100 units
            // per second until X reaches -10000. After that it stops being moved.
            if (Departing == true)
            {
                if (boat.BoatPosition.X > -10000)
                {
                    float MaxSpeed = 100;
                    if (boat.BoatPosition.X > -200)
                    {
                        // Speed grows with distance from shore. At X = -100 this moves 100 * 0.5 =
                        // 50 per second, and the floor of 1 per second keeps the boat moving at X
                        // = 0.
                        boat.BoatPosition.X -= Math.Max(1 * DeltaTime, MaxSpeed * DeltaTime * (boat.BoatPosition.X / -200));
                    }
                    else
                    {
                        boat.BoatPosition.X -= MaxSpeed * DeltaTime;

                    }
                }
            }
            else
            {
                //Hurry the boat up? Only in pvp battles though an nemesis battles it stays still
                if (IsPVPBattle == true)
                {
                    // Each frame moves a fixed 8% of the target towards it, not of the remaining gap,
                    // and never steps past it, so from 10 towards 200 it adds 16 per frame and stops
                    // at 200.
                    if (Speed != TargetSpeed)
                    {
                        float distance = TargetSpeed - Speed;
                        if (Math.Abs(distance) > 1)
                        {
                            Speed += Math.Sign(distance) * Math.Min(Math.Abs(distance), Math.Abs(TargetSpeed) * 0.08f);
                        }
                    }
                }

                float adjustdistance = 0;
                // While waiting for the camera, the slow-down zone shifts 500 further out to sea,
                // so the boat starts creeping at X = -600 instead of -100.
                if (BoatWaitingInOceanForCameraStartMovingDuringPVP == true && IsPVPBattle == true)
                {
                    adjustdistance = -500;
                }

                if (boat.BoatPosition.X < 0)
                {
                    //Slow the boat down if it is at the start of the beach
                    if (boat.BoatPosition.X > -100 + adjustdistance)
                    {
                        // Scales speed by how far the boat is from the zone's end. At X = -50 with
                        // no shift, it moves at half speed.
                        boat.BoatPosition.X += Speed * DeltaTime * ((boat.BoatPosition.X - adjustdistance) / -100);
                    }
                    else
                    {
                        boat.BoatPosition.X += Speed * DeltaTime;

                    }

                    // The boat approaches 0 only gradually as it slows, so arrival is taken as X >
                    // -3 rather than reaching 0.
                    if (boat.BoatPosition.X > -3)
                    {
                        if (BoatHasToldEveryoneItHasArrived == false)
                        {
                            BoatHasToldEveryoneItHasArrived = true;
                            TellEveryoneBoatIsHere = true;
                        }
                    }
                }
            }
            return TellEveryoneBoatIsHere;
        }
        public void DrawBoatArrivalManager(SpriteBatch pointspritebatch)
        {
            boat.DrawBoat(pointspritebatch);
        }
    }
}
