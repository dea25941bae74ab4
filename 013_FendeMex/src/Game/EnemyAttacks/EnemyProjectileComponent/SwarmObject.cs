/*
 * Moves a sprite by its velocity each update and, when not pre-drawn, draws it shifted by a
 * DualSinOscillator offset so it wobbles around its path.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Objects;
using FendeMex.TownMenu;

namespace FendeMex.Game.EnemyAttacks.EnemyProjectileComponent
{
    class SwarmObject : AnimatedGameObject
    {
        private DualSinOscillator m_DualSinOscillator;

        public Vector2 m_Velocity;

        public bool m_PreDraw = true;
 
        /// <summary>
        /// The oscillator gets two random values from 0.20 to 0.49 (Next excludes 50) and two equal
        /// to 20 times SceneData.PixelScale, so objects differ from one another.
        /// </summary>
        public SwarmObject()
        {
            // Initialize
            m_DualSinOscillator = new DualSinOscillator(Game1.Rnd.Next(20, 50) * 0.01f, Game1.Rnd.Next(20, 50) * 0.01f, SceneData.PixelScale * 20, SceneData.PixelScale * 20);
            // Overrides the field initializer, so new objects start in the offset-draw mode.
            m_PreDraw = false;
        }

        /// <summary>
        /// Only velocity is cleared; location and the oscillator keep their state.
        /// </summary>
        public void Reset()
        {
            // Reset 
            m_Velocity = Vector2.Zero;
        }

        /// <summary>
        /// When Pre-draw is toggled to be true, the object will be drawn with the spritebatch draws
        /// </summary>
        /// <param name="spriteBatch"></param>
        /// <param name="offset"></param>
        public void DrawSwarmObject(SpriteBatch spriteBatch, Vector2 offset)
        {
            // The pre-draw path ignores both the offset argument and the oscillator offset.
            if (m_PreDraw)
                this.WorldOffsetDistanceDraw(spriteBatch, AssetContainer.SpriteSheet2, false, false, false);
            else
                this.WorldOffsetDraw(spriteBatch, AssetContainer.SpriteSheet2,
                vLocation + offset + m_DualSinOscillator.CurrentOffset, scale, Rotation);
        }

        public void UpdateSwarmObject(float _DeltaTime)
        {
            m_DualSinOscillator.UpdateDualSinOscillator(_DeltaTime);
            vLocation += m_Velocity *_DeltaTime;
        }
    }
}
