/*
 * Holds fixed tables of explosion debris pieces for several projectile kinds and hands out one
 * piece per request, either a named piece or a random one. Each table is a static array of
 * ExplosionParticleData, built once when the class is first used. Every row pairs a Rectangle with
 * the scale read from TownMenu.SceneData.PixelScale and a white colour vector.
 * GetRandomParticle_AccordingToType is the entry point for random picks: it dispatches on
 * EXPLOSION_PARTICLE_TYPE to a private roller for that kind, which draws an index from Game1.Rnd
 * and passes it, cast to the piece enum, to the public getter that indexes the array. Callers get
 * the table's own shared instances, not new ones.
 */
using Microsoft.Xna.Framework;

namespace FendeMex.Game.EnemyAttacks.EnemyProjectileComponent
{
    /// <summary>
    /// Static-only lookup class. Each public getter relies on its enum's int values matching the
    /// row order of its array, so reordering either one changes which rectangle a piece name
    /// returns.
    /// </summary>
    class ExplosionParticleData_Getter
    {
        /// <summary>
        /// These four rows hold the same rectangles as the first four rows of the boulder table.
        /// PixelScale is read when the type is first initialized, so a later change to it does not
        /// reach rows that already exist.
        /// </summary>
        static ExplosionParticleData[] m_IceRockParticleDataList = new ExplosionParticleData[]{
                                                                              new ExplosionParticleData(new Rectangle( 820, 249, 5, 5 ), TownMenu.SceneData.PixelScale, Color.White.ToVector4()),//ICEROCK_PIECE_TYPE_LEFT_BROCKEN_TOP
                                                                              new ExplosionParticleData(new Rectangle( 820, 256, 6, 7 ), TownMenu.SceneData.PixelScale, Color.White.ToVector4()),//ECEROCK_PIECE_TYPE_LEFT_BROCKEN_DOWN
                                                                              new ExplosionParticleData(new Rectangle( 826, 253, 3, 3 ), TownMenu.SceneData.PixelScale, Color.White.ToVector4()),//ICEROCK_PIECE_TYPE_RIGHT_BROCKEN_DOWN
                                                                              new ExplosionParticleData(new Rectangle( 826, 248, 3, 4 ), TownMenu.SceneData.PixelScale, Color.White.ToVector4()),//ICEROCK_PIECE_TYPE_RIGHT_BROCKEN_TOP
                                                                          };
        /// <summary>
        /// Returns the stored row by cast index with no range check. For example, a member whose
        /// int value is 2 yields the row with Rectangle(826, 253, 3, 3), and a value of 4 or more
        /// throws an index exception.
        /// </summary>
        public static ExplosionParticleData GetIceRockParticleData(ICEROCK_PIECE_TYPE type)
        {
            return m_IceRockParticleDataList[(int)type];
        }
        private static ExplosionParticleData GetRandomIceRockParticleData()
        {
            // COUNT is passed as the upper bound of the roll. The table has four rows, so every
            // rolled index lands in the array only while that member equals 4.
            int RandomPieceNum = Game1.Rnd.Next(0, (int)ICEROCK_PIECE_TYPE.ICEROCK_PIECE_TYPE_COUNT);
            return GetIceRockParticleData( (ICEROCK_PIECE_TYPE)RandomPieceNum );
        }

        /// <summary>
        /// Single-row table, so only index 0 is valid for the water getter.
        /// </summary>
        static ExplosionParticleData[] m_WaterParticleDataList = new ExplosionParticleData[]{
                                                                              new ExplosionParticleData(new Rectangle( 8, 450, 7, 7 ), TownMenu.SceneData.PixelScale, Color.White.ToVector4())//WATER_PIECE_TYPE_MIDDLE_BROCKEN_RIGHT
                                                                          };
        public static ExplosionParticleData GetWaterParticleData(WATER_PIECE_TYPE type)
        {
            // Same unchecked indexing as the other getters. Any water piece value other than 0
            // falls outside this one-row array.
            return m_WaterParticleDataList[(int)type];
        }
        private static ExplosionParticleData GetRandomWaterParticleData()
        {
            // The roll stays in range only while WATER_PIECE_TYPE_COUNT equals the number of
            // table rows.
            int RandomPieceNum = Game1.Rnd.Next(0, (int)WATER_PIECE_TYPE.WATER_PIECE_TYPE_COUNT );
            return GetWaterParticleData( (WATER_PIECE_TYPE)RandomPieceNum );
        }

        /// <summary>
        /// Maps an explosion kind to its random roller, so each call can give a different piece of
        /// the same kind. The ice rock and water members carry an EV_ prefix but are dispatched
        /// exactly like the rest.
        /// </summary>
        public static ExplosionParticleData GetRandomParticle_AccordingToType( EXPLOSION_PARTICLE_TYPE type )
        {
            switch (type)
            {
                case EXPLOSION_PARTICLE_TYPE.EXPLOSION_PARTICLE_BOULDER:
                    return GetRandomBoulderParticleData();
                case EXPLOSION_PARTICLE_TYPE.EXPLOSION_PARTICLE_PUMPKIN:
                    return GetRandomPumpkinParticleData();
                case EXPLOSION_PARTICLE_TYPE.EXPLOSION_PARTICLE_BARREL:
                    return GetRandomBarrelParticleData();
                case EXPLOSION_PARTICLE_TYPE.EXPLOSION_PARTICLE_BIG_BOULDER:
                    return GetRandomBigBoulderParticleData();
                case EXPLOSION_PARTICLE_TYPE.EXPLOSION_PARTICLE_CHICKEN:
                    return GetRandomChickenParticleData();
                case EXPLOSION_PARTICLE_TYPE.EV_EXPLOSION_PARTICLE_ICEROCK:
                    return GetRandomIceRockParticleData();
                case EXPLOSION_PARTICLE_TYPE.EV_EXPLOSION_PARTICLE_WATER:
                    return GetRandomWaterParticleData();
                // Any value not listed gives null instead of a piece, so a caller must check the
                // result before reading its fields.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Three rows, in the order the barrel piece enum must follow.
        /// </summary>
        static ExplosionParticleData[] m_BarrelParticleDataList = new ExplosionParticleData[]{
                                                                              new ExplosionParticleData(new Rectangle( 846, 131, 5, 7 ), TownMenu.SceneData.PixelScale, Color.White.ToVector4()),//BARREL_PIECE_TYPE_MIDDLE
                                                                              new ExplosionParticleData(new Rectangle( 841, 139, 2, 4 ), TownMenu.SceneData.PixelScale, Color.White.ToVector4()),//BARREL_PIECE_TYPE_LEFT
                                                                              new ExplosionParticleData(new Rectangle( 854, 139, 2, 3 ), TownMenu.SceneData.PixelScale, Color.White.ToVector4()),//BARREL_PIECE_TYPE_RIGHT
                                                                          };
        public static ExplosionParticleData GetBarrelParticleData(BARREL_PIECE_TYPE type)
        {
            return m_BarrelParticleDataList[(int)type];
        }
        private static ExplosionParticleData GetRandomBarrelParticleData()
        {
            // For every roll to stay in range, the COUNT member must equal 3, the number of rows
            // above.
            int RandomPieceNum = Game1.Rnd.Next(0, (int)BARREL_PIECE_TYPE.BARREL_PIECE_TYPE_COUNT);
            return GetBarrelParticleData( (BARREL_PIECE_TYPE)RandomPieceNum );
        }

        /// <summary>
        /// Four rows whose order must match BIG_BOULDER_PIECE_TYPE.
        /// </summary>
        static ExplosionParticleData[] m_BigBoulderParticleDataList = new ExplosionParticleData[]{
                                                                              new ExplosionParticleData(new Rectangle( 833, 336, 7, 8 ), TownMenu.SceneData.PixelScale, Color.White.ToVector4()),//BIG_BOULDER_PIECE_TYPE_RIGHT_BROCKEN_TOP
                                                                              new ExplosionParticleData(new Rectangle( 836, 349, 7, 7 ), TownMenu.SceneData.PixelScale, Color.White.ToVector4()),//BIG_BOULDER_PIECE_TYPE_RIGHT_BROCKEN_DOWN
                                                                              new ExplosionParticleData(new Rectangle( 825, 333, 8, 7 ), TownMenu.SceneData.PixelScale, Color.White.ToVector4()),//BIG_BOULDER_PIECE_TYPE_LEFT_BROCKEN_TOP
                                                                              new ExplosionParticleData(new Rectangle( 810, 343, 5, 4 ), TownMenu.SceneData.PixelScale, Color.White.ToVector4()),//BIG_BOULDER_PIECE_TYPE_LEFT_BROCKEN_DOWN
                                                                          };
        public static ExplosionParticleData GetBigBoulderParticleData(BIG_BOULDER_PIECE_TYPE type)
        {
            return m_BigBoulderParticleDataList[(int)type];
        }
        private static ExplosionParticleData GetRandomBigBoulderParticleData()
        {
            // The roll covers the array only while the COUNT member equals the table's four rows.
            int RandomPieceNum = Game1.Rnd.Next(0, (int)BIG_BOULDER_PIECE_TYPE.BIG_BOULDER_PIECE_TYPE_COUNT);
            return GetBigBoulderParticleData( (BIG_BOULDER_PIECE_TYPE)RandomPieceNum );
        }

        /// <summary>
        /// Six rows. The first four match the ice rock table, and the last two are extra middle
        /// pieces found only here.
        /// </summary>
        static ExplosionParticleData[] m_BoulderParticleDataList = new ExplosionParticleData[]{
                                                                              new ExplosionParticleData(new Rectangle( 820, 249, 5, 5 ), TownMenu.SceneData.PixelScale, Color.White.ToVector4()),//BOULDER_PIECE_TYPE_LEFT_BROCKEN_TOP
                                                                              new ExplosionParticleData(new Rectangle( 820, 256, 6, 7 ), TownMenu.SceneData.PixelScale, Color.White.ToVector4()),//BOULDER_PIECE_TYPE_LEFT_BROCKEN_DOWN
                                                                              new ExplosionParticleData(new Rectangle( 826, 253, 3, 3 ), TownMenu.SceneData.PixelScale, Color.White.ToVector4()),//BOULDER_PIECE_TYPE_RIGHT_BROCKEN_DOWN
                                                                              new ExplosionParticleData(new Rectangle( 826, 248, 3, 4 ), TownMenu.SceneData.PixelScale, Color.White.ToVector4()),//BOULDER_PIECE_TYPE_RIGHT_BROCKEN_TOP
                                                                              new ExplosionParticleData(new Rectangle( 830, 248, 7, 7 ), TownMenu.SceneData.PixelScale, Color.White.ToVector4()),//BOULDER_PIECE_TYPE_MIDDLE_BROCKEN_TOP_RIGHT
                                                                              new ExplosionParticleData(new Rectangle( 828, 257, 8, 7 ), TownMenu.SceneData.PixelScale, Color.White.ToVector4()),//BOULDER_PIECE_TYPE_MIDDLE_BROCKEN_DOWN_RIGHT
                                                                          };
        public static ExplosionParticleData GetBoulderParticleData(BOULDER_PIECE_TYPE type)
        {
            return m_BoulderParticleDataList[(int)type];
        }
        private static ExplosionParticleData GetRandomBoulderParticleData()
        {
            // With six rows, the COUNT member must equal 6 for every roll to map to an existing
            // piece.
            int RandomPieceNum = Game1.Rnd.Next(0, (int)BOULDER_PIECE_TYPE.BOULDER_PIECE_TYPE_COUNT );
            return GetBoulderParticleData( (BOULDER_PIECE_TYPE)RandomPieceNum );
        }

        /// <summary>
        /// A single row, so the chicken roller can only ever return this one piece.
        /// </summary>
        static ExplosionParticleData[] m_ChickenParticleDataList = new ExplosionParticleData[]{
                                                                              new ExplosionParticleData(new Rectangle( 678, 332, 10, 11 ), TownMenu.SceneData.PixelScale, Color.White.ToVector4())//CHICKEN_PIECE_TYPE
                                                                          };
        public static ExplosionParticleData GetChickenParticleData(CHICKEN_PIECE_TYPE type)
        {
            return m_ChickenParticleDataList[(int)type];
        }
        private static ExplosionParticleData GetRandomChickenParticleData()
        {
            // If the COUNT member is 1, the roll gives 0 every time, and this step reduces to a
            // fixed lookup.
            int RandomPieceNum = Game1.Rnd.Next(0, (int)CHICKEN_PIECE_TYPE.CHICKEN_PIECE_TYPE_COUNT);
            return GetChickenParticleData( (CHICKEN_PIECE_TYPE)RandomPieceNum );
        }

        /// <summary>
        /// Four rows. The last rectangle sits at x 117, left of the first three, so array order,
        /// not position in the image, decides which index gives which piece.
        /// </summary>
        static ExplosionParticleData[] m_PumpkinParticleDataList = new ExplosionParticleData[]{
                                                                              new ExplosionParticleData(new Rectangle( 133, 152, 2, 3 ), TownMenu.SceneData.PixelScale, Color.White.ToVector4()),//PUMPKIN_PIECE_TYPE_LEFT
                                                                              new ExplosionParticleData(new Rectangle( 137, 152, 4, 3 ), TownMenu.SceneData.PixelScale, Color.White.ToVector4()),//PUMPKIN_PIECE_TYPE_MIDDLE
                                                                              new ExplosionParticleData(new Rectangle( 142, 148, 2, 2 ), TownMenu.SceneData.PixelScale, Color.White.ToVector4()),//PUMPKIN_PIECE_TYPE_STEM
                                                                              new ExplosionParticleData(new Rectangle( 117, 154, 3, 2 ), TownMenu.SceneData.PixelScale, Color.White.ToVector4()),//PUMPKIN_PIECE_TYPE_RIGHT
                                                                          };
        public static ExplosionParticleData GetPumpkinParticleData(PUMPKIN_PIECE_TYPE type)
        {
            return m_PumpkinParticleDataList[(int)type];
        }
        private static ExplosionParticleData GetRandomPumpkinParticleData()
        {
            // Same pattern as the other kinds: the COUNT member must equal the four rows above.
            int RandomPieceNum = Game1.Rnd.Next(0, (int)PUMPKIN_PIECE_TYPE.PUMPKIN_PIECE_TYPE_COUNT);
            return GetPumpkinParticleData( (PUMPKIN_PIECE_TYPE)RandomPieceNum );
        }
    }



    /// <summary>
    /// Plain holder for one debris piece: a rectangle, a scale and an RGBA colour. The fields are
    /// public and writable, and the getters return shared table rows, so changing a field on a
    /// returned object changes it for every later caller of the same piece.
    /// </summary>
    class ExplosionParticleData
    {
        public Vector4 m_Color;
        public float m_Scale;
        public Rectangle m_DrawRect;

        /// <summary>
        /// Stores the three values exactly as given, without checking them. The tables always pass
        /// Color.White.ToVector4(), which is (1, 1, 1, 1), so every piece starts fully opaque
        /// white.
        /// </summary>
        public ExplosionParticleData( Rectangle drawRect, float scale, Vector4 color )
        {
            m_DrawRect = drawRect;
            m_Scale = scale;
            m_Color = color;
        }
    }
}
