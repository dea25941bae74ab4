/*
 * Maps each swarm object type to its sprite data through a static table, and returns the BEE entry
 * when a type has no entry of its own.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace FendeMex.Game.EnemyAttacks.EnemyProjectileComponent
{
    class SwarmObjectDataGetter
    {
        static Dictionary<SWARM_OBJECT_TYPE, ObjectData> m_SwarmObjectList = new Dictionary<SWARM_OBJECT_TYPE, ObjectData>()
        {
            {SWARM_OBJECT_TYPE.BEE, new ObjectData(new Rectangle(256, 431, 2, 1), Color.White.ToVector4(), 1, 0.1f, 0.1f, FendeMex.AssetContainer.SpriteSheet2)}
        };

        public static ObjectData GetSwarmObjectData(SWARM_OBJECT_TYPE _Type)
        {
            if (m_SwarmObjectList.ContainsKey(_Type))
            {
                return m_SwarmObjectList[_Type];
            }
            else
            {
                // The table holds only BEE, so every other type lands here and receives the bee's
                // data.
                return m_SwarmObjectList[SWARM_OBJECT_TYPE.BEE];
            }
        }
    }
}
