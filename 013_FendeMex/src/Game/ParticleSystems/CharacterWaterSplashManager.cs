/*
 * Holds a single shared list of character splashes, reached through GetInstance. Creating a splash
 * places it, sets it up, adds it and plays the splash sound. Each update advances every splash and
 * drops the finished ones, and drawing shows the rest in the order they were created.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Game.WaterSplashSystem;

namespace FendeMex.Game.ParticleSystems
{
    /// <summary>
    /// Splashes of characters landing in the water; each one is dropped once its animation ends.
    /// </summary>
    class CharacterWaterSplashManager
    {
        private static CharacterWaterSplashManager m_Instance = new CharacterWaterSplashManager();
        private List<WaterSplash> m_Splashes = new List<WaterSplash>();

        public static CharacterWaterSplashManager GetInstance()
        {
            return m_Instance;
        }

        public void CreateCharacterWaterSplash(Vector2 location)
        {
            WaterSplash splash = new WaterSplash();
            splash.vLocation = location;
            splash.SetUpWaterSplash();
            m_Splashes.Add(splash);
            FendeMex.Audio.SoundEffectsManager.PlaySPlashSoundEffect();
        }

        public void UpdateCharacterWaterSplashManager(float DeltaTime)
        {
            // The loop runs backwards, so RemoveAt does not shift a splash that has not been
            // updated yet into the slot that was just handled.
            for (int i = m_Splashes.Count - 1; i > -1; i--)
            {
                m_Splashes[i].UpdateWaterSplash(DeltaTime);
                if (m_Splashes[i].IsDead())
                {
                    m_Splashes.RemoveAt(i);
                }
            }
        }

        public void DrawCharacterWaterSplashManager(SpriteBatch pointspritebatch)
        {
            for (int i = 0; i < m_Splashes.Count; i++)
            {
                m_Splashes[i].DrawWaterSplash(pointspritebatch);
            }
        }
    }
}
