/*
 * Moves the raiding vikings from the boat's seats to the shore and back, with one
 * CharacterRunThenJumpController per living viking, capped at the number of seats. The constructor
 * seats each character and records its offset from the bobbing boat. UpdateArmyManager starts the
 * pillage run when the caller reports that the boat has arrived. ReturnToShip sends everyone back,
 * and a shared arrival counter, bumped by controller callbacks, moves the army into sailing off.
 * While waiting or sailing off, drawing pins each character to its seat on the moving boat.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using FendeMex.Game.GameBoat.BoatArmy;
using Microsoft.Xna.Framework.Input;
using FendeMex.Boats;
using FendeMex.Game.GameBoat;
using FendeMex.VikingCharacters;
using PixelCharacter;
using System;

namespace FendeMex.BeachBattle
{
    class BeachBattleArmyManager
    {
        //List of runandjumpcontrollers

        Boat boat;

        /// <summary>
        /// Public so that BeachBattleManager can pass this same list to the barricade manager.
        /// Index i pairs with seat i in boatPositions and boatOffsets.
        /// </summary>
        public List<CharacterRunThenJumpController> runAndJumpControllers;

        List<Vector2> boatPositions;
        /// <summary>
        /// Each seat position minus the boat's oscillating position, so adding the current boat
        /// position gives the seat as the boat bobs.
        /// </summary>
        List<Vector2> boatOffsets;

        /// <summary>
        /// Shared by both arrival callbacks. ReturnToShip zeroes it so the return leg counts from
        /// scratch.
        /// </summary>
        int numberOfVikingsWhoReachedTheEnd;
        int numberOfVikingsToMake;

        bool calculateOffset;
        int numberOfControllersToMake;

        BeachArmyState state;

        OnVikingsReachedVillage _onVikingsReachedVillageCallback;

        /// <summary>
        /// Set only by OnReturnedToShipCallback. BeachBattleManager waits on it before letting the
        /// boat leave.
        /// </summary>
        public bool allVikingsHaveReachedTheShip;

        bool allVikingsHaveReachedEndOfVillage;

        //BOOLEANS BarricadeHasBeenDestroyed
        bool BarricadeHasBeenDestroyed;

        internal delegate void OnVikingsReachedVillage();

        public BeachBattleArmyManager(Player player, Boat arrivalBoat, bool _BarricadeHasBeenDestroyed)
        {
            BarricadeHasBeenDestroyed = _BarricadeHasBeenDestroyed;
            //boat ref
            boat = arrivalBoat;

            runAndJumpControllers = new List<CharacterRunThenJumpController>();

            numberOfVikingsToMake = RaidCharacterManager.LivingGuys_IndexFromArray.Count;
            state = BeachArmyState.WAITING_TO_PILLAGE;

            allVikingsHaveReachedTheShip = false;
            allVikingsHaveReachedEndOfVillage = false;

            boatPositions = GameBoatUtil.GetSeatPositionsInWorldSpace(boat, BoatType.BasicStartingBoat);

            boatOffsets = new List<Vector2>();

            for (int i = 0; i < boatPositions.Count; i++)
            {
                boatOffsets.Add(boatPositions[i] - boat.GetBoatPositionWithOscillatorOffset());
            }

            // Example: 6 seats and 4 living vikings give 4 controllers, taken from the first 4
            // entries of LivingGuys_IndexFromArray.
            numberOfControllersToMake = Math.Min(boatPositions.Count, numberOfVikingsToMake);

            if (boatPositions.Count() > 0 && numberOfVikingsToMake > 0)
            {
                for (int i = 0; i < numberOfControllersToMake; i++)
                {
                    Character character = RaidCharacterManager.RaidCharacters[RaidCharacterManager.LivingGuys_IndexFromArray[i]];
                    Vector2 pos;
                    // Location and target start equal, so the character stays on its seat until a
                    // move is started.
                    character.vLocation = pos = character.TargetLocation = boatPositions[i];
                    character.WillWorldOffsetDraw = true;
                    runAndJumpControllers.Add(new CharacterRunThenJumpController(character, character.texturePointer));


                }


            }
            else
            {
                // With no living vikings or no seats, one controller is still built from the first
                // raid character, and the count is forced to 1 so the loops elsewhere match the
                // list.
                numberOfControllersToMake = 1;
                Character character = RaidCharacterManager.RaidCharacters[0];

                Vector2 pos;
                character.vLocation = pos = character.TargetLocation = boatPositions[0];
                character.WillWorldOffsetDraw = true;

                runAndJumpControllers.Add(new CharacterRunThenJumpController(character, character.texturePointer));
            }

            calculateOffset = true;
        }

        /// <summary>
        /// Each viking jumps out to ArmyLandingPoint, then runs to an end X at its own seat height.
        /// With an active barricade, the end X comes from Random.Next's half-open range: a
        /// barricade at X 800 gives 500 to 649.
        /// </summary>
        void StartPillageState()
        {
            if (boatPositions.Count() > 0 && numberOfControllersToMake > 0)
            {
                for (int i = 0; i < numberOfControllersToMake; i++)
                {
                    float distance = BeachBattleManager.ArmyLandingPoint.X - boatPositions[i].X;

                    float runsped = GetViking.GetRunSpeedForVikingsMovingOnToBoat();
                    runAndJumpControllers[i].SetRunSpeed(runsped);
                    runAndJumpControllers[i].SetHorizontalSpeedWhileJumping(runsped);
                    float ShoreEnd_targetpt = BeachBattleManager.ShoreEndPoint;
                    if (Barricade.BarricadeRenderManager.BarricadeIsActive)
                    {
                        ShoreEnd_targetpt = Game1.Rnd.Next((int)Barricade.BarricadeObject.Xpos - 300, (int)Barricade.BarricadeObject.Xpos - 150);
                    }

                    runAndJumpControllers[i].DoJumpThenRun(BeachBattleManager.ArmyLandingPoint, new Vector2(
                        ShoreEnd_targetpt,
                                boatPositions[i].Y), 100f, distance * .5f, 20f, Game1.Rnd, OnReachedEndCallback);
                }
            }
        }

        public void AttachVikingReachEndCallback(OnVikingsReachedVillage onReachedEndCallback)
        {
            _onVikingsReachedVillageCallback = onReachedEndCallback;
        }


        /// <summary>
        /// Seats are read again because the boat may have moved. The jump argument is random,
        /// between 30% and 70% of the gap from seat to landing point: a gap of 200 gives
        /// Random.Next(60, 140), so 60 to 139.
        /// </summary>
        public void ReturnToShip()
        {
            //reset count
            numberOfVikingsWhoReachedTheEnd = 0;
            state = BeachArmyState.RETURNING_TO_SHIP;
            boatPositions = GameBoatUtil.GetSeatPositionsInWorldSpace(boat, BoatType.BasicStartingBoat);

            for (int i = 0; i < numberOfControllersToMake; i++)
            {
                float distance = BeachBattleManager.ArmyLandingPoint.X - boatPositions[i].X;

                runAndJumpControllers[i].SetRunSpeed(GetViking.GetRunSpeedForVikingsMovingOnToBoat());
                runAndJumpControllers[i].SetHorizontalSpeedWhileJumping(GetViking.GetRunSpeedForVikingsMovingOnToBoat());

                runAndJumpControllers[i].DoRunThenJump(boatPositions[i],
                    BeachBattleManager.ArmyLandingPoint + new Vector2(50, 0),
                    100f, Game1.Rnd.Next((int)(distance * .3f), (int)(distance * .7f)),
                    100f, Game1.Rnd, OnReturnedToShipCallback);
            }
        }

        /// <summary>
        /// When the count reaches the controller count, the offsets are rebuilt from the seats read
        /// again and the current boat position, so DrawArmyManager keeps everyone aboard.
        /// </summary>
        void OnReturnedToShipCallback()
        {
            numberOfVikingsWhoReachedTheEnd++;

            if (numberOfVikingsWhoReachedTheEnd >= runAndJumpControllers.Count)
            {
                Console.WriteLine(runAndJumpControllers.Count);
                state = BeachArmyState.SAILING_OFF;

                allVikingsHaveReachedTheShip = true;

                boatOffsets = new List<Vector2>();

                for (int i = 0; i < boatPositions.Count; i++)
                {
                    boatOffsets.Add(boatPositions[i] - boat.GetBoatPositionWithOscillatorOffset());
                }
            }
        }


        /// <summary>
        /// The flag set here is overwritten on the next UpdateArmyManager call, which recomputes it
        /// from positions.
        /// </summary>
        void OnReachedEndCallback()
        {

            numberOfVikingsWhoReachedTheEnd++;
            Console.WriteLine("Someone reached the end");
            if (numberOfVikingsWhoReachedTheEnd >= runAndJumpControllers.Count)
            {
                allVikingsHaveReachedEndOfVillage = true;
            }
        }

        public void UpdateArmyManager(float deltaTime, bool hasBoatArrived, out bool haveVikingsReachedEndOfVillage, out bool StartedPillage,bool BlockSwitchToJumpOutOfBoat = false)
        {
            StartedPillage = false;
            // Runs only once, on the first call where the boat has arrived and switching is not
            // blocked. StartedPillage is true on that call alone.
            if (state == BeachArmyState.WAITING_TO_PILLAGE & hasBoatArrived && !BlockSwitchToJumpOutOfBoat)
            {
                //Update to pillage state
                state = BeachArmyState.PILLAGING;
                StartPillageState();
                StartedPillage = true;
            }


            // Recomputed on every call: true unless some character's X differs exactly from its
            // target X, so it also holds for characters given no move.
            allVikingsHaveReachedEndOfVillage = true;
            for (int i = 0; i < runAndJumpControllers.Count; i++)
            {
                runAndJumpControllers[i].UpdateRunAndJumpController(deltaTime);

                if (runAndJumpControllers[i]._charcter_ref.vLocation.X != runAndJumpControllers[i]._charcter_ref.TargetLocation.X)
                {
                    allVikingsHaveReachedEndOfVillage = false;
                }
            }

            haveVikingsReachedEndOfVillage = false;
            if (allVikingsHaveReachedEndOfVillage)
            {
                haveVikingsReachedEndOfVillage = allVikingsHaveReachedEndOfVillage;
            }

        }

        public void DrawArmyManager(SpriteBatch pointspritebatch, Vector2 boatPosition)
        {
            // While waiting or sailing off, each character is snapped to the boat position plus
            // its seat offset before it is drawn.
            if (state == BeachArmyState.WAITING_TO_PILLAGE | state == BeachArmyState.SAILING_OFF)
            {
                for (int i = 0; i < runAndJumpControllers.Count; i++)
                {
                    runAndJumpControllers[i].characterLocation =
                        runAndJumpControllers[i].characterTargetLocation =
                        boatPosition + boatOffsets[i];

                    runAndJumpControllers[i].DrawRunAndJumpController(pointspritebatch);
                }
            }
            else
            {
                for (int i = 0; i < runAndJumpControllers.Count; i++)
                {
                    runAndJumpControllers[i].DrawRunAndJumpController(pointspritebatch);
                }
            }




        }
    }
}
