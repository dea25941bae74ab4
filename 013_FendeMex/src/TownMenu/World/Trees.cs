/*
 * Picks one strip of the darker tree band from the shared sprite sheet and draws it through the
 * world-offset path. The constructor chooses the source rectangle from the tree type, anchors the
 * strip 32 pixels above its bottom, puts it on the darker-tree depth and converts its location
 * relative to the horizon. The update hook is empty.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.VikingCharacters.CharacterManager.Hero;
using SEngine;
using FendeMex.Game.World.Data;
using FendeMex.TownMenu.World;
using Microsoft.Xna.Framework.Input;

namespace FendeMex.TownMenu.World
{
    internal class Trees : GameObject
    {
        public Trees(TreeType treetype)
        {
            // Any tree type not listed falls back to the normal 512-wide strip, so every instance
            // has a non-empty DrawRect.
            switch (treetype)
            {
                case TreeType.normal:
                    DrawRect = new Rectangle(0, 42, 512, 202);
                    break;
                case TreeType.DownToGroundTreePiece:
                    DrawRect = new Rectangle(0, 472, 278, 198);
                    break;
                case TreeType.DownToGroundLeftTreePiece:
                    DrawRect = new Rectangle(0, 763, 278, 198);
                    break;
                default:
                    DrawRect = new Rectangle(0, 42, 512, 202);
                    break;
            }
            // With the 202-pixel normal strip the origin Y is 170; the 198-pixel edge pieces get
            // 166.
            DrawOrigin.Y = DrawRect.Height - 32;
            scale = SceneData.PixelScale;
            vLocation.X = -256f;
            SetZDepth(SceneData.ZDepthOfDarkerTrees);
            tiledrawer = new WorldOffsetDistanceTileDraw();
            // Must run after SetZDepth because it reads GetZDepth(); TreeLayerManager later
            // overwrites only X, keeping the converted Y.
            RenderMath.SetToHorizonRelativeForOffsetZoomOrigin(ref vLocation, GetZDepth());
        }

        public void UpdateTrees()
        {
        }

        public void DrawTrees(SpriteBatch pointspritebatch)
        {
            WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet, true, false, false, false, 1f, 0f, 0f);
        }

        private WorldOffsetDistanceTileDraw tiledrawer;
    }
}
