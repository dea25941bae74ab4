/*
 * Spawns and draws the distant village line pieces from a fixed pool of 20 VillageLine objects, in
 * the same way the clouds are handled. Each update, once the world origin's X passes
 * NextSpawnPoint and a village line type is active, the first inactive piece is given a random
 * depth. It is then placed through DistantLayerdObjectManager, which also receives NextSpawnPoint
 * by reference along with the closest village line spawn gaps. The piece's pool index goes to a
 * ZDepthDrawSorter, whose DrawOrder list then drives the per-piece update, which drops finished
 * pieces, and the drawing.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;
using FendeMex.BeachBattle;
using EnvironmentData = FendeMex.BeachBattle.EnvironmentData;
using FendeMex.Game.World.Data;
using FendeMex.TownMenu;
namespace FendeMex.Game.World.VillageLine
{
    class VillageLine:GameObject
    {
        private EnvironmentData.TEXTUREToDrawWith texturetouseForBase;
        public VillageLine()
        {
            scale = SceneData.PixelScale;
            bActive = false;
         }
        /// <summary>
        /// Returns true whenever the piece was inactive and was handed to
        /// DistantLayerdObjectManager. Pieces that are already active are skipped and return false.
        /// </summary>
        public bool SetNewVillageLine(Data.VillageLineType villagelinetype,ref float NextSpawnPoint,float ZDepthForNewPiece)
        {
            var madenewvillageline = false;
            if(!bActive)
            {
                madenewvillageline = true;
                // The rectangle lookup also sets texturetouseForBase, which the draw switch reads
                // later. The piece is placed at the ocean horizon height, using the given depth
                // and the min and max spawn gaps.
                DistantLayerdObjectManager.SetNewObjectAtDistance(this,ref NextSpawnPoint,VillageLineData.GetVillageLineRectangle(villagelinetype, out texturetouseForBase),
                ZDepthForNewPiece,WorldData.ClosestVillageLineSpawnGapMin,
                WorldData.ClosestVillageLineSpawnGapMax, WorldData.OceanHorizonHeight,false);
            }
            return madenewvillageline;
        }
        public bool UpdateVillageLine()
        {
            // The returned flag decides whether the manager removes this piece's entry from the
            // draw order.
            return DistantLayerdObjectManager.UpdateDistantLayerdObjectManagerGameObject(this);
        }
        public void  DrawVillageLine(SpriteBatch pointspritebatch)
        {
            // Inactive pieces draw nothing, even if their index is still in the draw order.
            if(bActive)
            {
                switch (texturetouseForBase)
                {
                    case EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands:
                    WorldOffsetDistanceDraw(
                    pointspritebatch,
                    AssetContainer.vikingIslands,
                    false,
                    false,
                    true,
                    false,
                    1.0f,
                    0, 0);
                        break;
                    case EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands3:
                        WorldOffsetDistanceDraw(
                        pointspritebatch,
                        AssetContainer.vikingIslands3,
                        false,
                        false,
                        true,
                        false,
                        1.0f,
                        0, 0);
                        break;
                    case EnvironmentData.TEXTUREToDrawWith.EV_Tex_EventSheet:
                        WorldOffsetDistanceDraw(
                        pointspritebatch,
                        AssetContainer.EventSheet1,
                        false,
                        false,
                        true,
                        false,
                        1.0f,
                        0, 0);
                        break;
                    // Tex_VikingIslands2 and any unlisted value draw from the vikingIslands2
                    // sheet.
                    default:
                        WorldOffsetDistanceDraw(
                        pointspritebatch,
                        AssetContainer.vikingIslands2,
                        false,
                        false,
                        true,
                        false,
                        1.0f,
                        0, 0);
                        break;
                }

            }
        }
    }
    class VillageLineManager
    {
        private ZDepthDrawSorter zdepthdrawsorter;
        private List<VillageLine> villageline;
        /// <summary>
        /// World X that the origin must pass before the next spawn. It starts at 0 and is moved on
        /// by reference through SetNewVillageLine.
        /// </summary>
        private float NextSpawnPoint;
        public VillageLineManager()
        {
            villageline = new List<VillageLine>();
            for(var i = 0; i<20;i++)
            {
             var newvillageline = new VillageLine();
             villageline.Add(newvillageline);
             }
            zdepthdrawsorter = new ZDepthDrawSorter();
            NextSpawnPoint = 0;
        }
        public void UpdateVillageLineManager()
        {
            if(Game.World.Data.WorldLayoutData.CurrentlyActive_VillageLineType !=VillageLineType.None)
            {
                if(Sengine.WorldOriginandScale.X>NextSpawnPoint)
                {
                    // The depth is drawn in hundredths and scaled back. With a range of 0.3 to 0.6
                    // the call is Next(30, 60), and a result of 45 becomes 0.45.
                    float saveOldZpoint = Game1.Rnd.Next((int)(WorldData.ClosestVillageLineZDepthMin*100),(int)(WorldData.ClosestVillageLineZDepthMax*100));
                    saveOldZpoint *= .01f;

                    var madevillageline = false;
                    for(var i = 0; i<villageline.Count;i++)
                    {
                        // Once madevillageline is true, the remaining pieces are skipped, so at
                        // most one piece spawns per update. If every piece is busy, nothing is
                        // added and the check repeats on the next update.
                        if(!madevillageline)
                        {
                            if(villageline[i].SetNewVillageLine(Game.World.Data.WorldLayoutData.CurrentlyActive_VillageLineType,ref NextSpawnPoint,saveOldZpoint))
                            {
                                madevillageline = true;
                                // The sorter gets the new index plus a fresh List<GameObject> of
                                // the whole pool, built by Cast and ToList on every spawn.
                                zdepthdrawsorter.AddNewEntryToList(i, villageline.Cast<SEngine.GameObject>().ToList());
                            }
                        }
                    }
                }
            }
            for(var i = 0; i < zdepthdrawsorter.DrawOrder.Count;i++)
            {
                // Pieces are updated in draw order, and an entry is removed as soon as its piece
                // reports it is finished.
                var shouldremovenow = villageline[zdepthdrawsorter.DrawOrder[i]].UpdateVillageLine();
                if(shouldremovenow)
                {
                    zdepthdrawsorter.RemoveEntryFromListByZDepthListIndex(i);
                }

            }
        }
        public void DrawVillageLineManager(SpriteBatch pointspritebatch)
        {
          // Drawing follows the sorter's DrawOrder, not the pool order.
          for(var i = 0; i < zdepthdrawsorter.DrawOrder.Count;i++)
          {
                villageline[zdepthdrawsorter.DrawOrder[i]].DrawVillageLine(pointspritebatch);
            }
        }

    }
}
