using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using System;
using System.Linq;
using FendeMex.HeroInfo;
using FendeMex.Weapons;
using FendeMex.TownMenu;
using SEngine;
using FendeMex.TownMenu.Recruitment.Heroes.HeroIcons;
using FendeMex.VikingCharacters;
using FendeMex.Boats;

namespace FendeMex.BeachBattle.HeroFinding
{
    public enum NEWHEROSTATE
    {
        NONE,
        RETURNING_TO_BOAT, // currently running and doing a jump onto the boat
        LANDED_ON_BOAT // has landed on/in the boat
    }


    class NewHero_PixelCharactermanager
    {
        Character newhero;
        bool Activated;
        bool TryToACtivateNow;
        bool setInitialStartLocation;


        // to be able to run and jump onto the boat
        CharacterRunThenJumpController runAndJumpController;
        NEWHEROSTATE _heroState;
        public bool HasHeroReachedBoat { get { return _hasHeroReachedBoat; } }
        bool _hasHeroReachedBoat;
        bool startRunToBoat;
        Vector2 _heroOffsetFromBoat;


        Texture2D texturetodrawherowith;





        public NewHero_PixelCharactermanager(HEROTYPE herotype)
        {
            Activated = false;
            TryToACtivateNow = false;
            texturetodrawherowith = AssetContainer.PeopleSheet;
            newhero = new Character(HeroData.GetHeroPortraitRectangle(herotype, ref texturetodrawherowith, false), Game1.Rnd, SceneData.PixelScale, 500f, 3f, true,
                 4, 0.08f);

            _heroState = NEWHEROSTATE.NONE;
            startRunToBoat = false;
        }


        public void ActivateNewHeroPixelCharacter()
        {
            TryToACtivateNow = true;
            setInitialStartLocation = true;
        }

        public void RunAndJumpOnBoat()
        {
            startRunToBoat = true;
        }


        public void UpdateNewHero_PixelCharactermanager(float DeltaTime, Boat boat, Vector2 boatPosition)
        {
            // Activation waits for three things: the camera zoom has finished, the hero has walked
            // to the left world edge, and the exit has been requested.
            if (TryToACtivateNow && !Activated)
            {

                if (setInitialStartLocation)
                {
                    // Starts the hero half a reference screen right of the world origin, scaled by
                    // zoom, so the walk to X = origin crosses the view. For example, origin 0,
                    // width 1024 and zoom 1 give a start at X 512.
                    newhero.vLocation.X = new Vector2(Sengine.WorldOriginandScale.X + (Sengine.ReferenceScreenRes.X * 0.5f * Sengine.WorldOriginandScale.Z), SceneData.FloorHeight).X;
                    newhero.TargetLocation.X = new Vector2(Sengine.WorldOriginandScale.X, SceneData.FloorHeight).X;
                    newhero.vLocation.Y = newhero.TargetLocation.Y = 0f;
                    newhero.WalkSpeed = VikingCharacters.GetViking.GetRunSpeedForVikingsMovingOnToBoat();
                    setInitialStartLocation = false;
                }

                // These are exact float comparisons, so the walk and zoom have to land exactly on
                // their targets before the run starts.
                if (Sengine.WorldOriginandScale.Z == Sengine.TargetWorldOriginandScale.Z && newhero.vLocation.X == newhero.TargetLocation.X && startRunToBoat)
                {
                    Activated = true;
                    TryToACtivateNow = false;
                    newhero.vLocation.Y = 0;

                    // The hero runs and jumps from the beach onto the boat.
                    Vector2 runjumpTarget = BeachBattleManager.ArmyLandingPoint + new Vector2(50, 0);
                    _heroState = NEWHEROSTATE.RETURNING_TO_BOAT;
                    _hasHeroReachedBoat = false;

                    // Get the seat position on the boat WITHOUT adding its offset: So the viking is above the
                    // seat and not floating on wood. Also it looks nicer for multiple vikings that they 
                    // land in different seats
                    Vector2 boatSeatPosition = Vector2.Zero;
                    var seatsinboatPositions = boat.GetSeatPositions();
                    if (seatsinboatPositions.Count == 1)
                        boatSeatPosition = seatsinboatPositions[0];
                    else
                    {
                        // How much space is left on left side for displaying the new hero?
                        boatSeatPosition = new Vector2(seatsinboatPositions[ System.Math.Min(seatsinboatPositions.Count - 1, 3)].X - seatsinboatPositions[0].X, seatsinboatPositions[0].Y);
                        // in case boat is placed left from original position because of zoom-out and new hero
                        // would again leave the screen, place him near the border of the screen ATM
                        if (boatSeatPosition.X < 0)
                        {
                            // Random.Next(min, 0) needs min to be no greater than 0, which this
                            // branch guarantees. The seat ends up somewhere from the first seat to
                            // that distance left of it.
                            boatSeatPosition.X = seatsinboatPositions[0].X + Game1.Rnd.Next((int)boatSeatPosition.X, 0);
                        }
                        else
                        {
                            boatSeatPosition.X = seatsinboatPositions[0].X;
                        }
                    }


                    runAndJumpController = new CharacterRunThenJumpController(newhero, texturetodrawherowith);
                    float anotherFloatForRunSpeed = VikingCharacters.GetViking.GetRunSpeedForVikingsMovingOnToBoat();
                    runAndJumpController.SetRunSpeed(anotherFloatForRunSpeed);
                    runAndJumpController.SetHorizontalSpeedWhileJumping(anotherFloatForRunSpeed);
                    // The landing callback saves the hero's offset from the boat, which the draw
                    // step uses to keep the hero on the boat as it moves.
                    runAndJumpController.DoRunThenJump(boatSeatPosition,
                        runjumpTarget,
                        20, // height
                        140, // offsetBeforeJump=
                        40, // movementSpeed in horizontal direction while jumping (depends on how far target is away)
                        Game1.Rnd,
                        delegate
                        {
                            // callback for when reached jump-target
                            _heroState = NEWHEROSTATE.LANDED_ON_BOAT;
                            _hasHeroReachedBoat = true;
                            _heroOffsetFromBoat = runAndJumpController.characterLocation- boatPosition;
                        });
                }
            }


            if (Activated) {
                if (_heroState == NEWHEROSTATE.RETURNING_TO_BOAT)
                    runAndJumpController.UpdateRunAndJumpController(DeltaTime);
                else
                    newhero.UpdateCharacter(DeltaTime);
            }
            else
                newhero.UpdateCharacter(DeltaTime);
        }



        public void DrawNewHero_PixelCharactermanager(SpriteBatch pointspritebatch, Vector2 boatPosition)
        {
            if (Activated)
            {
                // Snap the character to the boat within the draw-method, so that it is always synced
                // with the boat
                if (_heroState == NEWHEROSTATE.LANDED_ON_BOAT)
                {
                    // This is done at draw time so that boat movement applied after the update
                    // still places the hero on the boat in the same frame.
                    newhero.vLocation = newhero.TargetLocation = boatPosition + _heroOffsetFromBoat;
                }
            }

            // The hero is drawn only after activation has been requested or the run has started.
            if (TryToACtivateNow || startRunToBoat)
                newhero.DrawCharacter(pointspritebatch, texturetodrawherowith, Vector2.Zero, true,true,true);
        }
    }
}
