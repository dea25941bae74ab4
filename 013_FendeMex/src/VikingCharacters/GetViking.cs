/*
 * Builds randomised PixelCharacter.Character instances for crowds and creeps, and also supplies
 * random movement speeds. Nearly every factory method passes the same arguments to
 * CharacterGenerator.GetFullRandomCharacter and returns the result unchanged: Game1.Rnd, a costume
 * data set, a skeleton data set, the "root" argument, the scale and the world-offset flag. The
 * methods differ only in which AssetContainer costume and skeleton they pick. GetRandomViking is
 * the exception: it reads the festival flags in GameFlags, may swap the generated character for a
 * fixed hand-built one, and rescales its walk speed. Every method draws from the shared Game1.Rnd,
 * so each call advances the random sequence that the rest of the game also uses.
 */
namespace FendeMex.VikingCharacters
{
    /// <summary>
    /// Holds only static factory methods and keeps no fields, so all variation comes from Game1.Rnd
    /// and from whatever GameFlags and AssetContainer hold at call time.
    /// </summary>
    class GetViking
    {
        /// <summary>
        /// Returns a town viking whose look depends on the active festival flag. IsCNY is tested
        /// before IsCNYTwo, so if both are set the IsCNY table is used. IsSongkran is only
        /// consulted when neither CNY flag is set. Whichever branch runs, the final walk speed is
        /// multiplied by 4 before return.
        /// </summary>
        internal static PixelCharacter.Character GetRandomViking(float scale, bool useWorldOffsetDraw = true)
        {
            PixelCharacter.Character pc;
            // Both CNY variants first generate an ordinary character, so a replacement below still
            // consumes the generator's draws from Game1.Rnd.
            if (GameFlags.IsCNY || GameFlags.IsCNYTwo)
            {

                // GetFullRandomCharacter receives Game1.Rnd itself, so its internal draws shift
                // the value of the Next call that follows.
                pc = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
                   Game1.Rnd, AssetContainer.costumeData, AssetContainer.skeletonData, "root", scale, useWorldOffsetDraw);
                // The generated walk speed is saved because the replacement characters below set
                // their walk speed as a multiple of it instead of taking it from the generator.
                float speed = pc.WalkSpeed;

                
                if (GameFlags.IsCNY)
                {
                    // Only draws of 0 or 1 swap the character; any other value keeps the generated
                    // character with its own walk speed.
                    int randomdig = Game1.Rnd.Next(0, 6);

                    if (randomdig == 0)
                    {
                        // Builds a character from a fixed rectangle and a random value from
                        // MathStuff.getRandomFloat in 0.8 to 1.2. It replaces the generated one
                        // completely, so that character's costume and skeleton are discarded.
                        pc = new PixelCharacter.Character(new Microsoft.Xna.Framework.Rectangle(881, 37, 17, 16),
                       Game1.Rnd, scale, 15f, SEngine.MathStuff.getRandomFloat(0.8f, 1.2f, Game1.Rnd), useWorldOffsetDraw,
                       8,
                       0.08f,   // scale factor, standard is 0.08f,    
                       null);
                        // Slower than the generated character. A saved speed of 20 gives 14 here
                        // and 56 after the final ×4.
                        pc.WalkSpeed = speed * 0.7f;
                    }
                    else if (randomdig == 1)
                    {
                        pc = new PixelCharacter.Character(new Microsoft.Xna.Framework.Rectangle(728, 0, 19, 17),
                       Game1.Rnd, scale, 45, SEngine.MathStuff.getRandomFloat(0.7f, 0.9f, Game1.Rnd), useWorldOffsetDraw,
                       4,
                       0.08f,   // scale factor, standard is 0.08f,    
                       null);
                        // Ten times the saved speed, then ×4 below, so a saved speed of 20 ends at
                        // 800.
                        pc.WalkSpeed = speed * 10f;
                    }

                }
                else if (GameFlags.IsCNYTwo)
                {
                    // Uses the same two-value replacement scheme as IsCNY, with different
                    // rectangles and multipliers.
                    int randomdig = Game1.Rnd.Next(0, 6);
                    

                    if (randomdig == 0)
                    {
                        pc = new PixelCharacter.Character(new Microsoft.Xna.Framework.Rectangle(0, 348, 24, 18),
                       Game1.Rnd, scale, 15f, SEngine.MathStuff.getRandomFloat(0.8f, 1.2f, Game1.Rnd), useWorldOffsetDraw,
                       4,
                       0.08f,   // scale factor, standard is 0.08f,    
                       null);
                        // 0.7 times the saved speed, as in the IsCNY table.
                        pc.WalkSpeed = speed * 0.7f;
                    }
                    else if (randomdig == 1)
                    {
                        pc = new PixelCharacter.Character(new Microsoft.Xna.Framework.Rectangle(0, 328, 27, 19),
                       Game1.Rnd, scale, 45, SEngine.MathStuff.getRandomFloat(0.7f, 0.9f, Game1.Rnd), useWorldOffsetDraw,
                       4,
                       0.08f,   // scale factor, standard is 0.08f,    
                       null);
                        // A hundredfold multiplier: a saved speed of 20 becomes 2000 here and 8000
                        // after the final ×4, far above any other branch.
                        pc.WalkSpeed = speed * 100f;
                    }


                }

                // Sits after the inner branches, so every CNY and CNYTwo character gets
                // AssetContainer.PeopleSheet as its texture, whether or not it was replaced.
                pc.SetTextureToUse(AssetContainer.PeopleSheet);
            }
            else if (GameFlags.IsSongkran)
            {
                // Songkran uses its own costume and skeleton data sets and has no replacement
                // step.
                pc = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
                   Game1.Rnd, AssetContainer.SongkranCostumeData, AssetContainer.SongkranskeletonData, "root", scale, useWorldOffsetDraw);
            }
            else
            {
                // The default path uses the same costume and skeleton data that both CNY branches
                // generate from before any swap.
                pc = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
            Game1.Rnd, AssetContainer.costumeData, AssetContainer.skeletonData, "root", scale, useWorldOffsetDraw);
            }

            // Runs on every branch, so the festival multipliers above stack with this factor
            // rather than replacing it.
            pc.WalkSpeed *= 4.0f;
            return pc;
        }


        /// <summary>
        /// Generates a villager from m_VillagerCostumeData on the standard skeletonData. Unlike
        /// GetRandomViking, it leaves walk speed and texture as the generator set them, and the
        /// world-offset flag has no default.
        /// </summary>
        internal static PixelCharacter.Character GetFullyRandomisedVillager(float _Scale, bool _UseWorldOffsetDraw)
        {
            PixelCharacter.Character VillagerCharacter;

            VillagerCharacter = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
Game1.Rnd, AssetContainer.m_VillagerCostumeData, AssetContainer.skeletonData, "root", _Scale, _UseWorldOffsetDraw);


            return VillagerCharacter;



        }//internal static PixelCharacter.Character GetFullyRandomisedVillager(float _Scale, bool _UseWorldOffsetDraw)


        /// <summary>
        /// Works like the villager method but uses m_GhostCostumeData, and here the world-offset
        /// flag defaults to true.
        /// </summary>
        internal static PixelCharacter.Character GetFullyRandomisedGhost(float _Scale, bool _UseWorldOffsetDraw = true)
        {
            PixelCharacter.Character VillagerCharacter;

            VillagerCharacter = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
Game1.Rnd, AssetContainer.m_GhostCostumeData, AssetContainer.skeletonData, "root", _Scale, _UseWorldOffsetDraw);


            return VillagerCharacter;

        }//internal static PixelCharacter.Character GetFullyRandomisedGhost(float _Scale, bool _UseWorldOffsetDraw)

        /// <summary>
        /// Every GetRandomCreep method below has the same shape: pick one costume set, pair it with
        /// one of three creep skeletons, generate, and return. This method, and most villager,
        /// dweller and knight variants, use skeletonCreepVillagerData.
        /// </summary>
        internal static PixelCharacter.Character GetRandomCreepSimpleVillager(float scale, bool useWorldOffsetDraw)
        {
            PixelCharacter.Character pc;
            pc = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
       Game1.Rnd, AssetContainer.m_CreepVillagerCostumeData, AssetContainer.skeletonCreepVillagerData, "root", scale, useWorldOffsetDraw);

            return pc;
        }

        internal static PixelCharacter.Character GetRandomCreepForestDweller(float scale, bool useWorldOffsetDraw)
        {
            PixelCharacter.Character pc;
            pc = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
       Game1.Rnd, AssetContainer.m_ForestDwellerCostumeData, AssetContainer.skeletonCreepVillagerData, "root", scale, useWorldOffsetDraw);

            return pc;
        }

        internal static PixelCharacter.Character GetRandomCreepCastleKnight01(float scale, bool useWorldOffsetDraw)
        {
            PixelCharacter.Character pc;
            // The castle knight variants (01, 02, 03, golden, blue, red and silver-gold) all share
            // the creep villager skeleton, so they differ only in costume data.
            pc = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
       Game1.Rnd, AssetContainer.m_CastleKnight1CostumeData, AssetContainer.skeletonCreepVillagerData, "root", scale, useWorldOffsetDraw);

            return pc;
        }

        internal static PixelCharacter.Character GetRandomCreepValkyrieTribe(float scale, bool useWorldOffsetDraw)
        {
            PixelCharacter.Character pc;
            pc = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
       Game1.Rnd, AssetContainer.m_ValkyrieTribeCostumeData, AssetContainer.skeletonCreepVillagerData, "root", scale, useWorldOffsetDraw);

            return pc;
        }

        internal static PixelCharacter.Character GetRandomCreepDesertDweller(float scale, bool useWorldOffsetDraw)
        {
            PixelCharacter.Character pc;
            pc = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
       Game1.Rnd, AssetContainer.m_DesertDwellerCostumeData, AssetContainer.skeletonCreepVillagerData, "root", scale, useWorldOffsetDraw);

            return pc;
        }

        internal static PixelCharacter.Character GetRandomCreepDesertCastleGuard(float scale, bool useWorldOffsetDraw)
        {
            PixelCharacter.Character pc;
            pc = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
       Game1.Rnd, AssetContainer.m_DesertCastleGuardCostumeData, AssetContainer.skeletonCreepVillagerData, "root", scale, useWorldOffsetDraw);

            return pc;
        }

        internal static PixelCharacter.Character GetRandomCreepTreeMonster(float scale, bool useWorldOffsetDraw)
        {
            PixelCharacter.Character pc;
            // The tree, dark tree, hay tree and rock monsters pair their costumes with
            // skeletonCreepMonsterData instead of the villager skeleton.
            pc = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
       Game1.Rnd, AssetContainer.m_CreepTreeMonsterCostumeData, AssetContainer.skeletonCreepMonsterData, "root", scale, useWorldOffsetDraw);

            return pc;
        }

        internal static PixelCharacter.Character GetRandomCreepDarkTreeMonster(float scale, bool useWorldOffsetDraw)
        {
            PixelCharacter.Character pc;
            pc = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
       Game1.Rnd, AssetContainer.m_CreepDarkTreeMonsterCostumeData, AssetContainer.skeletonCreepMonsterData, "root", scale, useWorldOffsetDraw);

            return pc;
        }

        internal static PixelCharacter.Character GetRandomCreepHayTreeMonster(float scale, bool useWorldOffsetDraw)
        {
            PixelCharacter.Character pc;
            pc = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
       Game1.Rnd, AssetContainer.m_CreepHayTreeMonsterCostumeData, AssetContainer.skeletonCreepMonsterData, "root", scale, useWorldOffsetDraw);

            return pc;
        }

        internal static PixelCharacter.Character GetRandomCreepRockMonster(float scale, bool useWorldOffsetDraw)
        {
            PixelCharacter.Character pc;
            pc = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
       Game1.Rnd, AssetContainer.m_CreepRockMonsterCostumeData, AssetContainer.skeletonCreepMonsterData, "root", scale, useWorldOffsetDraw);

            return pc;
        }

        internal static PixelCharacter.Character GetRandomCreepFlowerVillager(float scale, bool useWorldOffsetDraw)
        {
            PixelCharacter.Character pc;
            pc = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
       Game1.Rnd, AssetContainer.m_CreepFlowerVillagerCostumeData, AssetContainer.skeletonCreepVillagerData, "root", scale, useWorldOffsetDraw);

            return pc;
        }

        internal static PixelCharacter.Character GetRandomCreepBasicTrojan(float scale, bool useWorldOffsetDraw)
        {
            PixelCharacter.Character pc;
            // The two Trojan variants are the only callers here of skeletonCreepTrojanData.
            pc = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
       Game1.Rnd, AssetContainer.m_CreepBasicTrojanCostumeData, AssetContainer.skeletonCreepTrojanData, "root", scale, useWorldOffsetDraw);

            return pc;
        }


        internal static PixelCharacter.Character GetRandomCreepFireTrojan(float scale, bool useWorldOffsetDraw)
        {
            PixelCharacter.Character pc;
            pc = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
       Game1.Rnd, AssetContainer.m_CreepFireTrojanCostumeData, AssetContainer.skeletonCreepTrojanData, "root", scale, useWorldOffsetDraw);

            return pc;
        }

        internal static PixelCharacter.Character GetRandomCreepNeolithicVillager(float scale, bool useWorldOffsetDraw)
        {
            PixelCharacter.Character pc;
            // From here to the end, every creep uses skeletonCreepVillagerData again; only the
            // costume set changes from method to method.
            pc = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
       Game1.Rnd, AssetContainer.m_NeolithicVillagerCostumeData, AssetContainer.skeletonCreepVillagerData, "root", scale, useWorldOffsetDraw);

            return pc;
        }

        internal static PixelCharacter.Character GetRandomCreepSimpleVillager2(float scale, bool useWorldOffsetDraw)
        {
            PixelCharacter.Character pc;
            pc = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
       Game1.Rnd, AssetContainer.m_CreepVillager2CostumeData, AssetContainer.skeletonCreepVillagerData, "root", scale, useWorldOffsetDraw);

            return pc;
        }

        internal static PixelCharacter.Character GetRandomCreepGoldenCastleKnight(float scale, bool useWorldOffsetDraw)
        {
            PixelCharacter.Character pc;
            pc = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
       Game1.Rnd, AssetContainer.m_GoldenCastleKnightCostumeData, AssetContainer.skeletonCreepVillagerData, "root", scale, useWorldOffsetDraw);

            return pc;
        }

        internal static PixelCharacter.Character GetRandomCreepCastleKnight02(float scale, bool useWorldOffsetDraw)
        {
            PixelCharacter.Character pc;
            pc = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
       Game1.Rnd, AssetContainer.m_CastleKnight2CostumeData, AssetContainer.skeletonCreepVillagerData, "root", scale, useWorldOffsetDraw);

            return pc;
        }

        internal static PixelCharacter.Character GetRandomCreepBlueCastleKnight(float scale, bool useWorldOffsetDraw)
        {
            PixelCharacter.Character pc;
            pc = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
       Game1.Rnd, AssetContainer.m_BlueCastleKnightCostumeData, AssetContainer.skeletonCreepVillagerData, "root", scale, useWorldOffsetDraw);

            return pc;
        }

        internal static PixelCharacter.Character GetRandomCreepRedCastleKnight(float scale, bool useWorldOffsetDraw)
        {
            PixelCharacter.Character pc;
            pc = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
       Game1.Rnd, AssetContainer.m_RedCastleKnightCostumeData, AssetContainer.skeletonCreepVillagerData, "root", scale, useWorldOffsetDraw);

            return pc;
        }

        internal static PixelCharacter.Character GetRandomCreepSkyVillager(float scale, bool useWorldOffsetDraw)
        {
            PixelCharacter.Character pc;
            pc = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
       Game1.Rnd, AssetContainer.m_SkyVillagerCostumeData, AssetContainer.skeletonCreepVillagerData, "root", scale, useWorldOffsetDraw);

            return pc;
        }

        internal static PixelCharacter.Character GetRandomCreepAnthillVillager(float scale, bool useWorldOffsetDraw)
        {
            PixelCharacter.Character pc;
            pc = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
       Game1.Rnd, AssetContainer.m_AnthillVillagerCostumeData, AssetContainer.skeletonCreepVillagerData, "root", scale, useWorldOffsetDraw);

            return pc;
        }

        internal static PixelCharacter.Character GetRandomCreepShrineVillager(float scale, bool useWorldOffsetDraw)
        {
            PixelCharacter.Character pc;
            pc = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
       Game1.Rnd, AssetContainer.m_ShrineVillagerCostumeData, AssetContainer.skeletonCreepVillagerData, "root", scale, useWorldOffsetDraw);

            return pc;
        }


        internal static PixelCharacter.Character GetRandomCreepCastleKnight03(float scale, bool useWorldOffsetDraw)
        {
            PixelCharacter.Character pc;
            pc = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
       Game1.Rnd, AssetContainer.m_CastleKnight3CostumeData, AssetContainer.skeletonCreepVillagerData, "root", scale, useWorldOffsetDraw);

            return pc;
        }

        internal static PixelCharacter.Character GetRandomCreepSimpleVillager3(float scale, bool useWorldOffsetDraw)
        {
            PixelCharacter.Character pc;
            pc = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
       Game1.Rnd, AssetContainer.m_CreepVillager3CostumeData, AssetContainer.skeletonCreepVillagerData, "root", scale, useWorldOffsetDraw);

            return pc;
        }

        internal static PixelCharacter.Character GetRandomCreepForestDweller2(float scale, bool useWorldOffsetDraw)
        {
            PixelCharacter.Character pc;
            pc = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
       Game1.Rnd, AssetContainer.m_ForestDweller2CostumeData, AssetContainer.skeletonCreepVillagerData, "root", scale, useWorldOffsetDraw);

            return pc;
        }

        internal static PixelCharacter.Character GetRandomCreepEskimoVillager(float scale, bool useWorldOffsetDraw)
        {
            PixelCharacter.Character pc;
            pc = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
       Game1.Rnd, AssetContainer.m_EskimoVillagerCostumeData, AssetContainer.skeletonCreepVillagerData, "root", scale, useWorldOffsetDraw);

            return pc;
        }

        internal static PixelCharacter.Character GetRandomCreepBlackHornVillager(float scale, bool useWorldOffsetDraw)
        {
            PixelCharacter.Character pc;
            pc = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
       Game1.Rnd, AssetContainer.m_BlackHornVillagerCostumeData, AssetContainer.skeletonCreepVillagerData, "root", scale, useWorldOffsetDraw);

            return pc;
        }

        internal static PixelCharacter.Character GetRandomCreepNeolithicVillager2(float scale, bool useWorldOffsetDraw)
        {
            PixelCharacter.Character pc;
            pc = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
       Game1.Rnd, AssetContainer.m_NeolithicVillager2CostumeData, AssetContainer.skeletonCreepVillagerData, "root", scale, useWorldOffsetDraw);

            return pc;
        }

        internal static PixelCharacter.Character GetRandomCreepTeepeeVillager(float scale, bool useWorldOffsetDraw)
        {
            PixelCharacter.Character pc;
            pc = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
       Game1.Rnd, AssetContainer.m_TeepeeVillagerCostumeData, AssetContainer.skeletonCreepVillagerData, "root", scale, useWorldOffsetDraw);

            return pc;
        }

        internal static PixelCharacter.Character GetRandomCreepSilverGoldCastleKnight(float scale, bool useWorldOffsetDraw)
        {
            PixelCharacter.Character pc;
            pc = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
       Game1.Rnd, AssetContainer.m_SilverGoldCastleKnightCostumeData, AssetContainer.skeletonCreepVillagerData, "root", scale, useWorldOffsetDraw);

            return pc;
        }

        internal static PixelCharacter.Character GetRandomCreepSnowVillager(float scale, bool useWorldOffsetDraw)
        {
            PixelCharacter.Character pc;
            pc = PixelCharacter.CharacterGenerator.GetFullRandomCharacter(
       Game1.Rnd, AssetContainer.m_CreepSnowVillagerCostumeData, AssetContainer.skeletonCreepVillagerData, "root", scale, useWorldOffsetDraw);

            return pc;
        }

        /// <summary>
        /// Returns an integer-valued speed drawn between 700 and 850 as a float. It sets nothing on
        /// any character, so the caller has to apply it.
        /// </summary>
        internal static float GetRunSpeedForVikingsMovingOnToBoat()
        {
            return Game1.Rnd.Next(700, 850);

        }//internal static float GetRunSpeedForVikingsMovingOnToBoat()

        /// <summary>
        /// Draws between 450 and 700, a band just below the boat-boarding run speed.
        /// </summary>
        internal static float GetRunSpeedForLandBattleArmy()
        {
            return Game1.Rnd.Next(450, 700);

        }//internal static float GetRunSpeedForLandBattleArmy()

        /// <summary>
        /// Draws between 50 and 100, much slower than either run speed.
        /// </summary>
        internal static float GetWalkSpeedForVikingsInTown()
        {
            return Game1.Rnd.Next(50, 100);

        }//internal static float GetWalkSpeedForVikingsInTown()



    }//class GetViking
}//namespace FendeMex.VikingCharacters
