/*
 * Pools SwarmComponent objects in one shared list, pre-filled with 64, whose first m_CurrentIndex
 * entries are live. CreateSwarmComponent hands out the next free entry and grows the list once all
 * are live. The per-frame update recycles a flagged component after its particles fade by
 * resetting it and swapping it past the end of the live range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Xml.Serialization;
using FendeMex.Utility;

namespace FendeMex.Game.EnemyAttacks.EnemyProjectileComponent
{
    class SwarmComponentManager
    {
        private const int m_MaxComponentCount = 64;

        private static List<SwarmComponent> m_SwarmComponentList;

        /// <summary>
        /// Entries below this index are live; the rest are free.
        /// </summary>
        private int m_CurrentIndex = 0;

        private static SwarmComponentManager m_Instance = new SwarmComponentManager();

        private SwarmComponentManager()
        {
            m_SwarmComponentList = new List<SwarmComponent>();

            for (int i = 0; i < m_MaxComponentCount; i++)
            {
                m_SwarmComponentList.Add(new SwarmComponent());
            }
        }

        public static SwarmComponentManager Singleton { get { return m_Instance; } }

        /// <summary>
        /// Clears every deletion flag and frees all entries, without calling each entry's own
        /// Reset.
        /// </summary>
        public void Reset()
        {
            for (int i = 0; i < m_SwarmComponentList.Count(); i++)
            {
                m_SwarmComponentList[i].FlagForDeletion = false;
            }

            m_CurrentIndex = 0;
        }

        public SwarmComponent CreateSwarmComponent()
        {
            SwarmComponent swarmComponent = null;
            // The list grows past 64 only when every entry is live; the appended entry lands at
            // index m_CurrentIndex.
            if (m_CurrentIndex < m_SwarmComponentList.Count)
            {
                swarmComponent = m_SwarmComponentList[m_CurrentIndex];
                m_CurrentIndex += 1;
                return swarmComponent;
            }

            swarmComponent = new SwarmComponent();
            m_SwarmComponentList.Add(swarmComponent);
            m_CurrentIndex += 1;
            return swarmComponent;
        }

        /// <summary>
        /// Example: with 5 live entries and deletedIndex 1, m_CurrentIndex drops to 4 and entries 1
        /// and 4 swap, so the former last live entry fills slot 1 and the reset one sits just
        /// outside the live range.
        /// </summary>
        public void DeleteSwarmComponent(int deletedIndex)
        {
            m_CurrentIndex -= 1;
            m_SwarmComponentList[deletedIndex].Reset();
            UtilityFunction.SwapListElements(m_SwarmComponentList, deletedIndex, m_CurrentIndex);
        }

        public void UpdateSwarmComponentManager(float deltaTime)
        {

            for (int i = 0; i < m_CurrentIndex; i++)
            {
                if (m_SwarmComponentList[i].FlagForDeletion == true)
                {
                    // Recycling needs the flag, no visible particles and m_Active all at once.
                    if (m_SwarmComponentList[i].AllParticles_Inactive() == true && m_SwarmComponentList[i].m_Active == true)
                    {
                        DeleteSwarmComponent(i);
                    }
                }

                // After a swap, slot i holds the entry moved in from the end, and that entry is
                // the one updated here.
                m_SwarmComponentList[i].UpdateSwarmComponent(deltaTime);
            }
        }

        public void DrawSwarmComponentManager(SpriteBatch spriteBatch, Vector2 offset)
        {
            for (int i = 0; i < m_CurrentIndex; i++)
            {
                m_SwarmComponentList[i].DrawSwarmComponent(spriteBatch, offset);
            }
        }
    }
}
