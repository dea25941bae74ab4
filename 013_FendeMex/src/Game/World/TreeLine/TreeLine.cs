/*
 * Draws the tree line as a horizontally tiled strip at the ocean horizon and swaps it out when the
 * active tree line type changes. TreeLineManager watches WorldLayoutData and calls
 * SetNewTreeLineType once for each change. That call starts a lerp that moves the strip away from
 * the horizon. Once the lerp has covered one scaled height, the strip takes the new type's
 * rectangle and texture and lerps back to offset 0. The lerp value is added to the horizon height
 * on every update, so the swap itself happens while the strip is displaced.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;
using FendeMex.BeachBattle;
using EnvironmentData = FendeMex.BeachBattle.EnvironmentData;
using FendeMex.Game.World.Data;
using FendeMex.TownMenu;
namespace FendeMex.Game.World.TreeLine 
{ 
    class TreeLine: GameObject
    {
        private EnvironmentData.TEXTUREToDrawWith texturetouseForBase;
        private WorldOffsetDistanceTileDraw worldoffsetdistancetiledraw;
        /// <summary>
        /// Type the strip switches to on the next swap. It holds the current type when no swap is
        /// pending.
        /// </summary>
        public Data.TreeLineType newtreelinetype;
        private LerpHandler_Float lerper;
        /// <summary>
        /// True from SetNewTreeLineType until the rectangle swap, and false during the return lerp.
        /// </summary>
        private bool LerpingOff;
        public TreeLine(Data.TreeLineType treelinetype)
        {
            worldoffsetdistancetiledraw = new WorldOffsetDistanceTileDraw();
            vLocation = new Vector2(0, WorldData.OceanHorizonHeight);
            newtreelinetype = treelinetype;
            DrawRect =TreeLineData.GetTreeLineRectangle(treelinetype,
            out texturetouseForBase);
            scale = SceneData.PixelScale;
            DrawOrigin.Y = DrawRect.Height;
            SetZDepth(WorldData.TreeLineDepth);
            lerper = new LerpHandler_Float();
            LerpingOff = false;
        }
        /// <summary>
        /// SideEffect - sets lerp
        /// </summary>
        public void SetNewTreeLineType(Data.TreeLineType _newtreelinetype)
        {
            newtreelinetype = _newtreelinetype;
            // The lerp target is twice the scaled on-screen height. With a height of 32, scale 2
            // and a multiplier of 1, the target is 128.
            lerper.SetLerp(false, 0, DrawRect.Height*scale*2*Sengine.ScreenRatioUpwardsMultiplier.Y, .3f, false);
            LerpingOff = true;
        }
        public void UpdateTreeLine(float DeltaTime)
        {
            worldoffsetdistancetiledraw.UpdatePositionForWorldOffsetDistanceTileDraw(this,false,false,true,false);
           lerper.UpdateLerpHandler(DeltaTime);
           if(LerpingOff)
           {
             // The swap happens once the offset passes one full scaled height, which is halfway to
             // the outbound target: 64 in the example above.
             if(lerper.Value > DrawRect.Height*scale*Sengine.ScreenRatioUpwardsMultiplier.Y)
             {
                DrawRect =TreeLineData.GetTreeLineRectangle(newtreelinetype,
                out texturetouseForBase);
                scale = SceneData.PixelScale;
                DrawOrigin.Y = DrawRect.Height;
                LerpingOff = false;
                // Starts the return lerp toward 0 over 0.2, so the new strip moves back onto the
                // horizon.
                lerper.SetLerp(false, 0, 0, .2f, false);
             }           
           }
           // The offset is applied on every update, including when no swap is running; in that
           // case it is the lerp's current value.
           vLocation.Y = WorldData.OceanHorizonHeight + lerper.Value;
        }
        public void DrawTreeLine(SpriteBatch pointspritebatch)
        {
            switch (texturetouseForBase)
            {
                case EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands:
                    worldoffsetdistancetiledraw.DrawPositionForWorldOffsetDistanceTileDraw(pointspritebatch,  AssetContainer.vikingIslands, this, true, false, 1.0f);
                    break;
                case EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands3:
                    worldoffsetdistancetiledraw.DrawPositionForWorldOffsetDistanceTileDraw(pointspritebatch, AssetContainer.vikingIslands3, this, true, false, 1.0f);
                    break;
                case EnvironmentData.TEXTUREToDrawWith.EV_Tex_EventSheet:
                    worldoffsetdistancetiledraw.DrawPositionForWorldOffsetDistanceTileDraw(pointspritebatch,  AssetContainer.EventSheet1, this, true, false, 1.0f);
                    break;
                // Tex_VikingIslands2 and any unlisted value draw from the vikingIslands2 sheet.
                default:
                    worldoffsetdistancetiledraw.DrawPositionForWorldOffsetDistanceTileDraw(pointspritebatch,AssetContainer.vikingIslands2, this, true, false,1.0f);
                    break;
            }

        }
    }
    class TreeLineManager
    {
        ZDepthDrawSorter zdepthdrawsorter;
        private TreeLine treeline;
        private Data.TreeLineType currenttreelinetype;
        public TreeLineManager()
        {
             currenttreelinetype = WorldLayoutData.CurrentlyActive_TreeLinetype;
            treeline = new TreeLine(WorldLayoutData.CurrentlyActive_TreeLinetype);

        }
        public void UpdateTreeLineManager(float DeltaTime)
        {
         // Only a change triggers a new lerp: currenttreelinetype is updated right away, so later
         // frames with the same type do nothing.
         if(WorldLayoutData.CurrentlyActive_TreeLinetype !=currenttreelinetype)
         {
             treeline.SetNewTreeLineType(WorldLayoutData.CurrentlyActive_TreeLinetype);
             currenttreelinetype = WorldLayoutData.CurrentlyActive_TreeLinetype;
         }
         treeline.UpdateTreeLine(DeltaTime);
        }
        public void DrawTreeLineManager(SpriteBatch pointspritebatch)
        {
            treeline.DrawTreeLine(pointspritebatch);
        }
    }
}
