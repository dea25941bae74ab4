/*
 * Pools TrailParticleComponent objects in one shared list, pre-filled with 128, whose first
 * m_CurrentIndex entries are live. Components are handed out in order, the list grows when all are
 * live, and each update recycles a flagged component once its particles have faded by swapping it
 * past the end of the live range.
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
    class TrailParticleComponentManager
    {
        private const int m_MaxComponentCount = 128;

        private static List<TrailParticleComponent> m_TrailParticleComponentList;

        /// <summary>
        /// Entries below this index are live; those at or above it are free.
        /// </summary>
        private int m_CurrentIndex = 0;

        private static TrailParticleComponentManager m_Instance = new TrailParticleComponentManager();

        private TrailParticleComponentManager()
        {
            m_TrailParticleComponentList = new List<TrailParticleComponent>();

            for (int i = 0; i < m_MaxComponentCount; i++)
            {
                m_TrailParticleComponentList.Add(new TrailParticleComponent());
            }
        }

        public static TrailParticleComponentManager Singleton { get { return m_Instance; } }

        public void Reset()
        {
            for (int i = 0; i < m_TrailParticleComponentList.Count(); i++)
            {
                m_TrailParticleComponentList[i].FlagForDeletion = false;
            }

            m_CurrentIndex = 0;
        }

        /// <summary>
        /// The returned component keeps whatever state it last had; Initialize rebinds its parent
        /// and timings and clears its deletion flag.
        /// </summary>
        public TrailParticleComponent CreateTrailParticleComponent()
        {
            TrailParticleComponent trailParticleComponent = null;
            if (m_CurrentIndex < m_TrailParticleComponentList.Count)
            {
                trailParticleComponent = m_TrailParticleComponentList[m_CurrentIndex];
                m_CurrentIndex += 1;
                return trailParticleComponent;
            }

            trailParticleComponent = new TrailParticleComponent();
            m_TrailParticleComponentList.Add(trailParticleComponent);
            m_CurrentIndex += 1;
            return trailParticleComponent;
        }

        public void DeleteTrailParticleComponent(int deletedIndex)
        {
            // No Reset is called here, so the component keeps its spawn index until it is
            // initialized again. Example: with 3 live entries, deleting index 0 drops the count to
            // 2 and swaps entries 0 and 2.
            m_CurrentIndex -= 1;
            UtilityFunction.SwapListElements(m_TrailParticleComponentList, deletedIndex, m_CurrentIndex);
        }

        public void UpdateTrailParticleComponentManager(float deltaTime)
        {

            for (int i = 0; i < m_CurrentIndex; i++)
            {
                if (m_TrailParticleComponentList[i].FlagForDeletion == true)
                {
                    // Checked each frame, so a flagged component stays live and drawn until its
                    // last particle fades.
                    if (m_TrailParticleComponentList[i].AllParticles_Inactive() == true)
                    {
                        DeleteTrailParticleComponent(i);
                    }
                }

                // After a swap, slot i holds the entry moved in from the end, and that one is
                // updated here.
                m_TrailParticleComponentList[i].UpdateTrailParticleComponent(deltaTime);
            }
        }

        /// <summary>
        /// Draws only live entries, through the variant that ignores the deletion flag, so fading
        /// trails stay visible.
        /// </summary>
        public void DrawTrailParticleComponentManager(SpriteBatch spriteBatch, Vector2 offset)
        {
            for (int i = 0; i < m_CurrentIndex; i++)
            {
                m_TrailParticleComponentList[i].DrawTrailParticleComponent(spriteBatch, offset);
            }
        }
    }
}
