/*
 * Keeps a fixed pool of 20 Clouds objects and spawns clouds from it as the world scrolls. Once the
 * world origin's X passes NextSpawnPoint and a cloud type is active, the first pool entry whose
 * SetNewCloud accepts gets a random depth, and its index goes to the ZDepthDrawSorter. That
 * sorter's DrawOrder list of pool indices then drives the per-cloud update, which drops clouds
 * whose UpdateClouds returns true, and the drawing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Rendering;
using System.Collections.Generic;
using System.Linq;
using FendeMex.BeachBattle;
using FendeMex.Game.World.Data;
using FendeMex.TownMenu;
namespace FendeMex.Game.World.Sky.Clouds
{
    class CloudManager
    {
        private ZDepthDrawSorter zdepthdrawsorter;
        private List<Clouds> clouds;
        /// <summary>
        /// World X that Sengine.WorldOriginandScale.X must exceed before another spawn is tried;
        /// SetNewCloud receives it by reference and may move it on.
        /// </summary>
        private float NextSpawnPoint;
        public CloudManager()
        {
            clouds = new List<Clouds>();
            for(var i = 0; i<20;i++)
            {
             var  newcloud = new Clouds();
             clouds.Add(newcloud);
             }
            zdepthdrawsorter = new ZDepthDrawSorter();
            NextSpawnPoint = 0;
        }
        public void UpdateCloudManager()
        {
            if(WorldLayoutData.CurrentlyActive_Cloudtype !=GameCloudType.None)
            {
                if(Sengine.WorldOriginandScale.X>NextSpawnPoint)
                {
                    // The depth is drawn as an integer in hundredths and scaled back. With a range
                    // of 0.5 to 0.8 the call is Next(50, 80), and a result of 63 becomes 0.63.
                    float saveOldZpoint = Game1.Rnd.Next((int)(WorldData.CloudsZDepthMin * 100), (int)(WorldData.CloudsZDepthMax * 100));
                    saveOldZpoint *= .01f;
                    var  madecloud = false;
                    for(var i = 0; i<clouds.Count;i++)
                    {
                        if(!madecloud)
                        {
                            // Once madecloud is true, no further SetNewCloud calls are made, so at
                            // most one cloud spawns per update. If no entry accepts, nothing is
                            // added and the check repeats on the next update.
                            if(clouds[i].SetNewCloud(WorldLayoutData.CurrentlyActive_Cloudtype,ref NextSpawnPoint,saveOldZpoint))
                            {
                                
                                madecloud = true;
                                zdepthdrawsorter.AddNewEntryToList(i, clouds.Cast<SEngine.GameObject>().ToList());
                            }
                        }
                    }
                }
            }
            for(var i = 0; i < zdepthdrawsorter.DrawOrder.Count;i++)
            {
                var shouldremovenow = clouds[zdepthdrawsorter.DrawOrder[i]].UpdateClouds();
                if(shouldremovenow)
                {

                    zdepthdrawsorter.RemoveEntryFromListByZDepthListIndex(i);
                }
            }
        }
        public void DrawCloudManager(SpriteBatch pointspritebatch)
        {
          for(var i = 0; i < zdepthdrawsorter.DrawOrder.Count;i++)
          {
                clouds[zdepthdrawsorter.DrawOrder[i]].DrawClouds(pointspritebatch);
            }

        }
    }
}
