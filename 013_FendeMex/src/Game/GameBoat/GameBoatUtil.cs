/*
 * Turns a boat's seat offsets into world positions. Each seat gets the boat's oscillating position
 * plus a rower offset for the boat type, scaled by the screen's upward ratio.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using FendeMex.Boats;
using FendeMex.Game.GameBoat.BoatArmy;


namespace FendeMex.Game.GameBoat
{
    class GameBoatUtil
    {
        public static List<Vector2> GetSeatPositionsInWorldSpace(Boat boat, BoatType boatType = BoatType.BasicStartingBoat)
        {
            List<Vector2> SeatOffsets = boat.GetSeatPositions();
            Vector2 BoatOffset = boat.GetBoatPositionWithOscillatorOffset();

            for (int i = 0; i < SeatOffsets.Count; i++)
            {
                Vector2 SeatRowerOffset = RowerOffset.GetRowerOffset(boatType);
                SeatRowerOffset *= SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;
                // The list from GetSeatPositions is changed in place and returned.
                SeatOffsets[i] += BoatOffset + SeatRowerOffset;

            }
            return SeatOffsets;
        }



    }
}
