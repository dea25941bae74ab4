/*
 * Seats the raid's vikings on the boat, keeping for each seat the index of its RaidCharacters
 * entry or -1 for an empty seat, and keeps the living list and count in RaidCharacterManager's
 * static fields, which other parts read. A rower thrown out leaves its seat and the living list at
 * once and is handed to a FallFromBoatController, which UpdateBoatArmyManager advances and drops
 * when done. Each frame the seated rowers are placed on their seats on the bobbing boat before
 * being drawn.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using FendeMex.Boats;
using FendeMex.Game.GameBoat.BoatArmy.Behavior;

namespace FendeMex.Game.GameBoat.BoatArmy
{
    /// <summary>
    /// The raid's vikings on the boat's seats, one a seat, in the order they came aboard in
    /// town. Seat locations are relative to the boat. A viking hit is thrown out of the boat;
    /// when none is left the boat is lost.
    /// </summary>
    class BoatArmyManager
    {
        Boat boat;
        List<Vector2> seatlocations;
        int[] seatcharacter;
        List<FallFromBoatController> fallers = new List<FallFromBoatController>();

        public BoatArmyManager(Boat _boat, Player player)
        {
            boat = _boat;
            seatlocations = boat.GetSeatPositions();
            seatcharacter = new int[seatlocations.Count];
            if (RaidCharacterManager.RaidCharacters.Count == 0)
            {
                // A raid arriving with no characters gets random vikings, at least one and no more
                // than the seats: 6 seats and 0 troops give 1, 6 seats and 10 troops give 6.
                int count = System.Math.Min(seatlocations.Count, System.Math.Max(1, player.playerarmy.armyinBoat.NumberOfStandardTroopsInArmy));
                for (int i = 0; i < count; i++)
                {
                    RaidCharacterManager.RaidCharacters.Add(VikingCharacters.GetViking.GetRandomViking(TownMenu.SceneData.PixelScale, true));
                }
            }
            RaidCharacterManager.SetAllAlive();
            for (int i = 0; i < seatcharacter.Length; i++)
            {
                // Seat i holds character i, so characters past the last seat get no seat and seats
                // past the last character stay empty.
                seatcharacter[i] = i < RaidCharacterManager.RaidCharacters.Count ? i : -1;
            }
            // SetAllAlive listed every character 0..n-1 in order, so removing positions from the
            // seat count up drops exactly the unseated ones; 8 characters on 6 seats leave 0..5
            // and both counts at 6.
            for (int i = RaidCharacterManager.LivingGuys_IndexFromArray.Count - 1; i >= seatcharacter.Length; i--)
            {
                RaidCharacterManager.LivingGuys_IndexFromArray.RemoveAt(i);
            }
            RaidCharacterManager.ArmyUnitsAtStartOfBattle = RaidCharacterManager.ArmyUnitsAlive = RaidCharacterManager.LivingGuys_IndexFromArray.Count;
        }

        public int GetNumberOfRemainingVikings()
        {
            return RaidCharacterManager.LivingGuys_IndexFromArray.Count;
        }

        Vector2 SeatLocation(int seat)
        {
            return seatlocations[seat] + RowerOffset.GetRowerOffset(boat.boatType);
        }

        /// <summary>
        /// Location of the rower on seat SeatIndex; an empty or unknown seat gives the first
        /// occupied one.
        /// </summary>
        public Vector2 GetOccupiedSeatLocation(int SeatIndex)
        {
            if (SeatIndex >= 0 && SeatIndex < seatcharacter.Length && seatcharacter[SeatIndex] != -1)
            {
                return SeatLocation(SeatIndex);
            }
            for (int i = 0; i < seatcharacter.Length; i++)
            {
                if (seatcharacter[i] != -1)
                {
                    SeatIndex = i;
                    return SeatLocation(i);
                }
            }
            // With no rower aboard this gives seat 0's location, and Vector2.Zero for a boat
            // without seats.
            return seatlocations.Count > 0 ? SeatLocation(0) : Vector2.Zero;
        }

        public Vector2 GetRandomOccupiedSeatLocation(ref int SeatIndex)
        {
            return GetRandomOccupiedSeatLocation(ref SeatIndex, out _);
        }

        public Vector2 GetRandomOccupiedSeatLocation(ref int SeatIndex, out Character character)
        {
            List<int> occupied = new List<int>();
            for (int i = 0; i < seatcharacter.Length; i++)
            {
                if (seatcharacter[i] != -1)
                    occupied.Add(i);
            }
            character = null;
            // When nobody is aboard, SeatIndex becomes 0 and character stays null.
            if (occupied.Count == 0)
            {
                SeatIndex = 0;
                return seatlocations.Count > 0 ? SeatLocation(0) : Vector2.Zero;
            }
            // Picks uniformly among occupied seats; Next's upper bound is exclusive.
            SeatIndex = occupied[Game1.Rnd.Next(0, occupied.Count)];
            character = RaidCharacterManager.RaidCharacters[seatcharacter[SeatIndex]];
            return SeatLocation(SeatIndex);
        }

        /// <summary>
        /// Throws the rower of SeatIndex out of the boat, or the first one still aboard if that
        /// seat is empty. A saviour pet that will activate takes the hit instead: nobody falls and
        /// SpawnSaviourPetNow is set. Returns the vikings left aboard.
        /// </summary>
        public int ThrowRowerOutOfBoat(int SeatIndex, ref bool SpawnSaviourPetNow, bool WillUseSaviourPet)
        {
            // The pet only steps in for the last viking; with two or more aboard one still falls.
            if (WillUseSaviourPet && GetNumberOfRemainingVikings() == 1)
            {
                SpawnSaviourPetNow = true;
                return GetNumberOfRemainingVikings();
            }
            if (SeatIndex < 0 || SeatIndex >= seatcharacter.Length || seatcharacter[SeatIndex] == -1)
            {
                SeatIndex = System.Array.FindIndex(seatcharacter, s => s != -1);
            }
            // FindIndex gives -1 when every seat is empty, and then nobody is thrown.
            if (SeatIndex != -1)
            {
                int index = seatcharacter[SeatIndex];
                seatcharacter[SeatIndex] = -1;
                // Remove takes the character index by value, not a position in the list, since
                // earlier losses shift positions.
                RaidCharacterManager.LivingGuys_IndexFromArray.Remove(index);
                RaidCharacterManager.ArmyUnitsAlive = RaidCharacterManager.LivingGuys_IndexFromArray.Count;

                Character character = RaidCharacterManager.RaidCharacters[index];
                // The faller moves in world space, so it starts from the seat's world position
                // including the boat's bob, and finishes once 60 pixels below that.
                character.vLocation = SeatLocation(SeatIndex) + boat.GetBoatPositionWithOscillatorOffset();
                FallFromBoatController faller = new FallFromBoatController(character, 60f);
                faller.FallOffBoat();
                fallers.Add(faller);
            }
            return GetNumberOfRemainingVikings();
        }

        public void UpdateBoatArmyManager(float DeltaTime)
        {
            for (int i = 0; i < seatcharacter.Length; i++)
            {
                if (seatcharacter[i] != -1)
                {
                    Character character = RaidCharacterManager.RaidCharacters[seatcharacter[i]];
                    // Positions are rebuilt from the boat each frame, so rowers follow its
                    // oscillation without storing motion of their own.
                    character.vLocation = SeatLocation(i) + boat.GetBoatPositionWithOscillatorOffset();
                    character.UpdateCharacter(DeltaTime);
                }
            }
            // Walking backwards lets finished fallers be removed without skipping the next one.
            for (int i = fallers.Count - 1; i > -1; i--)
            {
                fallers[i].UpdateFallFromBoatController(DeltaTime);
                if (fallers[i].Finished)
                    fallers.RemoveAt(i);
            }
        }

        public void DrawBoatArmyManager(SpriteBatch pointspritebatch)
        {
            for (int i = 0; i < seatcharacter.Length; i++)
            {
                if (seatcharacter[i] != -1)
                {
                    RaidCharacterManager.RaidCharacters[seatcharacter[i]].DrawCharacter(pointspritebatch, AssetContainer.PeopleSheet, Vector2.Zero, false);
                }
            }
            // Fallers are drawn after the seated rowers, so they show over the crew.
            for (int i = 0; i < fallers.Count; i++)
            {
                fallers[i].DrawTrailAndCharacter(pointspritebatch, AssetContainer.PeopleSheet);
            }
        }
    }
}
