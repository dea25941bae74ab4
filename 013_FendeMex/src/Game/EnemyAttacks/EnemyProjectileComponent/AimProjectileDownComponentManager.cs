/*
 * Keeps a pool of AimProjectileDownComponent objects behind a singleton. The first m_CurrentIndex
 * entries of the list count as active and the rest are idle. Create hands out the next idle entry,
 * or appends a new one once all 128 prebuilt entries are in use. Delete shrinks the active range
 * by swapping the removed entry to just past its end. Update only removes flagged components;
 * moving them is left to their own update calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FendeMex.Utility;

namespace FendeMex.Game.EnemyAttacks.EnemyProjectileComponent
{
    class AimProjectileDownComponentManager
    {
        private AimProjectileDownComponentManager()
        {
            m_AimProjectileDownComponentList = new List<AimProjectileDownComponent>();

            for (int i = 0; i < m_MaxComponentCount; ++i)
            {
                m_AimProjectileDownComponentList.Add(new AimProjectileDownComponent());
            }
        }

        public static AimProjectileDownComponentManager Singleton
        {
            get { return m_Instance; }
        }

        public void Reset()
        {
            // The component's own Reset sets FlagForDeletion back to true, so every entry ends
            // this loop flagged. CreateAimProjectileDownComponent clears the flag when it hands an
            // entry out.
            for (int i = 0; i < m_AimProjectileDownComponentList.Count(); ++i)
            {
                m_AimProjectileDownComponentList[i].FlagForDeletion = false;
                m_AimProjectileDownComponentList[i].HitTarget = false;
                m_AimProjectileDownComponentList[i].Reset();
            }
            m_CurrentIndex = 0;
        }

        public AimProjectileDownComponent CreateAimProjectileDownComponent()
        {
            if (m_CurrentIndex < m_AimProjectileDownComponentList.Count)
            {
                var it = m_AimProjectileDownComponentList[m_CurrentIndex];
                it.FlagForDeletion = false;
                it.HitTarget = false;
                m_CurrentIndex++;
                return it;
            }
            else
            {
                // With every entry active, m_CurrentIndex equals Count, so the appended component
                // lands exactly at index m_CurrentIndex. For example, with 128 active entries it
                // becomes index 128 and the count reaches 129.
                var it = new AimProjectileDownComponent();
                it.Reset();
                it.FlagForDeletion = false;
                it.HitTarget = false;

                m_AimProjectileDownComponentList.Add(it);
                m_CurrentIndex++;
                return it;
            }
        }

        public void DeleteAimProjectileDownComponent(int deletedIndex)
        {
            // Swap-remove: with 5 active entries, deleting index 1 drops the count to 4 and swaps
            // slots 1 and 4. The removed component now sits just outside the active range.
            m_CurrentIndex--;
            UtilityFunction.SwapListElements(m_AimProjectileDownComponentList, deletedIndex, m_CurrentIndex);
        }

        public void UpdateAimProjectileDownComponentManager(float deltaTime)
        {
            for (int i = 0; i < m_CurrentIndex; ++i)
            {
                if (m_AimProjectileDownComponentList[i].FlagForDeletion)
                {
                    DeleteAimProjectileDownComponent(i);
                    continue;
                }
            }
        }

        private int m_CurrentIndex = 0;
        private static AimProjectileDownComponentManager m_Instance = new AimProjectileDownComponentManager();
        private const int m_MaxComponentCount = 128;
        private static List<AimProjectileDownComponent> m_AimProjectileDownComponentList;
    }
}
