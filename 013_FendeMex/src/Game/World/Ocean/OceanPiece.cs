/*
 * One horizontal water strip at a fixed depth, positioned and drawn through a
 * WorldOffsetDistanceTileDraw helper, that blends over when the active ocean type changes. The
 * constructor picks the strip's rectangle and sheet from OceanData, sets a depth from the layer
 * index and advances the shared Y for the next layer. Each update compares WorldLayoutData's
 * current ocean type with the one last seen. On a change, a second GameObject is loaded with the
 * new strip and its alpha is driven toward a target over the base. When the target is reached, the
 * base takes the new strip and the overlay stops drawing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

using FendeMex.BeachBattle;
using EnvironmentData = FendeMex.BeachBattle.EnvironmentData;
using FendeMex.Game.World.Sky.SkyGradient;
using FendeMex.Game.World.Data;
using FendeMex.TownMenu;

namespace FendeMex.Game.World.Ocean
{
    class OceanPiece : GameObject
    {
        private WorldOffsetDistanceTileDraw worldoffsetdistancetiledraw;
        /// <summary>
        /// Overlay that carries the incoming ocean type's strip during a transition. It shares this
        /// piece's scale, starting Y and depth.
        /// </summary>
        private GameObject BelndingOceanObject;

        private EnvironmentData.TEXTUREToDrawWith texturetouseForBase;
        /// <summary>
        /// Sheet for the overlay's rectangle, set on each ocean type change.
        /// </summary>
        private EnvironmentData.TEXTUREToDrawWith texturetouseForBlend;

        /// <summary>
        /// Ocean type most recently taken from WorldLayoutData. During a transition, the overlay
        /// shows this type while the base still shows the old one.
        /// </summary>
        private OceanType Currentoceantype;
        private int LayerIndex;
        private bool TransitionIsActive;

        public OceanPiece(int _LayerIndex, int TotalLayers, ref float Yposition)
            : base()
        {
            Currentoceantype = WorldLayoutData.CurrentlyActive_OceanType;
            LayerIndex = _LayerIndex;

            BelndingOceanObject = new GameObject();
            BelndingOceanObject.scale = SceneData.PixelScale;
            BelndingOceanObject.vLocation.Y = Yposition;

            TransitionIsActive = false;

            DrawRect = OceanData.GetRectangleForWaterSurface(LayerIndex, Currentoceantype, ref texturetouseForBase);

            scale = SceneData.PixelScale;

            vLocation.Y = Yposition;
            worldoffsetdistancetiledraw = new WorldOffsetDistanceTileDraw();

            // Depth falls linearly from OceanMaxZDepth at the horizon toward
            // OceanMinZDepth_IsNegativeValueOrZero: the fraction 1 - index/total is scaled by max
            // minus min, then min is added. With 15 layers, layer 0 gets the maximum and layer 14
            // gets min plus 1/15 of the span, so the minimum itself is never reached.
            float TempZValue = 1 - (LayerIndex / (float)TotalLayers);
            TempZValue *= (WorldData.OceanMaxZDepth + (-WorldData.OceanMinZDepth_IsNegativeValueOrZero));
            TempZValue += WorldData.OceanMinZDepth_IsNegativeValueOrZero;

            SetZDepth(TempZValue);
            BelndingOceanObject.SetZDepth(TempZValue);
            // The step to the next layer is fixed at 10 * scale, independent of this strip's
            // rectangle height.
            Yposition += 10 * scale;
        }

        public void UpdateOceanPiece(float DeltaTime)
        {
            // A further change mid-transition restarts the blend with the newest type. Meanwhile
            // the base keeps the type it showed before the first change.
            if(WorldLayoutData.CurrentlyActive_OceanType != Currentoceantype) //Need to transition to new layout
            {
                TransitionIsActive = true;
                Currentoceantype = WorldLayoutData.CurrentlyActive_OceanType;
                BelndingOceanObject.DrawRect = OceanData.GetRectangleForWaterSurface(LayerIndex, Currentoceantype, ref texturetouseForBlend);
                // Starts the overlay's alpha change, timed by SkyGradientManager.DefaultBlendTime.
                BelndingOceanObject.SetAlpha(false, SkyGradientManager.DefaultBlendTime, 0, 1);
            }

            if (TransitionIsActive)
            {
                BelndingOceanObject.UpdateColours(DeltaTime);
                // Exact float equality: the transition ends only when UpdateColours leaves fAlpha
                // equal to fTargetAlpha.
                if (BelndingOceanObject.fAlpha == BelndingOceanObject.fTargetAlpha) // then finishd transition
                {
                    TransitionIsActive = false;
                    // Reloading the base, instead of copying the overlay's rectangle, means
                    // EV_Icy's horizon re-rolls its random strip here.
                    DrawRect = OceanData.GetRectangleForWaterSurface(LayerIndex, Currentoceantype, ref texturetouseForBase);
                    TransitionIsActive = false;
                }
            }

            worldoffsetdistancetiledraw.UpdatePositionForWorldOffsetDistanceTileDraw(this, true, false, true, false);

            if (TransitionIsActive)
            {
                // Set after the position update so the overlay follows this frame's base location.
                BelndingOceanObject.vLocation = vLocation;
            }
        }

        public void DrawOceanPiece(SpriteBatch pointspritebatch)
        {
            // The base is submitted first and the overlay after it. A texture value outside the
            // four cases draws nothing, since there is no default branch.
            switch (texturetouseForBase)
            {
                case EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands:
                    worldoffsetdistancetiledraw.DrawPositionForWorldOffsetDistanceTileDraw(pointspritebatch, AssetContainer.vikingIslands, this, true, false);
                    break;
                case EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands2:
                    worldoffsetdistancetiledraw.DrawPositionForWorldOffsetDistanceTileDraw(pointspritebatch, AssetContainer.vikingIslands2, this, true, false);
                    break;
                case EnvironmentData.TEXTUREToDrawWith.EV_Tex_EventSheet:
                    worldoffsetdistancetiledraw.DrawPositionForWorldOffsetDistanceTileDraw(pointspritebatch, AssetContainer.EventSheet1, this, true, false);
                    break;
                case EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands3:
                    worldoffsetdistancetiledraw.DrawPositionForWorldOffsetDistanceTileDraw(pointspritebatch, AssetContainer.vikingIslands3, this, true, false);
                    break;
            }
            if(TransitionIsActive)
            {
                switch (texturetouseForBlend)
                {
                    case EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands:
                        worldoffsetdistancetiledraw.DrawPositionForWorldOffsetDistanceTileDraw(pointspritebatch, AssetContainer.vikingIslands, BelndingOceanObject, true, false);
                        break;
                    case EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands2:
                        worldoffsetdistancetiledraw.DrawPositionForWorldOffsetDistanceTileDraw(pointspritebatch, AssetContainer.vikingIslands2, BelndingOceanObject, true, false);
                        break;
                    case EnvironmentData.TEXTUREToDrawWith.EV_Tex_EventSheet:
                        worldoffsetdistancetiledraw.DrawPositionForWorldOffsetDistanceTileDraw(pointspritebatch, AssetContainer.EventSheet1, BelndingOceanObject, true, false);
                        break;
                    case EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands3:
                        worldoffsetdistancetiledraw.DrawPositionForWorldOffsetDistanceTileDraw(pointspritebatch, AssetContainer.vikingIslands3, BelndingOceanObject, true, false);
                        break;
                }
            }
        }
    }
}
