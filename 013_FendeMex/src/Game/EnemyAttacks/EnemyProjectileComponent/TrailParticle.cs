using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;

namespace FendeMex.Game.EnemyAttacks.EnemyProjectileComponent
{
    /// <summary>
    /// Copy of a parent's pose that fades out in place.
    /// </summary>
    class TrailParticle : GameObject
    {
        public bool m_PreDraw = true;
 
        public TrailParticle()
        {
            m_PreDraw = true;
        }

        /// <summary>
        /// Make sure the rectangle draw dimensions of trail particle is set before predrawing it for accurate drawing.
        /// </summary>
        /// <param name="spriteBatch"></param>
        /// <param name="offset"></param>
        public void DrawTrailParticle(SpriteBatch spriteBatch, Vector2 offset)
        {
            // The caller offset is applied only when m_PreDraw is false. The predraw path ignores
            // it.
            if (m_PreDraw)
                this.WorldOffsetDistanceDraw(spriteBatch, AssetContainer.SpriteSheet2, false, false, false);
            else
                WorldOffsetDraw(spriteBatch, AssetContainer.SpriteSheet2, vLocation + offset, scale, Rotation);
        }

    }
}
