/*
 * Wraps a wave's title string and exposes the title's height, 58 scaled by the screen's upward
 * ratio, which Wave passes to its icon layout. Drawing only forwards to the string.
 */
using SEngine;
using SEngine.Localization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.TownMenu.MapViewer.Waves.Title
{
    class WaveTitle: GameObject
    {
        WaveTitleString wavetitlestring;

        public float Height;
        
        public WaveTitle(int WaveNumber)
        {
            wavetitlestring = new WaveTitleString(WaveNumber);

            Height = 58 * Sengine.ScreenRatioUpwardsMultiplier.Y;

        }

        public void UpdateWaveTitle()
        {

        }

        public void DrawWaveTitle(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            wavetitlestring.DrawWaveTitleString(pointspritebatch, Offset);
        }
    }
}
