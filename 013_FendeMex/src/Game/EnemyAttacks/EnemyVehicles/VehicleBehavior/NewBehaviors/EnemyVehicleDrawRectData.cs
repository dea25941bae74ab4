/*
 * Maps a host enemy vehicle's type, a cosmetic slot index, the host's current animation frame and
 * its behavior state to a sprite-sheet source rectangle and a draw origin for that cosmetic piece.
 * GatherCosmeticDrawRect picks a per-type helper. That helper picks a per-slot method by index,
 * and the slot method picks entries from the WhaleData or SerpentData tables by behavior. The
 * rectangle is the return value and the origin comes back through the ref parameter, so both
 * outputs come from one call. Only whale and serpent types produce anything; every other path
 * returns Rectangle.Empty.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;


using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors.Whale;
using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors.Serpent;
namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors
{
    /// <summary>
    /// All members are static and the class holds no per-vehicle state, so one call gives the
    /// answer for one cosmetic on one frame.
    /// </summary>
    class EnemyVehicleDrawRectData
    {
        public static bool HasSetUp = false;
        /// <summary>
        /// The result and DrawOrigin are independent outputs. When nothing matches, the rectangle
        /// is Rectangle.Empty but DrawOrigin keeps whatever the caller passed in, so callers seed
        /// it first (WhaleArmor passes Vector2.Zero).
        /// </summary>
        public static Rectangle GatherCosmeticDrawRect(ENEMY_VEHICLE_TYPE _ParentVehicleType, int index, int ParentFrame, BehaviorList.BehaviorType currentBehaviorType, ref Vector2 DrawOrigin)
        {
            // Starting at Rectangle.Empty is what a caller gets back for the seven vehicle types
            // below that have empty cases, and for any type not listed.
            Rectangle DrawRect = Rectangle.Empty;
            switch (_ParentVehicleType)
            {
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_DRAGON:
                    break;
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_PURPLE_DRAGON:
                    break;
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_GRIFFIN:
                    break;
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_KRAKEN_TENTACLE:
                    break;
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_UNICORN:
                    break;
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_WHALE:
                    // Whale slots, per the methods called: 0 is the mouth, 1 the armor, 2 the
                    // harness; WhaleArmor asks for slot 1.
                    DrawRect = WhaleCosmeticDrawInfoPerCosmetic(index, ParentFrame, currentBehaviorType, ref DrawOrigin);
                    break;
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_SERPENT:
                    // Serpent slots: 0 is the head fin, 1 the body fin.
                    DrawRect = SerpentCosmeticDrawInfoPerCosmetic(index, ParentFrame, currentBehaviorType, ref DrawOrigin);
                    break;
                case ENEMY_VEHICLE_TYPE.EV_ENEMY_VEHICLE_ICEGRIFFIN:
                    break;
                case ENEMY_VEHICLE_TYPE.EV_ENEMY_VEHICLE_FIREBONEDRAGON:
                    break;
            }

            return DrawRect;
        }
        /// <summary>
        /// An index outside 0 to 2 falls through, returning Rectangle.Empty without touching
        /// DrawOrigin.
        /// </summary>
        public static Rectangle WhaleCosmeticDrawInfoPerCosmetic(int index, int ParentFrame, BehaviorList.BehaviorType currentBehaviorType, ref Vector2 DrawOrigin)
        {
            Rectangle DrawRect = Rectangle.Empty;
            switch (index)
            {
                case 0:
                    DrawRect = WhaleAttackMouthCosmeticDrawInfoPerBehavior(ParentFrame, currentBehaviorType, ref DrawOrigin);
                    break;
                case 1:
                    DrawRect = WhaleAttackArmorCosmeticDrawInfoPerBehavior(ParentFrame, currentBehaviorType, ref DrawOrigin);
                    break;
                case 2:
                    DrawRect = WhaleAttackHarnessCosemticDrawInfoPerBehavior(ParentFrame, currentBehaviorType, ref DrawOrigin);
                    break;
            }
            return DrawRect;
        }
        /// <summary>
        /// ParentFrame indexes the tables directly, so for MeleeStartUp and MeleeFinish it must be
        /// below the length of the matching start or finish array; the other states ignore it.
        /// States not listed leave DrawRect empty and DrawOrigin as passed.
        /// </summary>
        public static Rectangle WhaleAttackMouthCosmeticDrawInfoPerBehavior(int ParentFrame, BehaviorList.BehaviorType currentBehaviorType, ref Vector2 DrawOrigin)
        {
            Rectangle DrawRect = Rectangle.Empty;
            switch (currentBehaviorType)
            {
                // The mouth takes a per-frame origin as well as a per-frame rectangle, unlike
                // armor and harness, whose start-phase origin is fixed.
                case BehaviorList.BehaviorType.MeleeStartUp:
                    DrawRect = WhaleData.WhaleAttackMouthRectsStart[ParentFrame];
                    DrawOrigin = WhaleData.WhaleAttackMouthDrawOrgStart[ParentFrame];
                    break;
                case BehaviorList.BehaviorType.MoveToLocation:
                    // While moving, the mouth holds start frame 7 regardless of ParentFrame, so
                    // the mouth start arrays need at least eight entries.
                    DrawRect = WhaleData.WhaleAttackMouthRectsStart[7];
                    DrawOrigin = WhaleData.WhaleAttackMouthDrawOrgStart[7];
                    break;
                case BehaviorList.BehaviorType.MeleeFinish:
                    DrawRect = WhaleData.WhaleAttackMouthRectsFinish[ParentFrame];
                    DrawOrigin = WhaleData.WhaleAttackMouthDrawOrgFinish[ParentFrame];
                    break;
                // Sinking shows start frame 0; rising, under sea and swimming away hide the mouth
                // by returning an empty rectangle and a zero origin.
                case BehaviorList.BehaviorType.SinkIntoSeaWithSlicing:
                    DrawRect = WhaleData.WhaleAttackMouthRectsStart[0];
                    DrawOrigin = WhaleData.WhaleAttackMouthDrawOrgStart[0];
                    break;
                case BehaviorList.BehaviorType.RiseFromSeaWithSlicing:
                    DrawRect = Rectangle.Empty;
                    DrawOrigin = Vector2.Zero;
                    break;
                case BehaviorList.BehaviorType.UnderSea:
                    DrawRect = Rectangle.Empty;
                    DrawOrigin = Vector2.Zero;
                    break;
                case BehaviorList.BehaviorType.SwimAway:
                    DrawRect = Rectangle.Empty;
                    DrawOrigin = Vector2.Zero;
                    break;
            }
            return DrawRect;
        }
        /// <summary>
        /// Same state layout as the mouth, but the start-phase origin is always
        /// WhaleArmorDrawOrgStart[0] while the rectangle still follows ParentFrame; only the finish
        /// phase takes a per-frame origin.
        /// </summary>
        public static Rectangle WhaleAttackArmorCosmeticDrawInfoPerBehavior(int ParentFrame, BehaviorList.BehaviorType currentBehaviorType, ref Vector2 DrawOrigin)
        {
            Rectangle DrawRect = Rectangle.Empty;
            switch (currentBehaviorType)
            {
                case BehaviorList.BehaviorType.MeleeStartUp:
                    DrawRect = WhaleData.WhaleArmorRectsStart[ParentFrame];
                    DrawOrigin = WhaleData.WhaleArmorDrawOrgStart[0];
                    break;
                case BehaviorList.BehaviorType.MoveToLocation:
                    DrawRect = WhaleData.WhaleArmorRectsStart[7];
                    DrawOrigin = WhaleData.WhaleArmorDrawOrgStart[0];
                    break;
                case BehaviorList.BehaviorType.MeleeFinish:
                    DrawRect = WhaleData.WhaleArmorRectsFinish[ParentFrame];
                    DrawOrigin = WhaleData.WhaleArmorDrawOrgFinish[ParentFrame];
                    break;
                // Sinking pairs rectangle 0 with origin 1, while rising pairs rectangle 0 with
                // origin 0, so the armor is anchored differently going down than coming up.
                case BehaviorList.BehaviorType.SinkIntoSeaWithSlicing:
                    DrawRect = WhaleData.WhaleArmorRectsStart[0];
                    DrawOrigin = WhaleData.WhaleArmorDrawOrgStart[1];
                    break;
                case BehaviorList.BehaviorType.RiseFromSeaWithSlicing:
                    DrawRect = WhaleData.WhaleArmorRectsStart[0];
                    DrawOrigin = WhaleData.WhaleArmorDrawOrgStart[0];
                    break;
                // Unlike the mouth, the armor stays visible while rising; it vanishes only under
                // sea and while swimming away.
                case BehaviorList.BehaviorType.UnderSea:
                    DrawRect = Rectangle.Empty;
                    DrawOrigin = Vector2.Zero;
                    break;
                case BehaviorList.BehaviorType.SwimAway:
                    DrawRect = Rectangle.Empty;
                    DrawOrigin = Vector2.Zero;
                    break;
            }
            return DrawRect;
        }
        /// <summary>
        /// The harness mirrors the armor mapping, including origin index 1 for sinking.
        /// </summary>
        public static Rectangle WhaleAttackHarnessCosemticDrawInfoPerBehavior(int ParentFrame, BehaviorList.BehaviorType currentBehaviorType, ref Vector2 DrawOrigin)
        {
            Rectangle DrawRect = Rectangle.Empty;
            switch (currentBehaviorType)
            {
                case BehaviorList.BehaviorType.MeleeStartUp:
                    DrawRect = WhaleData.WhaleHarnessRectsStart[ParentFrame];
                    DrawOrigin = WhaleData.WhaleHarnessDrawOrgStart[0];
                    break;
                case BehaviorList.BehaviorType.MoveToLocation:
                    DrawRect = WhaleData.WhaleHarnessRectsStart[7];
                    DrawOrigin = WhaleData.WhaleHarnessDrawOrgStart[0];
                    break;
                case BehaviorList.BehaviorType.MeleeFinish:
                    DrawRect = WhaleData.WhaleHarnessRectsFinish[ParentFrame];
                    DrawOrigin = WhaleData.WhaleHarnessDrawOrgFinish[ParentFrame];
                    break;
                case BehaviorList.BehaviorType.SinkIntoSeaWithSlicing:
                    DrawRect = WhaleData.WhaleHarnessRectsStart[0];
                    DrawOrigin = WhaleData.WhaleHarnessDrawOrgStart[1];
                    break;
                case BehaviorList.BehaviorType.RiseFromSeaWithSlicing:
                    DrawRect = WhaleData.WhaleHarnessRectsStart[0];
                    DrawOrigin = WhaleData.WhaleHarnessDrawOrgStart[0];
                    break;
                // SwimAway keeps the harness drawn at start frame 0, whereas mouth and armor
                // return empty for that state; only UnderSea hides the harness.
                case BehaviorList.BehaviorType.SwimAway:
                    DrawRect = WhaleData.WhaleHarnessRectsStart[0];
                    DrawOrigin = WhaleData.WhaleHarnessDrawOrgStart[0];
                    break;
                case BehaviorList.BehaviorType.UnderSea:
                    DrawRect = Rectangle.Empty;
                    DrawOrigin = Vector2.Zero;
                    break;
            }
            return DrawRect;
        }

        /// <summary>
        /// An index outside 0 to 1 returns Rectangle.Empty and leaves DrawOrigin unchanged.
        /// </summary>
        public static Rectangle SerpentCosmeticDrawInfoPerCosmetic(int index, int ParentFrame, BehaviorList.BehaviorType currentBehaviorType, ref Vector2 DrawOrigin)
        {
            Rectangle DrawRect = Rectangle.Empty;
            switch (index)
            {
                case 0:
                    DrawRect = SerpentHeadFinCosmeticDrawInfoPerBehavior(ParentFrame, currentBehaviorType, ref DrawOrigin);
                    break;
                case 1:
                    DrawRect = SerpentBodyFinCosmeticDrawInfoPerBehavior(ParentFrame, currentBehaviorType, ref DrawOrigin);
                    break;
            }
            return DrawRect;
        }
        /// <summary>
        /// Rising, attacking and dying follow ParentFrame in their own tables, so ParentFrame must
        /// fit the table for the current state; the remaining states pin fixed frames. Whale states
        /// such as MeleeStartUp are not listed and yield an empty rectangle.
        /// </summary>
        public static Rectangle SerpentBodyFinCosmeticDrawInfoPerBehavior(int ParentFrame, BehaviorList.BehaviorType currentBehaviorType, ref Vector2 DrawOrigin)
        {
            Rectangle DrawRect = Rectangle.Empty;
            switch (currentBehaviorType)
            {
                case BehaviorList.BehaviorType.RiseFromSeaWithAnimation://rising
                    DrawRect = SerpentData.SerpentRisingBodyFinRects[ParentFrame];
                    DrawOrigin = SerpentData.SerpentRisingBodyFinDrawOrg[ParentFrame];
                    break;
                case BehaviorList.BehaviorType.MeleeChargeAtSpecificFrame: //attacking
                    DrawRect = SerpentData.SerpentAttackingBodyFinRects[ParentFrame];
                    DrawOrigin = SerpentData.SerpentAttackingBodyFinDrawOrg[ParentFrame];
                    break;
                case BehaviorList.BehaviorType.SinkIntoSeaWithAnimation://dying
                    DrawRect = SerpentData.SerpentDyingBodyFinRects[ParentFrame];
                    DrawOrigin = SerpentData.SerpentDyingBodyFinDrawOrg[ParentFrame];
                    break;
                // The slicing death always shows frame 0 of the slicing table, independent of
                // ParentFrame.
                case BehaviorList.BehaviorType.SinkIntoSeaWithSlicing://dying slice
                    DrawRect = SerpentData.SerpentSlicingBodyFinRects[0];
                    DrawOrigin = SerpentData.SerpentSlicingBodyFinDrawOrg[0];
                    break;
                // Background firing, background sinking and under sea all reuse dying frame 6 for
                // the body fin, so the dying tables need at least seven entries.
                case BehaviorList.BehaviorType.FireFromBackGround:
                    DrawRect = SerpentData.SerpentDyingBodyFinRects[6];
                    DrawOrigin = SerpentData.SerpentDyingBodyFinDrawOrg[6];
                    break;
                case BehaviorList.BehaviorType.SinkInBackGround:
                    DrawRect = SerpentData.SerpentDyingBodyFinRects[6];
                    DrawOrigin = SerpentData.SerpentDyingBodyFinDrawOrg[6];
                    break;
                case BehaviorList.BehaviorType.UnderSea:
                    DrawRect = SerpentData.SerpentDyingBodyFinRects[6];
                    DrawOrigin = SerpentData.SerpentDyingBodyFinDrawOrg[6];
                    break;
            }
            return DrawRect;
        }
        /// <summary>
        /// Same mapping as the body fin except for UnderSea.
        /// </summary>
        public static Rectangle SerpentHeadFinCosmeticDrawInfoPerBehavior(int ParentFrame, BehaviorList.BehaviorType currentBehaviorType, ref Vector2 DrawOrigin)
        {
            Rectangle DrawRect = Rectangle.Empty;
            switch (currentBehaviorType)
            {
                case BehaviorList.BehaviorType.RiseFromSeaWithAnimation://rising
                    DrawRect = SerpentData.SerpentRisingHeadFinRects[ParentFrame];
                    DrawOrigin = SerpentData.SerpentRisingHeadFinDrawOrg[ParentFrame];
                    break;
                case BehaviorList.BehaviorType.MeleeChargeAtSpecificFrame: //attacking
                    DrawRect = SerpentData.SerpentAttackingHeadFinRects[ParentFrame];
                    DrawOrigin = SerpentData.SerpentAttackingHeadFinDrawOrg[ParentFrame];
                    break;
                case BehaviorList.BehaviorType.SinkIntoSeaWithAnimation://dying
                    DrawRect = SerpentData.SerpentDyingHeadFinRects[ParentFrame];
                    DrawOrigin = SerpentData.SerpentDyingHeadFinDrawOrg[ParentFrame];
                    break;
                case BehaviorList.BehaviorType.SinkIntoSeaWithSlicing://dying slice
                    DrawRect = SerpentData.SerpentSlicingHeadFinRects[0];
                    DrawOrigin = SerpentData.SerpentSlicingHeadFinDrawOrg[0];
                    break;
                case BehaviorList.BehaviorType.FireFromBackGround:
                    DrawRect = SerpentData.SerpentDyingHeadFinRects[6];
                    DrawOrigin = SerpentData.SerpentDyingHeadFinDrawOrg[6];
                    break;
                case BehaviorList.BehaviorType.SinkInBackGround:
                    DrawRect = SerpentData.SerpentDyingHeadFinRects[6];
                    DrawOrigin = SerpentData.SerpentDyingHeadFinDrawOrg[6];
                    break;
                // Under sea the head fin uses dying frame 7 while the body fin uses frame 6, so
                // the head-fin dying tables need at least eight entries.
                case BehaviorList.BehaviorType.UnderSea:
                    DrawRect = SerpentData.SerpentDyingHeadFinRects[7];
                    DrawOrigin = SerpentData.SerpentDyingHeadFinDrawOrg[7];
                    break;
            }
            return DrawRect;
        }
    }
}
