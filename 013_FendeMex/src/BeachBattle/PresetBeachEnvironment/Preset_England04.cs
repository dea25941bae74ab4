/*
 * Sets up a fixed scene with sky Sky01 and a pebbles beach over MossyGround with a YellowGrass top
 * edge. It then fills a new layer-one manager with thirteen background pieces. It matches
 * SetUpEngland03 in sky, ground, edge and water, and differs only in the beach type and the
 * pieces. Five of the pieces are SkullOnStick, each built as its own piece and placed by X. No
 * piece has its Y changed.
 */
using SEngine;
using FendeMex.BeachBattle;
using Microsoft.Xna.Framework;
using FendeMex.BeachBattle.BeachEnvironment;
using FendeMex.BeachBattle.EnvironmentData;

namespace FendeMex.BeachBattle.PresetBeachEnvironment
{
    //Skulls
    class Preset_England04
    {
        /// <summary>
        /// The ref parameter carries the field writes back to the caller's variable. The variable
        /// is not reassigned.
        /// </summary>
        internal static void SetUpEngland04(ref BeachEnvironmentManager beachenvironment)
        {
                       beachenvironment.beachsky = new BeachSky(SkyType.Sky01);
                       beachenvironment.beach = new Beach(BeachGroundType.pebbles, BattleFieldGroundType.MossyGround, BattleFieldTopEdgeType.YellowGrass, BeachWaterType.ClearBlue);

                       //Layer One
                       beachenvironment.BeachLayerOne = new BGLayerOneManager();
                       // Each block reassigns this local to a newly built piece before adding it,
                       // so the thirteen entries stay distinct.
                       BeachBGLayerOnePiece findPiece;

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud02);
                       // The clouds use the same X values as in SetUpEngland03, -100 and 200,
                       // while RockyMountains moves from 400 to 300.
                       findPiece.vLocation.X = -100;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud03);
                       findPiece.vLocation.X = 200;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.RockyMountains);
                       findPiece.vLocation.X = 300;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.RockyRocks);
               
                       // RockyRocks at 530 is added before pieces with smaller X, such as the
                       // skull at 400, so X order and the order of the Add calls differ.
                       findPiece.vLocation.X = 530;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);
	
	                   findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SkullOnStick);
                       // SkullOnStick positions across the method are 400, 430, 475, 650 and 820.
                       // The first three form a cluster, 30 and then 45 apart.
                       findPiece.vLocation.X = 400;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SkullOnStick);
                       findPiece.vLocation.X = 430;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SkullOnStick);
                       findPiece.vLocation.X = 475;
                      
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Ruins01);
                       // Ruins01 at 520 sits 10 to the left of RockyRocks at 530.
                       findPiece.vLocation.X = 520;
                      
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Rock01);
                       // Rock01, Rock02 and Deadtree take X 680, 780 and 720, so the dead tree
                       // lands between the two rocks although it is added after both.
                       findPiece.vLocation.X = 680;
               
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Rock02);
                       findPiece.vLocation.X = 780;
                       
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Deadtree);
                       findPiece.vLocation.X = 720;
            
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SkullOnStick);
                       findPiece.vLocation.X = 650;

                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SkullOnStick);
                       findPiece.vLocation.X = 820;
              
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);



        }
    }
}
