/*
 * Builds the animated body for one land-battle enemy unit type. GetLandBattleEnemy first asks
 * GetEnemyGFXData for a fixed sprite entry for the type. If an entry exists, it constructs a
 * Character from the returned rectangle, frame count, frame speed and walk speed, and swaps in a
 * custom walk-frame list when one comes back. Otherwise it falls back to a per-type randomised
 * creep generator in VikingCharacters.GetViking. In both cases the chosen sprite sheet is set on
 * the body last. The static enemyscale is shared between the two methods: it is reset to the scene
 * pixel scale on each call before the lookup, because the lookup may overwrite it for a single
 * type.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

using PixelCharacter;

namespace FendeMex.LandBattles.landBattleEnemyData.UnitTypes
{
    class LandBattleEnemyUnitGFX
    {
        /// <summary>
        /// Shared scale for bodies built from a fixed sprite entry. It starts from the scene pixel
        /// scale when the type is initialised. GetLandBattleEnemy reassigns it at the start of
        /// every call, and GetEnemyGFXData overwrites it for BocBoc. Code that reads it between
        /// those two points sees whichever value was set last.
        /// </summary>
        static internal float enemyscale = TownMenu.SceneData.PixelScale;
        /// <summary>
        /// Returns a new Character for the given unit type. Types listed in GetEnemyGFXData get a
        /// body built from one fixed sheet rectangle, with 0.08 idle frame speed and 500 walk
        /// speed. The types in the fallback switch get a randomised body from the matching
        /// GetViking generator. Any other type gets a fully randomised villager. The returned body
        /// has its draw texture already set.
        /// </summary>
        static internal Character GetLandBattleEnemy(LandBattleEnemyUnit landbattleenemytype)
        {
            // Receives the standing rectangle from the lookup through a ref parameter. For types
            // the lookup does not match, it keeps this empty value.
            Rectangle SleepingRectangle = new Rectangle(0, 0, 0, 0);
            Texture2D DrawTexture;

            SleepingRectangle = new Rectangle(0, 0, 0, 0);
            // These ref locals must be definitely assigned before the call. GetEnemyGFXData
            // overwrites both at its start (3 frames, 0.08), so these zeros never reach the
            // Character.
            int IdleFrames = 0;
            float IdleFrameSpeed = 0;
            // An out parameter needs no initial value. GetEnemyGFXData sets it to false first and
            // to true in every matched case.
            bool ShowGFXLayer1;

            //Speed of walking
            float WalkSpeed = 0f;

            enemyscale = TownMenu.SceneData.PixelScale;
            // An empty array means "no custom walk frames". Only the FlyingWolf case replaces it,
            // so the length check below singles out that type.
            Rectangle[] AutoDrawWalkAnimationRectangles = new Rectangle[0];
            // The returned rectangle, not SleepingRectangle, becomes the body's standing frame.
            // The two differ for MadBull and SummonedSpiritHugin, and for those types the returned
            // one is what gets drawn.
            Rectangle DownStandingRect = GetEnemyGFXData(landbattleenemytype, ref SleepingRectangle, ref IdleFrames, ref IdleFrameSpeed,
                            out DrawTexture, out ShowGFXLayer1, ref WalkSpeed, ref AutoDrawWalkAnimationRectangles);

            // Assigned in both branches below, including the switch default, so every unit type
            // reaches SetTextureToUse with a body from one of the constructors or generators.
            Character LandBattleEnemyBody = null;
            // True only when GetEnemyGFXData matched the type. Then all size, frame and speed data
            // comes from that table and no random generator is used.
            if (ShowGFXLayer1)
            {
                // Built from the looked-up standing rectangle and the shared enemyscale, which is
                // the scene pixel scale or 22 for BocBoc. It also takes the looked-up walk speed
                // (500 for every matched type), idle frame count and idle frame speed. Game1.Rnd
                // is passed as the random source.
                LandBattleEnemyBody = new Character(DownStandingRect, Game1.Rnd, enemyscale, WalkSpeed, 1f, true, IdleFrames, IdleFrameSpeed, null);
                // Only FlyingWolf fills the array, with eight 153x102 rectangles, so only that
                // body is switched to custom rectangles.
                if (AutoDrawWalkAnimationRectangles.Length != 0)
                {
                    LandBattleEnemyBody.SetToUseCustomRectangles(AutoDrawWalkAnimationRectangles, false);
                }
            }
            else
            {
                // Default sheet for the fallback generators. The GhostVillagers case replaces it
                // with the people sheet.
                DrawTexture = AssetContainer.CreepSheet;

                // Each case calls the GetViking generator for its tribe at the scene pixel scale,
                // with the same true flag each time. The body therefore varies between calls
                // according to that generator. The shared enemyscale is not used on this path, so
                // the BocBoc override cannot affect these bodies.
                switch (landbattleenemytype)
                {
                    //CREEP LAND VIKINGS...........................
                    case LandBattleEnemyUnit.ForestDwellers:
                        LandBattleEnemyBody = VikingCharacters.GetViking.GetRandomCreepForestDweller(TownMenu.SceneData.PixelScale, true);
                        break;

                    case LandBattleEnemyUnit.CastleKnights01:
                        LandBattleEnemyBody = VikingCharacters.GetViking.GetRandomCreepCastleKnight01(TownMenu.SceneData.PixelScale, true);
                        break;

                    case LandBattleEnemyUnit.DesertCastleGuards:
                        LandBattleEnemyBody = VikingCharacters.GetViking.GetRandomCreepDesertCastleGuard(TownMenu.SceneData.PixelScale, true);
                        break;

                    case LandBattleEnemyUnit.DesertDwellers:
                        LandBattleEnemyBody = VikingCharacters.GetViking.GetRandomCreepDesertDweller(TownMenu.SceneData.PixelScale, true);
                        break;

                    case LandBattleEnemyUnit.StoneMonster:
                        LandBattleEnemyBody = VikingCharacters.GetViking.GetRandomCreepRockMonster(TownMenu.SceneData.PixelScale, true);
                        break;

                    case LandBattleEnemyUnit.ValkyrieTribe:
                        LandBattleEnemyBody = VikingCharacters.GetViking.GetRandomCreepValkyrieTribe(TownMenu.SceneData.PixelScale, true);
                        break;

                    case LandBattleEnemyUnit.WheatTreeMonster:
                        LandBattleEnemyBody = VikingCharacters.GetViking.GetRandomCreepHayTreeMonster(TownMenu.SceneData.PixelScale, true);
                        break;

                    case LandBattleEnemyUnit.SimpleTownVillagers:
                        LandBattleEnemyBody = VikingCharacters.GetViking.GetRandomCreepSimpleVillager(TownMenu.SceneData.PixelScale, true);
                        break;

                    // Uses the same generator as SimpleTownVillagers, so the two types look alike.
                    // Any difference between them has to come from outside this method.
                    case LandBattleEnemyUnit.TestVillagers_ZeroHealth:
                        LandBattleEnemyBody = VikingCharacters.GetViking.GetRandomCreepSimpleVillager(TownMenu.SceneData.PixelScale, true);
                        break;

                    case LandBattleEnemyUnit.SimpleTownVillagers2:
                        LandBattleEnemyBody = VikingCharacters.GetViking.GetRandomCreepSimpleVillager2(TownMenu.SceneData.PixelScale, true);
                        break;

                    case LandBattleEnemyUnit.TreeMonster:
                        LandBattleEnemyBody = VikingCharacters.GetViking.GetRandomCreepTreeMonster(TownMenu.SceneData.PixelScale, true);
                        break;

                    case LandBattleEnemyUnit.DarkTreeMonster:
                        LandBattleEnemyBody = VikingCharacters.GetViking.GetRandomCreepDarkTreeMonster(TownMenu.SceneData.PixelScale, true);
                        break;

                    case LandBattleEnemyUnit.FlowerVillagers:
                        LandBattleEnemyBody = VikingCharacters.GetViking.GetRandomCreepFlowerVillager(TownMenu.SceneData.PixelScale, true);
                        break;

                    case LandBattleEnemyUnit.BasicTrojanHorse:
                        LandBattleEnemyBody = VikingCharacters.GetViking.GetRandomCreepBasicTrojan(TownMenu.SceneData.PixelScale, true);
                        break;

                    case LandBattleEnemyUnit.FireTrojanHorse:
                        LandBattleEnemyBody = VikingCharacters.GetViking.GetRandomCreepFireTrojan(TownMenu.SceneData.PixelScale, true);
                        break;

                    case LandBattleEnemyUnit.NeolithicVillagers:
                        LandBattleEnemyBody = VikingCharacters.GetViking.GetRandomCreepNeolithicVillager(TownMenu.SceneData.PixelScale, true);
                        break;

                    case LandBattleEnemyUnit.GoldenCastleKnights:
                        LandBattleEnemyBody = VikingCharacters.GetViking.GetRandomCreepGoldenCastleKnight(TownMenu.SceneData.PixelScale, true);
                        break;

                    case LandBattleEnemyUnit.CastleKnights02:
                        LandBattleEnemyBody = VikingCharacters.GetViking.GetRandomCreepCastleKnight02(TownMenu.SceneData.PixelScale, true);
                        break;

                    case LandBattleEnemyUnit.BlueCastleKnights:
                        LandBattleEnemyBody = VikingCharacters.GetViking.GetRandomCreepBlueCastleKnight(TownMenu.SceneData.PixelScale, true);
                        break;

                    case LandBattleEnemyUnit.RedCastleKnights:
                        LandBattleEnemyBody = VikingCharacters.GetViking.GetRandomCreepRedCastleKnight(TownMenu.SceneData.PixelScale, true);
                        break;

                    case LandBattleEnemyUnit.SkyVillagers:
                        LandBattleEnemyBody = VikingCharacters.GetViking.GetRandomCreepSkyVillager(TownMenu.SceneData.PixelScale, true);
                        break;

                    case LandBattleEnemyUnit.AntHillVillagers:
                        LandBattleEnemyBody = VikingCharacters.GetViking.GetRandomCreepAnthillVillager(TownMenu.SceneData.PixelScale, true);
                        break;

                    case LandBattleEnemyUnit.ShrineVillagers:
                        LandBattleEnemyBody = VikingCharacters.GetViking.GetRandomCreepShrineVillager(TownMenu.SceneData.PixelScale, true);
                        break;

                    case LandBattleEnemyUnit.CastleKnights03:
                        LandBattleEnemyBody = VikingCharacters.GetViking.GetRandomCreepCastleKnight03(TownMenu.SceneData.PixelScale, true);
                        break;

                    case LandBattleEnemyUnit.SimpleTownVillagers3:
                        LandBattleEnemyBody = VikingCharacters.GetViking.GetRandomCreepSimpleVillager3(TownMenu.SceneData.PixelScale, true);
                        break;

                    case LandBattleEnemyUnit.ForestDwellers2:
                        LandBattleEnemyBody = VikingCharacters.GetViking.GetRandomCreepForestDweller2(TownMenu.SceneData.PixelScale, true);
                        break;

                    case LandBattleEnemyUnit.EskimoVillagers:
                        LandBattleEnemyBody = VikingCharacters.GetViking.GetRandomCreepEskimoVillager(TownMenu.SceneData.PixelScale, true);
                        break;

                    case LandBattleEnemyUnit.BlackHornVillagers:
                        LandBattleEnemyBody = VikingCharacters.GetViking.GetRandomCreepBlackHornVillager(TownMenu.SceneData.PixelScale, true);
                        break;

                    case LandBattleEnemyUnit.NeolithicVillagers2:
                        LandBattleEnemyBody = VikingCharacters.GetViking.GetRandomCreepNeolithicVillager2(TownMenu.SceneData.PixelScale, true);
                        break;

                    case LandBattleEnemyUnit.TeepeeVillagers:
                        LandBattleEnemyBody = VikingCharacters.GetViking.GetRandomCreepTeepeeVillager(TownMenu.SceneData.PixelScale, true);
                        break;

                    case LandBattleEnemyUnit.SilverGoldCastleKnights:
                        LandBattleEnemyBody = VikingCharacters.GetViking.GetRandomCreepSilverGoldCastleKnight(TownMenu.SceneData.PixelScale, true);
                        break;

                    // The only fallback case that draws from PeopleSheet instead of CreepSheet.
                    // Because the texture is set after the switch, this choice is what
                    // SetTextureToUse receives.
                    case LandBattleEnemyUnit.GhostVillagers:
                        LandBattleEnemyBody = VikingCharacters.GetViking.GetFullyRandomisedGhost(TownMenu.SceneData.PixelScale, true);
                        DrawTexture = AssetContainer.PeopleSheet;
                        break;

                    case LandBattleEnemyUnit.SnowVillagers:
                        LandBattleEnemyBody = VikingCharacters.GetViking.GetRandomCreepSnowVillager(TownMenu.SceneData.PixelScale, true);
                        break;

                    // Reached for any type that neither the lookup table nor the cases above name.
                    // Such a unit is still created, as a fully randomised villager, rather than
                    // being left null.
                    default:
                        LandBattleEnemyBody = VikingCharacters.GetViking.GetFullyRandomisedVillager(TownMenu.SceneData.PixelScale, true);
                        break;
                }
            }

            // Runs on both paths. On the table path DrawTexture comes from GetEnemyGFXData, which
            // assigns CreepSheet and no case changes it. On the fallback path it is CreepSheet or,
            // for ghosts, PeopleSheet.
            LandBattleEnemyBody.SetTextureToUse(DrawTexture);

            return LandBattleEnemyBody;
        }
        /// <summary>
        /// Looks up the fixed sprite data for a unit type. It returns the frame rectangle the
        /// caller builds the body from. Through its parameters it reports the standing rectangle,
        /// the frame count, the frame rate, the sheet, the walk speed, an optional custom frame
        /// list, and whether the type was matched. For an unmatched type, WasFound stays false, the
        /// result is a 100x100 rectangle at the origin, and StandingRectangle and rectarray keep
        /// the caller's values.
        /// </summary>
        private static Rectangle GetEnemyGFXData(LandBattleEnemyUnit landbattleenemytype, ref Rectangle StandingRectangle, ref int Frames, ref float FrameRate,
                   out Texture2D DrawTexture, out bool WasFound, ref float WalkSpeed, ref Rectangle[] rectarray)
        {
            // Defaults that apply to every case unless overridden. No case changes FrameRate,
            // DrawTexture or WalkSpeed, so every matched type gets 0.08, CreepSheet and 500.
            // Frames starts at 3, but each case reassigns it anyway.
            Rectangle Vikingrect = new Rectangle(0, 0, 100, 100); WasFound = false; Frames = 3; FrameRate = 0.08f; DrawTexture = AssetContainer.CreepSheet;
            WalkSpeed = 500f;
            // Each case sets Frames, StandingRectangle and the returned Vikingrect, then marks
            // WasFound. Rectangles are x, y, width, height on CreepSheet. For example, SandWorm
            // yields a 90x50 frame at (206, 876) with 9 frames, while StationaryCannon yields a
            // 37x27 frame with 1 frame.
            switch (landbattleenemytype)
            {
                case LandBattleEnemyUnit.BasicCanon:
                    Frames = 3; StandingRectangle = new Rectangle(839, 356, 61, 53); Vikingrect = new Rectangle(839, 356, 61, 53);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.AdvancedCannon:
                    Frames = 3; StandingRectangle = new Rectangle(416, 127, 56, 52); Vikingrect = new Rectangle(416, 127, 56, 52);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.SandWorm:
                    Frames = 9; StandingRectangle = new Rectangle(206, 876, 90, 50); Vikingrect = new Rectangle(206, 876, 90, 50);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.HorusWithHorses:
                    Frames = 5; StandingRectangle = new Rectangle(152, 0, 86, 34); Vikingrect = new Rectangle(152, 0, 86, 34);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.MadBull:
                    // The returned rectangle (371, 102, 53, 24) differs from the standing one
                    // (423, 52, 43, 28). Because the caller builds from the returned value, the
                    // body uses the 53x24 frame.
                    Frames = 4; StandingRectangle = new Rectangle(423, 52, 43, 28); Vikingrect = new Rectangle(371, 102, 53, 24);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.Sasquash:
                    Frames = 4; StandingRectangle = new Rectangle(813, 440, 52, 42); Vikingrect = new Rectangle(813, 440, 52, 42);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.GiantCannonMonsmeg:
                    Frames = 2; StandingRectangle = new Rectangle(467, 180, 59, 28); Vikingrect = new Rectangle(467, 180, 59, 28);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.GrassSiegeMachine:
                    Frames = 3; StandingRectangle = new Rectangle(809, 288, 71, 67); Vikingrect = new Rectangle(809, 288, 71, 67);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.NeolithicTownHero:
                    Frames = 5; StandingRectangle = new Rectangle(395, 253, 29, 34); Vikingrect = new Rectangle(395, 253, 29, 34);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.GiantBlueCastleSiegeTower:
                    Frames = 3; StandingRectangle = new Rectangle(0, 301, 122, 137); Vikingrect = new Rectangle(0, 301, 122, 137);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.GiantRedCastleSiegeTower:
                    Frames = 3; StandingRectangle = new Rectangle(0, 439, 76, 100); Vikingrect = new Rectangle(0, 439, 76, 100);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.Yeti:
                    Frames = 4; StandingRectangle = new Rectangle(813, 483, 52, 42); Vikingrect = new Rectangle(813, 483, 52, 42);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.CowWhisperer:
                    Frames = 5; StandingRectangle = new Rectangle(0, 56, 29, 36); Vikingrect = new Rectangle(0, 56, 29, 36);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.ForestTribalLeader:
                    Frames = 5; StandingRectangle = new Rectangle(739, 927, 25, 27); Vikingrect = new Rectangle(739, 927, 25, 27);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.StationaryCannon:
                    Frames = 1; StandingRectangle = new Rectangle(669, 358, 37, 27); Vikingrect = new Rectangle(669, 358, 37, 27);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.StationaryDragonCannon:
                    Frames = 1; StandingRectangle = new Rectangle(668, 386, 38, 30); Vikingrect = new Rectangle(668, 386, 38, 30);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.GiantQueenBee:
                    Frames = 2; StandingRectangle = new Rectangle(707, 358, 65, 52); Vikingrect = new Rectangle(707, 358, 65, 52);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.WhiteDragon:
                    Frames = 1; StandingRectangle = new Rectangle(869, 927, 155, 81); Vikingrect = new Rectangle(869, 927, 155, 81);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.BlackHornLeaderWithHoggly:
                    Frames = 1; StandingRectangle = new Rectangle(515, 209, 29, 39); Vikingrect = new Rectangle(515, 209, 29, 39);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.BabyHoggly:
                    Frames = 2; StandingRectangle = new Rectangle(268, 92, 17, 11); Vikingrect = new Rectangle(268, 92, 17, 11);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.FlyingWolf:
                    // The standing rectangle matches the second entry of the list below. Frames is
                    // 6 while the list holds 8 rectangles.
                    Frames = 6; StandingRectangle = new Rectangle(154, 540, 153, 102); Vikingrect = new Rectangle(154, 540, 153, 102);
                    // Eight 153x102 frames. Six run along the row at y 540 with x steps of about
                    // 154 (0, 154, 308, 462, 616, 771), and two more start a second row at y 643.
                    Rectangle[] sourceRectangles = new Rectangle[] {
                        new Rectangle(0,540,153,102),new Rectangle(154,540,153,102),new Rectangle(308,540,153,102),new Rectangle(462,540,153,102),
                        new Rectangle(616,540,153,102),new Rectangle(771,540,153,102),new Rectangle(0,643,153,102),new Rectangle(154,643,153,102)
                    };
                    // Replacing the caller's empty array is what makes GetLandBattleEnemy call
                    // SetToUseCustomRectangles for this type.
                    rectarray = sourceRectangles;
                    WasFound = true; 
                    break;

                case LandBattleEnemyUnit.BlueSkyDragon:
                    Frames = 1; StandingRectangle = new Rectangle(152, 35, 114, 68); Vikingrect = new Rectangle(152, 35, 114, 68);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.BabySkyDragon:
                    Frames = 1; StandingRectangle = new Rectangle(267, 36, 31, 19); Vikingrect = new Rectangle(267, 36, 31, 19);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.NeolithicTownHero2:
                    Frames = 1; StandingRectangle = new Rectangle(231, 467, 37, 32); Vikingrect = new Rectangle(231, 467, 37, 32);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.WinterTroll:
                    Frames = 1; StandingRectangle = new Rectangle(519, 37, 33, 43); Vikingrect = new Rectangle(519, 37, 33, 43);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.Troll:
                    Frames = 1; StandingRectangle = new Rectangle(553, 37, 33, 43); Vikingrect = new Rectangle(553, 37, 33, 43);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.WarDog:
                    Frames = 4; StandingRectangle = new Rectangle(371, 209, 35, 17); Vikingrect = new Rectangle(371, 209, 35, 17);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.WarDogWithArmor:
                    Frames = 4; StandingRectangle = new Rectangle(371, 227, 35, 21); Vikingrect = new Rectangle(371, 227, 35, 21);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.MadBullWithArmor:
                    Frames = 1; StandingRectangle = new Rectangle(467, 52, 43, 28); Vikingrect = new Rectangle(467, 52, 43, 28);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.SummonedSpiritMunin:
                    Frames = 1; StandingRectangle = new Rectangle(415, 358, 41, 58); Vikingrect = new Rectangle(415, 358, 41, 58);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.SummonedSpiritHugin:
                    // The standing rectangle is the same one Munin uses, at x 415. The returned
                    // rectangle at x 373 is what the caller actually builds Hugin's body from, so
                    // the two spirits draw from neighbouring 41x58 frames.
                    Frames = 1; StandingRectangle = new Rectangle(415, 358, 41, 58); Vikingrect = new Rectangle(373, 358, 41, 58);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.GoldenCastleCommander:
                    Frames = 5; StandingRectangle = new Rectangle(724, 955, 28, 25); Vikingrect = new Rectangle(724, 955, 28, 25);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.DwarfKnightBoss:
                    Frames = 1; StandingRectangle = new Rectangle(231, 439, 35, 27); Vikingrect = new Rectangle(231, 439, 35, 27);
                    WasFound = true;
                    break;
                
                case LandBattleEnemyUnit.AntHillBoss:
                    Frames = 5; StandingRectangle = new Rectangle(322, 180, 28, 28); Vikingrect = new Rectangle(322, 180, 28, 28);
                    WasFound = true;
                    break;
                
                case LandBattleEnemyUnit.FirstTownVillageBoss:
                    Frames = 5; StandingRectangle = new Rectangle(356, 521, 21, 18); Vikingrect = new Rectangle(356, 521, 21, 18);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.CaptainToad:
                    Frames = 5; StandingRectangle = new Rectangle(369, 417, 19, 22); Vikingrect = new Rectangle(369, 417, 19, 22);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.Odysseus:
                    Frames = 5; StandingRectangle = new Rectangle(294, 104, 14, 17); Vikingrect = new Rectangle(294, 104, 14, 17);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.RedSiegeTowerCommander:
                    Frames = 5; StandingRectangle = new Rectangle(269, 468, 21, 31); Vikingrect = new Rectangle(269, 468, 21, 31);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.ValkyrieLeader:
                    Frames = 1; StandingRectangle = new Rectangle(267, 439, 38, 23); Vikingrect = new Rectangle(267, 439, 38, 23);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.SecondTownForestBoss:
                    Frames = 5; StandingRectangle = new Rectangle(543, 407, 24, 25); Vikingrect = new Rectangle(543, 407, 24, 25);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.DesertImp:
                    Frames = 4; StandingRectangle = new Rectangle(870, 410, 28, 29); Vikingrect = new Rectangle(870, 410, 28, 29);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.AngryDesertImp:
                    Frames = 4; StandingRectangle = new Rectangle(754, 411, 28, 25); Vikingrect = new Rectangle(754, 411, 28, 25);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.Ben:
                    Frames = 5; StandingRectangle = new Rectangle(326, 161, 17, 18); Vikingrect = new Rectangle(326, 161, 17, 18);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.GhostBoss:
                    Frames = 5; StandingRectangle = new Rectangle(306, 440, 30, 27); Vikingrect = new Rectangle(306, 440, 30, 27);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.NatAndHrimFaxi:
                    Frames = 4; StandingRectangle = new Rectangle(379, 468, 61, 36); Vikingrect = new Rectangle(379, 468, 61, 36);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.MooseBoss:
                    Frames = 4; StandingRectangle = new Rectangle(457, 358, 52, 48); Vikingrect = new Rectangle(457, 358, 52, 48);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.Buzzo:
                    Frames = 1; StandingRectangle = new Rectangle(303, 92, 14, 11); Vikingrect = new Rectangle(303, 92, 14, 11);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.Triclops:
                    Frames = 1; StandingRectangle = new Rectangle(343, 35, 15, 16); Vikingrect = new Rectangle(343, 35, 15, 16);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.Cacodemon:
                    Frames = 1; StandingRectangle = new Rectangle(326, 35, 16, 16); Vikingrect = new Rectangle(326, 35, 16, 16);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.OtakuHunter:
                    Frames = 1; StandingRectangle = new Rectangle(359, 35, 20, 18); Vikingrect = new Rectangle(359, 35, 20, 18);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.BocBoc:
                    // Writes the shared static scale rather than a local value, so this body is
                    // built at 22 instead of the scene pixel scale. The next GetLandBattleEnemy
                    // call resets the scale before any other type is built.
                    Frames = 1; enemyscale = 22f; StandingRectangle = new Rectangle(732, 411, 21, 23); Vikingrect = new Rectangle(732, 411, 21, 23);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.Destruktor:
                    Frames = 1; StandingRectangle = new Rectangle(402, 68, 9, 12); Vikingrect = new Rectangle(402, 68, 9, 12);
                    WasFound = true;
                    break;
                
                case LandBattleEnemyUnit.MonsterBreeder:
                    Frames = 5; StandingRectangle = new Rectangle(856, 667, 27, 21); Vikingrect = new Rectangle(856, 667, 27, 21);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.TinyDiceAdventurer:
                    Frames = 5; StandingRectangle = new Rectangle(856, 643, 28, 23); Vikingrect = new Rectangle(856, 643, 28, 23);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.FlamingMonkeys:
                    Frames = 6; StandingRectangle = new Rectangle(651, 438, 26, 38); Vikingrect = new Rectangle(651, 438, 26, 38);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.PoopMonkeys:
                    Frames = 6; StandingRectangle = new Rectangle(687, 477, 20, 16); Vikingrect = new Rectangle(687, 477, 20, 16);
                    WasFound = true;
                    break;

                case LandBattleEnemyUnit.PlantationOwner:
                    Frames = 5; StandingRectangle = new Rectangle(466, 521, 19, 18); Vikingrect = new Rectangle(466, 521, 19, 18);
                    WasFound = true;
                    break;
            }
            // For matched types this is the case's rectangle. For unmatched types it is the
            // 100x100 default, which the caller ignores because WasFound is false.
            return Vikingrect;
        }
    }
}
