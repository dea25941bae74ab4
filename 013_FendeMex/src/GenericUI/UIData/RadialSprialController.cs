/*
 * Keeps a list of plain GameObjects spread evenly round a centre and places them afresh on every
 * update. Creating the controller builds the objects and sets the radius directly, while
 * SetNewRadius only sets a target that the update walks towards.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine;

namespace FendeMex.GenericUI.UIData
{
    /// <summary>
    /// Objects spaced evenly round a circle that turns at the rotation speed (radians a second).
    /// The radius moves towards the last one set at the speed given with it.
    /// </summary>
    class RadialSprialController
    {
        public List<GameObject> RadialObjects = new List<GameObject>();
        Vector2 Centre;
        float RotationSpeed;
        float Angle;
        float Radius;
        float TargetRadius;
        float RadiusSpeed;

        public void CreateEvenlySpacedRadialController(int NumberOfObjects, Vector2 _Centre, float Speed, float _Radius)
        {
            RadialObjects.Clear();
            for (int i = 0; i < NumberOfObjects; i++)
            {
                RadialObjects.Add(new GameObject());
            }
            Centre = _Centre;
            RotationSpeed = Speed;
            Radius = TargetRadius = _Radius;
            PlaceObjects();
        }

        public void SetNewRadius(float _Radius, float Speed)
        {
            TargetRadius = _Radius;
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
            // The radius moves RadiusSpeed units a second and snaps once it is within one step, so
            // it never overshoots. For example, radius 100, target 50, speed 20 and a 0.5 s frame
            // give a step of 10 and a radius of 90. RadiusSpeed is zero until SetNewRadius is
            // called.
            float Step = RadiusSpeed * DeltaTime;
            if (Math.Abs(TargetRadius - Radius) <= Step)
            {
                Radius = TargetRadius;
            }
            else
            {
                Radius += Math.Sign(TargetRadius - Radius) * Step;
            }
            PlaceObjects();
        }

        void PlaceObjects()
        {
            for (int i = 0; i < RadialObjects.Count; i++)
            {
                // Object i sits i/Count of a turn past Angle, so four objects get offsets of 0,
                // π/2, π and 3π/2. With no objects the loop does nothing.
                float A = Angle + MathHelper.TwoPi * i / RadialObjects.Count;
                RadialObjects[i].vLocation = Centre + new Vector2((float)Math.Cos(A), (float)Math.Sin(A)) * Radius;
            }
        }
    }
}
