using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine;

namespace FendeMex.GenericUI.UIData
{
    /// <summary>
    /// Objects spaced evenly on a circle that turns at RotationSpeed radians a second; the radius
    /// eases toward a new value at the speed given with it.
    /// </summary>
    class RadialSprialController
    {
        public List<GameObject> RadialObjects = new List<GameObject>();
        Vector2 Centre;
        float RotationSpeed;
        float Radius;
        float TargetRadius;
        float RadiusSpeed;
        float Angle;

        public void CreateEvenlySpacedRadialController(int Count, Vector2 _Centre, float _RotationSpeed, float _Radius)
        {
            RadialObjects.Clear();
            for (int i = 0; i < Count; i++)
            {
                RadialObjects.Add(new GameObject());
            }
            Centre = _Centre;
            RotationSpeed = _RotationSpeed;
            Radius = TargetRadius = _Radius;
            Angle = 0;
            Place();
        }

        public void SetNewRadius(float NewRadius, float Speed)
        {
            TargetRadius = NewRadius;
            RadiusSpeed = Speed;
        }

        public float GetRotationSpeed()
        {
            return RotationSpeed;
        }

        public void SetNewSpeed(float Speed)
        {
            RotationSpeed = Speed;
        }

        public void UpdateRadialController(float DeltaTime)
        {
            Angle += RotationSpeed * DeltaTime;
            float step = RadiusSpeed * DeltaTime;
            if (System.Math.Abs(TargetRadius - Radius) <= step)
                Radius = TargetRadius;
            else
                Radius += Radius < TargetRadius ? step : -step;
            Place();
        }

        void Place()
        {
            for (int i = 0; i < RadialObjects.Count; i++)
            {
                float a = Angle + MathHelper.TwoPi * i / RadialObjects.Count;
                RadialObjects[i].vLocation = Centre + new Vector2((float)System.Math.Cos(a), (float)System.Math.Sin(a)) * Radius;
            }
        }
    }
}
