/*
 * Keeps a fixed pool of 20 DistantMountains and spawns one whenever the world origin's X passes
 * NextSpawnPoint, as long as a distant mountain type is active. Spawned pieces are tracked by pool
 * index in a ZDepthDrawSorter. Its DrawOrder then drives both updating and drawing, and a piece
 * leaves that order when its update returns true.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using FendeMex.Game.World.Data;
using FendeMex.BeachBattle;
using SEngine.Rendering;

namespace FendeMex.Game.World.DistantMountains
{
    class DistantMountainsManager
    {
        private ZDepthDrawSorter zdepthdrawsorter;
        private List<DistantMountains> distantmountains;
        /// <summary>
        /// World X at which the next piece may spawn. It starts at 0 and can change only through
        /// the spawned piece's placement call, which receives it by ref.
        /// </summary>
        float NextSpawnPoint;

        public DistantMountainsManager()
        {
            distantmountains = new List<DistantMountains>();

            // The pool never grows. With all 20 pieces active, no spawn happens, NextSpawnPoint
            // stays put, and the check repeats on later updates.
            for (int aa = 0; aa < 20; aa++)
            {
                DistantMountains tempfromlist = new DistantMountains();
                distantmountains.Add(tempfromlist);
            }

            zdepthdrawsorter = new ZDepthDrawSorter();

            NextSpawnPoint = 0;
        }

        public void UpdateDistantMountainsManager()
        {
            // With type None no new pieces spawn, but pieces already in the draw order still
            // update below.
            if (WorldLayoutData.CurrentlyActive_DistantMountainType != DistantMountainType.None)
            {
                if (SEngine.Sengine.WorldOriginandScale.X > NextSpawnPoint)
                {
                    // Random depth with two decimals. Next takes the bounds times 100 as ints,
                    // with the upper bound excluded, and the result is scaled back by 0.01. For
                    // example, bounds 0.25 and 0.5 give Next(25, 50); a roll of 37 becomes 0.37.
                    float ZDepthForNextIFOctave = Game1.Rnd.Next((int)(WorldData.BigMountainZDepthMin * 100), (int)(WorldData.BigMountainZDepthMax * 100));
                    ZDepthForNextIFOctave *= 0.01f;

                    bool hasspawned = false;
                    for (int YU = 0; YU < distantmountains.Count; YU++)
                    {
                        // Only the first free piece in pool order is spawned per update.
                        if (!hasspawned)
                        {
                            bool UpdateResult = distantmountains[YU].SetNewDistantMountains(WorldLayoutData.CurrentlyActive_DistantMountainType, ref NextSpawnPoint, ZDepthForNextIFOctave);
                            if (UpdateResult == true)
                            {
                                hasspawned = true;
                                // The sorter receives the pool index plus a freshly built
                                // GameObject list view of the whole pool. DrawOrder holds pool
                                // indices, which is why it is used to index distantmountains
                                // below.
                                zdepthdrawsorter.AddNewEntryToList(YU, distantmountains.Cast<SEngine.GameObject>().ToList());
                            }
                        }
                    }
                }
            }

            for (int o = 0; o < zdepthdrawsorter.DrawOrder.Count; o++)
            {
                bool ReturnResult = distantmountains[zdepthdrawsorter.DrawOrder[o]].UpdateDistantMountains();
                if (ReturnResult == true)
                {
                    zdepthdrawsorter.RemoveEntryFromListByZDepthListIndex(o);
                }
            }
        }

        public void DrawDistantMountainsManager(SpriteBatch pointspritebatch)
        {
            // Pieces are drawn in the order the sorter keeps, not in pool order.
            for (int o = 0; o < zdepthdrawsorter.DrawOrder.Count; o++)
            {
                distantmountains[zdepthdrawsorter.DrawOrder[o]].DrawDistantMountains(pointspritebatch);
            }
        }
    }
}
