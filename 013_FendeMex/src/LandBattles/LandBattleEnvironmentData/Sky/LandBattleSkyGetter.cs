/*
 * Chooses the background sky for land battles. Each LandBattleSky value maps to a column one pixel
 * wide and 258 high on a sprite sheet, most of them on the land-battle sheet. Every stage reports
 * an untinted colour with the Sky_rearstretch behaviour. The sheet goes back through DrawSheet and
 * the rectangle is the return value.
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

namespace FendeMex.LandBattles.LandBattleEnvironmentData.Sky{ 
    //====================SKYS======================

    public enum LandBattleSky { BlueSky, YellowGreenForestSky, DarkForestSky, OrangeSunsetSky, BrightYellowDesertSky, SunsetPinkTintSky, GreenishLightSky, GreenishDarkSky, Black, YellowishGreenSky, BlueOrangeSky, HazySky, GhostlySky, DarkGreyOrangeSky, None }

    class LandBattleSkyGetter : LayerGetterBase
    {
        /// <summary>
        /// Stage and Wave do not change the outcome: the colour is always white and the behaviour
        /// Sky_rearstretch, while GapSet is untouched.
        /// </summary>
        public override void GetGapsAndTint(int Stage, int Wave, ref int GapSet, ref Xna.Vector3 Clr, ref WorldLayerBehaviourType worldlayertype)
        {
            var stage = (Game.World.Data.TownName)Stage;

            Clr = Xna.Vector3.One;
            worldlayertype = WorldLayerBehaviourType.Sky_rearstretch;
        }

        /// <summary>
        /// The int is cast to LandBattleSky. DrawOrigin is not derived from the rectangle; only the
        /// vertical offset step is applied to the value passed in.
        /// </summary>
        public override Xna.Rectangle GetLayerItem(int _skytype, ref Graphics.Texture2D DrawSheet, ref Xna.Vector2 DrawOrigin, ref int MinGap, ref int MaxInt, int VerticalOffsetMin, int VerticalOffsetMax)
        {
            var _SkyType = (LandBattleSky)_skytype;

            // Kept for None, which has no case, and for ints outside the enum; the caller's
            // DrawSheet then stays as it was.
            var GetRect = new Xna.Rectangle(0, 0, 1000, 1000);
            switch (_SkyType)
            {
                case LandBattleSky.BlueSky:
                    // The land-battle strips lie in one row at y 734, three pixels apart from x 0
                    // to 30, with DarkGreyOrangeSky further along at x 36. Each is one pixel wide,
                    // so a colour change runs only down the strip's height.
                    GetRect = new Xna.Rectangle(0, 734, 1, 258);
                    DrawSheet = AssetContainer.landBattle;
                    break;

                case LandBattleSky.YellowGreenForestSky:
                    GetRect = new Xna.Rectangle(3, 734, 1, 258);
                    DrawSheet = AssetContainer.landBattle;
                    break;

                case LandBattleSky.DarkForestSky:
                    GetRect = new Xna.Rectangle(6, 734, 1, 258);
                    DrawSheet = AssetContainer.landBattle;
                    break;

                case LandBattleSky.OrangeSunsetSky:
                    GetRect = new Xna.Rectangle(9, 734, 1, 258);
                    DrawSheet = AssetContainer.landBattle;
                    break;

                case LandBattleSky.BrightYellowDesertSky:
                    GetRect = new Xna.Rectangle(12, 734, 1, 258);
                    DrawSheet = AssetContainer.landBattle;
                    break;

                case LandBattleSky.SunsetPinkTintSky:
                    GetRect = new Xna.Rectangle(15, 734, 1, 258);
                    DrawSheet = AssetContainer.landBattle;
                    break;

                case LandBattleSky.GreenishLightSky:
                    GetRect = new Xna.Rectangle(18, 734, 1, 258);
                    DrawSheet = AssetContainer.landBattle;
                    break;

                case LandBattleSky.GreenishDarkSky:
                    GetRect = new Xna.Rectangle(21, 734, 1, 258);
                    DrawSheet = AssetContainer.landBattle;
                    break;

                case LandBattleSky.Black:
                    GetRect = new Xna.Rectangle(24, 734, 1, 258);
                    DrawSheet = AssetContainer.landBattle;
                    break;

                case LandBattleSky.YellowishGreenSky:
                    GetRect = new Xna.Rectangle(27, 734, 1, 258);
                    DrawSheet = AssetContainer.landBattle;
                    break;

                case LandBattleSky.BlueOrangeSky:
                    GetRect = new Xna.Rectangle(30, 734, 1, 258);
                    DrawSheet = AssetContainer.landBattle;
                    break;

                case LandBattleSky.HazySky:
                    // HazySky and GhostlySky sit on other sheets at their own coordinates, so the
                    // sheet and the rectangle have to be changed together.
                    GetRect = new Xna.Rectangle(482, 349, 1, 258);
                    DrawSheet = AssetContainer.vikingIslands2;
                    break;

                case LandBattleSky.GhostlySky:
                    GetRect = new Xna.Rectangle(4, 747, 1, 258);
                    DrawSheet = AssetContainer.vikingIslands3;
                    break;

                case LandBattleSky.DarkGreyOrangeSky:
                    GetRect = new Xna.Rectangle(36, 734, 1, 258);
                    DrawSheet = AssetContainer.landBattle;
                    break;

            }


            SetDrawOrigingVertical(ref DrawOrigin, VerticalOffsetMin, VerticalOffsetMax);
            return GetRect;
        }
    }
}
