/*
 * Maps each enemy projectile type to a fixed number and to the sprite setup of an
 * AnimatedGameObject, using one switch over EnemyProjectileType per method.
 * GetHealthForThisPorjectile returns a per-type integer, with 0 for any type it does not list.
 * SetUpShot places the object at WorldData.ClosestVillageLineZDepthMax, picks a small sprite-sheet
 * rectangle and animation settings, then centres the draw origin once the switch is done.
 * SetDownShot picks a larger rectangle and animation and sets the object's scale, without touching
 * z depth. Both sprite methods pass the shared Game1.Rnd into every SetUpAnimation call, and none
 * of the methods keeps state between calls.
 */
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.Game.World;
using FendeMex.TownMenu;

namespace FendeMex.Game.EnemyAttacks
{
    /// <summary>
    /// Has no fields or instance members, so callers use the three static methods directly. The
    /// values exist only in the switch cases, so adding an EnemyProjectileType means adding a case
    /// to each method that should handle it.
    /// </summary>
    class EnemyProjectileData
    {
        /// <summary>
        /// Returns the integer straight from a table of cases, with nothing scaled or randomised,
        /// so two calls with the same type always agree. The largest value is 35 for Flaming_Arrow,
        /// then 30 for Meteor and 27 for Bomb. Every EV_ type gives 1 except EV_ClockBomb, which
        /// gives 5.
        /// </summary>
        internal static int GetHealthForThisPorjectile(EnemyProjectileType projectiletype)
        {
            // Starts at 0 so that a type with no case falls through the default branch and returns
            // 0 rather than failing.
            int returnval = 0;

            switch (projectiletype)
            {
                // Fireball and Dragon_Fireball both give 10, and Cow and Spike_Ball both give 20.
                // Each case is written out on its own, so changing one leaves its look-alike
                // unchanged.
                case EnemyProjectileType.Fireball:
                    returnval = 10;
                    break;
                case EnemyProjectileType.Cow:
                    returnval = 20;
                    break;
                case EnemyProjectileType.Rock:
                    returnval = 2;
                    break;
                case EnemyProjectileType.Barrel:
                    returnval = 1;
                    break;
                case EnemyProjectileType.BigBoulder:
                    returnval = 6;
                    break;
                case EnemyProjectileType.Dragon_Fireball:
                    returnval = 10;
                    break;
                case EnemyProjectileType.Griffin_Boulder:
                    returnval = 2;
                    break;
                case EnemyProjectileType.Cannon_Ball:
                    returnval = 18;
                    break;
                case EnemyProjectileType.Meteor:
                    returnval = 30;
                    break;
                case EnemyProjectileType.Spike_Ball:
                    returnval = 20;
                    break;
                case EnemyProjectileType.Pumpkin:
                    returnval = 1;
                    break;
                case EnemyProjectileType.Chakram:
                    returnval = 8;
                    break;
                case EnemyProjectileType.Bomb:
                    returnval = 27;
                    break;
                case EnemyProjectileType.Chicken:
                    returnval = 1;
                    break;
                case EnemyProjectileType.Sheep:
                    returnval = 18;
                    break;
                case EnemyProjectileType.Dragon_Purple_Fireball:
                    returnval = 15;
                    break;
                case EnemyProjectileType.Unicorn_Rainbow_Vomit:
                    returnval = 25;
                    break;
                case EnemyProjectileType.Flaming_Arrow:
                    returnval = 35;
                    break;
                case EnemyProjectileType.Bee_Hive:
                    returnval = 10;
                    break;
                case EnemyProjectileType.Frog:
                    returnval = 1;
                    break;
                case EnemyProjectileType.Fish:
                    returnval = 5;
                    break;
                case EnemyProjectileType.Dog:
                    returnval = 15;
                    break;
                case EnemyProjectileType.Cat:
                    returnval = 12;
                    break;
                case EnemyProjectileType.GhostWisp:
                    returnval = 25;
                    break;
                // Enemy_BlackAxe and SerpentShot give 1, the same as the lightest thrown objects
                // such as Barrel, Pumpkin, Chicken and Frog.
                case EnemyProjectileType.Enemy_BlackAxe:
                    returnval = 1;
                    break;
                case EnemyProjectileType.SerpentShot:
                    returnval = 1;
                    break;

                // The EV_ types form a separate block that appears in the same order in all three
                // methods, so a new event type is easiest to line up if it is added at the end of
                // each block.
                case EnemyProjectileType.EV_FallingStar:
                    returnval = 1;
                    break;
                case EnemyProjectileType.EV_CactularTotem:
                    returnval = 1;
                    break;
                case EnemyProjectileType.EV_XmasPresent:
                    returnval = 1;
                    break;
                case EnemyProjectileType.EV_Griffin_IceRock:
                    returnval = 1;
                    break;
                case EnemyProjectileType.EV_ClockBomb:
                    returnval = 5;
                    break;
                case EnemyProjectileType.EV_FireBoneDragon_Fireball:
                    returnval = 1;
                    break;
                case EnemyProjectileType.EV_RedWaterBalloon:
                    returnval = 1;
                    break;
                case EnemyProjectileType.EV_YellowWaterBalloon:
                    returnval = 1;
                    break;
                case EnemyProjectileType.EV_PurpleWaterBalloon:
                    returnval = 1;
                    break;
                // Any type not listed, such as None, leaves the result at its starting 0.
                default:
                    break;
            }

            return returnval;
        }

        /// <summary>
        /// Prepares a projectile object for its first sprite form. The z depth is set before the
        /// switch, one branch then picks a source rectangle and calls SetUpAnimation with it, and
        /// the origin is centred afterwards for every type, including types that reach the default
        /// branch.
        /// </summary>
        internal static void SetUpShot(EnemyProjectileType projectiletype,
            AnimatedGameObject animatedgameobject)
        {
            // Set for every type, matched or not. SetDownShot sets no z depth, so an object passed
            // through both methods keeps this value unless other code changes it.
            animatedgameobject.SetZDepth(WorldData.ClosestVillageLineZDepthMax);

            Rectangle UpLeftAnimRect = new Rectangle(0, 0, 1000, 1000);

            // Rectangles are XNA Rectangle(x, y, width, height) on the sprite sheet. Cases that
            // share a look share exact values: Fireball, Dragon_Fireball and
            // EV_FireBoneDragon_Fireball all use (993, 174, 7, 15) with the same arguments, Rock
            // and Griffin_Boulder use (1018, 190, 6, 6), and Meteor and SerpentShot use (707, 332,
            // 7, 15).
            switch (projectiletype)
            {
                case EnemyProjectileType.Fireball:
                    UpLeftAnimRect = new Rectangle(993, 174, 7, 15);
                    // The arguments after the rectangle are 4, true, 0.03f and 0.09f here. Most
                    // single-image types instead pass 1, false, 0.3f and 0.3f, while GhostWisp and
                    // EV_FallingStar reuse this fireball pattern with their own rectangles.
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 4, true, 0.03f, 0.09f, Game1.Rnd);
                    break;
                case EnemyProjectileType.Rock:
                    UpLeftAnimRect = new Rectangle(1018, 190, 6, 6);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.3f, 0.3f, Game1.Rnd);
                    break;
                case EnemyProjectileType.Cow:
                    UpLeftAnimRect = new Rectangle(864, 63, 15, 15);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.3f, 0.3f, Game1.Rnd);
                    break;
                case EnemyProjectileType.Barrel:
                    UpLeftAnimRect = new Rectangle(920, 79, 7, 8);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.3f, 0.3f, Game1.Rnd);
                    break;
                case EnemyProjectileType.BigBoulder:
                    UpLeftAnimRect = new Rectangle(997,190, 9, 8);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.3f, 0.3f, Game1.Rnd);
                    break;
                case EnemyProjectileType.Dragon_Fireball:
                    UpLeftAnimRect = new Rectangle(993, 174, 7, 15);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 4, true, 0.03f, 0.09f, Game1.Rnd);
                    break;
                case EnemyProjectileType.Griffin_Boulder:
                    UpLeftAnimRect = new Rectangle(1018, 190, 6, 6);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.3f, 0.3f, Game1.Rnd);
                    break;
                case EnemyProjectileType.Cannon_Ball:
                    // Cannon_Ball has Rock's x and 6 by 6 size but starts at y 197. Rock covers
                    // rows 190 to 195, so row 196 is left between the two frames.
                    UpLeftAnimRect = new Rectangle(1018, 197, 6, 6);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.3f, 0.3f, Game1.Rnd);
                    break;
                case EnemyProjectileType.Meteor:
                    UpLeftAnimRect = new Rectangle(707, 332, 7, 15);
                    // Meteor passes 4 with false and 0.2f timings, unlike the fireballs' 4 with
                    // true. SerpentShot copies Meteor exactly, so its first form uses the same
                    // frame and settings.
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 4, false, 0.2f, 0.2f, Game1.Rnd);
                    break;
                case EnemyProjectileType.SerpentShot:
                    UpLeftAnimRect = new Rectangle(707, 332, 7, 15);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 4, false, 0.2f, 0.2f, Game1.Rnd);
                    break;
                case EnemyProjectileType.Spike_Ball:
                    UpLeftAnimRect = new Rectangle(910, 332, 8, 8);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.3f, 0.3f, Game1.Rnd);
                    break;
                case EnemyProjectileType.Pumpkin:
                    UpLeftAnimRect = new Rectangle(911, 324, 7, 7);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.3f, 0.3f, Game1.Rnd);
                    break;
                case EnemyProjectileType.Chakram:
                    UpLeftAnimRect = new Rectangle(886, 253, 10, 10);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.3f, 0.3f, Game1.Rnd);
                    break;
                case EnemyProjectileType.Bomb:
                    UpLeftAnimRect = new Rectangle(887, 245, 9, 7);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.3f, 0.3f, Game1.Rnd);
                    break;
                case EnemyProjectileType.Chicken:
                    UpLeftAnimRect = new Rectangle(910, 352, 8, 7);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.3f, 0.3f, Game1.Rnd);
                    break;
                case EnemyProjectileType.Sheep:
                    UpLeftAnimRect = new Rectangle(864, 49, 16, 13);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.3f, 0.3f, Game1.Rnd);
                    break;
                case EnemyProjectileType.Flaming_Arrow:
                    // Flaming_Arrow and Dog are the cases here that pass 3 as the second argument.
                    // Flaming_Arrow's 5 by 20 rectangle is the tallest in this method.
                    UpLeftAnimRect = new Rectangle(78, 776, 5, 20);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 3, false, 0.3f, 0.3f, Game1.Rnd);
                    break;
                case EnemyProjectileType.Bee_Hive:
                    UpLeftAnimRect = new Rectangle(881, 50, 8, 12);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.3f, 0.3f, Game1.Rnd);
                    break;
                case EnemyProjectileType.GhostWisp:
                    UpLeftAnimRect = new Rectangle(141, 849, 7, 15);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 4, true, 0.03f, 0.09f, Game1.Rnd);
                    break;
                case EnemyProjectileType.Frog:
                    // Frog, Fish, Dog and Cat all point at the same 1 by 1 rectangle at (1023,
                    // 648), so their first form takes a single pixel of the sheet. Dog differs
                    // only by passing 3 instead of 1.
                    UpLeftAnimRect = new Rectangle(1023, 648, 1, 1);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.3f, 0.3f, Game1.Rnd);
                    break;
                case EnemyProjectileType.Fish:
                    UpLeftAnimRect = new Rectangle(1023, 648, 1, 1);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.3f, 0.3f, Game1.Rnd);
                    break;
                case EnemyProjectileType.Dog:
                    UpLeftAnimRect = new Rectangle(1023, 648, 1, 1);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 3, false, 0.3f, 0.3f, Game1.Rnd);
                    break;
                case EnemyProjectileType.Cat:
                    UpLeftAnimRect = new Rectangle(1023, 648, 1, 1);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.3f, 0.3f, Game1.Rnd);
                    break;
                case EnemyProjectileType.Enemy_BlackAxe:
                    UpLeftAnimRect = new Rectangle(0, 0, 0, 0); //This is handled by the actual enemys axe wep rendering
                    // Still goes through SetUpAnimation and the origin centring below, only with a
                    // zero-sized rectangle.
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.3f, 0.3f, Game1.Rnd);
                    break;

                // EV_FallingStar reuses the fireball arguments 4, true, 0.03f and 0.09f with its
                // own rectangle at (383, 956).
                case EnemyProjectileType.EV_FallingStar:
                    UpLeftAnimRect = new Rectangle(383, 956, 7, 15);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 4, true, 0.03f, 0.09f, Game1.Rnd);
                    break;
                case EnemyProjectileType.EV_CactularTotem:
                    UpLeftAnimRect = new Rectangle(181, 732, 9, 19);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.3f, 0.3f, Game1.Rnd);
                    break;
                case EnemyProjectileType.EV_XmasPresent:
                    UpLeftAnimRect = new Rectangle(181, 724, 5, 7);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.3f, 0.3f, Game1.Rnd);
                    break;
                case EnemyProjectileType.EV_Griffin_IceRock:
                    UpLeftAnimRect = new Rectangle(821, 897, 3, 3);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.3f, 0.3f, Game1.Rnd);
                    break;
                case EnemyProjectileType.EV_ClockBomb:
                    UpLeftAnimRect = new Rectangle(181, 713, 7, 8);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.3f, 0.3f, Game1.Rnd);
                    break;
                case EnemyProjectileType.EV_FireBoneDragon_Fireball:
                    UpLeftAnimRect = new Rectangle(993, 174, 7, 15);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 4, true, 0.03f, 0.09f, Game1.Rnd);
                    break;
                // The three water balloons differ only in x (189, 201 and 195), each 5 by 8 at y
                // 713. All of them pass 1 with false, but keep the fireballs' 0.03f and 0.09f
                // timings rather than 0.3f.
                case EnemyProjectileType.EV_RedWaterBalloon:
                    UpLeftAnimRect = new Rectangle(189, 713, 5, 8);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.03f, 0.09f, Game1.Rnd);
                    break;
                case EnemyProjectileType.EV_YellowWaterBalloon:
                    UpLeftAnimRect = new Rectangle(201, 713, 5, 8);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.03f, 0.09f, Game1.Rnd);
                    break;
                case EnemyProjectileType.EV_PurpleWaterBalloon:
                    UpLeftAnimRect = new Rectangle(195, 713, 5, 8);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.03f, 0.09f, Game1.Rnd);
                    break;
                // Unlisted types, including Dragon_Purple_Fireball and Unicorn_Rainbow_Vomit, skip
                // SetUpAnimation but still get the z depth above and the centred origin below.
                default:
                    break;
            }

            // Runs after the switch, so it applies to every type and follows SetUpAnimation in
            // each matched case. SetDownShot instead calls it only inside some cases.
            animatedgameobject.SetDrawOriginToCentre();
        }

        /// <summary>
        /// Prepares the second sprite form. Each matched case sets a larger rectangle and
        /// animation, then a scale of either SceneData.PixelScale or a literal 2, 2.5f or 3. There
        /// is no centring after the switch, so the origin is centred only inside the cases that
        /// call SetDrawOriginToCentre themselves.
        /// </summary>
        internal static void SetDownShot(EnemyProjectileType projectiletype,
            AnimatedGameObject animatedgameobject)
        {
            // Unlike SetUpShot, this method sets no z depth and does nothing before the switch.
            Rectangle UpLeftAnimRect = new Rectangle(0, 0, 1000, 1000);
            switch (projectiletype)
            {
                case EnemyProjectileType.Fireball:
                    // Fireball uses the 23 by 64 frame with 6 and true and a scale of
                    // SceneData.PixelScale. Dragon_Fireball and EV_FireBoneDragon_Fireball use the
                    // same rectangle and timings but a fixed scale of 2, so their size matches
                    // Fireball's only when PixelScale is 2.
                    UpLeftAnimRect = new Rectangle(881, 109, 23, 64);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 6, true, 0.05f, 0.1f, Game1.Rnd);
                    animatedgameobject.scale = SceneData.PixelScale;
                    break;
                case EnemyProjectileType.Rock:
                    UpLeftAnimRect = new Rectangle(880, 63, 15, 15);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.3f, 0.3f, Game1.Rnd);
                    // Rock centres its origin here, but Griffin_Boulder, which uses the same (880,
                    // 63, 15, 15) rectangle, does not, so only Rock's origin is centred by this
                    // method.
                    animatedgameobject.SetDrawOriginToCentre();
                    animatedgameobject.scale = SceneData.PixelScale;
                    break;
                case EnemyProjectileType.Cow:
                    UpLeftAnimRect = new Rectangle(897, 245, 21, 26);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.3f, 0.3f, Game1.Rnd);
                    animatedgameobject.SetDrawOriginToCentre();
                    animatedgameobject.scale = SceneData.PixelScale;
                    break;
                case EnemyProjectileType.Barrel:
                    UpLeftAnimRect = new Rectangle(864, 133, 16, 17);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.3f, 0.3f, Game1.Rnd);
                    animatedgameobject.SetDrawOriginToCentre();
                    animatedgameobject.scale = SceneData.PixelScale;
                    break;
                case EnemyProjectileType.BigBoulder:
                    UpLeftAnimRect = new Rectangle(800, 217, 26, 24);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.3f, 0.3f, Game1.Rnd);
                    animatedgameobject.scale = SceneData.PixelScale;
                    // BigBoulder sets scale before centring the origin, the reverse of the other
                    // cases that do both. In either order, the centring call comes after
                    // SetUpAnimation.
                    animatedgameobject.SetDrawOriginToCentre();

                    break;
                case EnemyProjectileType.Dragon_Fireball:
                    UpLeftAnimRect = new Rectangle(881, 109, 23, 64);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 6, true, 0.05f, 0.1f, Game1.Rnd);
                    // A literal 2 in place of SceneData.PixelScale recurs for the three dragon
                    // fireballs, Meteor, SerpentShot, Pumpkin, Bomb, Flaming_Arrow, Fish, Dog,
                    // GhostWisp and the water balloons. These stay at 2 if PixelScale is changed.
                    animatedgameobject.scale = 2;
                    break;
                case EnemyProjectileType.Dragon_Purple_Fireball:
                    UpLeftAnimRect = new Rectangle(238, 691, 21, 39);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 6, true, 0.05f, 0.1f, Game1.Rnd);
                    animatedgameobject.scale = 2;
                    break;
                case EnemyProjectileType.Griffin_Boulder:
                    UpLeftAnimRect = new Rectangle(880, 63, 15, 15);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.3f, 0.3f, Game1.Rnd);
                    animatedgameobject.scale = SceneData.PixelScale;
                    break;
                case EnemyProjectileType.Cannon_Ball:
                    UpLeftAnimRect = new Rectangle(805, 203, 13, 13);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.3f, 0.3f, Game1.Rnd);
                    animatedgameobject.SetDrawOriginToCentre();
                    animatedgameobject.scale = SceneData.PixelScale;
                    break;
                case EnemyProjectileType.Meteor:
                    UpLeftAnimRect = new Rectangle(489, 276, 30, 78);
                    // Meteor and SerpentShot again share everything here: the 30 by 78 rectangle,
                    // 6 with false, 0.2f timings and scale 2.
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 6, false, 0.2f, 0.2f, Game1.Rnd);
                    animatedgameobject.scale = 2;
                    break;
                case EnemyProjectileType.SerpentShot:
                    UpLeftAnimRect = new Rectangle(489, 276, 30, 78);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 6, false, 0.2f, 0.2f, Game1.Rnd);
                    animatedgameobject.scale = 2;
                    break;
                case EnemyProjectileType.Spike_Ball:
                    UpLeftAnimRect = new Rectangle(689, 332, 17, 17);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.3f, 0.3f, Game1.Rnd);
                    animatedgameobject.SetDrawOriginToCentre();
                    animatedgameobject.scale = SceneData.PixelScale;
                    break;
                case EnemyProjectileType.Pumpkin:
                    UpLeftAnimRect = new Rectangle(796, 242, 21, 20);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.3f, 0.3f, Game1.Rnd);
                    animatedgameobject.SetDrawOriginToCentre();
                    animatedgameobject.scale = 2;
                    break;
                case EnemyProjectileType.Chakram:
                    UpLeftAnimRect = new Rectangle(723, 364, 30, 30);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.3f, 0.3f, Game1.Rnd);
                    animatedgameobject.scale = SceneData.PixelScale;
                    break;
                case EnemyProjectileType.Bomb:
                    UpLeftAnimRect = new Rectangle(610, 399, 24, 18);
                    // Bomb is the only case in this method that passes 4 with false and 0.15f
                    // timings. It centres its origin before setting scale 2.
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 4, false, 0.15f, 0.15f, Game1.Rnd);
                    animatedgameobject.SetDrawOriginToCentre();
                    animatedgameobject.scale = 2;
                    break;
                case EnemyProjectileType.Chicken:
                    UpLeftAnimRect = new Rectangle(961, 591, 19, 17);
                    // Chicken passes 2 with false and 0.2f timings, and is the only case in this
                    // method with 2 as the second argument.
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 2, false, 0.2f, 0.2f, Game1.Rnd);
                    animatedgameobject.SetDrawOriginToCentre();
                    animatedgameobject.scale = SceneData.PixelScale;
                    break;
                case EnemyProjectileType.Sheep:
                    UpLeftAnimRect = new Rectangle(675, 276, 27, 21);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.1f, 0.1f, Game1.Rnd);
                    animatedgameobject.SetDrawOriginToCentre();
                    animatedgameobject.scale = SceneData.PixelScale;
                    break;
                case EnemyProjectileType.Unicorn_Rainbow_Vomit:
                    UpLeftAnimRect = new Rectangle(100, 726, 9, 28);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 4, true, 0.1f, 0.1f, Game1.Rnd);
                    animatedgameobject.scale = SceneData.PixelScale;
                    break;
                case EnemyProjectileType.Flaming_Arrow:
                    UpLeftAnimRect = new Rectangle(0, 815, 24, 81);
                    // Flaming_Arrow has the tallest frame here at 24 by 81, passed with 5 and true
                    // and a fixed scale of 2.
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 5, true, 0.1f, 0.1f, Game1.Rnd);
                    animatedgameobject.scale = 2;
                    break;
                case EnemyProjectileType.Bee_Hive:
                    UpLeftAnimRect = new Rectangle(899, 612, 20, 35);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 5, true, 0.05f, 0.1f, Game1.Rnd);
                    animatedgameobject.scale = SceneData.PixelScale;
                    break;
                case EnemyProjectileType.Frog:
                    UpLeftAnimRect = new Rectangle(950, 656, 13, 12);
                    // Frog uses scale 3 and Cat uses 2.5f, the only values in this method other
                    // than PixelScale and 2. Of the four animals, only Frog centres its origin.
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.1f, 0.1f, Game1.Rnd);
                    animatedgameobject.SetDrawOriginToCentre();
                    animatedgameobject.scale = 3;
                    break;
                case EnemyProjectileType.Fish:
                    UpLeftAnimRect = new Rectangle(947, 669, 22, 12);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.1f, 0.1f, Game1.Rnd);

                    animatedgameobject.scale = 2;
                    break;
                case EnemyProjectileType.Dog:
                    UpLeftAnimRect = new Rectangle(986, 695, 22, 20);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.1f, 0.1f, Game1.Rnd);
                    animatedgameobject.scale = 2;
                    break;
                case EnemyProjectileType.Cat:
                    UpLeftAnimRect = new Rectangle(991, 648, 14, 20);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.1f, 0.1f, Game1.Rnd);
                    animatedgameobject.scale = 2.5f;
                    break;
                case EnemyProjectileType.GhostWisp:
                    UpLeftAnimRect = new Rectangle(370, 674, 21, 39);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 6, true, 0.05f, 0.1f, Game1.Rnd);
                    animatedgameobject.scale = 2;
                    break;
                case EnemyProjectileType.Enemy_BlackAxe:
                    UpLeftAnimRect = new Rectangle(0, 0, 0, 0); //This is handled by the actual enemys axe wep rendering
                    // The rectangle stays empty for Enemy_BlackAxe, yet the call still passes 5
                    // with true, and the scale is set to PixelScale.
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 5, true, 0.05f, 0.1f, Game1.Rnd);
                    animatedgameobject.scale = SceneData.PixelScale;
                    break;

                // EV_FallingStar, EV_CactularTotem and EV_XmasPresent pass a value above 1 with
                // true (6, 3 and 4). EV_Griffin_IceRock and EV_ClockBomb pass 1 with false, and
                // all five use PixelScale.
                case EnemyProjectileType.EV_FallingStar:
                    UpLeftAnimRect = new Rectangle(684, 900, 24, 43);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 6, true, 0.05f, 0.1f, Game1.Rnd);
                    animatedgameobject.scale = SceneData.PixelScale;
                    break;
                case EnemyProjectileType.EV_CactularTotem:
                    UpLeftAnimRect = new Rectangle(133, 712, 15, 39);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 3, true, 0.05f, 0.1f, Game1.Rnd);
                    animatedgameobject.scale = SceneData.PixelScale;
                    break;
                case EnemyProjectileType.EV_XmasPresent:
                    UpLeftAnimRect = new Rectangle(295, 718, 15, 33);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 4, true, 0.05f, 0.1f, Game1.Rnd);
                    animatedgameobject.scale = SceneData.PixelScale;
                    break;
                case EnemyProjectileType.EV_Griffin_IceRock:
                    UpLeftAnimRect = new Rectangle(742, 872, 22, 27);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.05f, 0.1f, Game1.Rnd);
                    animatedgameobject.scale = SceneData.PixelScale;
                    break;
                case EnemyProjectileType.EV_ClockBomb:
                    UpLeftAnimRect = new Rectangle(423, 700, 18, 25);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.05f, 0.1f, Game1.Rnd);
                    animatedgameobject.scale = SceneData.PixelScale;
                    break;
                case EnemyProjectileType.EV_FireBoneDragon_Fireball:
                    UpLeftAnimRect = new Rectangle(881, 109, 23, 64);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 6, true, 0.05f, 0.1f, Game1.Rnd);
                    animatedgameobject.scale = 2;
                    break;
                case EnemyProjectileType.EV_RedWaterBalloon:
                    // The balloons share x 482 and a 39 by 34 size and differ only in y: red at
                    // 636, purple at 671 and yellow at 706. These are 35 apart, so the 34-pixel
                    // frames leave one row between them.
                    UpLeftAnimRect = new Rectangle(482, 636, 39, 34);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.05f, 0.1f, Game1.Rnd);
                    animatedgameobject.scale = 2;
                    break;
                case EnemyProjectileType.EV_YellowWaterBalloon:
                    UpLeftAnimRect = new Rectangle(482, 706, 39, 34);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.05f, 0.1f, Game1.Rnd);
                    animatedgameobject.scale = 2;
                    break;
                case EnemyProjectileType.EV_PurpleWaterBalloon:
                    UpLeftAnimRect = new Rectangle(482, 671, 39, 34);
                    animatedgameobject.SetUpAnimation(UpLeftAnimRect, 1, false, 0.05f, 0.1f, Game1.Rnd);
                    animatedgameobject.scale = 2;
                    break;
                // Types with no case, such as None, return with the object unchanged.
                default:
                    break;
            }
        }
    }
}
