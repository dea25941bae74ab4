using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FendeMex.Game.WaterSplashSystem
{
    /// <summary>
    /// A pool of water splashes. Live splashes are kept in the slots below m_CurrentIndex, and dead
    /// ones are swapped past it to be reused.
    /// </summary>
    class WaterSplashManager
    {
        // Singleton object
        private static WaterSplashManager m_Instance = new WaterSplashManager();
        // All the WaterSplashes in a list
        private List<WaterSplash> m_WaterSplashList;
        // How many WaterSplashes in existance
        private int m_CurrentIndex;
        // Max amount of WaterSplash
        private const int m_MaxWaterSplashes = 256;

        // Constructor method
        public WaterSplashManager()
        {
            // Create the list
            m_WaterSplashList = new List<WaterSplash>();
            // For a few WaterSplashes, instantise a WaterSplash
            for (int index = 0; index < m_MaxWaterSplashes; ++index)
            {
                // Splashes are allocated ahead of time so that normal play does not allocate new
                // ones.
                m_WaterSplashList.Add(new WaterSplash());
            }
        }

        /// <summary>
        /// Resetting the count only marks every splash as free. Each one is set up again when it is
        /// handed out.
        /// </summary>
        public void Reset()
        {
            // Reset to no WaterSplashes
            m_CurrentIndex = 0;
        }

        public static WaterSplashManager Singleton
        {
            get { return m_Instance; }
        }

        // Creates an WaterSplash at the given location.
        public WaterSplash CreateWaterSplash(Vector2 location)
        {
            // If we can create another WaterSplash
            if (m_CurrentIndex < m_WaterSplashList.Count)
            {
                WaterSplash newWaterSplash = m_WaterSplashList[m_CurrentIndex];
                newWaterSplash.vLocation = location;
                newWaterSplash.SetUpWaterSplash();
                // Increment the amount of WaterSplashes
                ++m_CurrentIndex;
                FendeMex.Audio.SoundEffectsManager.PlaySPlashSoundEffect();
                // Return the newly made WaterSplash
                return newWaterSplash;
            }
            else
            {
                // When the pool runs out it grows by one. The list never shrinks, so the extra
                // splash is reused after that.
                WaterSplash newWaterSplash = new WaterSplash();
                newWaterSplash.vLocation = location;
                newWaterSplash.SetUpWaterSplash();
                m_WaterSplashList.Add(newWaterSplash);
                // Increment the amount of WaterSplashes
                ++m_CurrentIndex;
                FendeMex.Audio.SoundEffectsManager.PlaySPlashSoundEffect();
                // Return the newly made WaterSplash
                return newWaterSplash;
            }
        }

        // Method to delete the WaterSplash at given index from list
        private void DeleteWaterSplash(int deletedIndex)
        {
            // Swapping the dead splash with the last live one keeps the live slots packed together
            // without shifting the list, although their order changes.
            if (m_CurrentIndex > 0 && deletedIndex < m_CurrentIndex)
            {
                // Reduce the amount of WaterSplashes
                --m_CurrentIndex;
                // Move the removed WaterSplash to the end of the list
                WaterSplash temp = m_WaterSplashList[deletedIndex];
                m_WaterSplashList[deletedIndex] = m_WaterSplashList[m_CurrentIndex];
                m_WaterSplashList[m_CurrentIndex] = temp;
            }
        }

        public void UpdateWaterSplashManager(float deltaTime)
        {
            // For all the WaterSplashes
            for (int index = 0; index < m_CurrentIndex; )
            {
                // Update the WaterSplash at the index
                m_WaterSplashList[index].UpdateWaterSplash(deltaTime);
                // If the WaterSplash is dead
                if (m_WaterSplashList[index].IsDead())
                {
                    // Remove it from the list
                    DeleteWaterSplash(index);
                }
                else
                {
                    // The index is not advanced after a removal, because a different splash has
                    // just been swapped into this slot and still needs updating.
                    ++index;
                }
            }
        }

        public void DrawWaterSplashManager(SpriteBatch pointspritebatch)
        {
            // For all the WaterSplashes
            for (int index = 0; index < m_CurrentIndex; ++index)
            {
                m_WaterSplashList[index].DrawWaterSplash(pointspritebatch);
            }
        }
    }
}
