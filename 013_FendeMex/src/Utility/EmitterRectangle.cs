/*
 * A rectangular emitter shape whose random points lie between its corner (0,0) and (m_Width,
 * m_Height), not around a centre. Edge sampling always yields Vector2.Zero.
 */
using Microsoft.CSharp;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.Utility
{
	class EmitterRectangle : EmitterShape
	{
        public float m_Width = 1.0f;
        public float m_Height = 1.0f;

        public override Vector2 GetRandomPointWithinShape()
        {
            // Each axis is drawn independently through GetRandomFloatRange, so the value can be 0
            // but stays below the width or height.
            return new Vector2( UtilityFunction.GetRandomFloatRange( 0.0f, m_Width ), UtilityFunction.GetRandomFloatRange( 0.0f, m_Height ) );
        }

        public override Vector2 GetRandomPointOnShapeEdge()
        {
            return Vector2.Zero;
        }
    }
}
