/*
 * Builds a scene with a Sky01 sky, a pebble beach, a mud battlefield with a yellow grass edge and
 * clear blue water. Its first background layer holds clouds, misty mountains and a cliff, spruce
 * trees, a grapevine, a brick house, grass and flowers. The sky, beach and layer manager are each
 * replaced outright. Every piece is created, placed on X and added in the order written.
 */
using FendeMex.BeachBattle.EnvironmentData;
using FendeMex.BeachBattle.BeachEnvironment;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.BeachBattle.PresetBeachEnvironment
{
    class Preset_England14
    {
        /// <summary>
        /// Writes through the ref parameter, so the assignments below reach the caller's own
        /// variable.
        /// </summary>
        internal static void SetUpEngland14(ref BeachEnvironmentManager beachenvironment)
        {
            beachenvironment.beachsky = new BeachSky(SkyType.Sky01);
            beachenvironment.beach = new Beach(BeachGroundType.pebbles, BattleFieldGroundType.MudGround, BattleFieldTopEdgeType.YellowGrass, BeachWaterType.ClearBlue);

            // A fresh manager is set before the pieces below are added to it, so no piece from an
            // earlier setup stays reachable through BeachLayerOne.
            beachenvironment.BeachLayerOne = new BGLayerOneManager();

            BeachBGLayerOnePiece piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud03); piece.vLocation.X = -100; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud01); piece.vLocation.X = -550; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            // Negative X is accepted. The two misty mountain copies sit at -400 and -50, 350
            // apart, and the cliff at -100 lies between them.
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.MistyMountains); piece.vLocation.X = -400; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.MistyMountains); piece.vLocation.X = -50; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.MistyTreeCliff); piece.vLocation.X = -100; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            
            // The yellow spruce pieces alternate between two types at 370, 540, 610 and 660. Only
            // X is set, so every tree keeps its constructor Y.
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.YellowSpruceTree02); piece.vLocation.X = 540; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.YellowSpruceTree01); piece.vLocation.X = 370; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.YellowSpruceTree02); piece.vLocation.X = 660; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.YellowSpruceTree01); piece.vLocation.X = 610; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Grapevine); piece.vLocation.X = 400; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.YellowSpruceTree02); piece.vLocation.X = 750; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Redtree01); piece.vLocation.X = 780; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.BlueRoofBrickHouse); piece.vLocation.X = 640; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.TallGrass); piece.vLocation.X = 390; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.PurpleFlowers); piece.vLocation.X = 420; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            // PurpleFlowers is added twice, at 420 and 750. The second copy shares X = 750 with
            // the YellowSpruceTree02 added earlier.
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.PurpleFlowers); piece.vLocation.X = 750; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
        }
    }
}
