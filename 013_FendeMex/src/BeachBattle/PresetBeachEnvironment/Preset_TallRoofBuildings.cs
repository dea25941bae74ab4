/*
 * Sets up the tall roof scene with a daytime sky, a pebble beach with mud ground, a yellow grass
 * edge and clear water, and a new first background layer. Twelve pieces are appended to that layer
 * in order. Unlike the other daytime presets here, it uses only one mountain and shifts that
 * mountain 50 on Y rather than 17.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FendeMex;
using FendeMex.BeachBattle.BeachEnvironment;
using FendeMex.BeachBattle.EnvironmentData;

namespace FendeMex.BeachBattle.PresetBeachEnvironment
{
    class Preset_TallRoofBuildings 
    {

        /// <summary>
        /// The manager passed in is changed in place, and each of its three assigned members is
        /// replaced outright.
        /// </summary>
        internal static void SetUpTallRoofBuildings(ref BeachEnvironmentManager beachenvironment) 
        {
            
            beachenvironment.beachsky = new BeachSky(SkyType.Sky01);
            beachenvironment.beach = new Beach(BeachGroundType.pebbles, BattleFieldGroundType.MudGround, BattleFieldTopEdgeType.YellowGrass, BeachWaterType.ClearBlue);

            beachenvironment.BeachLayerOne = new BGLayerOneManager();
            BeachBGLayerOnePiece piece;
            
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud01);
            piece.vLocation.X = -100;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);    

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud02);
            // The second cloud is at positive X, 350, while the matching cloud in the other
            // daytime presets here sits at -700.
            piece.vLocation.X = 350;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);  

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Mountains);
            piece.vLocation.X = -250;
            // Y is applied after X here, and the order does not matter because the two coordinates
            // are set independently. A constructor Y of 100 ends as 150.
            piece.vLocation.Y += 50;

            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);  

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.TallRoofHousesOnGrass);
            piece.vLocation.X = 250;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece); 

            // This piece shares X = 250 with the houses just added, so both start at the same
            // horizontal position.
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.TallGrass);
            piece.vLocation.X = 250;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
           
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Tree01);
            piece.vLocation.X = 450;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Tree02);
            piece.vLocation.X = 520;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Logfence);
            piece.vLocation.X = 730;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            // The two log fences sit at 730 and 850, which puts them 120 apart.
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Logfence);
            piece.vLocation.X = 850;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SpikeyBarrier);
            piece.vLocation.X = 350;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SkullOnStick);
            piece.vLocation.X = 480;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SkullOnStick);
            piece.vLocation.X = 560;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
        }
    }
}
