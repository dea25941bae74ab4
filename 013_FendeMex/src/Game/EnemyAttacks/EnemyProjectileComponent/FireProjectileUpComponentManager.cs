/*
 * Pools FireProjectileUpComponent objects behind a singleton, with the first m_CurrentIndex list
 * entries active. Create hands out the next idle entry with its deletion flag cleared, or appends
 * a new one once all 128 are in use. Delete swaps the removed entry to just past the active range
 * and shrinks that range by one. Update only removes flagged components; moving them is done
 * through their own update calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FendeMex.Utility;

namespace FendeMex.Game.EnemyAttacks.EnemyProjectileComponent
{
    class FireProjectileUpComponentManager
    {
        private FireProjectileUpComponentManager()
        {
            m_FireProjectileUpComponentList = new List<FireProjectileUpComponent>();

            for (int i = 0; i < m_MaxComponentCount; ++i)
            {
                m_FireProjectileUpComponentList.Add(new FireProjectileUpComponent());
            }
        }

        public static FireProjectileUpComponentManager Singleton
        {
            get { return m_Instance; }
        }

        public void Reset()
        {
            for (int i = 0; i < m_FireProjectileUpComponentList.Count(); ++i)
            {
                // The component's Reset sets FlagForDeletion to true again afterwards, so every
                // entry leaves this loop flagged until Create hands it out.
                m_FireProjectileUpComponentList[i].FlagForDeletion = false;
                m_FireProjectileUpComponentList[i].ReadyToEnd = false;
                m_FireProjectileUpComponentList[i].Reset();
            }
            m_CurrentIndex = 0;
        }

        public FireProjectileUpComponent CreateFireProjectileUpComponent()
        {
            if (m_CurrentIndex < m_FireProjectileUpComponentList.Count)
            {
                var it = m_FireProjectileUpComponentList[m_CurrentIndex];
                it.FlagForDeletion = false;
      

                m_CurrentIndex++;
                return it;
            }
            else
            {
                // Reset flags the new component, so its flag has to be cleared again before it is
                // returned as active.
                var it = new FireProjectileUpComponent();
                m_FireProjectileUpComponentList.Add(it);
                it.Reset();
                it.FlagForDeletion = false;
                m_CurrentIndex++;
                return it;
            }
        }

        public void DeleteFireProjectileUpComponent(int deletedIndex)
        {
            m_CurrentIndex--;
            // Swap-remove: with 6 active entries, deleting index 2 drops the count to 5 and swaps
            // slots 2 and 5.
            UtilityFunction.SwapListElements(m_FireProjectileUpComponentList, deletedIndex, m_CurrentIndex);
        }

        public void UpdateFireProjectileUpComponentManager(float deltaTime)
        {
            for (int i = 0; i < m_CurrentIndex; ++i)
            {
                if (m_FireProjectileUpComponentList[i].FlagForDeletion)
                {
                    DeleteFireProjectileUpComponent(i);
                    continue;
                }
            }
        }

        private int m_CurrentIndex = 0;
        private static FireProjectileUpComponentManager m_Instance = new FireProjectileUpComponentManager();
        private const int m_MaxComponentCount = 128;
        private static List<FireProjectileUpComponent> m_FireProjectileUpComponentList;
    }
}
