/*
 * Spawns, moves and draws a fixed pool of twenty island sprites on the nearest background layer.
 * ClosestIslandManager hands each new spawn to the first inactive CloseIsland and records its pool
 * index in a ZDepthDrawSorter. It then updates and draws only the indices that sorter lists.
 * Placement and per-frame movement are delegated to DistantLayerdObjectManager. The spawn position
 * NextSpawnPoint is carried between spawns by reference.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using System.Linq;
using SEngine;
using SEngine.Rendering;
using FendeMex.TownMenu;
using FendeMex.Game.World.Data;
using FendeMex.BeachBattle.EnvironmentData;

namespace FendeMex.Game.World.ClosestIsland
{
    /// <summary>
    /// Pooled island piece that starts inactive; texturetouseForBase is filled by IslandData when
    /// the island spawns and picks the sprite sheet at draw time.
    /// </summary>
    class CloseIsland : GameObject
    {
        TEXTUREToDrawWith texturetouseForBase;
        public CloseIsland()
        {
            bActive = false;
            scale = SceneData.PixelScale;
        }

        /// <summary>
        /// Returns true when this island was inactive and was handed to the placement call; an
        /// active island is left untouched and returns false. NextSpawnPoint is passed by reference
        /// so the placement call can update it for the next spawn.
        /// </summary>
        public bool SetNewIsland(ClosestIslandType worldislandtype, ref float NextSpawnPoint,float ZDepthForNewPiece)
        {
            bool bactivated = false;
            if (bActive == false)
            {
                bactivated = true;
                DistantLayerdObjectManager.SetNewObjectAtDistance(this, ref NextSpawnPoint, IslandData.GetClosestIslandRectangle(worldislandtype,ref texturetouseForBase), ZDepthForNewPiece, WorldData.ClosestIslandSpawnGapMin, WorldData.ClosestIslandSpawnGapMax, WorldData.OceanHorizonHeight, false);
            }


            return bactivated;

        }
        
        public bool UpdateCloseIsland() 
        {
            // The manager treats true as the island having finished and drops it from the draw
            // order.
            return DistantLayerdObjectManager.UpdateDistantLayerdObjectManagerGameObject(this);
        }

        public void DrawCloseIsland(SpriteBatch pointspritebatch)
        {
            if (bActive == true)
            {
                
                switch(texturetouseForBase)
                {
                    case TEXTUREToDrawWith.Tex_VikingIslands:
                        WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.vikingIslands, false, false, true, false);
                        break;
                    case TEXTUREToDrawWith.Tex_VikingIslands3:
                        WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.vikingIslands3, false, false, true, false);
                        break;
                    case TEXTUREToDrawWith.EV_Tex_EventSheet:
                        WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.EventSheet1, false, false, true, false);
                        break;
                    // Any other texture value, including Tex_VikingIslands2, draws from the second
                    // Viking islands sheet.
                    default:
                        WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.vikingIslands2, false, false, true, false);
                        break;

                }
            }



        }
    }

    class ClosestIslandManager
    {
        List<CloseIsland> closeislands;

        float NextSpawnPoint;
        SEngine.Rendering.ZDepthDrawSorter zdepthdrawsorter;

        public ClosestIslandManager()
        {
            closeislands = new List<CloseIsland>();
            // The pool size is fixed at 20. When all are active, a spawn is not placed and
            // NextSpawnPoint stays put, so the spawn is retried on the next update.
            for(int i = 0; i < 20; i++)
            {
                CloseIsland newisland = new CloseIsland();
                closeislands.Add(newisland);
            }

            zdepthdrawsorter = new ZDepthDrawSorter();

            NextSpawnPoint = 0;
        }

        public void UpdateClosestIslandManager()
        {
            if (WorldLayoutData.CurrentlyActive_ClosestIslandType != ClosestIslandType.None)
            {
                // A spawn happens once the world origin's X has moved past the stored spawn point.
                if (SEngine.Sengine.WorldOriginandScale.X > NextSpawnPoint)
                {
                    // Depth is drawn as an integer in hundredths and scaled back, giving two
                    // decimals. With bounds of 0.3 and 0.5 this is Next(30, 50), say 42, giving
                    // 0.42; the upper bound is exclusive.
                    float randomZDepth = Game1.Rnd.Next((int)(WorldData.ClosestIslandZDepthMin * 100),
                        (int)(WorldData.ClosestIslandZDepthMax * 100));

                    randomZDepth *= 0.01f;


                    bool breakforloop = false;
                    for (int i = 0; i < closeislands.Count; i++)
                    {
                        // Only the first inactive island takes the spawn; the flag stops later
                        // islands from taking it while the loop runs to the end.
                        if (breakforloop == false)
                        {
                            bool bizactive = closeislands[i].SetNewIsland(WorldLayoutData.CurrentlyActive_ClosestIslandType, ref NextSpawnPoint, randomZDepth);



                            if (bizactive == true)
                            {
                                breakforloop = true;
                                // The sorter receives the pool index plus the pool cast to
                                // GameObject, so DrawOrder holds indices into closeislands.
                                zdepthdrawsorter.AddNewEntryToList(i, closeislands.Cast<GameObject>().ToList());
                            }
                        }
                    }
                }


            }


            
            // Walking backwards lets entries be removed by index without skipping the next one.
            for (int i = zdepthdrawsorter.DrawOrder.Count - 1; i > -1; i--)
            {
                bool bdead = closeislands[zdepthdrawsorter.DrawOrder[i]].UpdateCloseIsland();

                if (bdead == true)
                {

                    zdepthdrawsorter.RemoveEntryFromListByZDepthListIndex(i);
                }

            }
           
        }

        public void DrawClosestIslandManager(SpriteBatch pointspritebatch)
        {
            // Islands are drawn in the order the sorter keeps in DrawOrder; only listed islands
            // are drawn.
            for (int i = 0; i < zdepthdrawsorter.DrawOrder.Count; i++)
            {
                closeislands[zdepthdrawsorter.DrawOrder[i]].DrawCloseIsland(pointspritebatch);
            }

        }
    }
}
