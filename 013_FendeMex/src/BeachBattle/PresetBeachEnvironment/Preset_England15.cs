/*
 * Sets up a sandy version of the misty mountain scene: a Sky01 sky, a sand beach with a mud
 * battlefield, a yellow grass edge and clear blue water. Its first background layer holds clouds,
 * mountains, a cliff, a log fence, spruce trees, hay, straw huts and a BabyCowLeft piece. The sky,
 * beach and layer manager are replaced first. Then each piece is built, positioned and added in
 * the order written.
 */
using FendeMex.BeachBattle.EnvironmentData;
using FendeMex.BeachBattle.BeachEnvironment;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.BeachBattle.PresetBeachEnvironment
{
    class Preset_England15
    {
        /// <summary>
        /// Writes through the ref parameter, so the caller's variable gets the new sky, beach and
        /// layer.
        /// </summary>
        internal static void SetUpEngland15(ref BeachEnvironmentManager beachenvironment)
        {
            beachenvironment.beachsky = new BeachSky(SkyType.Sky01);
            beachenvironment.beach = new Beach(BeachGroundType.Sand, BattleFieldGroundType.MudGround, BattleFieldTopEdgeType.YellowGrass, BeachWaterType.ClearBlue);

            // The manager is replaced before the adds below, so pieces held by the old manager are
            // no longer reached from this environment.
            beachenvironment.BeachLayerOne = new BGLayerOneManager();

            BeachBGLayerOnePiece piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud03); piece.vLocation.X = -100; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud01); piece.vLocation.X = -550; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.MistyMountains); piece.vLocation.X = -400; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.MistyMountains); piece.vLocation.X = -50; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.MistyTreeCliff); piece.vLocation.X = -100; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Logfence); piece.vLocation.X = 510; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.YellowSpruceTree02); piece.vLocation.X = 660; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            // A plain SpruceTree02 sits at 610, between the yellow spruces at 660 and 750.
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SpruceTree02); piece.vLocation.X = 610; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.YellowSpruceTree01); piece.vLocation.X = 750; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.TallGrass); piece.vLocation.X = 390; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Hay02); piece.vLocation.X = 410; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Hay01); piece.vLocation.X = 450; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            // StrawHuts is the only piece here whose Y changes. X = 500 discards the constructor's
            // X, but Y += 84 keeps the default Y and adds to it. If the constructor set Y to 100,
            // the huts would end at 184.
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.StrawHuts); piece.vLocation.X = 500; piece.vLocation.Y += 84; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.BabyCowLeft); piece.vLocation.X = 480; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
        }
    }
}
