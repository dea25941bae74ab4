/*
 * Builds the night ghost town backdrop on a given BeachEnvironmentManager by replacing its sky,
 * its beach and its first background layer. The sky and the beach are each built from enum
 * choices. A fresh BGLayerOneManager is then filled with twelve pieces, and each piece is created
 * by object type, moved and appended to layeronepieces. Because the layer manager is new, pieces
 * from any earlier preset are dropped rather than merged.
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
    class Preset_NightGhostTown 
    {


        /// <summary>
        /// The argument is dereferenced on the first line, so a null reference throws before any
        /// part of the scene is changed.
        /// </summary>
        internal static void SetUpNightGhostTown(ref BeachEnvironmentManager beachenvironment) 
        {
            
            beachenvironment.beachsky = new BeachSky(SkyType.Sky_NighPVPRaid);
            // BattleFieldTopEdgeType.None is passed here, where the other presets pick an edge
            // type such as Grass.
            beachenvironment.beach = new Beach(BeachGroundType.GrayBrick, BattleFieldGroundType.GrayBrickGround, BattleFieldTopEdgeType.None, BeachWaterType.ClearBlue);

            beachenvironment.BeachLayerOne = new BGLayerOneManager();
            // One local is reused for every piece, and pointing it at a new piece leaves the
            // pieces already in the list unchanged.
            BeachBGLayerOnePiece piece;
            
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SpookyTreeline);
            // X is set outright, while Y is shifted from whatever the constructor chose, so a
            // constructor Y of v ends as v + 22.
            piece.vLocation.X = -800;
            piece.vLocation.Y += 22;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);    
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.NightMountain);
            piece.vLocation.X = 40;
            piece.vLocation.Y += 45;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);    
           
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SpookyCloud);
            piece.vLocation.X = 50;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);  
          
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SpookyCloud);
            piece.vLocation.X = 580;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);  
           
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SpookyCloud);
            piece.vLocation.X = -220;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);  
          
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SpookyCloud);
            piece.vLocation.X = -500;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);  
            
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.NightTallGrass);
            piece.vLocation.X = 130;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);  
          
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.HauntedShrine);
            // This piece shares X = 130 with the tall grass just above, so the two start at the
            // same horizontal position.
            piece.vLocation.X = 130;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);  
         
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.HauntedHouse);
            piece.vLocation.X = 380;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);  
          
            // The three fog pieces are added last, at X = 200, 400 and 100, so they come after
            // every building in the list.
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.HeavyFog);
            piece.vLocation.X = 200;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);  
           
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.HeavyFog);
            piece.vLocation.X = 400;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);  
        
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.HeavyFog);
            piece.vLocation.X = 100;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);  
        
        }
    }

}
