/*
 * Animates vikings bought in the recruitment shop and hands them over to the town army. Each
 * viking is launched with a random upward velocity and falls under gravity to the floor line. It
 * then walks right, and once past X 1030 it is converted into a town-army character and a player
 * unit. The manager keeps a pool of PopOutViking slots and reuses inactive ones. It shares one
 * counter of vikings still in flight: the counter rises on each add and falls once per handover
 * through a ref parameter. RecruitmentTextHandler adds this counter to the displayed army size.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace FendeMex.TownMenu.Recruitment.Recruitment
{
    class PopOutViking
    {
        public bool Active;
        PixelCharacter.Character viking;
        float Speed;
        Vector2 Velocity;
        bool HasLanded;
        Vector2 Gravity;

        public void PopOutNewViking(PixelCharacter.Character _viking)
        {
            HasLanded = false;
            viking = _viking;
            // Next's upper bound is exclusive, so X speed is 150–179 and Y speed is -150 to -219;
            // a negative Y moves up the screen.
            Velocity = new Vector2(Game1.Rnd.Next(150, 180), -Game1.Rnd.Next(150, 220));
            Gravity = new Vector2(0, 4);
            Speed = Game1.Rnd.Next(500, 510);
          
            Active = true;
            HasLanded = false;
            // The target is pinned to the current position and walk speed is zeroed, so the
            // character does not walk while airborne.
            viking.TargetLocation = viking.vLocation;
            viking.IsAnimating = false;
            viking.WalkSpeed = 0;
        }

        public void UpdatePopOutViking(float DeltaTime, FendeMex.TownMenu.Army.TownArmyManager townarmymanager, Player player,
            ref int GuysWalkingAroundWaitingToBeConvertedInToPlayerUnits)
        {

            if (Active)
            {
                if (!HasLanded)
                {
                    // Equals adding (0, 4 * Speed * DeltaTime) to the velocity, leaving X
                    // unchanged. For example, Speed 500 at 1/60 s adds about 33.3 downward per
                    // frame.
                    Velocity += Vector2.One * DeltaTime * Speed * Gravity;
                    viking.vLocation += Velocity * DeltaTime;
                    viking.TargetLocation = viking.vLocation;
                          
                    // The floor line is the reference screen height minus FloorHeight *
                    // PixelScale. Overshoot is clamped back onto it.
                    if (viking.vLocation.Y >= SEngine.Sengine.ReferenceScreenRes.Y - (SceneData.FloorHeight * SceneData.PixelScale))
                    {
                        HasLanded = true;
                        viking.vLocation.Y = SEngine.Sengine.ReferenceScreenRes.Y - (SceneData.FloorHeight * SceneData.PixelScale);
                        viking.TargetLocation = viking.vLocation;
                        // The target X of 1040 lies past the 1030 handover threshold, so the
                        // walker crosses the threshold while still moving.
                        viking.WalkSpeed = Game1.Rnd.Next(220, 300);
                        viking.TargetLocation.X = 1040;
                    }
                }
                else
                {
                    viking.UpdateCharacter(DeltaTime);
                    if (viking.vLocation.X > 1030)
                    {
                        ClearAllActiveVikingsOnExitingShop(townarmymanager, player, ref GuysWalkingAroundWaitingToBeConvertedInToPlayerUnits);
                    }
                }
            }

        }

        /// <summary>
        /// Does nothing for inactive slots, so the manager can call it on every slot and the
        /// counter falls only once per viking.
        /// </summary>
        public void ClearAllActiveVikingsOnExitingShop(FendeMex.TownMenu.Army.TownArmyManager townarmymanager, Player player,
            ref int GuysWalkingAroundWaitingToBeConvertedInToPlayerUnits)
        {
            if (Active)
            {
                GuysWalkingAroundWaitingToBeConvertedInToPlayerUnits -= 1;
                Active = false;
                // The viking was drawn in screen space during the pop-out, so its position is
                // converted to world space before the town army manager takes it.
                viking.vLocation = SEngine.RenderMath.TranslateScreenSpaceToWorldSpace(viking.vLocation);
                townarmymanager.AddExistingViking(viking, AssetContainer.PeopleSheet);
                player.playerarmy.AddUnitToArmy(1);
            }
        }

        public void DrawPopOutViking(SpriteBatch pointspritebatch)
        {
            if (Active)
            {
                viking.DrawCharacter(pointspritebatch, AssetContainer.PeopleSheet, Vector2.Zero, true, true, false, true);
            }
        }
    }

    class PopOutVikingManager
    {
        List<PopOutViking> popoutvikings;
        /// <summary>
        /// Number of popped vikings not yet handed to the army. AddViking increments it, and each
        /// handover decrements it through the ref parameter.
        /// </summary>
        public int GuysWalkingAroundWaitingToBeConvertedInToPlayerUnits;
        public PopOutVikingManager()
        {
            popoutvikings = new List<PopOutViking>();
        }

        /// <summary>
        /// Reuses the first inactive slot. The Added flag makes the rest of the loop do nothing,
        /// and a new slot is appended only when none is free.
        /// </summary>
        public void AddViking(PixelCharacter.Character viking)
        {
            bool Added = false;
            foreach (PopOutViking popoutviking in popoutvikings)
            {
                if (!Added)
                {
                    if (!popoutviking.Active)
                    {
                        GuysWalkingAroundWaitingToBeConvertedInToPlayerUnits++;
                        Added = true;
                        popoutviking.PopOutNewViking(viking);
                    }


                }
            }

            if (!Added)
            {
                PopOutViking newP = new PopOutViking();
                newP.PopOutNewViking(viking);
                GuysWalkingAroundWaitingToBeConvertedInToPlayerUnits++;
                popoutvikings.Add(newP);
            }
        }

        /// <summary>
        /// The counter is passed by ref so that each slot's handover updates the manager's count
        /// directly.
        /// </summary>
        public void UpdatePopOutVikingManager(float DeltaTime, FendeMex.TownMenu.Army.TownArmyManager townarmymanager, Player player)
        {
            foreach (PopOutViking popoutviking in popoutvikings)
                popoutviking.UpdatePopOutViking(DeltaTime, townarmymanager, player, ref GuysWalkingAroundWaitingToBeConvertedInToPlayerUnits);
        }
        public void ClearAllRemainingVikingsOnShopExit(FendeMex.TownMenu.Army.TownArmyManager townarmymanager, Player player)
        {
            foreach (PopOutViking popoutviking in popoutvikings)
            {
                popoutviking.ClearAllActiveVikingsOnExitingShop(townarmymanager, player, ref GuysWalkingAroundWaitingToBeConvertedInToPlayerUnits);
            }
        }

        public void DrawPopOutVikingManager(SpriteBatch pointspritebatch)
        {
            foreach (PopOutViking popoutviking in popoutvikings)
                popoutviking.DrawPopOutViking(pointspritebatch);
        }
    }
}
