/*
 * Lays out the peaceful village scene. The manager gets a daytime sky, a sand beach with mossy
 * ground and a yellow grass edge, and a freshly made first background layer. Ten pieces are then
 * created in turn, positioned and appended to layeronepieces, so the list holds them in the order
 * written here.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FendeMex;
using FendeMex.BeachBattle;
using FendeMex.BeachBattle.BeachEnvironment;
using FendeMex.BeachBattle.EnvironmentData;

namespace FendeMex.BeachBattle.PresetBeachEnvironment
{
    class Preset_PeacefulVillage 
    {
        /// <summary>
        /// The manager passed in is changed in place, and its previous sky, beach and layer objects
        /// are replaced, not reused.
        /// </summary>
        internal static void SetUpPeacefulVillage(ref BeachEnvironmentManager beachenvironment) 
        {
            
            beachenvironment.beachsky = new BeachSky(SkyType.Sky01);
            beachenvironment.beach = new Beach(BeachGroundType.Sand, BattleFieldGroundType.MossyGround, BattleFieldTopEdgeType.YellowGrass, BeachWaterType.ClearBlue);

            beachenvironment.BeachLayerOne = new BGLayerOneManager();
            BeachBGLayerOnePiece piece;
            
            // The two clouds sit at negative X, -400 and -700, while most other pieces here have
            // positive X.
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud01);
            piece.vLocation.X = -400;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);    

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud02);
            piece.vLocation.X = -700;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);  

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Mountains);
            // Y is raised by 17 from the constructor's value while X is overwritten, so a default
            // Y of 100 becomes 117.
            piece.vLocation.Y += 17;
            piece.vLocation.X = 150;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);  

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Mountains);
            piece.vLocation.Y += 17;
            piece.vLocation.X = -200;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);  

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.TallGrass);
            // Several pieces cluster between X = 320 and 360: this grass, the yellow spruce and
            // the grass bridge.
            piece.vLocation.X = 350;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
           
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.YellowSpruceTree01);
            piece.vLocation.X = 320;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GiantTree);
            piece.vLocation.X = 590;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SpruceTree02);
            piece.vLocation.X = 700;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GrassBridge);
            piece.vLocation.X = 360;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            // The windmill shares X = 700 with SpruceTree02, and these two are the last pieces
            // added.
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Windmill);
            piece.vLocation.X = 700;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
        
        }
    }

}
