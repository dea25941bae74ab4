/*
 * Defines emitter shapes that hand out random points; the circle returns points relative to (0,0),
 * either inside or exactly on a circle of radius m_Radius.
 */
using System;

using Microsoft.Xna.Framework;

namespace FendeMex.Utility
{ 
    abstract class EmitterShape
    {
        public abstract Vector2 GetRandomPointWithinShape();
        public abstract Vector2 GetRandomPointOnShapeEdge();

        private ShapeType m_ShapeType = ShapeType.POINT;
    }

    class EmitterCircle : EmitterShape
    {
        public float m_Radius = 1.0f;
        public override Vector2 GetRandomPointWithinShape()
        {
            // A random angle in radians, from 0 to 2π, fed to Cos and Sin.
            double _random = UtilityFunction.GetRandomDoubleRange(0.0f, 2 * Math.PI);
            double _radiusSqRoot = UtilityFunction.GetRandomDoubleRange(0.0, m_Radius);

            return new Vector2((float)(_radiusSqRoot * Math.Cos(_random)), (float)(_radiusSqRoot * Math.Sin(_random)));
        }

        public override Vector2 GetRandomPointOnShapeEdge()
        {
            double _random = UtilityFunction.GetRandomDoubleRange(0.0f, 2 * Math.PI);

            // Edge points lie exactly m_Radius away, e.g. radius 1 at angle 0 gives (1, 0).
            return new Vector2((float)(m_Radius * Math.Cos(_random)), (float)(m_Radius * Math.Sin(_random)));
        }
    }
}
