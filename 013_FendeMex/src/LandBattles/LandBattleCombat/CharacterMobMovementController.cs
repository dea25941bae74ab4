/*
 * Moves and draws a group of characters as one mob. Each character at index i is paired with the
 * jump controller at the same index, so both lists must grow together, through the constructor or
 * AddUnitToExistingMob. A caller sets a walk target or starts jumps, then calls the update every
 * frame. The update reports once when every member has come to rest. The draw call renders each
 * active member, with optional enemy and mount offsets.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using PixelCharacter;
using SEngine.Objects;
using FendeMex.LandBattles;
using FendeMex.LandBattles.Mounts;

namespace FendeMex.LandBattles.LandBattleCombat
{
    internal class CharacterMobMovementController
    {
        /// <summary>
        /// This is the same list instance that was passed to the constructor. Members should be
        /// added through AddUnitToExistingMob so that each one has a jump controller at its index.
        /// </summary>
        public List<Character> MobGuys;

        public Vector2 CurrentMobTargetLocation;

        /// <summary>
        /// Holds one controller per character, matched to MobGuys by index.
        /// </summary>
        private List<SimpleSinJumpController_Depricated> jumpcontrolers;

        /// <summary>
        /// Cleared by SetMobPositionTarget and set by the update once all members are at rest;
        /// JumpToPosition does not clear it.
        /// </summary>
        public bool HasReachedTarget;

        public CharacterMobMovementController(List<Character> characters)
        {
            MobGuys = characters;
            jumpcontrolers = new List<SimpleSinJumpController_Depricated>();
            for (int i = 0; i < MobGuys.Count; i++)
            {
                SimpleSinJumpController_Depricated item = new SimpleSinJumpController_Depricated();
                jumpcontrolers.Add(item);
            }
        }

        /// <summary>
        /// The multiplier is -1 for left and 1 for right, and the same value is applied to every
        /// member.
        /// </summary>
        public void SetFacingDIrection(bool FaceLeft)
        {
            float facingRightMultiplier = 1f;
            if (FaceLeft)
            {
                facingRightMultiplier = -1f;
            }
            for (int i = 0; i < MobGuys.Count; i++)
            {
                MobGuys[i].FacingRightMultiplier = facingRightMultiplier;
            }
        }

        /// <summary>
        /// Gives each member a walk target on y = TargetPoint.Y, with its x scattered across
        /// WidthForSpread. For example, X 500 and width 100 gives each member an x between 450 and
        /// 550. A width of zero or less puts every member on exactly X. Instant places them there
        /// at once, so the next update already sees them at rest.
        /// </summary>
        public void SetMobPositionTarget(Vector2 TargetPoint, float WidthForSpread, bool Instant = false)
        {
            HasReachedTarget = false;
            CurrentMobTargetLocation = TargetPoint;
            for (int i = 0; i < MobGuys.Count; i++)
            {
                float x = TargetPoint.X;
                if (WidthForSpread > 0f)
                {
                    x = Game1.Rnd.Next((int)(TargetPoint.X - WidthForSpread * 0.5f), (int)(TargetPoint.X + WidthForSpread * 0.5f));
                }
                MobGuys[i].TargetLocation.X = x;
                MobGuys[i].TargetLocation.Y = TargetPoint.Y;
                if (Instant)
                {
                    MobGuys[i].vLocation = MobGuys[i].TargetLocation;
                }
            }
        }

        /// <summary>
        /// With IndexForJumper at -1 every member jumps; otherwise only the member at that index
        /// does. Each landing x is X plus a random offset within half the spread, so width 100
        /// gives offsets between -50 and 50. The jump starts at the member's current location and
        /// uses its walk speed.
        /// </summary>
        public void JumpToPosition(Vector2 TargetPosition, float WidthForSpread, int IndexForJumper = -1, float JumpHeight = -400f)
        {
            int halfSpread = (int)(WidthForSpread * 0.5f);
            if (IndexForJumper == -1)
            {
                for (int i = 0; i < jumpcontrolers.Count; i++)
                {
                    jumpcontrolers[i].StartJump(new Vector2(TargetPosition.X + Game1.Rnd.Next(-halfSpread, halfSpread), TargetPosition.Y), MobGuys[i].vLocation, JumpHeight, 0, Game1.Rnd, MobGuys[i].WalkSpeed, 0);
                }
            }
            else
            {
                jumpcontrolers[IndexForJumper].StartJump(new Vector2(TargetPosition.X + Game1.Rnd.Next(-halfSpread, halfSpread), TargetPosition.Y), MobGuys[IndexForJumper].vLocation, JumpHeight, 0, Game1.Rnd, MobGuys[IndexForJumper].WalkSpeed, 0);
            }
        }

        public void AddUnitToExistingMob(Character character)
        {
            MobGuys.Add(character);
            SimpleSinJumpController_Depricated item = new SimpleSinJumpController_Depricated();
            jumpcontrolers.Add(item);
        }
        /// <summary>
        /// Returns true only on the first frame, after the last SetMobPositionTarget, in which no
        /// member is jumping and each member's location equals its target. Later frames return
        /// false until a new target is set.
        /// </summary>
        public bool UpdateCharacterMobMovementController(float DeltaTime, MountManager mountmanager)
        {
            bool allAtRest = true;
            for (int i = 0; i < MobGuys.Count; i++)
            {
                MobGuys[i].UpdateCharacter(DeltaTime);
                if (jumpcontrolers[i].Active)
                {
                    allAtRest = false;
                    // While a jump runs, its controller drives the location. The target follows
                    // that location, so the member stays where it lands instead of walking back
                    // afterwards.
                    MobGuys[i].vLocation = jumpcontrolers[i].UpdateJumpAction(DeltaTime);
                    MobGuys[i].TargetLocation = MobGuys[i].vLocation;
                }
                else if (MobGuys[i].vLocation != MobGuys[i].TargetLocation)
                {
                    allAtRest = false;
                }
                if (mountmanager != null)
                {
                    mountmanager.UpdateMountManager(MobGuys[i], DeltaTime, i);
                }
            }
            if (!HasReachedTarget && allAtRest)
            {
                HasReachedTarget = true;
                return HasReachedTarget;
            }
            return false;
        }

        /// <summary>
        /// Skips inactive members. The offset starts at zero and takes the enemy's ExtraDrawOffset
        /// only when the enemy at the same index refers to this very character. The mount manager
        /// may then adjust the offset before the character is drawn, and it draws the mount
        /// afterwards with the same offset.
        /// </summary>
        public void DrawCharacterMobMovementController(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch, List<LandBattleEnemy> landbatleenemies, MountManager mountmanager)
        {
            for (int i = 0; i < MobGuys.Count; i++)
            {
                if (!MobGuys[i].bActive)
                {
                    continue;
                }
                Microsoft.Xna.Framework.Vector2 zero = Microsoft.Xna.Framework.Vector2.Zero;
                if (landbatleenemies != null && landbatleenemies.Count > i && landbatleenemies[i].characterREF_DoNotTouchThisUnderAnyCircumstances == MobGuys[i])
                {
                    zero = landbatleenemies[i].ExtraDrawOffset;
                }
                if (mountmanager != null)
                {
                    mountmanager.SetOffset(MobGuys[i], i, ref zero, pointspritebatch);
                }
                // Characters with their own texture use the internal texture path; all others draw
                // from the shared people sheet.
                if (MobGuys[i].texturePointer != null)
                {
                    MobGuys[i].DrawCharacterWithInternalTexturePointer(pointspritebatch, AssetContainer.RevisedPixelFont, zero, true, true);
                }
                else
                {
                    MobGuys[i].DrawCharacter(pointspritebatch, AssetContainer.PeopleSheet, zero, true, false, false, true);
                }
                if (mountmanager != null)
                {
                    mountmanager.DrawMountManager(MobGuys[i], i, ref zero, pointspritebatch);
                }
            }
        }
    }
}
