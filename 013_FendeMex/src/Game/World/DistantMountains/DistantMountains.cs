/*
 * Pooled background mountain sprite. A piece sits idle until SetNewDistantMountains gives it, with
 * a rectangle and texture chosen for the requested mountain type, to DistantLayerdObjectManager
 * for placement. After that, UpdateDistantMountains defers to the same manager each frame.
 * DrawDistantMountains paints the piece only while bActive is set. DistantMountainsManager owns a
 * fixed pool of these and drives all three calls.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using FendeMex.Game.World.Data;
using FendeMex.BeachBattle;
using EnvironmentData = FendeMex.BeachBattle.EnvironmentData;
using SEngine;
using FendeMex.TownMenu;

namespace FendeMex.Game.World.DistantMountains
{
    class DistantMountains : GameObject
    {
        /// <summary>
        /// Which sheet the rectangle came from. GetDistantMountainsRectangle writes it through ref,
        /// and DrawDistantMountains reads it to pick the texture.
        /// </summary>
        EnvironmentData.TEXTUREToDrawWith texturetouseForBase;

        public DistantMountains()
            : base()
        {
            // Starts inactive so the first spawn request can claim this piece.
            bActive = false;
            scale = SceneData.PixelScale;
        }

        public bool SetNewDistantMountains(DistantMountainType distantmountaintype, ref float NextSpawnPoint, float ZDepthForNewPiece)
        {
            bool HasSpawned = false;
            // An active piece refuses the request and returns false, so the caller moves on to the
            // next pool entry.
            if (!bActive)
            {
                HasSpawned = true;
                GameObject temp = this;
                // The rectangle lookup runs as an argument, so texturetouseForBase is set before
                // placement runs. NextSpawnPoint goes by ref, so the placement call can change
                // where the next piece spawns.
                DistantLayerdObjectManager.SetNewObjectAtDistance(temp, ref NextSpawnPoint,
                    FendeMex.Game.World.Data.DistantMountainsData.GetDistantMountainsRectangle(distantmountaintype, ref texturetouseForBase),
                    ZDepthForNewPiece, WorldData.BigMountainSpawnGapMin, WorldData.BigMountainSpawnGapMax, WorldData.OceanHorizonHeight, false);
            }
            return HasSpawned;
        }

        public bool UpdateDistantMountains()
        {
            // The manager removes this piece from its draw order when this returns true.
            return DistantLayerdObjectManager.UpdateDistantLayerdObjectManagerGameObject(this);
        }

        public void DrawDistantMountains(SpriteBatch pointspritebatch)
        {
            if (bActive)
            {
                switch (texturetouseForBase)
                {
                    case EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands:
                        WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.vikingIslands, false, false, true, false, 1, 0, 0);
                        break;
                    case EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands3:
                        WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.vikingIslands3, false, false, true, false, 1, 0, 0);
                        break;
                    case EnvironmentData.TEXTUREToDrawWith.EV_Tex_EventSheet:
                        WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.EventSheet1, false, false, true, false, 1, 0, 0);
                        break;
                    // Tex_VikingIslands2 and any value not listed above draw from vikingIslands2.
                    default:
                        WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.vikingIslands2, false, false, true, false, 1, 0, 0);
                        break;
                }
            }
        }
    }
}
