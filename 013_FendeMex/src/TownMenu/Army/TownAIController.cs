/*
 * Controls one town character through walking, boarding and riding the boat. In the walking state
 * a horizontal walk/pause AI moves the character between town or camp bounds, picked at random.
 * FlipToJumpingInToBoat hands control to a run-then-jump controller. Its completion callback
 * switches the state to attached and asks for the boat offset. Draw captures that offset against
 * the boat position it is given, and from then on pins the character to the boat on every draw.
 * Drawing always goes through the walk AI, whatever the state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using PixelCharacter;
using PixelCharacter.AI;
using SEngine;
using FendeMex.Boats;
using FendeMex.Game.GameBoat;
using FendeMex.Game.GameBoat.BoatArmy;
using FendeMex.HeroInfo;
using FendeMex.TownMenu.World;
using FendeMex.VikingCharacters;
using FendeMex.VikingCharacters.CharacterManager.Hero;
using FendeMex.VikingCharacters.CharacterManager.ShopKeepers;

namespace FendeMex.TownMenu.Army
{
    class TownAIController
    {
        TOWN_AI_STATE aiState;
        public Character _characterRef;
        public Texture2D texturetodrawherowith;
        Vector2 characterBoatOffset;
        Vector2 characterSeatLocation;
       
        bool calculateOffset;

        AI_HorizontalWalkPause WalkPauseAI;
        CharacterRunThenJumpController runAndJumpController;


        public TownAIController(Character character, Texture2D texture)
            {
            // The field always starts as the shared people sheet, whatever texture is passed in.
            // The passed texture goes to the character's texturePointer instead, and callers may
            // overwrite this public field later.
            texturetodrawherowith = AssetContainer.PeopleSheet;
            calculateOffset = false;
            // Speeds are rolled as 20..44, since the upper bound of Next is exclusive.
            character.WalkSpeed = Game1.Rnd.Next(20, 45);


            // When either GameFlags flag is set, 4-frame characters get 40..64 and 8-frame
            // characters get 5..24. Other frame counts keep 20..44.
            if (GameFlags.IsCNY == true || GameFlags.IsCNYTwo == true)
                {
                if (character.GetMaxFrames() == 4)
                    {
                    character.WalkSpeed = Game1.Rnd.Next(40, 65);
                    }
                else if (character.GetMaxFrames() == 8)
                    {
                    character.WalkSpeed = Game1.Rnd.Next(5, 25);
                    }
                }

                float LeftBound = SceneData.FarLeftOfTown;
                float RightBound = SceneData.FarRighttOfTown;
                // Next(0, 2) gives only 0 or 1, so about half the characters wander the camp and
                // the rest the town.
                int rnd = Game1.Rnd.Next(0, 2);
                if (rnd == 0)
                {
                    LeftBound = SceneData.FarLeftOfCamp;
                    RightBound = SceneData.FarRighttOfCamp;
                }

            WalkPauseAI = new AI_HorizontalWalkPause(character, LeftBound, RightBound, Game1.Rnd, true);
            runAndJumpController = new CharacterRunThenJumpController(character, texturetodrawherowith);
            _characterRef = character;
            _characterRef.texturePointer = texture;
            aiState = TOWN_AI_STATE.WALKING;
            }

        public void FlipToJumpingInToBoat(Vector2 seatLocation, Vector2 boatLocation)
            {
            aiState = TOWN_AI_STATE.RUNNING_AND_JUMPING_INTO_BOAT;
            
            characterSeatLocation  = seatLocation;


            Character c = WalkPauseAI.GetCharacter();
            // The run ends at the Pier screen origin's X, at the character's current Y.
            Vector2 boardingTargetPosition = new Vector2(ScreenOriginData.GetScreenOriginForThisScreenType(MenuState.Pier).X, c.vLocation.Y);
            float deltaOfBoatDock = seatLocation.X - boardingTargetPosition.X;
          

            float runSpeed = VikingCharacters.GetViking.GetRunSpeedForVikingsMovingOnToBoat();
            runAndJumpController.SetRunSpeed(runSpeed);
            // The controller calls OnReachedJumpTarget when it lands, and that is the only way
            // this class enters the attached state.
            runAndJumpController.DoRunThenJump(seatLocation, boardingTargetPosition, 100f, 400f, 300f, Game1.Rnd, OnReachedJumpTarget);
            }

        void OnReachedJumpTarget()
            {
            aiState = TOWN_AI_STATE.ATTACHED_TO_BOAT;

            // The offset can't be taken here, because the boat position is known only in
            // DrawTownAIController.
            calculateOffset = true;
            }



        public void GatherVikingToJustOffscreenToTheLeft()
            {
            Character c = WalkPauseAI.GetCharacter();
            // Characters left of the screen's left edge, in world terms, are moved to 50 pixels
            // beyond it. Their target is moved too, so they don't walk back. Characters on screen
            // or to the right are not touched.
            if (c.vLocation.X < RenderMath.TranslateScreenSpaceToWorldSpace(new Vector2(0, 0)).X)
                {
                c.vLocation.X = c.TargetLocation.X = RenderMath.TranslateScreenSpaceToWorldSpace(new Vector2(-50, c.vLocation.Y)).X;
                }
            }

        public void UpdateTownAIController(float DeltaTime)
            {
            if (aiState == TOWN_AI_STATE.WALKING)
                WalkPauseAI.Update_AI_HorizontalWalkPause(Game1.Rnd, DeltaTime, true);
            else if (aiState == TOWN_AI_STATE.LANDED_ON_BOAT_AND_WALKING_TO_SEAT)
                WalkPauseAI.Update_AI_HorizontalWalkPause(Game1.Rnd, DeltaTime, true);
            else if (aiState == TOWN_AI_STATE.RUNNING_AND_JUMPING_INTO_BOAT)
                runAndJumpController.UpdateRunAndJumpController(DeltaTime);

            // Reaching the seat is tested by exact float equality of X.
            if (aiState == TOWN_AI_STATE.LANDED_ON_BOAT_AND_WALKING_TO_SEAT)
                if (_characterRef.vLocation.X == _characterRef.TargetLocation.X)
                    {
                    aiState = TOWN_AI_STATE.ATTACHED_TO_BOAT;
                    }

            }


        public void DrawTownAIController(SpriteBatch pointspritebatch, Vector2 boatPositionInWorldSpace)
            {
            // The offset is captured once, on the first draw after landing, against that frame's
            // boat position.
            if (calculateOffset)
                {
                characterBoatOffset = _characterRef.vLocation - boatPositionInWorldSpace; ;
                calculateOffset = false;
                }
            // Location and target are both reset every draw, so the walk AI keeps the character
            // riding along with the boat's movement.
            if (aiState == TOWN_AI_STATE.ATTACHED_TO_BOAT)
                _characterRef.vLocation = _characterRef.TargetLocation = boatPositionInWorldSpace + characterBoatOffset;

            WalkPauseAI.Draw_AI_HorizontalWalkPause(pointspritebatch, texturetodrawherowith);
            }

      
        }
}
