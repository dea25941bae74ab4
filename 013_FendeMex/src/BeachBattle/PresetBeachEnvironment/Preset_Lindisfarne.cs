/*
 * Builds a plain scene: a Sky01 sky, a sand beach with a mud battlefield, a grass top edge and
 * clear blue water. Its first background layer holds two clouds, mountains, plants, two trees and
 * crates. Each piece is positioned on X only and added in the order written.
 */
using FendeMex.BeachBattle.EnvironmentData;
using FendeMex.BeachBattle.BeachEnvironment;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.BeachBattle.PresetBeachEnvironment
{
    class Preset_Lindisfarne
    {
        /// <summary>
        /// Writes through the ref parameter, replacing the caller's sky, beach and layer manager.
        /// </summary>
        internal static void SetUpLindisfarne(ref BeachEnvironmentManager beachenvironment)
        {
            beachenvironment.beachsky = new BeachSky(SkyType.Sky01);
            beachenvironment.beach = new Beach(BeachGroundType.Sand, BattleFieldGroundType.MudGround, BattleFieldTopEdgeType.Grass, BeachWaterType.ClearBlue);

            beachenvironment.BeachLayerOne = new BGLayerOneManager();

            BeachBGLayerOnePiece piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud01); piece.vLocation.X = -100; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud02); piece.vLocation.X = 300; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Mountains); piece.vLocation.X = 350; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Plants); piece.vLocation.X = 450; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            // Plants and Tree01 both sit at X = 450, and neither one changes its Y.
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Tree01); piece.vLocation.X = 450; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Tree02); piece.vLocation.X = 650; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Crates); piece.vLocation.X = 600; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
        }
    }
}
