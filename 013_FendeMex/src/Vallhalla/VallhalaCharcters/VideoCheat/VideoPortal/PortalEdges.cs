/*
 * Owns the portal's four edges, built with indices 0 to 3 so that each gets its own colour and
 * spin. Update and draw are passed on to every edge in list order.
 */
using System.Collections.Generic;
using Android.Util;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using Vector2 = Microsoft.Xna.Framework.Vector2;
using Vector3 = Microsoft.Xna.Framework.Vector3;
using Vector4 = Microsoft.Xna.Framework.Vector4;

using SEngine;
using SEngine.Objects;

namespace FendeMex.Vallhalla.VallhalaCharcters.VideoCheat.VideoPortal
{
    class PortalEdges
    {
        List<PortalEdge> portaledges;

        public PortalEdges(float ParentScale)
        {
            portaledges = new List<PortalEdge>();
            // Each index sets one edge's colour, alpha and spin direction in PortalEdge, and four
            // covers every index that PortalEdge handles.
            for (int i = 0; i < 4; i++)
            {
                PortalEdge theedge = new PortalEdge(i, ParentScale);

                portaledges.Add(theedge);
            }
        }

        public void UpdatePortalEdges(float DeltaTime, Vector2 EntireThingWidth)
        {
            for (int i = 0; i < portaledges.Count; i++)
            {
                portaledges[i].UpdatePortalEdge(DeltaTime,EntireThingWidth);
            }
        }

        public void DrawPortalEdges(SpriteBatch pointspritebatch, Vector2 Position, Vector2 EntireWidth)
        {
            // Drawn in index order, so edge 3, the white one, is drawn on top.
            for (int i = 0; i < portaledges.Count; i++)
            {
                portaledges[i].DrawPortalEdge(pointspritebatch, Position, EntireWidth);
            }
        }
    }
}
