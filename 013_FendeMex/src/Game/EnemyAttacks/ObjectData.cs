/*
 * Plain holder for a sprite's source rectangle, RGBA colour as a Vector4, animation frame count,
 * frame-rate range and texture. Alpha reads and writes the colour's W part.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Game;
using FendeMex.TownMenu;
using FendeMex.Utility;

namespace FendeMex.Game.EnemyAttacks
{
    class ObjectData
    {
        public Rectangle m_DrawRect;
        public Vector4 m_Color;
        public int m_AnimationFrameCount;
        public float m_MinAnimationFrameRate;
        public float m_MaxAnimationFrameRate;

        public float Alpha
        {
            get { return m_Color.W; }
            set { m_Color.W = value; }
        }

        /// <summary>
        /// The constructor, the only one, always replaces this default with the texture it is
        /// given.
        /// </summary>
        public Texture2D m_TextureReference = AssetContainer.SpriteSheet2;

        public ObjectData(Rectangle drawRect, Vector4 color, int animationFrameCount, float minAnimationFrameRate, float maxAnimationFrameRate, Texture2D _Texture)
        {
            m_TextureReference = _Texture;
            m_DrawRect = drawRect;
            m_Color = color;
            m_AnimationFrameCount = animationFrameCount;
            m_MinAnimationFrameRate = minAnimationFrameRate;
            m_MaxAnimationFrameRate = maxAnimationFrameRate;
        }
    }
}
