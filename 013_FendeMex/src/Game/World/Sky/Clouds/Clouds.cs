/*
 * Pooled cloud sprite that follows the same spawn, update and draw cycle as the distant mountains,
 * but takes its rectangle and sheet from CloudData and its spacing from the cloud spawn gaps. Each
 * cloud sits idle until SetNewCloud claims it. UpdateClouds returns DistantLayerdObjectManager's
 * result for it, and the cloud draws only while bActive is set.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using FendeMex.Game.World.Data;
using FendeMex.BeachBattle;
using EnvironmentData = FendeMex.BeachBattle.EnvironmentData;
using SEngine;
using FendeMex.TownMenu;

namespace FendeMex.Game.World.Sky.Clouds
{
    class Clouds : GameObject
    {
        EnvironmentData.TEXTUREToDrawWith texturetouseForBase;

        public Clouds()
            : base()
        {
            bActive = false;
            scale = SceneData.PixelScale;
        }

        public bool SetNewCloud(GameCloudType cloudtype, ref float NextSpawnPoint, float ZDepthForNewPiece)
        {
            bool HasSpawned = false;
            // Returns false without side effects when this cloud is already in use, so a caller
            // can scan a pool for a free one.
            if (!bActive)
            {
                HasSpawned = true;
                GameObject temp = this;
                // CloudData fills texturetouseForBase through ref before placement runs, since
                // arguments are evaluated first.
                DistantLayerdObjectManager.SetNewObjectAtDistance(temp, ref NextSpawnPoint,
                    FendeMex.Game.World.Data.CloudData.GetCloudRectangle(cloudtype, ref texturetouseForBase),
                    ZDepthForNewPiece, WorldData.CloudsSpawnGapMin, WorldData.CloudsSpawnGapMax, WorldData.OceanHorizonHeight, false);
            }
            return HasSpawned;
        }

        public bool UpdateClouds()
        {
            return DistantLayerdObjectManager.UpdateDistantLayerdObjectManagerGameObject(this);
        }

        public void DrawClouds(SpriteBatch pointspritebatch)
        {
            if(bActive)
            {
                switch (texturetouseForBase)
                {
                    case EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands:
                        WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.vikingIslands, false, false, true, false, 1, 0, 0);
                        break;
                    case EnvironmentData.TEXTUREToDrawWith.EV_Tex_EventSheet:
                        WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.EventSheet1, false, false, true, false, 1, 0, 0);
                        break;
                    // Unlike the mountains, there is no Tex_VikingIslands3 case, so that value,
                    // like Tex_VikingIslands2, draws from vikingIslands2.
                    default:
                        WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.vikingIslands2, false, false, true, false, 1, 0, 0);
                        break;
                }
            }
        }
    }
}
