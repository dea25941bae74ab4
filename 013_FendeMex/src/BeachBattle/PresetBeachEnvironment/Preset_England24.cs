/*
 * Gives the environment a scene with a SandWithFishingRods beach, a mud battlefield, a grass top
 * edge and clear blue water under a Sky01 sky. Its first background layer holds two clouds,
 * mountains, boats, plants, spruce trees, a wooden house, a grapevine and a BigCowLeft piece. The
 * sky, beach and layer manager are replaced, and the pieces are positioned and added one at a
 * time.
 */
using FendeMex.BeachBattle.EnvironmentData;
using FendeMex.BeachBattle.BeachEnvironment;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.BeachBattle.PresetBeachEnvironment
{
    class Preset_England24
    {
        /// <summary>
        /// Writes through the ref parameter, so the caller's variable gets the new sky, beach and
        /// layer manager.
        /// </summary>
        internal static void SetUpEngland24(ref BeachEnvironmentManager beachenvironment)
        {
            beachenvironment.beachsky = new BeachSky(SkyType.Sky01);
            beachenvironment.beach = new Beach(BeachGroundType.SandWithFishingRods, BattleFieldGroundType.MudGround, BattleFieldTopEdgeType.Grass, BeachWaterType.ClearBlue);

            beachenvironment.BeachLayerOne = new BGLayerOneManager();

            BeachBGLayerOnePiece piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud01); piece.vLocation.X = -100; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud02); piece.vLocation.X = 300; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Mountains); piece.vLocation.X = 350; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            // The boats sit at X = -150, the leftmost piece in this scene, while the mountains are
            // at 350.
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Boats); piece.vLocation.X = -150; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Plants); piece.vLocation.X = 450; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SpruceTree01); piece.vLocation.X = 500; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.WoodenHouse); piece.vLocation.X = 550; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SpruceTree02); piece.vLocation.X = 800; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Grapevine); piece.vLocation.X = 320; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            // BigCowLeft shares X = 350 with the mountains. Only X is set, so each keeps its
            // constructor Y.
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.BigCowLeft); piece.vLocation.X = 350; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
        }
    }
}
