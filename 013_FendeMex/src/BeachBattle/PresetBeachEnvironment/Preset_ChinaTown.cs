/*
 * Replaces the sky, beach and background layer with China-town scenery: sand beach, mossy field
 * with a yellow-grass edge, and clear blue water. Twelve pieces are added to a new layer-one
 * manager, each placed along X. Only the two mountain ranges are also moved along Y.
 * CheckForPresetEnvironment uses this for England17 and, on wave 2, applies the night ghost town
 * preset after it.
 */
using Microsoft.Xna.Framework;
using FendeMex.BeachBattle.BeachEnvironment;
using FendeMex.BeachBattle.EnvironmentData;


namespace FendeMex.BeachBattle.PresetBeachEnvironment
{
    class Preset_ChinaTown
    {
        static internal void SetUpChinaTown(ref BeachEnvironmentManager beachenvironment)
        {
            beachenvironment.beachsky = new BeachSky(SkyType.Sky01);


            beachenvironment.beach = new Beach(BeachGroundType.Sand,
            BattleFieldGroundType.MossyGround, BattleFieldTopEdgeType.YellowGrass, BeachWaterType.ClearBlue);

            beachenvironment.BeachLayerOne = new BGLayerOneManager();

            // Both clouds sit left of zero, at -400 and -700.
            BeachBGLayerOnePiece var = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud01);
             var.vLocation.X = -400;
             beachenvironment.BeachLayerOne.layeronepieces.Add(var);

             var = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.GhibliCloud02);
             var.vLocation.X = -700;
             beachenvironment.BeachLayerOne.layeronepieces.Add(var);

            // The Y shift of 17 is added to the constructor's value. The two mountain ranges get
            // the same shift and sit 350 units apart, at 50 and -300.
            var = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Mountains);
             var.vLocation.Y += 17;
             var.vLocation.X = 50;
             beachenvironment.BeachLayerOne.layeronepieces.Add(var);

             var = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Mountains);
             var.vLocation.Y += 17;
             var.vLocation.X = -300;
             beachenvironment.BeachLayerOne.layeronepieces.Add(var);

             var = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Plants);
             var.vLocation.X = 350;
             beachenvironment.BeachLayerOne.layeronepieces.Add(var);

             var = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SpruceTree01);
             var.vLocation.X = 580;
             beachenvironment.BeachLayerOne.layeronepieces.Add(var);

             var = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SpruceTree02);
             var.vLocation.X = 810;
             beachenvironment.BeachLayerOne.layeronepieces.Add(var);

             // The lantern structure at 360 sits next to the plants at 350.
             var = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.ChineseStructurewithLanterns);
             var.vLocation.X = 360;
             beachenvironment.BeachLayerOne.layeronepieces.Add(var);

             var = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Tree01);
            var.vLocation.X = 280;
            beachenvironment.BeachLayerOne.layeronepieces.Add(var);

             // Two copies of the same statue are placed at 780 and 620.
             var = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SmallMonsterStatue);
            var.vLocation.X = 780;
            beachenvironment.BeachLayerOne.layeronepieces.Add(var);

             var = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.SmallMonsterStatue);
            var.vLocation.X = 620;
            beachenvironment.BeachLayerOne.layeronepieces.Add(var);

             // The boats are the only piece between the clouds and the mountains, at -150.
             var = new BeachBGLayerOnePiece(BeachLayerOneObjecttype.Boats);
            var.vLocation.X = -150;
            beachenvironment.BeachLayerOne.layeronepieces.Add(var);

        }
    }
}
