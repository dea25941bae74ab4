/*
 * Moves a whole group of characters into a boat by giving each one its own JumpAction. The actions
 * all share one landing point, or take one each from a list, and each point is shifted by the
 * extra offset. Update works through the actions and the army list side by side by index, so the
 * list passed in must keep the order and count used at construction. ArmyIsAllInBoat is set once
 * every jump has finished.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using SEngine;
using FendeMex.Boats;
using FendeMex.Game.GameBoat.BoatArmy;
using FendeMex.Network;
using FendeMex.TownMenu.World;
using FendeMex.VikingCharacters.CharacterManager.Hero;

namespace FendeMex.TownMenu.Army
{
    class ArmyJumpManager
    {
        List<JumpAction> jumpactions;
        public bool ArmyIsAllInBoat = false;

        public ArmyJumpManager(
            List<Character> army,
            Vector2 TargetLocation,
            int TakeOffWidth,
            float TakeOffXPosition,
            float JumpHeight,
            int JumpHeightTolleranceWidth, Vector2 ExtraOffsetForTargetLocation, List<Vector2> TargeLocationsAsList = null)
            {
            jumpactions = new List<JumpAction>();

            for (int i = 0; i < army.Count; ++i)
                {
                // With a list of landing points, the list needs at least army.Count entries,
                // matched to the army by index.
                if (TargeLocationsAsList == null)
                    {
                    JumpAction j = new JumpAction(army[i], TargetLocation + ExtraOffsetForTargetLocation, TakeOffWidth, TakeOffXPosition, JumpHeight, JumpHeightTolleranceWidth);
                    jumpactions.Add(j);
                    }
                else
                    {
                    //this one is for each of the positions given to each of the vikings.
                    JumpAction j = new JumpAction(army[i], TargeLocationsAsList[i] + ExtraOffsetForTargetLocation, TakeOffWidth, TakeOffXPosition, JumpHeight, JumpHeightTolleranceWidth);
                    jumpactions.Add(j);
                    }
                }
            }

        public void UpdateArmyJumpManager(List<Character> army, float DeltaTime)
            {
            // Starts true and is cleared by any action that has not finished. An empty army
            // therefore counts as boarded on the first update.
            bool jumpthingy = true;
            for (int i = 0; i < jumpactions.Count; ++i)
                {
                if (jumpactions[i].jumpstate == JumpState.NotJumping)
                    {
                    // A character runs its own update only before its jump starts. From then on,
                    // JumpAction sets its position.
                    army[i].UpdateCharacter(DeltaTime);
                    }

                // The state is read before this frame's UpdateJumpAction, so a character landing
                // this frame is counted on the next update.
                if (jumpactions[i].jumpstate != JumpState.HasJumped)
                    {
                    jumpthingy = false;
                    }

                jumpactions[i].UpdateJumpAction(army[i], DeltaTime);
                }
            if (jumpthingy == true)
                {
                // The flag is never set back to false here, so it stays latched once the army has
                // boarded.
                ArmyIsAllInBoat = true;
                }
            }



        }
}
