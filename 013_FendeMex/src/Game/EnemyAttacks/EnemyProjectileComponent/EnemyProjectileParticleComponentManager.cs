/*
 * Pools EnemyProjectileParticleComponent objects behind a singleton, with the first m_CurrentIndex
 * list entries active. Create loads a fresh particle system for the requested type, initializes
 * the component with emission off, and stores the rate that StartEmission will apply later. When
 * all entries are in use it appends a new one and flags every component older than 30 for
 * deletion. A flagged component is only swapped out of the active range once its particles have
 * all died, so already emitted particles finish. Until then it keeps updating and drawing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FendeMex.Game.ParticleSystems;
using FendeMex.Utility;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.Game.EnemyAttacks.EnemyProjectileComponent
{
    class EnemyProjectileParticleComponentManager
    {
        private EnemyProjectileParticleComponentManager()
        {
            m_EnemyProjectileParticleComponentList = new List<EnemyProjectileParticleComponent>();

            for (int i = 0; i < m_MaxComponentCount; ++i)
            {
                m_EnemyProjectileParticleComponentList.Add(new EnemyProjectileParticleComponent());
            }
        }

        public static EnemyProjectileParticleComponentManager Singleton
        {
            get { return m_Instance; }
        }

        public void Reset()
        {
            for (int i = 0; i < m_EnemyProjectileParticleComponentList.Count(); ++i)
            {
                m_EnemyProjectileParticleComponentList[i].FlagForDeletion = false;
                m_EnemyProjectileParticleComponentList[i].Reset();
            }
            m_CurrentIndex = 0;
        }

        public EnemyProjectileParticleComponent CreateParticleComponent(EnemyProjectileParticleType _Type, int _EmissionRate)
        {
            if (m_CurrentIndex < m_EnemyProjectileParticleComponentList.Count)
            {
                var it = m_EnemyProjectileParticleComponentList[m_CurrentIndex];

                // The index moves forward before loading, so the handed-out entry already counts
                // as active.
                m_CurrentIndex++;
                var _ParticleSystem = EnemyProjectileParticleComponentLoader.LoadParticleComponent(_Type);
                it.LoadParticleSystem(_ParticleSystem);
                it.Initialize();
                // The rate is stored after Initialize, so the component stays silent until its
                // owner sets StartEmission to true.
                it.m_EmissionRate = _EmissionRate;
                return it;
            }
            else
            {
                var it = new EnemyProjectileParticleComponent();
                var _ParticleSystem = EnemyProjectileParticleComponentLoader.LoadParticleComponent(_Type);

                it.LoadParticleSystem(_ParticleSystem);
                it.Initialize();
                it.m_EmissionRate = _EmissionRate;

                // This sweep runs only when the pool overflows. It flags idle and active entries
                // alike if their TotalLifeTime has passed 30. It is the only place in this manager
                // that sets the flag.
                for(int i = 0; i < m_EnemyProjectileParticleComponentList.Count; ++i)
                {
                    if (m_EnemyProjectileParticleComponentList[i].TotalLifeTime > 30)
                    {
                        m_EnemyProjectileParticleComponentList[i].FlagForDeletion = true;
                    }
                }

                m_EnemyProjectileParticleComponentList.Add(it);
                m_CurrentIndex++;
                
                return it;
            }
        }

        public void DeleteParticleComponent(int deletedIndex)
        {
            m_CurrentIndex--;
            // The component's particle system is dropped before the swap, so the slot gets a newly
            // loaded system the next time it is handed out.
            m_EnemyProjectileParticleComponentList[deletedIndex].Reset();
            UtilityFunction.SwapListElements(m_EnemyProjectileParticleComponentList, deletedIndex, m_CurrentIndex);
        }

        public void UpdateParticleComponentManager(float deltaTime)
        {
            for (int i = 0; i < m_CurrentIndex; ++i)
            {
                // Both conditions are needed. A component that is flagged but still has live
                // particles keeps updating below until they are gone.
                if (m_EnemyProjectileParticleComponentList[i].FlagForDeletion && m_EnemyProjectileParticleComponentList[i].AllParticlesDead() )
                {
                    DeleteParticleComponent(i);
                    continue;
                }

                m_EnemyProjectileParticleComponentList[i].UpdateParticleComponent(deltaTime);
            }
        }

        public void DrawParticleComponentManager(SpriteBatch spriteBatch, Vector2 offset)
        {
            for (int i = 0; i < m_CurrentIndex; ++i)
            {
                // The deletion flag is not checked here, so flagged components still draw their
                // remaining particles.
                m_EnemyProjectileParticleComponentList[i].DrawParticleComponent(spriteBatch, offset);
            }
        }

        private int m_CurrentIndex = 0;
        private static EnemyProjectileParticleComponentManager m_Instance = new EnemyProjectileParticleComponentManager();
        private const int m_MaxComponentCount = 128;
        private static List<EnemyProjectileParticleComponent> m_EnemyProjectileParticleComponentList;
    }
}
