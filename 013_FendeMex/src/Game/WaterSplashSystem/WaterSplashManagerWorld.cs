/*
 * Keeps a single shared pool of splashes, with 256 created up front. Entries before m_CurrentIndex
 * are live: CreateWaterSplash reuses the slot at m_CurrentIndex and grows the list when all slots
 * are in use, updates swap dead splashes to the end of the live range, and drawing visits only the
 * live range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.Game.WaterSplashSystem
{
    class WaterSplashManagerWorld
    {
        //------------------------------
        //-------Members----------------
        //------------------------------

        private List<WaterSplash> m_WaterSplashList;
      
        private const int m_MaxWaterSplashes = 256;

        /// <summary>
        /// Count of live splashes and the index of the next free slot; it is never larger than the
        /// list's count.
        /// </summary>
        private int m_CurrentIndex;

        //------------------------------
        //-------Methods----------------
        //------------------------------
        public WaterSplashManagerWorld()
        {
            m_WaterSplashList = new List<WaterSplash>();

            for (int i = 0; i < m_MaxWaterSplashes; i++)
            {
                m_WaterSplashList.Add(new WaterSplash());
            }
        }

        /// <summary>
        /// Only drops the live count to zero; the splash instances stay in the list for reuse.
        /// </summary>
        public void Reset()
        {
            m_CurrentIndex = 0;
        }
       
        private static WaterSplashManagerWorld m_Instance = new WaterSplashManagerWorld();

        public static WaterSplashManagerWorld Singleton
        {
            get
            {
                return m_Instance;
            }
        }
       
        public WaterSplash CreateWaterSplash(Vector2 location)
        {
            // Returns null with no sound when "single-player route" and IsPlayingLandBattle are
            // both true or both false, so callers must handle a null result.
            if ((   TownMenu.RoutePicker.RouteSelectionManager.currentlyselectedRoute == 
                    TownMenu.RoutePicker.Route.SinglePlayerGame)
                    == Game1.IsPlayingLandBattle)
            {
                return null;
            }
            
            if (m_CurrentIndex < m_WaterSplashList.Count)
            {
                WaterSplash tempSplash = m_WaterSplashList[m_CurrentIndex];
                tempSplash.vLocation = location;
                    
                tempSplash.SetUpWaterSplash();
                m_CurrentIndex++;

                 Audio.SoundEffectsManager.PlaySPlashSoundEffect();
                return tempSplash;
            }
            else
            {
                // Past the preallocated slots, the list grows by one, and it never shrinks.
                WaterSplash tempSplash = new WaterSplash();
                tempSplash.vLocation = location;

                tempSplash.SetUpWaterSplash();

                m_WaterSplashList.Add(tempSplash);
                m_CurrentIndex++;
                Audio.SoundEffectsManager.PlaySPlashSoundEffect();
                return tempSplash;
            }
        }

        /// <summary>
        /// Example: with 3 live splashes and slot 0 dead, the count drops to 2, slot 0 takes the
        /// splash from slot 2, and the dead one moves to slot 2.
        /// </summary>
        private void DeleteWaterSplash(int deletedIndex)
        {
            if (m_CurrentIndex > 0 && deletedIndex < m_CurrentIndex)
            {
                m_CurrentIndex--;

                //Swap the finished splash to the end of the active part of the list
                WaterSplash temp = m_WaterSplashList[deletedIndex];

                m_WaterSplashList[deletedIndex] = m_WaterSplashList[m_CurrentIndex];
                m_WaterSplashList[m_CurrentIndex] = temp;
            }
        }

        public void UpdateWaterSplashManager( float deltaTime)
        {
            int i = 0;
            // i is not advanced after a delete, so the splash swapped into slot i is updated in
            // the same pass.
            while (i < m_CurrentIndex)
            {
                m_WaterSplashList[i].UpdateWaterSplash(deltaTime);
                if (m_WaterSplashList[i].IsDead())
                {
                    DeleteWaterSplash(i);
                }
                else
                {
                    i++;
                }
            }
        }

        public void DrawWaterSplashManager( SpriteBatch pointspritebatch )
        {
            for (int i = 0; i < m_CurrentIndex; i++)
            {
                m_WaterSplashList[i].DrawWaterSplash(pointspritebatch);
            }
        }
    }
}
