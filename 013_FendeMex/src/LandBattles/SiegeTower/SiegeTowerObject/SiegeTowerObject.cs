/*
 * Defines the siege tower as a drawable game object, along with the piece, wheel and wheel manager
 * types it is built from. SiegeTower_O creates its list of pieces, sets its sprite rectangle,
 * bottom-centre origin, scale and depth, and then converts its location to horizon-relative
 * coordinates. Drawing is a single world-offset draw from the creep sprite sheet.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;
using FendeMex.TownMenu;

namespace FendeMex.LandBattles.SiegeTower.SiegeTowerObject
{
    class SiegeTowerPiece : GameObject
    {
        public SiegeTowerPiece() : base()
        { 
        }
    }

    class SiegeTowerWheel : GameObject
    {
        public SiegeTowerWheel():base() 
        { 
        }
    }

    class SiegeTowerWheelManager 
    {
        public SiegeTowerWheelManager() 
        {
        
        }
    }

    class SiegeTower_O : GameObject
    {
        Vector2 vscale;

        /// <summary>
        /// Holds one piece, added by the constructor; nothing in this file adds more.
        /// </summary>
        List<SiegeTowerPiece> siegetowerpieces;

        public SiegeTower_O() : base()
        {
            siegetowerpieces = new List<SiegeTowerPiece>();

            SiegeTowerPiece st = new SiegeTowerPiece();

            siegetowerpieces.Add(st);

            this.DrawRect = new Rectangle(861, 709, 163, 166);
            // Integer division puts the origin at (81, 166) for the 163x166 rect, the bottom
            // centre, so vLocation marks where the tower's base stands.
            DrawOrigin = new Vector2(DrawRect.Width / 2, DrawRect.Height);

            vLocation = new Vector2(-330, 0);

            vscale = new Vector2(SceneData.PixelScale, SceneData.PixelScale);
            scale = 3;
            // Depth must be set before the horizon conversion below, because that call reads it
            // back through GetZDepth.
            this.SetZDepth(.15f);

            // Converts the (-330, 0) location in place, since it is passed by ref, into
            // horizon-relative coordinates for depth 0.15.
            RenderMath.SetToHorizonRelativeForOffsetZoomOrigin(ref vLocation, this.GetZDepth());
        }

        public void UpdateSiegeTower_O() 
        {
            for(int i =0;i<siegetowerpieces.Count;i++)
            {
            }
        }

        public void DrawSiegeTower_O(SpriteBatch pointspritebatch)
        {
            // Draws DrawRect from AssetContainer.CreepSheet through the base class's world-offset
            // draw; the pieces list is not drawn here.
            WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.CreepSheet, false);
        }
    }
}
