/*
 * Sets up the PVP raid arena on a given BeachEnvironmentManager. It assigns a night sky and a
 * beach built from the raid ground, edge and water types, then swaps in a new BGLayerOneManager
 * that holds five pieces, each placed only by X.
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
    class Preset_PVPRaid 
    {

        internal static void SetUpPVPRaid(ref BeachEnvironmentManager beachenvironment) 
        {
            
            beachenvironment.beachsky = new BeachSky(SkyType.Sky_NighPVPRaid);
            beachenvironment.beach = new Beach(BeachGroundType.PVPRaid_GroundTime, BattleFieldGroundType.PVP_Raid, BattleFieldTopEdgeType.PVP_Rad, BeachWaterType.PvPRaid_NightWater);

            // A new layer manager replaces the old one, so earlier pieces are discarded.
            beachenvironment.BeachLayerOne = new BGLayerOneManager();
            BeachBGLayerOnePiece piece;
            
            // None of these pieces adjusts Y, so each keeps the vertical position its constructor
            // gives it.
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.NightMountain);
            piece.vLocation.X = 300;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);    

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.NightTree01);
            piece.vLocation.X = 450;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);  

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.NightTree02);
            piece.vLocation.X = 850;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);  

            // The two treasure piles sit at X = 400 and 950, next to the trees at 450 and 850.
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.TreasurePile01);
            piece.vLocation.X = 400;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);  

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.TreasurePile02);
            piece.vLocation.X = 950;
            beachenvironment.BeachLayerOne.layeronepieces.Add(piece);  

        }
    }
}
