/*
 * Pools ExplosionParticleComponent objects behind a singleton, with the first m_CurrentIndex list
 * entries active. Create hands out the next idle entry, clears its exploded and deletion state, or
 * appends a new entry once all 128 are in use. Update swaps flagged entries out of the active
 * range and advances the rest. Draw skips flagged entries. Reset only clears flags and the active
 * count, and Create clears m_Exploded again when an entry is reused.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;
using FendeMex.Utility;

namespace FendeMex.Game.EnemyAttacks.EnemyProjectileComponent
{
    class ExplosionParticleComponentManager
    {
        private const int m_MaxComponentCount = 128;
        private static List<ExplosionParticleComponent> m_ExplosionParticleComponentList;
        private static ExplosionParticleComponentManager m_Instance = new ExplosionParticleComponentManager();
        private int m_CurrentIndex = 0;

        private ExplosionParticleComponentManager()
        {
            m_ExplosionParticleComponentList = new List<ExplosionParticleComponent>();

            for (int i = 0; i < m_MaxComponentCount; ++i)
            {
                m_ExplosionParticleComponentList.Add(new ExplosionParticleComponent());
            }
        }

        public static ExplosionParticleComponentManager Singleton
        {
            get { return m_Instance; }
        }

        public void Reset()
        {
            for (int i = 0; i < m_ExplosionParticleComponentList.Count(); ++i)
            {
                m_ExplosionParticleComponentList[i].FlagForDeletion = false;
            }
            m_CurrentIndex = 0;
        }

        public ExplosionParticleComponent CreateExplosionParticleComponent()
        {
            if (m_CurrentIndex < m_ExplosionParticleComponentList.Count)
            {
                // Clearing m_Exploded matters here. A reused component must not flag itself just
                // because its old fragments are still dead.
                var it = m_ExplosionParticleComponentList[m_CurrentIndex];
                it.m_Exploded = false;
                it.FlagForDeletion = false;
                m_CurrentIndex++;
                return it;
            }
            else
            {
                var it = new ExplosionParticleComponent();
                it.m_Exploded = false;
                it.FlagForDeletion = false;
                m_ExplosionParticleComponentList.Add(it);
                m_CurrentIndex++;
                return it;
            }
        }

        public void DeleteExplosionParticleComponent(int deletedIndex)
        {
            m_CurrentIndex--;
            // Swap-remove: with 4 active entries, deleting index 0 drops the count to 3 and swaps
            // slots 0 and 3.
            UtilityFunction.SwapListElements(m_ExplosionParticleComponentList, deletedIndex, m_CurrentIndex);
        }

        public void UpdateExplosionParticleComponentManager(float deltaTime)
        {
            for (int i = 0; i < m_CurrentIndex; ++i)
            {
                if (m_ExplosionParticleComponentList[i].FlagForDeletion)
                {
                    // There is no continue after the delete. The update below therefore runs on
                    // whichever component now sits at slot i after the swap.
                    DeleteExplosionParticleComponent(i);
                }

                m_ExplosionParticleComponentList[i].UpdateExplosionParticleComponent(deltaTime);
            }
        }

        public void DrawExplosionParticleComponentManager(SpriteBatch spriteBatch, Vector2 offset)
        {
            for (int i = 0; i < m_CurrentIndex; ++i)
            {
                if (m_ExplosionParticleComponentList[i].FlagForDeletion)
                {
                    continue;
                }
                m_ExplosionParticleComponentList[i].DrawExplosionParticleComponent(spriteBatch, offset);
            }
        }
    }
}
