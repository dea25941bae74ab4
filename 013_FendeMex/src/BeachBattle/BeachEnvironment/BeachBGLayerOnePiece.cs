/*
 * A single layer-one background piece, drawn as a sprite cut from one of the island sheets. Its
 * type comes either from a town name through BeachBGLayerOneData or straight from the caller.
 * Either way, SetUpRect looks up the source rectangle, origin and sheet through LayerPiecesData,
 * and DrawLayerPiece later picks the sheet from the value SetUpRect stored.
 */
using Microsoft.Xna.Framework.Graphics;
using FendeMex.BeachBattle.EnvironmentData;
using FendeMex.TownMenu;
namespace FendeMex.BeachBattle.BeachEnvironment
{
    class BeachBGLayerOnePiece : SEngine.GameObject
    {
        BeachLayerOneObjecttype layerobjecttype;
        /// <summary>
        /// Sheet selector. SetUpRect seeds it and the lookup may replace it through ref; the draw
        /// switch reads it.
        /// </summary>
        EnvironmentData.TEXTUREToDrawWith texturetouse;
        public BeachBGLayerOnePiece(FendeMex.Game.World.Data.TownName townname)
        {
            Microsoft.Xna.Framework.Vector3 ObjectColour;
            BeachBGLayerOneData.SetUpBeahLayerOne(out layerobjecttype, out ObjectColour, townname);

            // Only the town-name constructor places the piece. It starts at floor height and is
            // then shifted by the horizon routine using the current depth. The type-only
            // constructor leaves vLocation untouched.
            vLocation.Y = SceneData.FloorHeight;
            SEngine.RenderMath.SetToHorizonRelativeForOffsetZoomOrigin(ref vLocation, GetZDepth());

            SetUpRect();
        }

        public BeachBGLayerOnePiece(BeachLayerOneObjecttype _layerobjecttype)
        {
            layerobjecttype = _layerobjecttype;
            SetUpRect();
        }


        void SetUpRect()
        {
            // Reset before the lookup, so any type the lookup leaves unchanged draws from
            // vikingIslands.
            texturetouse = EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands;
            DrawRect = EnvironmentData.LayerPiecesData.GetRectForLayerPiece(layerobjecttype, ref DrawOrigin, ref texturetouse);
            scale = SceneData.PixelScale;
        }

        public void DrawLayerPiece(SpriteBatch pointspritebatch)
        {
            // Depth is forced to zero on every draw, before the sheet is chosen.
            SetZDepth(0);

            switch (texturetouse)
            {
                case TEXTUREToDrawWith.Tex_VikingIslands:
                    {
                        WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.vikingIslands, true, false, false, false, 1f, 0f, 0f);

                        break;
                    }
                case TEXTUREToDrawWith.Tex_VikingIslands3:
                    {
                        WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.vikingIslands3, true, false, false, false, 1f, 0f, 0f);

                        break;
                    }
                // Every other selector value, Tex_VikingIslands2 included, draws from
                // vikingIslands2.
                default:
                    {
                        WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.vikingIslands2, true, false, false, false, 1f, 0f, 0f);

                        break;
                    }
            }
        }
    }
}
