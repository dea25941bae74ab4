/*
 * Lays out a scene with a sand beach, mossy battlefield ground, a yellow grass edge and clear blue
 * water under a Sky01 sky. Its first background layer holds clouds, mountains, a little hill, a
 * stilt house, a lavender bush and flowering trees. The sky, beach and layer manager are replaced,
 * then each piece is built, offset and added in the order written.
 */
using FendeMex.BeachBattle.EnvironmentData;
using FendeMex.BeachBattle.BeachEnvironment;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.BeachBattle.PresetBeachEnvironment
{
    class Preset_FlowerTown
    {
        internal static void SetUpFlowerTown(ref BeachEnvironmentManager beachenvironment)
        {
            beachenvironment.beachsky = new BeachSky(SkyType.Sky01);
            beachenvironment.beach = new Beach(BeachGroundType.Sand, BattleFieldGroundType.MossyGround, BattleFieldTopEdgeType.YellowGrass, BeachWaterType.ClearBlue);

            beachenvironment.BeachLayerOne = new BGLayerOneManager();

            BeachBGLayerOnePiece piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud01); piece.vLocation.X = -400; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud02); piece.vLocation.X = -700; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            // Y += 17 shifts each mountain copy 17 units from the constructor's default Y, while X
            // = 150 and X = -200 overwrite the default X. The two copies sit 350 apart.
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Mountains); piece.vLocation.Y += 17; piece.vLocation.X = 150; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Mountains); piece.vLocation.Y += 17; piece.vLocation.X = -200; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.LittleHill); piece.vLocation.X = 520; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);

            // EuropeanStiltHouse gets the largest Y offset in this scene, 250 added to its
            // default. Writing = instead of += would discard that default.
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.EuropeanStiltHouse); piece.vLocation.X = 700; piece.vLocation.Y += 250; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.LavenderBush); piece.vLocation.X = 400; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.YellowFlowerTree); piece.vLocation.X = 500; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
            piece = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.YellowFlowerTree); piece.vLocation.X = 800; beachenvironment.BeachLayerOne.layeronepieces.Add(piece);
        }
    }
}
