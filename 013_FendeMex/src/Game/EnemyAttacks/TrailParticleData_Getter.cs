/*
 * Looks up trail particle settings by using a TRAIL_PARTICLE_TYPE value directly as an index into
 * a static array.
 */
using Microsoft.Xna.Framework;
using FendeMex.Game.EnemyAttacks.EnemyProjectileComponent;

namespace FendeMex.Game.EnemyAttacks
{
    class TrailParticleData_Getter
    {
        static TrailParticleData[] m_TrailParticleDataList = {
            new TrailParticleData(new Vector4(1f, 1f, 1f, 0.5f), false),
        };

        public static TrailParticleData GetTrailParticleData(TRAIL_PARTICLE_TYPE type)
        {
            // The array has one entry, so only a type whose integer value is 0 succeeds. Any other
            // value throws IndexOutOfRangeException.
            return m_TrailParticleDataList[(int)type];
        }
    }
}
