/*
 * Sets up the straw yurt scene by giving the manager a daytime sky, a sand beach over mud ground
 * with a grass edge, and a new first background layer. Twelve pieces are then created, positioned
 * and appended in order. Clouds and mountains come first, followed by two spruces, a yurt, three
 * SkullOnStick pieces, crates and BabyCowLeft.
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
    class Preset_StrawYurts 
    {
        /// <summary>
        /// Works on the manager passed in, replacing its sky, beach and layer objects rather than
        /// editing them.
        /// </summary>
        internal static void SetUpStrawYurts(ref BeachEnvironmentManager beachenvironment) 
        {
            
            beachenvironment.beachsky = new BeachSky(SkyType.Sky01);
            beachenvironment.beach = new Beach(BeachGroundType.Sand, BattleFieldGroundType.MudGround, BattleFieldTopEdgeType.Grass, BeachWaterType.ClearBlue);

            // The fresh manager starts the piece list from scratch for this preset.
            beachenvironment.BeachLayerOne = new BGLayerOneManager();
            BeachBGLayerOnePiece piece;
            
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud01);
            piece.vLocation.X = -400;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);    

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud02);
            piece.vLocation.X = -700;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);  

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Mountains);
            // Y is shifted by 17 from its constructor value while X is overwritten, so a Y of 90
            // becomes 107.
            piece.vLocation.Y += 17;
            piece.vLocation.X = 150;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);  

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Mountains);
            piece.vLocation.Y += 17;
            piece.vLocation.X = -200;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);  

           
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.YellowSpruceTree02);
            piece.vLocation.X = 450;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SpruceTree02);
            piece.vLocation.X = 530;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            // The yurt at X = 600 sits between the spruce at 530 and the crates at 810.
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.StrawYurt);
            piece.vLocation.X = 600;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            // The three SkullOnStick pieces share one type and are placed at X = 400, 350 and 480.
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SkullOnStick);
            piece.vLocation.X = 400;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SkullOnStick);
            piece.vLocation.X = 350;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SkullOnStick);
            piece.vLocation.X = 480;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Crates);
            piece.vLocation.X = 810;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            // BabyCowLeft at X = 550 is the last piece appended, so it ends the list.
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.BabyCowLeft);
            piece.vLocation.X = 550;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
        }
    }
}
