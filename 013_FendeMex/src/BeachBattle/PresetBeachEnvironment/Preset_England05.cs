/*
 * Sets up a fixed scene with sky Sky01 and a Castle beach type over MossyGround with a YellowGrass
 * top edge. It then fills a new layer-one manager with eighteen background pieces. The far pieces,
 * two clouds and a plateau, sit at negative X. A row of six wall pieces ending in a gate runs from
 * 760 down to 160, and barriers, a tree, hay, a barrel, a catapult and a skull are placed over
 * that span. Every piece is positioned by X alone and keeps its constructor's Y.
 */
using SEngine;
using FendeMex.BeachBattle;
using Microsoft.Xna.Framework;
using FendeMex.BeachBattle.BeachEnvironment;
using FendeMex.BeachBattle.EnvironmentData;

namespace FendeMex.BeachBattle.PresetBeachEnvironment
{
    class Preset_England05
    {
        /// <summary>
        /// Field writes go through the ref parameter to the caller's variable, which is never
        /// replaced.
        /// </summary>
        internal static void SetUpEngland05(ref BeachEnvironmentManager beachenvironment)
        {
                       beachenvironment.beachsky = new BeachSky(SkyType.Sky01);
                       beachenvironment.beach = new Beach(BeachGroundType.Castle, BattleFieldGroundType.MossyGround, BattleFieldTopEdgeType.YellowGrass, BeachWaterType.ClearBlue);

                       //Layer One
                       beachenvironment.BeachLayerOne = new BGLayerOneManager();
                       // A new piece is assigned to this local in every block, so the repeated
                       // CastleWall entries are separate pieces.
                       BeachBGLayerOnePiece findPiece;

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud02);
                       // The clouds at -800 and -500 and the plateau at -200 are spaced 300 apart,
                       // all left of X 0.
                       findPiece.vLocation.X = -800;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud01);
                       findPiece.vLocation.X = -500;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Plateau);
                       findPiece.vLocation.X = -200;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.CastleWall);
               
                       // The six CastleWall pieces step down by 100 each: 760, 660, 560, 460, 360,
                       // 260. The gate at 160 keeps the same step, so changing the step means
                       // moving the gate as well to keep the run even.
                       findPiece.vLocation.X = 760;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);
	
	                   findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.CastleWall);
                       findPiece.vLocation.X = 660;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.CastleWall);
                       findPiece.vLocation.X = 560;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.CastleWall);
                       findPiece.vLocation.X = 460;

                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.CastleWall);
                       findPiece.vLocation.X = 360;

                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.CastleWall);
                       findPiece.vLocation.X = 260;
               
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.CastleGate);
                       // CastleGate is the leftmost piece of the run, 100 past the last wall at
                       // 260.
                       findPiece.vLocation.X = 160;
               
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SpikeyBarrier);
                       // The two SpikeyBarrier pieces at 300 and 390 lie between the walls at 260
                       // and 460.
                       findPiece.vLocation.X = 300;
            
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SpikeyBarrier);
                       findPiece.vLocation.X = 390;
        
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Tree01);
                       // Tree01 at 490, Hay02 at 620 and Hay01 at 750 spread across the right part
                       // of the wall run.
                       findPiece.vLocation.X = 490;
           
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Hay02);
                       findPiece.vLocation.X = 620;
               
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Hay01);
                       findPiece.vLocation.X = 750;
                 
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.BarrelwithSack);
                       // BarrelwithSack at 520 sits just right of the tree at 490. Catapult at 720
                       // falls between the two hay pieces at 620 and 750.
                       findPiece.vLocation.X = 520;
    
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Catapult);
                       findPiece.vLocation.X = 720;
             
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SkullOnStick);
                       // The single SkullOnStick at 650 is the last piece added, placed 10 to the
                       // left of the wall at 660.
                       findPiece.vLocation.X = 650;

                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

  
        }
    }
}
