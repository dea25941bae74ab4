/*
 * Keeps a singleton pool of ParticleSystemController objects, with 256 built up front, where list
 * slots [0, m_CurrentIndex) are the live ones. CreateParticleSystemController hands out the next
 * slot, or appends a new controller once the pre-built slots are in use.
 * UpdateParticleSystemControllerManager updates live controllers and removes those whose
 * FlagForDeletion property is true by resetting them and shrinking the live count. The two draw
 * methods split live controllers by m_BelongsToEnemy, so each one is drawn by exactly one of them,
 * both from AssetContainer.SpriteSheet2.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Utility;

namespace FendeMex.Game.ParticleSystems
{
    class ParticleSystemControllerManager
    {
        /// <summary>
        /// Each controller owns a 256-particle system, so pre-building creates 65,536 Particle
        /// objects up front.
        /// </summary>
        private const int m_MaxComponentCount = 256;
        /// <summary>
        /// Filled by the private constructor, which runs when the static instance field is
        /// initialised.
        /// </summary>
        private static List<ParticleSystemController> m_ParticleSystemControllerList;

        // Singleton instance of system.
        private static ParticleSystemControllerManager m_Instance = new ParticleSystemControllerManager();
        /// <summary>
        /// Both the number of live controllers and the slot the next create call hands out.
        /// </summary>
        private int m_CurrentIndex = 0;

        // Private Constructor, pre-allocate index up to the max size of the system 
        private ParticleSystemControllerManager()
        {
            m_ParticleSystemControllerList = new List<ParticleSystemController>();
            for (int i = 0; i < m_MaxComponentCount; i++)
            {
                m_ParticleSystemControllerList.Add(new ParticleSystemController());
            }
        }

        // thread safe singleton pattern instance 
        public static ParticleSystemControllerManager Singleton
        {
            get
            {
                return m_Instance;
            }
        }

        public void Reset()
        {
            // Covers appended controllers too; they stay in the list after the live count drops to
            // 0, and slot 0 is reused first.
            for (int i = 0; i < m_ParticleSystemControllerList.Count(); i++)
            {
                m_ParticleSystemControllerList[i].m_FlagForDeletion = true;
                m_ParticleSystemControllerList[i].Reset();
            }
            m_CurrentIndex = 0;
        }

        // Gets a particlesystemcontroller, pre-allocate a list up to the systems size, If 
        // it did not allocate, dynamically add in new array.
        public ParticleSystemController CreateParticleSystemController()
        {
            ParticleSystemController _ParticleSystemController = null; //default case

            if(m_CurrentIndex < m_ParticleSystemControllerList.Count)
            {
                _ParticleSystemController = m_ParticleSystemControllerList[m_CurrentIndex];
                // Clearing the flag makes FlagForDeletion read false at once, so the next update
                // keeps this controller.
                _ParticleSystemController.m_FlagForDeletion = false;
                m_CurrentIndex++;

                return _ParticleSystemController;
            }
            else
            {
                // dynamically add another entry into the container
                ParticleSystemController _ParticleSystemController_Dynamic = new ParticleSystemController();
                // A new controller is reset to the zeroed configuration before being unflagged; a
                // reused pre-built slot keeps whatever configuration it last had.
                _ParticleSystemController_Dynamic.Reset();
                _ParticleSystemController_Dynamic.m_FlagForDeletion = false;
                m_ParticleSystemControllerList.Add(_ParticleSystemController_Dynamic);
                m_CurrentIndex++;

                return _ParticleSystemController_Dynamic;
            }
        }

        private void DeleteParticleSystemController(int deletedIndex)
        {
            // The live range shrinks first, so m_CurrentIndex now names the last live slot, which
            // is swapped with the deleted one.
            m_CurrentIndex--;
            m_ParticleSystemControllerList[deletedIndex].Reset();
            UtilityFunction.SwapListElements<ParticleSystemController>(m_ParticleSystemControllerList, deletedIndex, m_CurrentIndex);
        }


        public void UpdateParticleSystemControllerManager(float deltaTime)
        {
            for (int i = 0; i < m_CurrentIndex; i++)
            {
                // This property is true only once the controller is flagged and none of its
                // particles remain alive.
                if (m_ParticleSystemControllerList[i].FlagForDeletion)
                {
                    // The loop then moves on to i + 1, so a controller that lands in slot i during
                    // the removal is not updated until the next call.
                    DeleteParticleSystemController(i);
                }
                else
                {
                    m_ParticleSystemControllerList[i].UpdateController(deltaTime);
                }
            }
        }

        public void DrawParticleSystemControllerManager(SpriteBatch _PointSpriteBatch, Vector2 _Offset)
        {
            for (int i = 0; i < m_CurrentIndex; i++)
            {
                // Flagged controllers are skipped even before their removal on the next update.
                if (!m_ParticleSystemControllerList[i].FlagForDeletion && !m_ParticleSystemControllerList[i].m_BelongsToEnemy)
                {
                    m_ParticleSystemControllerList[i].DrawController(_PointSpriteBatch, AssetContainer.SpriteSheet2, _Offset);
                }
            }
        }

        public void DrawParticleSystemControllerManager_EnemyProjectile(SpriteBatch _PointSpriteBatch, Vector2 _Offset)
        {
            for (int i = 0; i < m_CurrentIndex; i++)
            {
                if (!m_ParticleSystemControllerList[i].FlagForDeletion && m_ParticleSystemControllerList[i].m_BelongsToEnemy)
                {
                    m_ParticleSystemControllerList[i].DrawController(_PointSpriteBatch, AssetContainer.SpriteSheet2, _Offset);
                }
            }
        }
    }
}
