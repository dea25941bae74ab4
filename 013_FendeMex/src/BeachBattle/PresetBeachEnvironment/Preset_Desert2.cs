/*
 * Sets up a fixed scene with the same sky and beach arguments as SetUpDesert, then fills a new
 * layer-one manager with ten background pieces. Each piece is created from its object type, given
 * an X, and for the two far cacti a Y shift, then added. The scene differs from SetUpDesert only
 * in which pieces are placed and where. The class holds no state, so each call starts from the
 * arguments written here.
 */
using SEngine;
using FendeMex.BeachBattle;
using Microsoft.Xna.Framework;
using FendeMex.BeachBattle.BeachEnvironment;
using FendeMex.BeachBattle.EnvironmentData;

namespace FendeMex.BeachBattle.PresetBeachEnvironment
{
    class Preset_Desert2
    {
        /// <summary>
        /// The ref parameter lets the field writes below reach the caller's variable. The variable
        /// itself is never reassigned.
        /// </summary>
        internal static void SetUpDesert2(ref BeachEnvironmentManager beachenvironment)
        {
                      beachenvironment.beachsky = new BeachSky(SkyType.Sky02);
                       beachenvironment.beach = new Beach(BeachGroundType.SandWithFishingRods, BattleFieldGroundType.SandyGround, BattleFieldTopEdgeType.None, BeachWaterType.ClearBlue);

                       //Layer One
                       beachenvironment.BeachLayerOne = new BGLayerOneManager();
                       // The single local is reassigned to a new piece in every block, so each
                       // added entry is its own piece.
                       BeachBGLayerOnePiece findPiece;

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.DesertMountain);
                       // The mountain sits at -550 here, against -100 in SetUpDesert. The two
                       // SandHills below keep the same X values and Y shift as there.
                       findPiece.vLocation.X = -550;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SandHills);
                       findPiece.vLocation.Y += 17;
                       findPiece.vLocation.X = -900;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SandHills);
                       findPiece.vLocation.Y += 17;
                       findPiece.vLocation.X = -100;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.FarCactus01);
                       // Y is shifted from the constructor's value: 8 less for FarCactus01 and,
                       // below, 14 less for FarCactus02.
                       findPiece.vLocation.Y -= 8;
                       findPiece.vLocation.X =  -350;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.FarCactus02);

                       // Setting X before the Y shift changes nothing, since each line touches
                       // only one coordinate.
                       findPiece.vLocation.X =  150;
                       findPiece.vLocation.Y -= 14;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Cactus);
                       // Cactus and SmallPot both end at X 800, so they share a horizontal
                       // position. BigPot sits 40 to the left at 760.
                       findPiece.vLocation.X = 800;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.CarpetRack);
                       // CarpetRack, Camel, BigPot and SmallPot keep their constructor Y; only X
                       // is set.
                       findPiece.vLocation.X = 510;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Camel);
                       findPiece.vLocation.X = 350;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.BigPot);
                       findPiece.vLocation.X = 760;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SmallPot);
                       findPiece.vLocation.X = 800;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

        }
    }
}
