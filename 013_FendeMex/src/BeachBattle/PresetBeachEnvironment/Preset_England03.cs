/*
 * Sets up a fixed scene with sky Sky01 and a Sand beach over MossyGround with a YellowGrass top
 * edge. It then fills a new layer-one manager with sixteen background pieces. The pieces are
 * clouds, a mountain range, grass, trees, hay, crates and four cow pieces, each positioned by X
 * alone. No Y is changed, so every piece keeps the Y its constructor gives. Several object types
 * are added more than once, and each time a separate piece is created.
 */
using SEngine;
using FendeMex.BeachBattle;
using Microsoft.Xna.Framework;
using FendeMex.BeachBattle.BeachEnvironment;
using FendeMex.BeachBattle.EnvironmentData;

namespace FendeMex.BeachBattle.PresetBeachEnvironment
{
    //Cows
    class Preset_England03
    {
        /// <summary>
        /// Assignments go through the ref parameter into the caller's variable. The method never
        /// swaps that variable for another instance.
        /// </summary>
        internal static void SetUpEngland03(ref BeachEnvironmentManager beachenvironment)
        {
                       beachenvironment.beachsky = new BeachSky(SkyType.Sky01);
                       beachenvironment.beach = new Beach(BeachGroundType.Sand, BattleFieldGroundType.MossyGround, BattleFieldTopEdgeType.YellowGrass, BeachWaterType.ClearBlue);

                       //Layer One
                       beachenvironment.BeachLayerOne = new BGLayerOneManager();
                       // Reused for all sixteen pieces. Each block builds a new piece first, so
                       // entries already added are left as they are.
                       BeachBGLayerOnePiece findPiece;

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud02);
                       // The two clouds are 300 apart on X, at -100 and 200.
                       findPiece.vLocation.X = -100;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud03);
                       findPiece.vLocation.X = 200;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.RockyMountains);
                       // RockyMountains and Tree02 both use X 400.
                       findPiece.vLocation.X = 400;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.WheatGrass);
               
                       // WheatGrass is added after RockyMountains but sits at a smaller X, 330, so
                       // the order of the Add calls does not follow X order.
                       findPiece.vLocation.X = 330;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);
	
	                   findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Tree02);
                       findPiece.vLocation.X = 400;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Tree01);
                       findPiece.vLocation.X = 680;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Hay01);
                       // Hay01 is used three times, at 480, 650 and 750, and Hay02 twice, at 550
                       // and 850. That gives five hay pieces spread from 480 to 850.
                       findPiece.vLocation.X = 480;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Hay02);
                       findPiece.vLocation.X = 550;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Hay01);
                       findPiece.vLocation.X = 650;
                
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Hay01);
                       findPiece.vLocation.X = 750;
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Hay02);
                       findPiece.vLocation.X = 850;
                  
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Crates);
                       // Crates goes at X 300, left of the hay that starts at 480.
                       findPiece.vLocation.X = 300;
                    
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.BigCowRight);
                       // The cows come in two pairs. The Right pieces sit at 470 and 450, 20
                       // apart, and the Left pieces at 650 and 770, 120 apart.
                       findPiece.vLocation.X = 470;
                      
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.BabyCowRight);
                       findPiece.vLocation.X = 450;
             
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.BabyCowLeft);
                       findPiece.vLocation.X = 650;
                  
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

                       findPiece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.BigCowLeft);
                       findPiece.vLocation.X = 770;
                 
                       beachenvironment.BeachLayerOne.layeronepieces.Add(findPiece);

        }
    }
}
