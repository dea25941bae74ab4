/*
 * Places and scrolls the town scenery. A TownManager keeps three TownGroups, and each TownGroup
 * fills a list of Building sprites from the layout data of one town. Each Building stands on the
 * ocean horizon at the town's X plus its own offset, and it turns itself off once it has scrolled
 * past the left screen edge. A group reports that it has finished when its rightmost building has
 * gone off screen. The manager then reuses that group for the next town name on the selected
 * route. Nothing in this file updates or draws while the WorldBoss route is selected.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Game.World.Data;
using FendeMex.TownMenu;
namespace FendeMex.Game.World.Town
{
    class Building: GameObject
    {
         public Building()
        {
            // Starts inactive, so SetUpBuilding will accept it.
            bActive = false;
           SetZDepth(WorldData.ClosestVillageLineZDepthMax);
           scale = SceneData.PixelScale;
        }
        /// <summary>
        /// Places the building only while it is inactive and returns whether it did. A building
        /// that is still active is left alone, and the call returns false.
        /// </summary>
        public bool SetUpBuilding(BuildingData buildingdata,int XPosForTown)
        {
            var didSetUpBuilding = false;
            if(!bActive)
            {
                DrawRect = TownPieceData.GetDrawRectforTownPiece(buildingdata.townstructure);
                vLocation.X = buildingdata. OffsetFromX;
                didSetUpBuilding = true;
                bActive = true;
                SetDrawOriginToCentre();
                // Each branch sets the vertical anchor for its structures as the rectangle's
                // height plus or minus a few source pixels, relative to the horizon line set
                // below. This branch is tested first, so Waterwreck01 and Waterwreck02, which are
                // also listed in the next branch, take this value.
                if(buildingdata.townstructure == TownStructure.Waterwreck01 || 
                    buildingdata.townstructure == TownStructure.Waterwreck02||           
                    buildingdata.townstructure == TownStructure.Castlewithriver ||
                    buildingdata.townstructure == TownStructure.Pond01)
                {
                 DrawOrigin.Y = DrawRect.Height;
                }
                else if(buildingdata.townstructure == TownStructure.Boat ||
                        buildingdata.townstructure == TownStructure.Vikingboat ||
                        buildingdata.townstructure == TownStructure.Boat02 ||  
                        buildingdata.townstructure == TownStructure.Boat03 ||
			            buildingdata.townstructure == TownStructure.Waterwreck01 ||  
                        buildingdata.townstructure == TownStructure.Waterwreck02 ||   
                        buildingdata.townstructure == TownStructure.Shipwreck03 ||
                        buildingdata.townstructure == TownStructure.Rightriver)
                {
                 DrawOrigin.Y = DrawRect.Height-2;
                }
                else if(buildingdata.townstructure == TownStructure.Shipwreck01||
                        buildingdata.townstructure == TownStructure.Leftriver)
                {
                 DrawOrigin.Y = DrawRect.Height-3;
                }
                else if(buildingdata.townstructure == TownStructure.Woodenhouse01)
                {
                 DrawOrigin.Y = DrawRect.Height-4;
                }
                else if(buildingdata.townstructure == TownStructure.Boat04)
                {
                 DrawOrigin.Y = DrawRect.Height-5;
                }
                else if(buildingdata.townstructure == TownStructure.Jetty)
                {
                 DrawOrigin.Y = DrawRect.Height-6;
                }
                else if(buildingdata.townstructure == TownStructure.CowRight||
			            buildingdata.townstructure == TownStructure.HorseLeft||
			            buildingdata.townstructure == TownStructure.Whitecastle||
			            buildingdata.townstructure == TownStructure.Redwidehouse)
                {
                DrawOrigin.Y = DrawRect.Height+1;
                }
                else if(buildingdata.townstructure == TownStructure.Bush02||
			            buildingdata.townstructure == TownStructure.Castlesandtower01||
			            buildingdata.townstructure == TownStructure.Whitesmallhouse||
			            buildingdata.townstructure == TownStructure.Redmainhouse)
                {
                DrawOrigin.Y = DrawRect.Height+2;
                }
                else if(buildingdata.townstructure == TownStructure.Fence||
			            buildingdata.townstructure == TownStructure.Lighthouse||
			            buildingdata.townstructure == TownStructure.Smallbrownhouse||
			            buildingdata.townstructure == TownStructure.Bush01||
			            buildingdata.townstructure == TownStructure.Tower01||
			            buildingdata.townstructure == TownStructure.Brownwatermill||
                        buildingdata.townstructure == TownStructure.Orangehouse01)
                {
                DrawOrigin.Y = DrawRect.Height+4;
                }
                else if(buildingdata.townstructure == TownStructure.Tree02||
			            buildingdata.townstructure == TownStructure.Silhouette01||
			            buildingdata.townstructure == TownStructure.Silhouette02||
			            buildingdata.townstructure == TownStructure.Silhouette03||
			            buildingdata.townstructure == TownStructure.GiantTreehouse||
			            buildingdata.townstructure == TownStructure.Silhouette04||
			            buildingdata.townstructure == TownStructure.Silhouette05||
			            buildingdata.townstructure == TownStructure.Bluewatermill||
			            buildingdata.townstructure == TownStructure.Blueroofhouse02||
                        buildingdata.townstructure == TownStructure.Hay02)
                {
                DrawOrigin.Y = DrawRect.Height+5;
                }
                else if(buildingdata.townstructure == TownStructure.WallFlag)
                {
                DrawOrigin.Y = DrawRect.Height+14;
                }
                else
                {
                // Structures listed in no branch use a height plus 3 anchor.
                DrawOrigin.Y = DrawRect.Height+3;
                }
                
                vLocation.Y = WorldData.OceanHorizonHeight;
                // Final position: one unit below the horizon value, shifted by the town's X.
                vLocation.Y += 1;           
                vLocation.X += XPosForTown;
                // Truncating to an int keeps whole-unit X positions; the cast rounds toward zero,
                // so 100.7 becomes 100 and -3.5 becomes -3.
                vLocation.X = (int)vLocation.X;
            }  
      return didSetUpBuilding;
        }
        public void UpdateBuilding()
        {
          if(bActive)
          {
              // Turns the building off once the screen X of its location plus its scaled width is
              // below 0. For example, a screen X of -50 with a width of 40 at scale 1 gives -10,
              // so the building goes inactive.
              if(RenderMath.TranslateWorldOffsetDistanceToScreenSpace(this,true,false,0, 0).X+DrawRect.Width*scale <0 )
              {
              bActive = false;
              }
          }
        }
        public void DrawnBuilding(SpriteBatch pointspritebatch)
        {
              if (bActive)
                {
                    // Every building is drawn from the vikingIslands sheet, whatever its
                    // structure.
                    WorldOffsetDistanceDraw(
                    pointspritebatch,
                    AssetContainer.vikingIslands,
                    false,
                    false,
                    false,
                    false,
                    1.0f,
                    0, 0);
                }
        }
    }
    /// <summary>
    /// Layout entry for one building: which structure it is and its X offset from the town's
    /// position.
    /// </summary>
    class BuildingData
    {
        public TownStructure townstructure;
        public float OffsetFromX;

        public BuildingData(TownStructure townstructuretype, float _PositionFromX)
        {
            OffsetFromX = _PositionFromX;
            townstructure = townstructuretype;
        }
    }
    class TownGroup
    {
        public bool  Active;
        private List <Building>buildings ;
        /// <summary>
        /// Index of the building with the greatest world X, the one that leaves the screen last.
        /// </summary>
        private int LastIndex;//thie is the index that will be hitting the edge of the screen last
        /// <summary>
        /// Scaled width of that building, used as the margin in the off-screen test.
        /// </summary>
        private float LastIndexSize;
        public TownGroup()
        {
            Active = false;
       }
       public void SetUpTownGroup(TownName townname)
       {
           // The town's world X, which is added to every building's offset.
           var xpositionforthistown = WorldLayoutData.GetTownLocation((int)townname);
           Active = true;
           buildings = new List<Building>();
           var buildingdatalist = WorldLayout.TownLoyoutData.GetBuildingDataForThisTown(townname);

            
            foreach(var building in buildings)
            {
                building.bActive = false;
            }

            for (var i=0;i< buildingdatalist.Length;i++)
            {
                // Uses the existing entry at this index when there is one; otherwise it appends a
                // new Building.
                if(i < buildings.Count)
                {
                    buildings[i].SetUpBuilding(buildingdatalist[i],xpositionforthistown);
                }
                else
                {
                    var b = new Building();
                    b.SetUpBuilding(buildingdatalist[i],xpositionforthistown);
                    buildings.Add(b);
                }
            }

        // The search starts at -1000, so a building at X of -1000 or below is never picked. On
        // ties the strict comparison keeps the earlier index. An empty building list makes the
        // indexing of LastIndex below throw.
        var lastgreatestX = -1000f;
        for(var i = 0 ;i < buildings.Count;i++)
        {
            if(buildings[i].vLocation.X > lastgreatestX)
            {
                lastgreatestX = buildings[i].vLocation.X;
                LastIndex = i;
            }
        }        
        LastIndexSize = buildings[LastIndex].scale *buildings[LastIndex].DrawRect.Width;
       }

       /// <summary>
       /// Returns true only on the update in which the group goes off screen. After that the group
       /// is inactive and returns false until SetUpTownGroup runs again.
       /// </summary>
       public bool UpdateTownGroup()
       {
           var finishedUpdatingandshouldremove = false;
           if(Active)
           {
               foreach(var building in buildings)
               {
                   building.UpdateBuilding();
               }
               var testVector = RenderMath.TranslateWorldOffsetDistanceToScreenSpace(buildings[LastIndex],true,false,0,0);

               // The group finishes when the rightmost building's screen X is more than its own
               // width past the left edge. With LastIndexSize 64, an X of -70 finishes the group
               // and -60 does not.
               if(testVector.X < -LastIndexSize)
               {
                   finishedUpdatingandshouldremove = true;
                   Active = false;
               }
           }
           return finishedUpdatingandshouldremove;
           //wait til last one is offscreen, then disable
       }

       public void DrawTownGroup(SpriteBatch pointspritebatch)
       {
           if(Active)
           {
               foreach(var building in buildings)
               {
                   building.DrawnBuilding(pointspritebatch);
               }
           }
       }
    }
    class TownManager
    {
        List<TownGroup>townmanager;
        /// <summary>
        /// Last town name handed out. Each new request passes it to getNextTownName, so names chain
        /// from one group to the next.
        /// </summary>
        TownName townname;
        public TownManager()
        {
           townname = TownName.None;
            townmanager =  new List<TownGroup>();

        // Fills three groups in turn, starting from TownName.None and the currently selected
        // route.
        for(var i = 0;i <3;i++)
        {
            townname =WorldLayoutData.getNextTownName(townname,TownMenu.RoutePicker.RouteSelectionManager.currentlyselectedRoute);
            var newTown = new TownGroup();
            newTown.SetUpTownGroup(townname);
            townmanager.Add(newTown);
        }   
        }
        public void UpdateTownManager()
        {

            	if(TownMenu.RoutePicker.RouteSelectionManager.currentlyselectedRoute != TownMenu.RoutePicker.Route.WorldBoss)
		        {
					for(var i = 0 ;i < townmanager.Count;i++)
					{
						var shouldreset = townmanager[i].UpdateTownGroup();
						if(shouldreset)
						{
						 // A finished group is rebuilt in place with the next name in the chain,
						 // so there are always three groups.
						 townname =WorldLayoutData.getNextTownName(townname,TownMenu.RoutePicker.RouteSelectionManager.currentlyselectedRoute);
						 townmanager[i].SetUpTownGroup(townname);
						}

					}
		        }
        }
        public void DrawTownManager(SpriteBatch pointspritebatch)
        {
            if(TownMenu.RoutePicker.RouteSelectionManager.currentlyselectedRoute != TownMenu.RoutePicker.Route.WorldBoss)
		    {
                foreach(var townGroup in townmanager)
                {
                     townGroup .DrawTownGroup(pointspritebatch);
                }
            }
        }
    }
}
