/*
 * Sets up one fixed scene on a BeachEnvironmentManager passed by reference. It picks the sky and
 * the beach from enum values, gives the environment a new layer-one manager, and adds eight
 * background pieces to that manager's layeronepieces. Each piece is created from its object type,
 * given an X and sometimes a Y shift, then added. The class has no fields, so nothing carries over
 * between calls.
 */
using SEngine;
using FendeMex.BeachBattle;
using Microsoft.Xna.Framework;
using FendeMex.BeachBattle.BeachEnvironment;
using FendeMex.BeachBattle.EnvironmentData;

namespace FendeMex.BeachBattle.PresetBeachEnvironment
{
    class Preset_Desert
    {
        /// <summary>
        /// Writes go through the ref parameter to the caller's own variable. The method only
        /// assigns that variable's fields and never replaces the variable itself.
        /// </summary>
        internal static void SetUpDesert(ref BeachEnvironmentManager beachenvironment)
        {
                       beachenvironment.beachsky = new BeachSky(SkyType.Sky02);
                       beachenvironment.beach = new Beach(BeachGroundType.SandWithFishingRods, BattleFieldGroundType.SandyGround, BattleFieldTopEdgeType.None, BeachWaterType.ClearBlue);

                       //Layer One
                       beachenvironment.BeachLayerOne = new BGLayerOneManager();
                       // One local is reused for every piece. Each block gives it a new piece
                       // before changing and adding it, so earlier entries are not overwritten.
                       BeachBGLayerOnePiece findPiece;

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.DesertMountain);
                       // X is set outright. Where a block shifts Y, the shift is relative to
                       // whatever the piece's constructor set.
                       findPiece.vLocation.X = -100;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.DesertBuilding);
                       // Y ends 8 less than the DesertBuilding default, and X becomes -250.
                       findPiece.vLocation.Y -= 8;
                       findPiece.vLocation.X = - 250;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SandHills);
                       // Both SandHills pieces get the same Y shift of 17. Only X differs: -900
                       // here and -100 below, 800 apart.
                       findPiece.vLocation.Y += 17;
                       findPiece.vLocation.X = -900;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SandHills);
                       findPiece.vLocation.Y += 17;
                       findPiece.vLocation.X = -100;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.CoconutTree01);
               
                       // Trees at 480 and 650 alternate with ruins at 400 and 780 along X, all to
                       // the right of the hills.
                       findPiece.vLocation.X = 480;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Ruins01);
                       findPiece.vLocation.X = 400;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.CoconutTree02);
                   
                       findPiece.vLocation.X = 650;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Ruins02);
                       findPiece.vLocation.X = 780;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);
        }
    }
}
