/*
 * Builds one fixed scene on the given environment: a Sky01 sky, a pebble beach with a mud
 * battlefield, a yellow grass edge and clear blue water, and a first background layer of clouds,
 * mountains, trees, a windmill and log fences. The one static method writes straight into the
 * caller's manager. It replaces the sky, beach and layer manager that were there before.
 */
using FendeMex.BeachBattle.EnvironmentData;
using FendeMex.BeachBattle.BeachEnvironment;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace FendeMex.BeachBattle.PresetBeachEnvironment
{
    class Preset_England13
    {
        /// <summary>
        /// Assigns through the ref parameter, so the new sky, beach and layer reach the caller's
        /// own variable whether BeachEnvironmentManager is a class or a struct.
        /// </summary>
        internal static void SetUpEngland13(ref BeachEnvironmentManager beachenvironment)
        {
            beachenvironment.beachsky = new BeachSky(SkyType.Sky01);
            beachenvironment.beach = new Beach(BeachGroundType.pebbles, BattleFieldGroundType.MudGround, BattleFieldTopEdgeType.YellowGrass, BeachWaterType.ClearBlue);

            // The layer manager is replaced before any piece is added. Adding to BeachLayerOne
            // first would put pieces on the old manager, which this line then drops from the
            // environment.
            beachenvironment.BeachLayerOne = new BGLayerOneManager();

            // Each piece is built from its object type, and then X is overwritten with an absolute
            // value while Y keeps the constructor's default. The position is set before Add, so
            // reusing the piece variable never moves a piece that is already added.
            BeachBGLayerOnePiece piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud03); piece.vLocation.X = -100; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud01); piece.vLocation.X = -550; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);            

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.ChinaMountains); piece.vLocation.X = 200; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            // The same mountain type is placed twice, at 200 and -600, so the two copies sit 800
            // apart on X.
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.ChinaMountains); piece.vLocation.X = -600; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.ChinaMountainsFront); piece.vLocation.X = 450; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.YellowSpruceTree01); piece.vLocation.X = 350; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.YellowSpruceTree02); piece.vLocation.X = 410; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Windmill); piece.vLocation.X = 380; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Redtree01); piece.vLocation.X = 570; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Redtree02); piece.vLocation.X = 680; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.YellowSpruceTree01); piece.vLocation.X = 820; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);            

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Logfence); piece.vLocation.X = 570; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            // Both log fences copy the X of a tree: 570 matches Redtree01 and 690 is 10 past
            // Redtree02 at 680.
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Logfence); piece.vLocation.X = 690; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
        }
    }
}
