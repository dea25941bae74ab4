/*
 * Provides the art for the rear scenery layer of land battles. A LandBattleBackLayer value becomes
 * a source rectangle on one of the shared sprite sheets, and the sheet and a draw origin are
 * passed back by reference. Every stage gets an untinted colour and the DistanceDraw behaviour.
 * Some pieces are fixed rectangles on the land-battle sheet, others come from DistantMountainsData
 * or LayerPiecesData, and pyramids are picked at random from two variants. The origin is taken
 * from the chosen rectangle's size and then passed through the base class's vertical offset step.
 */
using MathStuff = SEngine.MathStuff;
using Text = SEngine.Text;
using GameObjectLib = SEngine.GameObject;
using LerpHandler = SEngine.LerpHandler_Float;
using ParaTeletext = SEngine.Text.ParagraphTeletext;
using BObject = SEngine.BObject;
using Localization = SEngine.Localization.Localization;


using Xna = Microsoft.Xna.Framework;
using Graphics = Microsoft.Xna.Framework.Graphics;
using Media = Microsoft.Xna.Framework.Media;
using Audio = Microsoft.Xna.Framework.Audio;
using Content = Microsoft.Xna.Framework.Content;
using Input = Microsoft.Xna.Framework.Input;

using FendeMex.Game.World.Data;
using FendeMex.BeachBattle.EnvironmentData;


namespace FendeMex.LandBattles.LandBattleEnvironmentData.BackLayer {
    //====================BACK LAYER======================
    public enum LandBattleBackLayer { BigBlueMountains, DarkTreeSilhouette, Pyramids, YellowTreesTreeline, PinkTintMountainLine, BlueSilhouetteMountain, BambooForestBack, CastleWallBack, Sun,
        DesertMountains, OrangeBrownMountains, FurtherPlateau, SnowyMountains, ChinaMountains, TallThinTreesBack, OrangeRuinsBack, SmallOrangeMountains, BrownMountains, LushPlateauBack,
        HazyMountains, GhostMountainsBack,
        /// <summary>
        /// None has no case in GetLayerItem, so it gets the default 1000x1000 rectangle and keeps
        /// the caller's DrawSheet.
        /// </summary>
        GiantMoon, SunsetClouds, None
    }

    class LandBattleBackLayerGetter : LayerGetterBase
    {
        /// <summary>
        /// The result does not depend on Stage or Wave. Every call gives a white (1,1,1) colour,
        /// which leaves the art untinted, and DistanceDraw, while GapSet is left as passed in.
        /// </summary>
        public override void GetGapsAndTint(int Stage, int Wave, ref int GapSet, ref Xna.Vector3 Clr, ref WorldLayerBehaviourType worldlayertype)
        {
            var stage = (Game.World.Data.TownName)Stage;

           


            Clr = Xna.Vector3.One;
            worldlayertype = WorldLayerBehaviourType.DistanceDraw;
        }

        /// <summary>
        /// The int is cast back to LandBattleBackLayer, so it must use that enum's ordering. MinGap
        /// and MaxInt are not changed here.
        /// </summary>
        public override Xna.Rectangle GetLayerItem(int _backlayertype, ref Graphics.Texture2D DrawSheet, ref Xna.Vector2 DrawOrigin, ref int MinGap, ref int MaxInt, int VerticalOffsetMin, int VerticalOffsetMax)
        {
            var _BackLayerType = (LandBattleBackLayer)_backlayertype;

            // Fallback for any value without a case, such as None or an int outside the enum.
            var GetRect = new Xna.Rectangle(0, 0, 1000, 1000);

            // Rnd.Next(0, 2) yields 0 or 1. Only the Pyramids case uses a random value, and it
            // draws a fresh one.
            var Rand = Game1.Rnd.Next(0, 2);

            var DrawWith = TEXTUREToDrawWith.Tex_VikingIslands;


            switch (_BackLayerType)
            {
                case LandBattleBackLayer.BigBlueMountains:
                    // The rectangle comes from DistantMountainsData, but the sheet is set here and
                    // must match the sheet that rectangle was cut from.
                    GetRect = DistantMountainsData.GetDistantMountainsRectangle(DistantMountainType.BigBlueMountains,ref DrawWith);
                    DrawSheet = AssetContainer.vikingIslands;
                    break;

                case LandBattleBackLayer.DarkTreeSilhouette:
                    GetRect = new Xna.Rectangle(564, 831, 253, 60);
                    DrawSheet = AssetContainer.landBattle;
                    break;

                case LandBattleBackLayer.Pyramids:
                    DrawSheet = AssetContainer.landBattle;
                    Rand = Game1.Rnd.Next(0, 2);
                    // Equal odds between the smaller 171x84 pyramid and the larger 265x128 one.
                    if(Rand == 0)
                        GetRect = new Xna.Rectangle(579, 525, 171, 84);
                    else
                        GetRect = new Xna.Rectangle(759, 270, 265, 128);
                    break;

                case LandBattleBackLayer.YellowTreesTreeline:
                    GetRect = new Xna.Rectangle(613, 510, 137, 14);
                    DrawSheet = AssetContainer.landBattle;
                    break;

                case LandBattleBackLayer.PinkTintMountainLine:
                    GetRect = new Xna.Rectangle(379, 392, 125, 35);
                    DrawSheet = AssetContainer.landBattle;
                    break;

                case LandBattleBackLayer.BlueSilhouetteMountain:
                    GetRect = new Xna.Rectangle(455, 256, 303, 90);
                    DrawSheet = AssetContainer.landBattle;
                    break;

                case LandBattleBackLayer.BambooForestBack:
                    GetRect = new Xna.Rectangle(0, 272, 150, 190);
                    DrawSheet = AssetContainer.landBattle;
                    break;

                case LandBattleBackLayer.CastleWallBack:
                    GetRect = new Xna.Rectangle(269, 273, 96, 120);
                    DrawSheet = AssetContainer.landBattle;
                    break;

                case LandBattleBackLayer.Sun:
                    GetRect = new Xna.Rectangle(73, 713, 90, 86);
                    DrawSheet = AssetContainer.landBattle;
                    break;

                    
                    case LandBattleBackLayer.DesertMountains:
                    GetRect = DistantMountainsData.GetDistantMountainsRectangle(DistantMountainType.DesertMountains, ref DrawWith);
                    DrawSheet = AssetContainer.vikingIslands2;
                    break;

                    case LandBattleBackLayer.OrangeBrownMountains:
                    GetRect = DistantMountainsData.GetDistantMountainsRectangle(DistantMountainType.OrangeBrownMountains, ref DrawWith);
                    DrawSheet = AssetContainer.vikingIslands2;
                    break;

                    case LandBattleBackLayer.FurtherPlateau:
                    // LayerPiecesData receives DrawOrigin by reference, but the origin is replaced
                    // after the switch in any case.
                    GetRect = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.FurtherPlateau, ref DrawOrigin, ref DrawWith);
                    DrawSheet = AssetContainer.vikingIslands;
                    break;

                    case LandBattleBackLayer.SnowyMountains:
                    GetRect = DistantMountainsData.GetDistantMountainsRectangle(DistantMountainType.SnowyMountains, ref DrawWith);
                    DrawSheet = AssetContainer.vikingIslands;
                    break;

                    case LandBattleBackLayer.ChinaMountains:
                    GetRect = DistantMountainsData.GetDistantMountainsRectangle(DistantMountainType.ChinaMountains, ref DrawWith);
                    DrawSheet = AssetContainer.vikingIslands;
                    break;

                    case LandBattleBackLayer.TallThinTreesBack:
                    GetRect = new Xna.Rectangle(163, 630, 46, 169);
                    DrawSheet = AssetContainer.landBattle;
                    break;

                    case LandBattleBackLayer.OrangeRuinsBack:
                    GetRect = new Xna.Rectangle(0, 143, 326, 129);
                    DrawSheet = AssetContainer.landBattle;
                    break;

                    case LandBattleBackLayer.SmallOrangeMountains:
                    GetRect = new Xna.Rectangle(0, 67, 274, 75);
                    DrawSheet = AssetContainer.landBattle;
                    break;

                    case LandBattleBackLayer.BrownMountains:
                    DrawSheet = AssetContainer.vikingIslands;
                    GetRect = DistantMountainsData.GetDistantMountainsRectangle(DistantMountainType.BrownMountains, ref DrawWith);
                    break;


                    case LandBattleBackLayer.LushPlateauBack:
                    DrawSheet = AssetContainer.landBattle;
                    GetRect = new Xna.Rectangle(198, 558, 270, 55);
                    break;

                    case LandBattleBackLayer.HazyMountains:
                    DrawSheet = AssetContainer.vikingIslands2;
                    GetRect = new Xna.Rectangle(99, 203, 359, 79);
                    break;

                    // GhostMountainsBack uses the NightFoggyMountains rectangle on the third
                    // islands sheet.
                    case LandBattleBackLayer.GhostMountainsBack:
                    DrawSheet = AssetContainer.vikingIslands3;
                    GetRect = DistantMountainsData.GetDistantMountainsRectangle(DistantMountainType.NightFoggyMountains, ref DrawWith);
                    break;

                    case LandBattleBackLayer.GiantMoon:
                    DrawSheet = AssetContainer.vikingIslands3;
                    GetRect = new Xna.Rectangle(378, 48, 149, 149);
                    break;

                    case LandBattleBackLayer.SunsetClouds:
                    DrawSheet = AssetContainer.vikingIslands3;
                    GetRect = new Xna.Rectangle(371, 536, 172, 33);
                    break;


            }
            // The origin starts at the rectangle's bottom-right corner, for example (253, 60) for
            // DarkTreeSilhouette, before the vertical offset range adjusts it.
            DrawOrigin = new Xna.Vector2(GetRect.Width, GetRect.Height);
            SetDrawOrigingVertical(ref DrawOrigin, VerticalOffsetMin, VerticalOffsetMax);
            return GetRect;
        }
    }
}
