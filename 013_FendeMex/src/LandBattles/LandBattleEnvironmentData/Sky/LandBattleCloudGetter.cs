/*
 * Chooses cloud art for the land-battle sky. A LandBattleClouds value becomes a source rectangle
 * on one of the shared sheets, and every stage gets an untinted colour with the Clouds_Scrolling
 * behaviour. Three cloud types alternate at random between two rectangles, while Ghibli-style and
 * ghost clouds are looked up through CloudData and LayerPiecesData.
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
using FendeMex.BeachBattle.EnvironmentData;
using FendeMex.Game.World.Data;
namespace FendeMex.LandBattles.LandBattleEnvironmentData.Sky{ 
    //====================CLOUDS======================

    public enum LandBattleClouds { Ghibli, OrangeGhibli, OrangeSunset, OrangeDesert, DarkBlue, OrangeGiantRoundish, HazyClouds, GhostClouds, Stars }



    class LandBattleCloudGetter : LayerGetterBase
    {
        /// <summary>
        /// Any Stage or Wave gives the same white colour and Clouds_Scrolling; GapSet is left as
        /// passed in.
        /// </summary>
        public override void GetGapsAndTint(int Stage, int Wave, ref int GapSet, ref Xna.Vector3 Clr, ref WorldLayerBehaviourType worldlayertype)
        {
            var stage = (Game.World.Data.TownName)Stage;

            Clr = Xna.Vector3.One;
            worldlayertype = WorldLayerBehaviourType.Clouds_Scrolling;
        }

        /// <summary>
        /// Unlike the back layer, DrawOrigin is not rebuilt from the rectangle here. It keeps the
        /// caller's value, or whatever LayerPiecesData writes for GhostClouds, before the vertical
        /// step.
        /// </summary>
        public override Xna.Rectangle GetLayerItem(int piecetype, ref Graphics.Texture2D DrawSheet, ref Xna.Vector2 DrawOrigin, ref int MinGap, ref int MaxInt, int VerticalOffsetMin, int VerticalOffsetMax)
        {
            var CloudType = (LandBattleClouds)piecetype;


            // This first random value is replaced in each case that uses one.
            var Rand = Game1.Rnd.Next(0, 2);

            // Reached only for ints outside the enum, since each LandBattleClouds value has a
            // case.
            var GetRect = new Xna.Rectangle(0, 0, 1000, 1000);
            var drawo = TEXTUREToDrawWith.Tex_VikingIslands;
            switch (CloudType)
            {
                case LandBattleClouds.Ghibli:
                    GetRect = CloudData.GetCloudRectangle(GameCloudType.Ghibli, ref drawo);
                    DrawSheet = AssetContainer.vikingIslands;
                    break;

                case LandBattleClouds.OrangeGhibli:
                    GetRect = CloudData.GetCloudRectangle(GameCloudType.OrangeGhibli, ref drawo);
                    DrawSheet = AssetContainer.vikingIslands;
                    break;

                case LandBattleClouds.OrangeSunset:
                    Rand = Game1.Rnd.Next(0, 2);
                    // Next(0, 2) returns 0 or 1, so one of the two rectangles is always chosen,
                    // with equal odds, either a 107x23 piece or an 80x18 one.
                    if (Rand == 0)
                        GetRect = new Xna.Rectangle(599, 634, 107, 23);
                    else if (Rand == 1)
                        GetRect = new Xna.Rectangle(626, 615, 80, 18);
                    DrawSheet = AssetContainer.landBattle;
                    break;

                case LandBattleClouds.OrangeDesert:
                    Rand = Game1.Rnd.Next(0, 2);
                    if (Rand == 0)
                        GetRect = new Xna.Rectangle(518, 610, 107, 23);
                    else if (Rand == 1)
                        GetRect = new Xna.Rectangle(518, 634, 80, 18);
                    DrawSheet = AssetContainer.landBattle;
                    break;

                case LandBattleClouds.DarkBlue:
                    Rand = Game1.Rnd.Next(0, 2);
                    if (Rand == 0)
                        GetRect = new Xna.Rectangle(269, 394, 109, 33);
                    else if (Rand == 1)
                        GetRect = new Xna.Rectangle(445, 651, 80, 26);
                    DrawSheet = AssetContainer.landBattle;
                    break;


                case LandBattleClouds.OrangeGiantRoundish:
                    GetRect = new Xna.Rectangle(818, 843, 206, 69);
                    DrawSheet = AssetContainer.landBattle;
                    break;

                case LandBattleClouds.HazyClouds:
                    GetRect = new Xna.Rectangle(223, 349, 257, 177);
                    DrawSheet = AssetContainer.vikingIslands2;
                    break;

                case LandBattleClouds.GhostClouds:
                    // The ghost cloud rectangle comes from the beach layer data, while its sheet
                    // is set to the third islands sheet here.
                    GetRect = LayerPiecesData.GetRectForLayerPiece(BeachLayerOneObjecttype.SpookyCloud, ref DrawOrigin, ref drawo);
                    DrawSheet = AssetContainer.vikingIslands3;
                    break;

                case LandBattleClouds.Stars:
                    GetRect = new Xna.Rectangle(270, 522, 100, 116);
                    DrawSheet = AssetContainer.vikingIslands3;
                    break;
            }



            SetDrawOrigingVertical(ref DrawOrigin, VerticalOffsetMin, VerticalOffsetMax);
            return GetRect;
        }
    }
}
