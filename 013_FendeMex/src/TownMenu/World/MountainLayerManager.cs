/*
 * Lays out the near mountain band as a left edge piece, repeated normal tiles and a right edge
 * piece, then updates and draws them with the green stars on top. Tile spacing is computed from
 * the sprite width, the pixel scale and the mountain depth, so pieces placed one tile apart meet
 * on screen after the depth-based offset is applied.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using FendeMex.Game.World.Data;
using FendeMex.TownMenu.World.Sky;
using FendeMex.VikingCharacters.CharacterManager.Hero;

namespace FendeMex.TownMenu.World
{
    internal class MountainLayerManager
    {
        public MountainLayerManager()
        {
            int segmentCount = 1;
            // The width is widened by 1/(1 - depth) so adjacent tiles still touch once depth
            // shrinks their screen movement; for example, with PixelScale 2 and depth 0.5 it gives
            // 512 * 2 * 2 = 2048.
            float tileWidth = 512f * SceneData.PixelScale * (1f / (1f - SceneData.ZDepthOfMountains));
            float nextX = -tileWidth * segmentCount;
            nextX += 500f;
            float startX = nextX;
            closemountains = new List<CloseMountainRange>();
            // With segmentCount 1 this runs for i = 0 and i = 1 and adds three pieces in this
            // order: the left water piece, one normal tile at startX, and the right water piece
            // one tile further on.
            for (int i = 0; i <= segmentCount; i++)
            {
                if (i == 0)
                {
                    CloseMountainRange closeMountainRange = new CloseMountainRange(MountainRangeType.DownToWaterLeftMountainPiece);
                    // Setting the origin X to the full width makes the left piece extend leftwards
                    // from its location, so its right edge meets the point startX + 490.
                    closeMountainRange.DrawOrigin.X = closeMountainRange.DrawRect.Width;
                    closeMountainRange.vLocation.X = startX + 490f;
                    closemountains.Add(closeMountainRange);
                }
                // Only the last pass places the closing piece, at nextX after it has advanced past
                // every normal tile.
                if (i != segmentCount)
                {
                    CloseMountainRange closeMountainRange = new CloseMountainRange(MountainRangeType.normal);
                    closeMountainRange.vLocation.X = nextX;
                    nextX += tileWidth;
                    closemountains.Add(closeMountainRange);
                }
                else
                {
                    CloseMountainRange closeMountainRange = new CloseMountainRange(MountainRangeType.DownToWaterMountainPiece);
                    closeMountainRange.vLocation.X = nextX;
                    closemountains.Add(closeMountainRange);
                }
            }
            greenstarcontainer = new GreenStarContainer();
        }

        public void UpdateMountainLayerManager(float DeltaTime)
        {
            // Stars are updated before the mountains; the mountain update hook currently does
            // nothing.
            greenstarcontainer.UpdateGreenStarContainer(DeltaTime);
            foreach (CloseMountainRange closemountain in closemountains)
            {
                closemountain.UpdateCloseMountains();
            }
        }

        public void DrawMountainLayerManager(SpriteBatch pointspritebatch)
        {
            // Mountains are drawn first so the green stars appear over them.
            foreach (CloseMountainRange closemountain in closemountains)
            {
                closemountain.DrawCloseMountains(pointspritebatch);
            }
            greenstarcontainer.DrawGreenStarContainer(pointspritebatch);
        }

        private List<CloseMountainRange> closemountains;

        private GreenStarContainer greenstarcontainer;
    }
}
