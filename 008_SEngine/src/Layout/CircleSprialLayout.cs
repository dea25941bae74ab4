using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace SEngine.Layout
{
    /// <summary>
    /// Used so that you can lay things out like rice on a plate, in rings spiralling out from the centre
    /// </summary>
    public class CircleSprialLayout
    {
        /// <summary>
        /// Takes in a amount of stuff, and a extra radius amount for every layer, the higher width of a thing in pixels (needed for to estimate the amount of things per ring)
        ///  the ellipse it makes, and whether the final ring (outter) for leftover should be evenly spaced around the ring
        /// </summary>
        public static List<Vector2> GetSPiralLayout(int TotalThings, float ExtraRadiusPerLayer, float ObjectHigherWidth, float Ellispoidness, bool FillEvenOnLastRing = false)
        {
            // The first ring has a single object placed at the centre, since the radius starts at
            // zero.
            List<Vector2> positions = new List<Vector2>();
            int leftover = TotalThings;
            float radiusExtra = 0;
            int amounttodothisexpasion = 1;
            float anglediff = 0;
            while (leftover > 0)
            {
                for (int i = 0; i < amounttodothisexpasion; i++)
                {
                    if (leftover > 0)
                    {
                        // Angles start at minus half pi, so each ring begins from the same point
                        // and goes round from there.
                        Vector2 v = MathStuff.GetPointOffsetFromAngle(-(float)(Math.PI / 2) + anglediff * i, radiusExtra * ExtraRadiusPerLayer);
                        v.Y *= Ellispoidness;
                        positions.Add(v);
                        leftover--;
                    }
                }

                radiusExtra++;
                // The ring's circumference divided by the object width, rounded, gives how many
                // fit, e.g. a radius of 10 and a width of 6 fit round(62.8 / 6) = 10.
                float circ = MathStuff.GetCircleCircumnference(ExtraRadiusPerLayer * radiusExtra);
                float amountthatder = circ / ObjectHigherWidth;
                amountthatder = (float)Math.Round(amountthatder);
                // Only with FillEvenOnLastRing does a short last ring spread its leftovers evenly;
                // otherwise they keep the full ring spacing and leave a gap.
                if (leftover < amountthatder && FillEvenOnLastRing)
                {
                    amountthatder = leftover;
                }
                amounttodothisexpasion = (int)amountthatder;
                // If the rounded count is zero, this divides by zero and no object is placed on
                // that ring, so the loop goes on to a larger ring.
                anglediff = (float)(Math.PI * 2 / amountthatder);
            }
            return positions;
        }
    }
}
