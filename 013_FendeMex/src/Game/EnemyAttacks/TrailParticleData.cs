/*
 * Holds a trail particle's colour and whether it scales down. The constructor copies the colour
 * field by field.
 */
using Microsoft.Xna.Framework;

namespace FendeMex.Game.EnemyAttacks
{
    class TrailParticleData
    {
        public Vector4 m_Color;
        public bool m_WillScaleDown = false;

        public TrailParticleData(Vector4 color, bool willScaleDown)
        {
            m_Color = new Vector4(color.X, color.Y, color.Z, color.W);
            m_WillScaleDown = willScaleDown;
        }
    }
}
