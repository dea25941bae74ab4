/*
 * Replaces the sky, beach and background layer with Bamborough-style scenery: sand beach, mud
 * field with a grass top edge, and clear blue water. A new layer-one manager is filled with seven
 * pieces. Each piece is placed only along X and keeps its constructor Y.
 */
using Microsoft.Xna.Framework;
using FendeMex.BeachBattle.BeachEnvironment;
using FendeMex.BeachBattle.EnvironmentData;


namespace FendeMex.BeachBattle.PresetBeachEnvironment
{
    class Preset_Bamborough
    {
        static internal void SetUpBamborough(ref BeachEnvironmentManager beachenvironment)
        {
            beachenvironment.beachsky = new BeachSky(SkyType.Sky01);


            beachenvironment.beach = new Beach(BeachGroundType.Sand,
            BattleFieldGroundType.MudGround, BattleFieldTopEdgeType.Grass, BeachWaterType.ClearBlue);

            beachenvironment.BeachLayerOne = new BGLayerOneManager();

            // The two clouds go at -100 and 150, and the mountains at 200.
            BeachBGLayerOnePiece var = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud03);
             var.vLocation.X = -100;
             beachenvironment.BeachLayerOne.layeronepieces.Add(var);

             var = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud01);
             var.vLocation.X = 150;
             beachenvironment.BeachLayerOne.layeronepieces.Add(var);

             var = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Mountains);
             var.vLocation.X = 200;
             beachenvironment.BeachLayerOne.layeronepieces.Add(var);

             var = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Plants);
             var.vLocation.X = 330;
             beachenvironment.BeachLayerOne.layeronepieces.Add(var);

             // The order of adding does not follow X: the giant tree at 50 is added after pieces
             // placed further right.
             var = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GiantTree);
             var.vLocation.X = 50;
             beachenvironment.BeachLayerOne.layeronepieces.Add(var);

             // The barrel at 200 shares its X with the mountains, and the barrel with sack sits 80
             // units further right.
             var = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Barrel);
             var.vLocation.X = 200;
             beachenvironment.BeachLayerOne.layeronepieces.Add(var);

             var = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.BarrelwithSack);
             var.vLocation.X = 280;
            beachenvironment.BeachLayerOne.layeronepieces.Add(var);
        }
    }
}
