/*
 * Replaces the sky, beach and background layer of a beach environment with the anthill-desert
 * scenery. A fresh layer-one manager is built without the town argument that
 * CheckForPresetEnvironment passes. Ten background pieces are then added, each placed along X.
 * Only the sand hills are also moved along Y.
 */
using Microsoft.Xna.Framework;
using FendeMex.BeachBattle.BeachEnvironment;
using FendeMex.BeachBattle.EnvironmentData;


namespace FendeMex.BeachBattle.PresetBeachEnvironment
{
    class Preset_AnthillDesert
    {
        static internal void SetUpAnthillDesert(ref BeachEnvironmentManager beachenvironment)
        {
            beachenvironment.beachsky = new BeachSky(SkyType.Sky02);


            beachenvironment.beach = new Beach(BeachGroundType.SandWithFishingRods,
            BattleFieldGroundType.SandyGround, BattleFieldTopEdgeType.None, BeachWaterType.ClearBlue);

            beachenvironment.BeachLayerOne = new BGLayerOneManager();

        // A single variable is reused for every piece. Each instance is added to the list before
        // the variable is reassigned, so every piece is kept as a separate object.
        BeachBGLayerOnePiece var = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.DesertMountain);
             var.vLocation.X = -450;
            beachenvironment.BeachLayerOne.layeronepieces.Add(var);

            var = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.RuinBuilding01);
             var.vLocation.X = 220;
            beachenvironment.BeachLayerOne.layeronepieces.Add(var);

            var = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.RuinBuilding02);
             var.vLocation.X = 510;
            beachenvironment.BeachLayerOne.layeronepieces.Add(var);

             var = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SandHills);
             // The Y shift is relative to the constructor's value. Both sand hills get the same
             // shift and sit 800 units apart, at -900 and -100.
             var.vLocation.Y += 17;
             var.vLocation.X = -900;
            beachenvironment.BeachLayerOne.layeronepieces.Add(var);

            var = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SandHills);
             var.vLocation.Y += 17;
              var.vLocation.X = -100;
            beachenvironment.BeachLayerOne.layeronepieces.Add(var);

             // Rock01 at 370 and the dead tree at 400 sit 30 units apart, so the two are likely to
             // overlap on screen.
             var = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Rock01);;
             var.vLocation.X = 370;
            beachenvironment.BeachLayerOne.layeronepieces.Add(var);

            var = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Deadtree);;
             var.vLocation.X = 400;
            beachenvironment.BeachLayerOne.layeronepieces.Add(var);

            var = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Rock02);;
             var.vLocation.X = 550;
            beachenvironment.BeachLayerOne.layeronepieces.Add(var);

             var = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Crates);;
             var.vLocation.X = 600;
            beachenvironment.BeachLayerOne.layeronepieces.Add(var);

            // A second dead tree at 730; the same object type may be listed more than once.
            var = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Deadtree);;
             var.vLocation.X = 730;
            beachenvironment.BeachLayerOne.layeronepieces.Add(var);
        }
    }
}
