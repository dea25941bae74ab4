/*
 * Builds the stilt house scene on a BeachEnvironmentManager. It sets a daytime sky and a castle
 * beach with mud ground, a grass edge and clear water, then creates a new first background layer
 * and fills it with twelve pieces in list order. Each piece's X is set absolutely. Only the
 * mountains and the first stilt house have Y shifted from their constructor value.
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
    class Preset_StiltEuropeanHouses 
    {
        /// <summary>
        /// A null manager reference would throw on the first assignment, before anything is
        /// replaced.
        /// </summary>
        internal static void SetUpStiltEuropeanHouses(ref BeachEnvironmentManager beachenvironment) 
        {
            
            beachenvironment.beachsky = new BeachSky(SkyType.Sky01);
            beachenvironment.beach = new Beach(BeachGroundType.Castle, BattleFieldGroundType.MudGround, BattleFieldTopEdgeType.Grass, BeachWaterType.ClearBlue);

            // Replacing the layer manager drops any pieces from an earlier preset instead of
            // adding to them.
            beachenvironment.BeachLayerOne = new BGLayerOneManager();
            BeachBGLayerOnePiece piece;
            
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud01);
            piece.vLocation.X = -300;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);    

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud02);
            piece.vLocation.X = -700;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);  

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Mountains);
            // The +17 on Y is relative to the constructor's value, so a constructor Y of 200 would
            // end at 217.
            piece.vLocation.Y += 17;
            piece.vLocation.X = 50;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);  

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Mountains);
            piece.vLocation.Y += 17;
            piece.vLocation.X = -300;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);  

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.FernsInBackground);
            piece.vLocation.X = 450;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
           
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SpruceTree01);
            piece.vLocation.X = 430;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.EuropeanStiltHouse);
            // Only this stilt house gets Y += 52. The second one, at X = 750, keeps its
            // constructor Y, so the two are offset by 52 relative to their default.
            piece.vLocation.Y += 52;
            piece.vLocation.X = 250;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.EuropeanStiltHouse);
            piece.vLocation.X = 750;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Tree01);
            piece.vLocation.X = 720;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SpruceTree02);
            piece.vLocation.X = 680;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Woodenplanks);
            piece.vLocation.X = 350;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            // Boats is the last piece added. Besides the clouds and one mountain, it is the only
            // piece placed at negative X, at -150.
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Boats);
            piece.vLocation.X = -150;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
        }
    }
}
