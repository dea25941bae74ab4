/*
 * Builds a crew of randomised villagers for a boat and hands them to an ArmyJumpManager, which
 * moves them into the boat's seats once the manager is active. The constructor fills the crew list
 * only when IsFisherMen is set, creating one villager per seat. Activate must be called before the
 * jump update runs or anything is drawn. UpdateBoatCrewManager is expected each frame with the
 * boat's current position. Whether or not the manager is active, it shifts every crew member by
 * the boat's horizontal movement since the previous call, so seated riders travel with the hull.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using PixelCharacter;
using FendeMex.VikingCharacters.CharacterManager;
using SEngine;
using SEngine.Input;
using SEngine.Text;
using Microsoft.Xna.Framework.Content;
using FendeMex.TownMenu.Army;
using FendeMex.Game.GameBoat;
using FendeMex.Game.GameBoat.BoatArmy;
using FendeMex.Boats;
using FendeMex.VikingCharacters;

namespace FendeMex.TownMenu.NewBoatReveal
{
    class BoatCrewManager
    {

        List<Character> boatriders;
        ArmyJumpManager armyjumpmananger;
        public bool ArmyIsAllInBoat;
        bool Active;
        /// <summary>
        /// Boat position seen on the previous update. The difference from the new position is how
        /// far the crew is carried.
        /// </summary>
        Vector2 BoatPosLastFrame;

        public BoatCrewManager(Boat boat, bool IsFisherMen = false, float StartXRoot = 3700, int StartXWidth = 100, float TargetX = 4100)
        {
            Active = false;
            ArmyIsAllInBoat = false;
            boatriders = new List<Character>();

            // One fisherman is created per seat position, so a boat with five seats gets five
            // riders.
            List<Vector2> seats = boat.GetSeatPositions();

            if (IsFisherMen)
            {
                for (int i = 0; i < seats.Count; i++)
                {
                    Character fisherman = GetViking.GetFullyRandomisedVillager(3,true);
                  
                      fisherman.SetTextureToUse(AssetContainer.PeopleSheet);
                        // Gives each villager a walk speed from 480 to 509, so their paces differ
                        // slightly.
                        fisherman.WalkSpeed = 480 + Game1.Rnd.Next(0, 30);
                        // Start X is spread around StartXRoot. With the defaults this is 3700 - 50
                        // + Next(0, 100), giving 3650 to 3749, because Next excludes its upper
                        // bound and StartXWidth / 2 is integer division.
                        fisherman.vLocation.X = StartXRoot;
                        fisherman.vLocation.X -= StartXWidth / 2;
                        fisherman.vLocation.X += Game1.Rnd.Next(0, StartXWidth);

                        // The walk target is set 10000 beyond TargetX. TargetX itself is also
                        // passed to the jump manager below.
                        fisherman.TargetLocation.X = TargetX + 10000;
                    boatriders.Add(fisherman);
                }
            }
            // Recorded at construction so the first update measures the boat's movement from where
            // it stood when the crew was built.
            BoatPosLastFrame = boat.BoatPosition;
            // The jump anchor is the boat position plus the rower offset for BasicStartingBoat. It
            // is passed together with the seat positions and the rider list.
            armyjumpmananger = new ArmyJumpManager(boatriders, Vector2.Zero, 50, TargetX, -200, 20, boat.BoatPosition + RowerOffset.GetRowerOffset(BoatType.BasicStartingBoat), seats);
        }

        public void Activate()
        {
            Active = true;
        }
        public void UpdateBoatCrewManager(float DeltaTime, Vector2 CurrentBoatPosition)
        {

            if (Active)
            {
                for (int i = 0; i < boatriders.Count; i++)
                {
                   
                }

                // Once the jump manager reports everyone seated, its update stops being called,
                // and ArmyIsAllInBoat stays true from then on.
                if (!ArmyIsAllInBoat)
                {
                    armyjumpmananger.UpdateArmyJumpManager(boatriders, DeltaTime);
                    ArmyIsAllInBoat = armyjumpmananger.ArmyIsAllInBoat;
                }
            }

            // Only the X difference is applied. If the boat moves from (1000, 40) to (1012, 45),
            // each rider moves 12 to the right and the vertical change is ignored.
            if (CurrentBoatPosition != BoatPosLastFrame)
            {
                float distmoved = CurrentBoatPosition.X - BoatPosLastFrame.X;
                for (int i = 0; i < boatriders.Count; i++)
                {
                    boatriders[i].vLocation.X += distmoved;
                }
                BoatPosLastFrame = CurrentBoatPosition;
            }
        }
        public void DrawBoatCrewManager(SpriteBatch pointspritebatch)
        {
            // Nothing is drawn until Activate has been called.
            if (Active)
            {
                for (int i = 0; i < boatriders.Count; i++)
                {
                    boatriders[i].DrawCharacterWithInternalTexturePointer(pointspritebatch, AssetContainer.PixelFont, Vector2.Zero, true);
                }
            }
        }
    }
}
